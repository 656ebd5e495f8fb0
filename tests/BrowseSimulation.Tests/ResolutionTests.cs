/*
 * Tests of Resolution on the display-device stand-in libuser32.so.
 */
using BrowseSimulation.UI;
using System.Windows.Forms;
using Xunit;

namespace BrowseSimulation.Tests
{
    public class ResolutionTests
    {
        private static string Current()
        {
            var mode = new Resolution().AvailScrRes[0];
            return mode.dmPelsWidth + "x" + mode.dmPelsHeight;
        }

        [Fact]
        public void ListsTheCurrentModeAndEveryMode()
        {
            var resolution = new Resolution();
            Assert.Equal(5, resolution.AvailableDisplayModes);
            Assert.Equal(1920, resolution.MaxHRes);
            Assert.Equal(1080, resolution.MaxVRes);
        }

        [Fact]
        public void ChangesToASizeTheDeviceHas()
        {
            new Resolution().ChangeResolution(1280, 1024);
            Assert.Equal("1280x1024", Current());
            new Resolution().ChangeResolution(800, 600);
            Assert.Equal("800x600", Current());
        }

        [Fact]
        public void RefusesASizeTheDeviceLacks()
        {
            string before = Current();
            var said = new Dialogs().Message(DialogResult.OK)
                .Run(() => new Resolution().ChangeResolution(1000, 700));
            Assert.Equal(new[] { "您启动的电脑屏幕不支持此浏览方案，无法模拟该终端。" }, said.Messages);
            Assert.Equal(before, Current());
        }
    }
}
