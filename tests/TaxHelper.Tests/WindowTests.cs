using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Solmeren.TaxHelper.Tests
{
    /// <summary>Notices, OpenShow, window chrome and the tray, against the stand-in service.</summary>
    [Collection("server")]
    public class WindowTests
    {
        private static Color Pixel(Image image)
        {
            // Only pixel (0, 0) is compared, so two images count as the same when their corners
            // match; the image must be a Bitmap.
            return ((Bitmap)image).GetPixel(0, 0);
        }

        private static Color Art(string name)
        {
            // The resource properties are non-public statics, so they are read by reflection from
            // the program's assembly.
            return Pixel((Image)typeof(Login).Assembly.GetType("Solmeren.TaxHelper.Properties.Resources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        public static MouseEventArgs Left(int x, int y)
        {
            // A single left click at (x, y) with a wheel delta of 0.
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        [Fact]
        public void EachNoticePopsUpOnce()
        {
            using (new Ui())
            {
                HelperMain main = ServiceTests.LogIn("440301000000002", "R0003", "abc888");
                TaskbarNotifier.TaskbarNotifier notifier = Ui.Get<TaskbarNotifier.TaskbarNotifier>(main, "MsnMessageBox");
                Assert.True(Ui.WaitFor(() => notifier.Visible, 8000), "no notice");
                Assert.Equal("关于做好本月增值税纳税申报工作的通知", Ui.Get<string>(notifier, "titleText"));
                // Each notice's URL is the service address plus the taxpayer id, tax office code
                // and notice id.
                Assert.Equal(StandInServer.Url + "ShowAffiche.aspx?nsrsbh=440301000000002&swjgdm=14403000000&afficheid=1", notifier.Url);
                // the next one: HelperMain cuts a title of over 20 characters to its first 20
                Assert.True(Ui.WaitFor(() => notifier.Url.EndsWith("afficheid=2"), 8000), "no second notice");
                Assert.Equal("关于2026年度企业所得税汇算清缴及网上", Ui.Get<string>(notifier, "titleText"));
                // A left release at (310, 5) on the notifier; the next assert shows that it hides
                // the notice.
                Ui.Call(notifier, "OnMouseUp", Left(310, 5));
                Assert.False(notifier.Visible);
                // 5.5 s of pumping with the notifier still hidden shows that a closed notice does
                // not come back.
                Ui.Pump(5500);
                Assert.False(notifier.Visible);
            }
        }

        [Fact]
        public void ServicePageOpensItsWindowThroughOpenShow()
        {
            using (new Ui())
            {
                HelperMain main = ServiceTests.LogIn("440301000000001", "R0001", "123456");
                // The page text is not ASCII, so it is decoded as UTF-8.
                WebClient client = new WebClient { Encoding = Encoding.UTF8 };
                string page = client.DownloadString(StandInServer.Url + "OnlineAdvisory.html?UserID=440301000000001");
                // Takes the argument of the first OpenShow('...') call in the page; with no match,
                // Value is empty and the download below fails.
                string url = Regex.Match(page, @"window\.external\.OpenShow\('([^']*)'\)").Groups[1].Value;
                Assert.Contains("网上办税", client.DownloadString(url));
                ((HelperMain)Ui.Get<WebBrowser>(main, "webBrowser").ObjectForScripting).OpenShow(url);
                HelperAd ad = Ui.Open<HelperAd>();
                Assert.Equal("您好，张明", ad.LabName.Text);
            }
        }

        [Fact]
        public void WindowsMoveResizeAndMaximizeByTheirPanels()
        {
            using (new Ui())
            {
                Login login = new Login();
                login.Show();
                AssertChrome(login, "PlTopCenter", "Plcenterright");
                // With the window 800 wide, the top-right panel would sit at x = 794 and the
                // bottom-right one at x = 787.
                Assert.Equal(login.Width - 6, Ui.Get<Panel>(login, "PlTopRight").Left);
                Assert.Equal(new Point(login.Width - 13, login.Height - 35), Ui.Get<Panel>(login, "PlEndRight").Location);

                HelperMain main = ServiceTests.LogIn("440301000000001", "R0001", "123456");
                AssertChrome(main, "Pltopconter", "plmainright");
                Assert.Equal(main.Width - 1, Ui.Get<Panel>(main, "plmainright").Left);
                Panel end = Ui.Get<Panel>(main, "plendconter");
                // Bottom strip, inset 2 px on each side and flush with the bottom: with a width of
                // 800 it spans x = 2 to 798.
                Assert.Equal(new Rectangle(2, main.Height - end.Height, main.Width - 4, end.Height), end.Bounds);
            }
        }

        private static void AssertChrome(Form form, string titleBar, string rightEdge)
        {
            Panel btnmax = Ui.Get<Panel>(form, "btnmax");
            Ui.Call(btnmax, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Art("Button_max_highlightBackground"), Pixel(btnmax.BackgroundImage));
            Ui.Call(btnmax, "OnMouseDown", Left(1, 1));
            Assert.Equal(Art("Button_max_pushedBackground"), Pixel(btnmax.BackgroundImage));
            // Xvfb has no window manager to maximize the window: the click is seen by its image
            Ui.Call(btnmax, "OnClick", EventArgs.Empty);
            Assert.Equal(Art("Button_restore_normal"), Pixel(btnmax.BackgroundImage));
            // Back to Normal so the drag and resize below start from a normal window.
            form.WindowState = FormWindowState.Normal;

            Panel btnclose = Ui.Get<Panel>(form, "btnclose");
            Ui.Call(btnclose, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Art("Button_close_highlightBackground"), Pixel(btnclose.BackgroundImage));
            Ui.Call(btnclose, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Art("Button_colse_normal"), Pixel(btnclose.BackgroundImage));

            // drag the title bar: the window follows the mouse
            Panel bar = Ui.Get<Panel>(form, titleBar);
            Cursor.Position = new Point(200, 100);
            Ui.Call(bar, "OnMouseDown", Left(30, 10));
            Cursor.Position = new Point(260, 130);
            Ui.Call(bar, "OnMouseMove", Left(30, 10));
            // The window goes to the new cursor position less the press point: (260 − 30, 130 −
            // 10) = (230, 120).
            Assert.Equal(new Point(230, 120), form.Location);

            // drag the right edge: the window grows
            Panel edge = Ui.Get<Panel>(form, rightEdge);
            Size size = form.Size;
            Ui.Call(edge, "OnMouseDown", Left(0, 10));
            Cursor.Position = new Point(300, 130);
            Ui.Call(edge, "OnMouseMove", Left(0, 10));
            // The cursor moves from (260, 130) to (300, 130), so the width grows by 40 and the
            // height stays the same.
            Assert.Equal(new Size(size.Width + 40, size.Height), form.Size);
        }

        [Fact]
        public void MinimizedMainWindowComesBackFromTheTray()
        {
            using (new Ui())
            {
                HelperMain main = ServiceTests.LogIn("440301000000001", "R0001", "123456");
                ToolStripMenuItem restore = Ui.Get<ToolStripMenuItem>(main, "Tsmidefault");
                Panel btnmin = Ui.Get<Panel>(main, "btnmin");
                Ui.Call(btnmin, "OnClick", EventArgs.Empty);
                Assert.False(main.Visible);
                // While the window is hidden, the tray menu offers the restore item; once the
                // window is shown again, the item is gone.
                Assert.True(restore.Available);
                Ui.Call(main.notifyIcon, "OnMouseDoubleClick", Left(0, 0));
                Assert.True(main.Visible);
                Assert.False(restore.Available);
                Ui.Call(btnmin, "OnClick", EventArgs.Empty);
                // This time the window is restored through the tray menu, and it also has to come
                // back in Normal state.
                restore.PerformClick();
                Assert.True(main.Visible);
                Assert.Equal(FormWindowState.Normal, main.WindowState);
                Ui.Get<ToolStripMenuItem>(main, "Tsmiexit").PerformClick();
                // The exit item closes every form, not only the main window.
                Assert.Empty(Application.OpenForms);
            }
        }
    }
}
