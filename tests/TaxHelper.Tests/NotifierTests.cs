/*
 * Drives the pop-up that HelperMain builds, taken from its MsnMessageBox field, and checks three
 * things: the timing of its rise, stay and sink; its mouse-over rules; and which clicks hide it or
 * open its Url. Positions are measured against the bottom of the primary screen's working area. A
 * top equal to that bottom means nothing has risen yet, and a top one window-height above it means
 * fully risen.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Solmeren.TaxHelper.Tests
{
    /// <summary>The notice pop-up's timing and click rules, set up as HelperMain sets it up.</summary>
    public class NotifierTests
    {
        private static readonly int Bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
        /// <summary>
        /// A point 5 pixels in from the working area's bottom-right corner. It lies inside the
        /// pop-up once at least 5 pixels of it have risen.
        /// </summary>
        private static readonly Point Inside = new Point(Screen.PrimaryScreen.WorkingArea.Right - 5, Bottom - 5);

        private static TaskbarNotifier.TaskbarNotifier Notifier()
        {
            // Parks the cursor in the screen corner so it starts away from the pop-up.
            Cursor.Position = new Point(0, 0);
            return Ui.Get<TaskbarNotifier.TaskbarNotifier>(new HelperMain(), "MsnMessageBox");
        }

        private static bool Risen(Form notifier)
        {
            // Fully risen means visible with the top exactly one height above the working area's
            // bottom, which is what Place gives for shown = 1.
            return notifier.Visible && notifier.Top == Bottom - notifier.Height;
        }

        [Fact]
        public void PopUpRisesStaysAndSinksByTheTimesGiven()
        {
            using (new Ui())
            {
                TaskbarNotifier.TaskbarNotifier notifier = Notifier();
                Stopwatch watch = Stopwatch.StartNew();
                // No tick has run yet, so the fresh pop-up sits at the bottom with shown 0.
                notifier.Show("标题", "", 400, 400, 400);
                Assert.True(notifier.Visible);
                Assert.Equal(Bottom, notifier.Top);
                Assert.True(Ui.WaitFor(() => Risen(notifier), 3000));
                long risen = watch.ElapsedMilliseconds;
                // Sinking has begun once the top drops below the risen position.
                Assert.True(Ui.WaitFor(() => notifier.Top > Bottom - notifier.Height, 3000));
                long sinking = watch.ElapsedMilliseconds;
                Assert.True(Ui.WaitFor(() => !notifier.Visible, 3000));
                // risen is measured from Show and covers the 400 ms rise. sinking - risen covers
                // the 400 ms stay, and the last span covers the 400 ms sink.
                Assert.InRange(risen, 380, 1500);
                Assert.InRange(sinking - risen, 380, 1500);
                Assert.InRange(watch.ElapsedMilliseconds - sinking, 380, 1500);
            }
        }

        [Fact]
        public void MouseOverKeepsOrBringsBackThePopUp()
        {
            using (new Ui())
            {
                TaskbarNotifier.TaskbarNotifier notifier = Notifier();
                notifier.KeepVisibleOnMousOver = true;
                // With the cursor inside before Show, each Visible tick restarts the 100 ms stay,
                // so the pop-up is still fully risen 800 ms later.
                Cursor.Position = Inside;
                notifier.Show("标题", "", 100, 100, 100);
                Ui.Pump(800);
                Assert.True(Risen(notifier));

                notifier.KeepVisibleOnMousOver = false;
                notifier.ReShowOnMouseOver = true;
                Cursor.Position = new Point(0, 0);
                // Show on a Visible pop-up only restarts the stay. After 100 ms it sinks over 2000
                // ms, giving the cursor time to return while it is still Disappearing.
                notifier.Show("标题", "", 100, 100, 2000);
                Assert.True(Ui.WaitFor(() => notifier.Top > Bottom - notifier.Height, 3000));
                Cursor.Position = Inside;
                // ReShowOnMouseOver sets shown to 1 on the next tick, so the risen position comes
                // within a few ticks rather than after a new rise.
                Assert.True(Ui.WaitFor(() => Risen(notifier), 500));
            }
        }

        [Fact]
        public void ClicksCloseOrOpenTheUrlOnlyWhereClickable()
        {
            using (Ui ui = new Ui())
            {
                TaskbarNotifier.TaskbarNotifier notifier = Notifier();
                string opened = Path.Combine(ui.Folder, "opened");
                // Url is a shell script that creates the file opened, so a Process.Start(Url)
                // shows up as that file appearing.
                notifier.Url = Path.Combine(ui.Folder, "open.sh");
                File.WriteAllText(notifier.Url, "#!/bin/sh\ntouch '" + opened + "'\n");
                Process.Start("chmod", "+x " + notifier.Url).WaitForExit();
                // Zero show and hide times with a 60 s stay: the first tick puts the pop-up fully
                // up, and it stays there for the rest of the test.
                notifier.Show("标题", "", 0, 60000, 0);

                // OnMouseUp is called directly with a left release at (20, 10). That point opens
                // Url only once TitleClickable is set, as the next call shows.
                Ui.Call(notifier, "OnMouseUp", WindowTests.Left(20, 10));
                Ui.Pump(500);
                Assert.False(File.Exists(opened));
                notifier.TitleClickable = true;
                Ui.Call(notifier, "OnMouseUp", WindowTests.Left(20, 10));
                Assert.True(Ui.WaitFor(() => File.Exists(opened), 3000));

                notifier.CloseClickable = false;
                // The release at (310, 5) lands on the close image: with CloseClickable off it
                // does nothing, and with it on the pop-up hides.
                Ui.Call(notifier, "OnMouseUp", WindowTests.Left(310, 5));
                Assert.True(notifier.Visible);
                notifier.CloseClickable = true;
                Ui.Call(notifier, "OnMouseUp", WindowTests.Left(310, 5));
                Assert.False(notifier.Visible);
            }
        }
    }
}
