/*
 * Starts the native port driver, writes one byte into one CMOS register, then stops the driver;
 * the port writes only work between those two calls.
 */
using System.Runtime.InteropServices;

namespace Thunderbolt
{
    class Program
    {
        [DllImport("IoDrvDll64.dll", EntryPoint = "OutPort8")]
        public static extern bool OutPort8(ushort port, byte value);

        [DllImport("IoDrvDll64.dll", EntryPoint = "InPort8")]
        public static extern byte InPort8(ushort port);

        [DllImport("IoDrvDll64.dll", EntryPoint = "InitializeIoDrv")]
        public static extern bool InitializeIoDrv();

        [DllImport("IoDrvDll64.dll", EntryPoint = "ExitIoDrv")]
        public static extern void ExitIoDrv();

        static void Main()
        {
            if (!InitializeIoDrv()) throw new System.Exception("Driver did not start");
            // Port 0x70 selects which CMOS register 0x71 reaches, so this write must come first.
            OutPort8(0x70, 0x7b);
            OutPort8(0x71, 0x55);
            ExitIoDrv();
        }
    }
}
