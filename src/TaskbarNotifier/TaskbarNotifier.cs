/*
 * A borderless, topmost pop-up that slides up from the bottom-right of the primary screen's
 * working area, holds there, then slides back down. Show sets the texts and times and starts a 10
 * ms timer. Each tick advances a state machine (Appearing, Visible, Disappearing) and the shared
 * fraction shown, and Place turns that fraction into the window's top. Painting draws the close
 * image, title and content, plus a focus rectangle over the clickable area under the mouse. A
 * left-button release hides the pop-up on the close image, or opens Url on the title or content.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Solmeren.TaxHelper.TaskbarNotifier
{
    /// <summary>
    /// 从任务栏右下角升起的消息提示窗口：背景图、标题、内容（webBrowser）、关闭图
    /// </summary>
    public class TaskbarNotifier : Form
    {
        /// <summary>
        /// Hidden is the state at rest and after HideNotifier. Appearing and Disappearing move
        /// shown, and Visible counts the stay time.
        /// </summary>
        private enum TaskbarStates { Hidden, Appearing, Visible, Disappearing }

        public System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These flags choose which of the close image, title and content answer clicks and get the
        /// selection rectangle. ClickableAt checks them in that order.
        /// </summary>
        public bool CloseClickable = true;
        public bool TitleClickable = false;
        public bool ContentClickable = false;
        public bool EnableSelectionRectangle = true;
        /// <summary>
        /// KeepVisibleOnMousOver restarts the stay time on each tick the cursor is over the window.
        /// ReShowOnMouseOver snaps a sinking pop-up back to fully risen.
        /// </summary>
        public bool KeepVisibleOnMousOver = true;
        public bool ReShowOnMouseOver = false;
        /// <summary>
        /// 点击标题或内容时打开的地址
        /// </summary>
        public string Url = "";

        private TaskbarStates taskbarState = TaskbarStates.Hidden;
        //已露出的部分（0～1）
        private double shown = 0;
        /// <summary>
        /// lastTick is the time of the previous tick, or of Show, so each step follows the real
        /// time passed rather than the 10 ms interval. visibleSince marks the start of the stay.
        /// </summary>
        private DateTime lastTick, visibleSince;
        /// <summary>
        /// Durations are in milliseconds. Zero or less makes the matching rise, stay or sink
        /// immediate.
        /// </summary>
        private int timeToShow, timeToStay, timeToHide;
        private string titleText = "", contentText = "";
        private Bitmap closeBitmap;
        private Point closeLocation;
        private Rectangle titleRectangle, contentRectangle;
        /// <summary>
        /// (-1, -1) stands for no mouse over the window, so ClickableAt finds nothing for
        /// rectangles placed inside the client area.
        /// </summary>
        private Point mousePosition = new Point(-1, -1);

        public TaskbarNotifier()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // webBrowser
            //
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            //
            // timer
            //
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //
            // TaskbarNotifier
            //
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TaskbarNotifier";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TaskbarNotifier";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The pop-up appears without taking focus from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public Rectangle TitleRectangle
        {
            get { return titleRectangle; }
            // The title is drawn in OnPaint, so a new rectangle needs a repaint.
            set { titleRectangle = value; Invalidate(); }
        }

        public Rectangle ContentRectangle
        {
            get { return contentRectangle; }
            // The content rectangle also places and sizes the browser control.
            set { contentRectangle = value; webBrowser.Bounds = value; }
        }

        private Rectangle CloseRectangle
        {
            // Empty until SetCloseBitmap runs, so before then the close area neither paints nor
            // answers clicks.
            get { return closeBitmap == null ? Rectangle.Empty : new Rectangle(closeLocation, closeBitmap.Size); }
        }

        /// <summary>
        /// 背景图：窗口取图的大小，transparencyColor 的部分透明
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            this.BackgroundImage = image;
            this.TransparencyKey = transparencyColor;
            // The window takes the image's size, and Place uses that height to work out how far to
            // rise.
            this.Size = image.Size;
        }

        /// <summary>
        /// 关闭图：画在 position 处，transparencyColor 的部分透明
        /// </summary>
        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            // Copies the image so MakeTransparent changes the copy, not the caller's image.
            closeBitmap = new Bitmap(image);
            closeBitmap.MakeTransparent(transparencyColor);
            closeLocation = position;
        }

        /// <summary>
        /// 显示提示：timeToShow 毫秒内升起，停留 timeToStay 毫秒，timeToHide 毫秒内落下
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            titleText = title;
            contentText = content;
            this.timeToShow = timeToShow;
            this.timeToStay = timeToStay;
            this.timeToHide = timeToHide;
            lastTick = DateTime.Now;
            // Calling Show while fully visible only restarts the stay and does not replay the
            // rise. From any other state, including mid-sink, the pop-up rises again from the
            // current shown fraction.
            if (taskbarState == TaskbarStates.Visible)
                visibleSince = lastTick;
            else
                taskbarState = TaskbarStates.Appearing;
            // Placed before base.Show so the window first appears where the current fraction puts
            // it. With shown at 0, that is just below the working area.
            Place();
            base.Show();
            timer.Start();
            Invalidate();
        }

        private void Place()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Only the top part pokes above the working area's bottom. For example, height 200 and
            // shown 0.25 put the top 50 pixels above it.
            this.Location = new Point(area.Right - this.Width, area.Bottom - (int)Math.Round(this.Height * shown));
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // Elapsed time since the last tick, so a late tick catches up instead of slowing the
            // motion.
            double elapsed = (now - lastTick).TotalMilliseconds;
            lastTick = now;
            // A screen-coordinate test against the whole window, including any part still below
            // the working area.
            bool mouseOver = this.Bounds.Contains(Control.MousePosition);
            switch (taskbarState)
            {
                case TaskbarStates.Appearing:
                    // Rises by the share of timeToShow that passed. With timeToShow 400 and a 10
                    // ms tick, shown grows by 0.025 a tick and reaches 1 after about 400 ms.
                    shown = timeToShow > 0 ? Math.Min(1, shown + elapsed / timeToShow) : 1;
                    if (shown >= 1)
                    {
                        taskbarState = TaskbarStates.Visible;
                        // The stay time counts from when the rise ends.
                        visibleSince = now;
                    }
                    break;
                case TaskbarStates.Visible:
                    // While the cursor stays over the window the stay time keeps restarting, so
                    // the sink never begins.
                    if (KeepVisibleOnMousOver && mouseOver)
                        visibleSince = now;
                    else if ((now - visibleSince).TotalMilliseconds >= timeToStay)
                        taskbarState = TaskbarStates.Disappearing;
                    break;
                case TaskbarStates.Disappearing:
                    if (ReShowOnMouseOver && mouseOver)
                    {
                        shown = 1;
                        taskbarState = TaskbarStates.Visible;
                        visibleSince = now;
                    }
                    else
                    {
                        // Sinks by elapsed / timeToHide, the mirror of the rise. At 0 the pop-up
                        // hides and the tick returns without calling Place.
                        shown = timeToHide > 0 ? Math.Max(0, shown - elapsed / timeToHide) : 0;
                        if (shown <= 0)
                        {
                            HideNotifier();
                            return;
                        }
                    }
                    break;
            }
            // Every tick that does not hide the pop-up repositions it, Visible ticks included.
            Place();
        }

        private void HideNotifier()
        {
            // The timer stops so no further tick moves the window. Shown returns to 0 so the next
            // Show rises from below.
            timer.Stop();
            taskbarState = TaskbarStates.Hidden;
            shown = 0;
            this.Hide();
        }

        //鼠标下可点击的区域
        private Rectangle ClickableAt(Point point)
        {
            // Where areas overlap, the close image wins, then the title, then the content. An area
            // whose flag is off is skipped even under the cursor.
            if (CloseClickable && CloseRectangle.Contains(point))
                return CloseRectangle;
            if (TitleClickable && titleRectangle.Contains(point))
                return titleRectangle;
            if (ContentClickable && contentRectangle.Contains(point))
                return contentRectangle;
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (closeBitmap != null)
                e.Graphics.DrawImage(closeBitmap, closeLocation);
            // The title is bold 9-point 宋体, vertically centred and cut with an ellipsis. The font
            // is created and disposed on each paint.
            using (Font titleFont = new Font("宋体", 9F, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, titleText, titleFont, titleRectangle, Color.FromArgb(48, 8, 0), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            // Content uses the form's font and wraps at word breaks inside contentRectangle.
            TextRenderer.DrawText(e.Graphics, contentText, this.Font, contentRectangle, Color.FromArgb(48, 8, 0), TextFormatFlags.WordBreak);
            Rectangle selection = ClickableAt(mousePosition);
            // The focus rectangle follows mousePosition, which OnMouseMove keeps current and
            // OnMouseLeave resets.
            if (EnableSelectionRectangle && !selection.IsEmpty)
                ControlPaint.DrawFocusRectangle(e.Graphics, selection);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mousePosition = e.Location;
            // Repaints on every move so the selection rectangle follows the cursor.
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mousePosition = new Point(-1, -1);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Rectangle clicked = ClickableAt(e.Location);
            // Only a left-button release over an enabled area acts.
            if (e.Button != MouseButtons.Left || clicked.IsEmpty)
                return;
            // Compares rectangles by value: a match with the close area hides the pop-up.
            // Otherwise the title or content was hit, and Url goes to Process.Start.
            if (clicked == CloseRectangle)
                HideNotifier();
            else
                Process.Start(Url);
        }
    }
}
