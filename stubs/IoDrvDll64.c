/* Stand-in for the IoDrvDll64 hardware port driver: CMOS ports 0x70/0x71 reach an image file. */
#include <stdio.h>
#include <stdlib.h>

static FILE *cmos;
static int reg;

int InitializeIoDrv(void)
{
    const char *name = getenv("CMOS_FILE");
    if (!name) name = "cmos.bin";
    cmos = fopen(name, "r+b");
    if (!cmos && (cmos = fopen(name, "w+b")))
        for (int i = 0; i < 128; i++) fputc(0, cmos);
    return cmos != NULL;
}

int OutPort8(unsigned short port, unsigned char value)
{
    if (!cmos) return 0;
    if (port == 0x70) { reg = value & 0x7f; return 1; }
    return port == 0x71 && !fseek(cmos, reg, SEEK_SET) && fputc(value, cmos) != EOF;
}

void ExitIoDrv(void)
{
    if (cmos) fclose(cmos);
    cmos = NULL;
}
