/*
 * Stand-in for the display functions of Windows' user32.dll, built with gcc to libuser32.so, the
 * file Mono loads for DllImport("user32.dll"). A display device is not rebuilt: this holds a small
 * table of display modes and a current mode, over the DEVMODE layout.
 */
typedef struct
{
    char dmDeviceName[32];
    short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    int dmFields;
    short dmOrientation, dmPaperSize, dmPaperLength, dmPaperWidth, dmScale, dmCopies;
    short dmDefaultSource, dmPrintQuality, dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    short dmLogPixels, dmBitsPerPel;
    int dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
} DEVMODE;

#define ENUM_CURRENT_SETTINGS -1
#define CDS_UPDATEREGISTRY 1
#define DISP_CHANGE_SUCCESSFUL 0
#define DISP_CHANGE_FAILED -1

static const int modes[][2] = { { 800, 600 }, { 1024, 768 }, { 1280, 1024 }, { 1920, 1080 } };
#define MODE_COUNT ((int)(sizeof modes / sizeof modes[0]))
static int current = 1;

static void fill(DEVMODE *devMode, int mode)
{
    devMode->dmPelsWidth = modes[mode][0];
    devMode->dmPelsHeight = modes[mode][1];
    devMode->dmBitsPerPel = 32;
    devMode->dmDisplayFrequency = 60;
}

int EnumDisplaySettings(const char *deviceName, int modeNum, DEVMODE *devMode)
{
    if (modeNum == ENUM_CURRENT_SETTINGS)
        modeNum = current;
    else if (modeNum < 0 || modeNum >= MODE_COUNT)
        return 0;
    fill(devMode, modeNum);
    return 1;
}

int ChangeDisplaySettings(DEVMODE *devMode, int flags)
{
    for (int mode = 0; mode < MODE_COUNT; mode++)
    {
        if (modes[mode][0] == devMode->dmPelsWidth && modes[mode][1] == devMode->dmPelsHeight)
        {
            if (flags & CDS_UPDATEREGISTRY)
                current = mode;
            return DISP_CHANGE_SUCCESSFUL;
        }
    }
    return DISP_CHANGE_FAILED;
}
