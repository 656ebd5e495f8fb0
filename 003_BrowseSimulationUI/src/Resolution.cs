/*
 * Lists the modes the current display device reports and switches the screen to a requested width
 * and height. The constructor fills AvailScrRes once. MaxHRes, MaxVRes and AvailableDisplayModes
 * all read from that list, so they never see modes reported later. ChangeResolution works on its
 * own: it reads the active mode, tests the new size, and applies it unless the test returns the
 * failure code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace BrowseSimulation.UI
{
    public class Resolution
    {
        public List<DEVMODE> AvailScrRes; //Can hold all different resolutions
        public int piAvailableDisplayModes;

        public Resolution()
        {
            // Starting at -1 (ENUM_CURRENT_SETTINGS) makes the active mode the first entry,
            // followed by modes 0, 1, 2 and so on until the call returns zero.
            int i = -1;
            AvailScrRes = new List<DEVMODE>();
            var vDevMode = new DEVMODE();
            // The API requires dmSize to be set to the structure size before the first call.
            vDevMode.dmSize = (short)System.Runtime.InteropServices.Marshal.SizeOf(vDevMode);
            vDevMode.dmFields = 13;

            while (User_32.EnumDisplaySettings(null, i, ref vDevMode) > 0)
            {
                AvailScrRes.Add(vDevMode);
                i = i + 1;
            }

            piAvailableDisplayModes = AvailScrRes.Count;
        }

        // Change resolution with width and height
        public void ChangeResolution(int iWidth, int iHeight)
        {
            Screen PrimaryScreen = Screen.PrimaryScreen;
            var vDevMode = new DEVMODE();
            vDevMode.dmDeviceName = new String(new char[32]);
            vDevMode.dmFormName = new String(new char[32]);
            vDevMode.dmSize = (short)System.Runtime.InteropServices.Marshal.SizeOf(vDevMode);

            // Starts from the active mode so that only width and height change; if the active mode
            // cannot be read, nothing is changed and no message appears.
            if (0 != User_32.EnumDisplaySettings(null, User_32.ENUM_CURRENT_SETTINGS, ref vDevMode))
            {
                vDevMode.dmPelsWidth = iWidth;
                vDevMode.dmPelsHeight = iHeight;

                // CDS_TEST only checks whether the mode would work, without switching.
                int iRet = User_32.ChangeDisplaySettings(ref vDevMode, User_32.CDS_TEST);

                if (iRet == User_32.DISP_CHANGE_FAILED)
                {
                    System.Windows.Forms.MessageBox.Show("您启动的电脑屏幕不支持此浏览方案，无法模拟该终端。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // CDS_UPDATEREGISTRY applies the mode now and also stores it as the saved
                    // setting.
                    iRet = User_32.ChangeDisplaySettings(ref vDevMode, User_32.CDS_UPDATEREGISTRY);
                    switch (iRet)
                    {
                        case User_32.DISP_CHANGE_SUCCESSFUL:
                            break;
                        // The mode was stored but takes effect only after a restart.
                        case User_32.DISP_CHANGE_RESTART:
                            System.Windows.Forms.MessageBox.Show("Please Restart your System For the changes to take effect", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show("Failed to change", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                    }
                }
            }
        }

        //to get the maximum horizontal resolution available
        public long MaxHRes
        {
            get
            {
                // Starting at zero means an empty list yields 0; for example, widths 1024, 1920
                // and 1280 give 1920.
                int maxH = 0;
                int H = 0;
                for (int i = 0; i < AvailScrRes.Count; i++)
                {
                    H = AvailScrRes[i].dmPelsWidth;
                    if (H > maxH)
                    {
                        maxH = H;
                    }
                }
                return maxH;
            }
        }

        //to get the maximum vertical resolution available
        public long MaxVRes
        {
            get
            {
                // This is the same scan as MaxHRes but over heights, so an empty list also yields
                // 0.
                int maxV = 0;
                int V = 0;
                for (int i = 0; i < AvailScrRes.Count; i++)
                {
                    V = AvailScrRes[i].dmPelsHeight;
                    if (V > maxV)
                    {
                        maxV = V;
                    }
                }
                return maxV;
            }
        }

        //to get the total number of display modes
        public int AvailableDisplayModes
        {
            get
            {
                // Recounts on every read, which keeps the field in step with the list.
                piAvailableDisplayModes = AvailScrRes.Count;
                return piAvailableDisplayModes;
            }
        }
    }
}
