/*
 * A borderless window with a web browser under a 30-pixel strip of background image. Dragging the
 * strip with the left button moves the window. The close panel swaps images on hover and press,
 * and closes the form on click. The browser and the name label are public for the caller to fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solmeren.TaxHelper.Properties;

namespace Solmeren.TaxHelper
{
    /// <summary>
    /// 网上办税页面通过 window.external.OpenShow 打开的页面窗口
    /// </summary>
    public class HelperAd : Form
    {
        private System.Windows.Forms.Panel Pltopconter;
        public System.Windows.Forms.Label LabName;
        private System.Windows.Forms.Panel btnclose;
        public System.Windows.Forms.WebBrowser webBrowser;

        public HelperAd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Pltopconter = new System.Windows.Forms.Panel();
            this.LabName = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.Pltopconter.SuspendLayout();
            this.SuspendLayout();
            //
            // Pltopconter
            //
            this.Pltopconter.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_top_conter;
            this.Pltopconter.Controls.Add(this.LabName);
            this.Pltopconter.Controls.Add(this.btnclose);
            this.Pltopconter.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pltopconter.Name = "Pltopconter";
            this.Pltopconter.Size = new System.Drawing.Size(500, 30);
            this.Pltopconter.TabIndex = 0;
            this.Pltopconter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pltopconter_MouseMove);
            this.Pltopconter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pltopconter_MouseDown);
            //
            // LabName
            //
            this.LabName.AutoSize = true;
            this.LabName.BackColor = System.Drawing.Color.Transparent;
            this.LabName.ForeColor = System.Drawing.Color.White;
            this.LabName.Location = new System.Drawing.Point(9, 9);
            this.LabName.Name = "LabName";
            this.LabName.Size = new System.Drawing.Size(0, 12);
            this.LabName.TabIndex = 1;
            //
            // btnclose
            //
            this.btnclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnclose.BackColor = System.Drawing.Color.Transparent;
            this.btnclose.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Button_colse_normal;
            this.btnclose.Location = new System.Drawing.Point(458, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(42, 18);
            this.btnclose.TabIndex = 2;
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnclose_MouseDown);
            this.btnclose.MouseEnter += new System.EventHandler(this.btnclose_MouseEnter);
            //
            // webBrowser
            //
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.TabIndex = 3;
            //
            // HelperAd
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.Pltopconter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HelperAd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "办税助手2009";
            this.Pltopconter.ResumeLayout(false);
            this.Pltopconter.PerformLayout();
            this.ResumeLayout(false);
        }

        private Point MoveAd;
        private void Pltopconter_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated press point inside the strip, which sits at the window's
            // top-left. Adding it to the screen cursor gives the window's new top-left. For
            // example, pressing at (100, 10) with the cursor later at screen (600, 300) puts the
            // window at (500, 290).
            MoveAd = new Point(-e.X, -e.Y);
        }

        private void Pltopconter_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mouse = Control.MousePosition;
                mouse.Offset(this.MoveAd.X, this.MoveAd.Y);
                this.Location = mouse;
            }
        }

        private void btnclose_MouseEnter(object sender, EventArgs e)
        {
            this.btnclose.BackgroundImage = Resources.Button_close_highlightBackground;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            this.btnclose.BackgroundImage = Resources.Button_colse_normal;
        }

        private void btnclose_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnclose.BackgroundImage = Resources.Button_close_pushedBackground;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
