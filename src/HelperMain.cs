/*
 * A borderless, skinned main window for a signed-in user. It builds its own title bar, toolbar,
 * body and footer from image panels, lets the user drag it by the top band and widen it from the
 * right edge, and re-lays out those panels on every resize. Toolbar clicks turn the public session
 * fields into query strings and load the pages into the embedded browser. On load it asks a web
 * service for the user's display details and starts a five-second timer that polls for
 * announcements and shows them in a TaskbarNotifier popup. The caller must set the public fields
 * before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Solmeren.TaxHelper.Properties;
using Solmeren.TaxHelper.TaxHelperWebService;
using System.Configuration;
using Solmeren.TaxHelper.TaskbarNotifier;

namespace Solmeren.TaxHelper
{
    /// <summary>
    /// WebBrowser requires its ObjectForScripting to be COM-visible, and HelperMain_Load assigns
    /// this form to that property, so page script can reach the form's public members through
    /// window.external.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class HelperMain : Form
    {
        private System.Windows.Forms.Panel pltopleft;
        private System.Windows.Forms.Panel Pltopconter;
        private System.Windows.Forms.Panel pltopright;
        private System.Windows.Forms.Panel pltopboolleft;
        private System.Windows.Forms.Panel pltopboolconter;
        private System.Windows.Forms.Panel pltopboolright;
        private System.Windows.Forms.Panel plmaincontert;
        private System.Windows.Forms.Panel plmainconter;
        private System.Windows.Forms.Panel plmainright;
        private System.Windows.Forms.Panel plendleft;
        private System.Windows.Forms.Panel plendconter;
        private System.Windows.Forms.Panel plendright;
        private System.Windows.Forms.Panel plmovebtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel btnmin;
        private System.Windows.Forms.Panel btnclose;
        private System.Windows.Forms.Panel btnmax;
        private System.Windows.Forms.Panel PlPic;
        private System.Windows.Forms.Panel plboolsever;
        private System.Windows.Forms.Panel plbooldownload;
        private System.Windows.Forms.Panel plboolbanshui;
        private System.Windows.Forms.Panel plboolfuwu;
        private System.Windows.Forms.PictureBox picendline;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Panel pltoolzcfg;
        private System.Windows.Forms.Label labnsrmc;
        private System.Windows.Forms.Label labName;
        /// <summary>
        /// Built and skinned in the constructor rather than InitializeComponent, then reused for
        /// every announcement.
        /// </summary>
        private TaskbarNotifier.TaskbarNotifier MsnMessageBox;

        /// <summary>
        /// Started only by HelperMain_Load when Nsrsbh is non-empty, and stopped by PlLogout_Click.
        /// </summary>
        private System.Windows.Forms.Timer NewsTimer;
        private System.Windows.Forms.Panel PlLogout;
        /// <summary>
        /// Visible from InitializeComponent onward; PlLogout_Click hides it when the form is left
        /// for the login window.
        /// </summary>
        public System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip CmsNotiMenu;
        private System.Windows.Forms.ToolStripMenuItem TsmiLogout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Starts hidden; btnmin_Click shows it so the tray menu can bring back a hidden form.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem Tsmidefault;
        private System.Windows.Forms.ToolStripMenuItem Tsmiexit;

        /// <summary>
        /// components owns the timer, tray icon and context menu, so disposing it releases them;
        /// child controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the window out at 350x594 as horizontal bands: top 93 px, toolbar 40 px from y=93,
        /// body 344 px from y=133, footer 117 px from y=477 (93+40+344+117=594). TransparencyKey
        /// equals BackColor, so any form area no panel covers is see-through, which gives the skin
        /// its outline.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelperMain));
            this.pltopleft = new System.Windows.Forms.Panel();
            this.plmaincontert = new System.Windows.Forms.Panel();
            this.plmainconter = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.plmainright = new System.Windows.Forms.Panel();
            this.NewsTimer = new System.Windows.Forms.Timer(this.components);
            this.plendright = new System.Windows.Forms.Panel();
            this.plendconter = new System.Windows.Forms.Panel();
            this.PlLogout = new System.Windows.Forms.Panel();
            this.picendline = new System.Windows.Forms.PictureBox();
            this.plendleft = new System.Windows.Forms.Panel();
            this.pltopboolright = new System.Windows.Forms.Panel();
            this.pltopboolconter = new System.Windows.Forms.Panel();
            this.pltoolzcfg = new System.Windows.Forms.Panel();
            this.plboolfuwu = new System.Windows.Forms.Panel();
            this.plboolbanshui = new System.Windows.Forms.Panel();
            this.plbooldownload = new System.Windows.Forms.Panel();
            this.plboolsever = new System.Windows.Forms.Panel();
            this.pltopboolleft = new System.Windows.Forms.Panel();
            this.pltopright = new System.Windows.Forms.Panel();
            this.Pltopconter = new System.Windows.Forms.Panel();
            this.labName = new System.Windows.Forms.Label();
            this.labnsrmc = new System.Windows.Forms.Label();
            this.PlPic = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plmovebtn = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Panel();
            this.btnmax = new System.Windows.Forms.Panel();
            this.btnmin = new System.Windows.Forms.Panel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.CmsNotiMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Tsmidefault = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsmiexit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.plmainconter.SuspendLayout();
            this.plendconter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picendline)).BeginInit();
            this.pltopboolconter.SuspendLayout();
            this.Pltopconter.SuspendLayout();
            this.plmovebtn.SuspendLayout();
            this.CmsNotiMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // pltopleft
            //
            this.pltopleft.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_top_left;
            this.pltopleft.Location = new System.Drawing.Point(0, 0);
            this.pltopleft.Name = "pltopleft";
            this.pltopleft.Size = new System.Drawing.Size(3, 93);
            this.pltopleft.TabIndex = 0;
            //
            // plmaincontert
            //
            this.plmaincontert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(112)))), ((int)(((byte)(107)))));
            this.plmaincontert.Location = new System.Drawing.Point(0, 133);
            this.plmaincontert.Name = "plmaincontert";
            this.plmaincontert.Size = new System.Drawing.Size(1, 344);
            this.plmaincontert.TabIndex = 6;
            //
            // plmainconter
            //
            this.plmainconter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(219)))), ((int)(((byte)(212)))));
            this.plmainconter.Controls.Add(this.webBrowser);
            this.plmainconter.Location = new System.Drawing.Point(1, 133);
            this.plmainconter.Name = "plmainconter";
            this.plmainconter.Size = new System.Drawing.Size(348, 344);
            this.plmainconter.TabIndex = 7;
            //
            // webBrowser
            //
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(348, 344);
            this.webBrowser.TabIndex = 3;
            this.webBrowser.Visible = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            //
            // plmainright
            //
            this.plmainright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(112)))), ((int)(((byte)(107)))));
            this.plmainright.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.plmainright.Location = new System.Drawing.Point(349, 133);
            this.plmainright.Name = "plmainright";
            this.plmainright.Size = new System.Drawing.Size(1, 344);
            this.plmainright.TabIndex = 8;
            this.plmainright.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plmainright_MouseMove);
            this.plmainright.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plmainright_MouseDown);
            //
            // NewsTimer
            //
            this.NewsTimer.Interval = 5000;    //5秒   
            this.NewsTimer.Tick += new System.EventHandler(this.NewsTimer_Tick);
            //
            // plendright
            //
            this.plendright.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.End_right;
            this.plendright.Location = new System.Drawing.Point(348, 477);
            this.plendright.Name = "plendright";
            this.plendright.Size = new System.Drawing.Size(2, 117);
            this.plendright.TabIndex = 11;
            //
            // plendconter
            //
            this.plendconter.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.End_conter;
            this.plendconter.Controls.Add(this.PlLogout);
            this.plendconter.Controls.Add(this.picendline);
            this.plendconter.Location = new System.Drawing.Point(2, 477);
            this.plendconter.Name = "plendconter";
            this.plendconter.Size = new System.Drawing.Size(348, 117);
            this.plendconter.TabIndex = 10;
            //
            // PlLogout
            //
            this.PlLogout.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.PlLogout.BackColor = System.Drawing.Color.Transparent;
            this.PlLogout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlLogout.BackgroundImage")));
            this.PlLogout.ForeColor = System.Drawing.Color.Transparent;
            this.PlLogout.Location = new System.Drawing.Point(12, 8);
            this.PlLogout.Name = "PlLogout";
            this.PlLogout.Size = new System.Drawing.Size(35, 40);
            this.PlLogout.TabIndex = 2;
            this.PlLogout.MouseLeave += new System.EventHandler(this.PlLogout_MouseLeave);
            this.PlLogout.Click += new System.EventHandler(this.PlLogout_Click);
            this.PlLogout.MouseEnter += new System.EventHandler(this.PlLogout_MouseEnter);
            //
            // picendline
            //
            this.picendline.BackColor = System.Drawing.Color.Transparent;
            this.picendline.Image = global::Solmeren.TaxHelper.Properties.Resources.End_Line;
            this.picendline.Location = new System.Drawing.Point(3, 58);
            this.picendline.Name = "picendline";
            this.picendline.Size = new System.Drawing.Size(332, 1);
            this.picendline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picendline.TabIndex = 1;
            this.picendline.TabStop = false;
            //
            // plendleft
            //
            this.plendleft.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.End_Left;
            this.plendleft.Location = new System.Drawing.Point(0, 477);
            this.plendleft.Name = "plendleft";
            this.plendleft.Size = new System.Drawing.Size(2, 117);
            this.plendleft.TabIndex = 9;
            //
            // pltopboolright
            //
            this.pltopboolright.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_toptool_right;
            this.pltopboolright.Location = new System.Drawing.Point(348, 93);
            this.pltopboolright.Name = "pltopboolright";
            this.pltopboolright.Size = new System.Drawing.Size(2, 40);
            this.pltopboolright.TabIndex = 5;
            //
            // pltopboolconter
            //
            this.pltopboolconter.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_toptool_conter;
            this.pltopboolconter.Controls.Add(this.pltoolzcfg);
            this.pltopboolconter.Controls.Add(this.plboolfuwu);
            this.pltopboolconter.Controls.Add(this.plboolbanshui);
            this.pltopboolconter.Controls.Add(this.plbooldownload);
            this.pltopboolconter.Controls.Add(this.plboolsever);
            this.pltopboolconter.Location = new System.Drawing.Point(3, 93);
            this.pltopboolconter.Name = "pltopboolconter";
            this.pltopboolconter.Size = new System.Drawing.Size(345, 40);
            this.pltopboolconter.TabIndex = 4;
            //
            // pltoolzcfg
            //
            this.pltoolzcfg.BackColor = System.Drawing.Color.Transparent;
            this.pltoolzcfg.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Main_bool_zcfg_n;
            this.pltoolzcfg.Location = new System.Drawing.Point(200, 0);
            this.pltoolzcfg.Name = "pltoolzcfg";
            this.pltoolzcfg.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pltoolzcfg.Size = new System.Drawing.Size(45, 40);
            this.pltoolzcfg.TabIndex = 1;
            this.pltoolzcfg.MouseLeave += new System.EventHandler(this.pltoolzcfg_MouseLeave);
            this.pltoolzcfg.Click += new System.EventHandler(this.pltoolzcfg_Click);
            this.pltoolzcfg.MouseEnter += new System.EventHandler(this.pltoolzcfg_MouseEnter);
            //
            // plboolfuwu
            //
            this.plboolfuwu.BackColor = System.Drawing.Color.Transparent;
            this.plboolfuwu.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Main_bool_fuwu_n;
            this.plboolfuwu.Location = new System.Drawing.Point(0, 0);
            this.plboolfuwu.Name = "plboolfuwu";
            this.plboolfuwu.Size = new System.Drawing.Size(45, 40);
            this.plboolfuwu.TabIndex = 3;
            this.plboolfuwu.MouseLeave += new System.EventHandler(this.plboolfuwu_MouseLeave);
            this.plboolfuwu.Click += new System.EventHandler(this.plboolfuwu_Click);
            this.plboolfuwu.MouseEnter += new System.EventHandler(this.plboolfuwu_MouseEnter);
            //
            // plboolbanshui
            //
            this.plboolbanshui.BackColor = System.Drawing.Color.Transparent;
            this.plboolbanshui.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Main_bool_banshui_n;
            this.plboolbanshui.Location = new System.Drawing.Point(50, 0);
            this.plboolbanshui.Name = "plboolbanshui";
            this.plboolbanshui.Size = new System.Drawing.Size(45, 40);
            this.plboolbanshui.TabIndex = 2;
            this.plboolbanshui.MouseLeave += new System.EventHandler(this.plboolbanshui_MouseLeave);
            this.plboolbanshui.Click += new System.EventHandler(this.plboolbanshui_Click);
            this.plboolbanshui.MouseEnter += new System.EventHandler(this.plboolbanshui_MouseEnter);
            //
            // plbooldownload
            //
            this.plbooldownload.BackColor = System.Drawing.Color.Transparent;
            this.plbooldownload.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Main_bool_download_n;
            this.plbooldownload.Location = new System.Drawing.Point(100, 0);
            this.plbooldownload.Name = "plbooldownload";
            this.plbooldownload.Size = new System.Drawing.Size(45, 40);
            this.plbooldownload.TabIndex = 1;
            this.plbooldownload.MouseLeave += new System.EventHandler(this.plbooldownload_MouseLeave);
            this.plbooldownload.Click += new System.EventHandler(this.plbooldownload_Click);
            this.plbooldownload.MouseEnter += new System.EventHandler(this.plbooldownload_MouseEnter);
            //
            // plboolsever
            //
            this.plboolsever.BackColor = System.Drawing.Color.Transparent;
            this.plboolsever.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Main_bool_sever_n;
            this.plboolsever.Location = new System.Drawing.Point(150, 0);
            this.plboolsever.Name = "plboolsever";
            this.plboolsever.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.plboolsever.Size = new System.Drawing.Size(45, 40);
            this.plboolsever.TabIndex = 0;
            this.plboolsever.MouseLeave += new System.EventHandler(this.plboolsever_MouseLeave);
            this.plboolsever.Click += new System.EventHandler(this.plboolsever_Click);
            this.plboolsever.MouseEnter += new System.EventHandler(this.plboolsever_MouseEnter);
            //
            // pltopboolleft
            //
            this.pltopboolleft.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_toptool_left;
            this.pltopboolleft.Location = new System.Drawing.Point(0, 93);
            this.pltopboolleft.Name = "pltopboolleft";
            this.pltopboolleft.Size = new System.Drawing.Size(3, 40);
            this.pltopboolleft.TabIndex = 3;
            //
            // pltopright
            //
            this.pltopright.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_top_right;
            this.pltopright.Location = new System.Drawing.Point(347, 0);
            this.pltopright.Name = "pltopright";
            this.pltopright.Size = new System.Drawing.Size(3, 93);
            this.pltopright.TabIndex = 2;
            //
            // Pltopconter
            //
            this.Pltopconter.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.main_top_conter;
            this.Pltopconter.Controls.Add(this.labName);
            this.Pltopconter.Controls.Add(this.labnsrmc);
            this.Pltopconter.Controls.Add(this.PlPic);
            this.Pltopconter.Controls.Add(this.label1);
            this.Pltopconter.Controls.Add(this.plmovebtn);
            this.Pltopconter.Location = new System.Drawing.Point(3, 0);
            this.Pltopconter.Name = "Pltopconter";
            this.Pltopconter.Size = new System.Drawing.Size(344, 93);
            this.Pltopconter.TabIndex = 1;
            this.Pltopconter.DoubleClick += new System.EventHandler(this.btnmax_Click);
            this.Pltopconter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pltopconter_MouseMove);
            this.Pltopconter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pltopconter_MouseDown);
            //
            // labName
            //
            this.labName.AutoSize = true;
            this.labName.BackColor = System.Drawing.Color.Transparent;
            this.labName.ForeColor = System.Drawing.Color.White;
            this.labName.Location = new System.Drawing.Point(93, 42);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(0, 12);
            this.labName.TabIndex = 11;
            //
            // labnsrmc
            //
            this.labnsrmc.AutoSize = true;
            this.labnsrmc.BackColor = System.Drawing.Color.Transparent;
            this.labnsrmc.ForeColor = System.Drawing.Color.White;
            this.labnsrmc.Location = new System.Drawing.Point(93, 65);
            this.labnsrmc.Name = "labnsrmc";
            this.labnsrmc.Size = new System.Drawing.Size(0, 12);
            this.labnsrmc.TabIndex = 10;
            //
            // PlPic
            //
            this.PlPic.BackColor = System.Drawing.Color.Transparent;
            this.PlPic.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Main_Pic;
            this.PlPic.Location = new System.Drawing.Point(17, 21);
            this.PlPic.Name = "PlPic";
            this.PlPic.Size = new System.Drawing.Size(68, 68);
            this.PlPic.TabIndex = 9;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "示例网上办税助手";
            //
            // plmovebtn
            //
            this.plmovebtn.BackColor = System.Drawing.Color.Transparent;
            this.plmovebtn.Controls.Add(this.btnclose);
            this.plmovebtn.Controls.Add(this.btnmax);
            this.plmovebtn.Controls.Add(this.btnmin);
            this.plmovebtn.Location = new System.Drawing.Point(246, 0);
            this.plmovebtn.Name = "plmovebtn";
            this.plmovebtn.Size = new System.Drawing.Size(93, 18);
            this.plmovebtn.TabIndex = 7;
            //
            // btnclose
            //
            this.btnclose.BackColor = System.Drawing.Color.Transparent;
            this.btnclose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnclose.BackgroundImage")));
            this.btnclose.Location = new System.Drawing.Point(51, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(42, 18);
            this.btnclose.TabIndex = 9;
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnclose_MouseDown);
            this.btnclose.MouseEnter += new System.EventHandler(this.btnclose_MouseEnter);
            //
            // btnmax
            //
            this.btnmax.BackColor = System.Drawing.Color.Transparent;
            this.btnmax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnmax.BackgroundImage")));
            this.btnmax.Location = new System.Drawing.Point(25, 0);
            this.btnmax.Name = "btnmax";
            this.btnmax.Size = new System.Drawing.Size(26, 18);
            this.btnmax.TabIndex = 9;
            this.btnmax.MouseLeave += new System.EventHandler(this.btnmax_MouseLeave);
            this.btnmax.Click += new System.EventHandler(this.btnmax_Click);
            this.btnmax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnmax_MouseDown);
            this.btnmax.MouseEnter += new System.EventHandler(this.btnmax_MouseEnter);
            //
            // btnmin
            //
            this.btnmin.BackColor = System.Drawing.Color.Transparent;
            this.btnmin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnmin.BackgroundImage")));
            this.btnmin.Location = new System.Drawing.Point(0, 0);
            this.btnmin.Name = "btnmin";
            this.btnmin.Size = new System.Drawing.Size(25, 18);
            this.btnmin.TabIndex = 9;
            this.btnmin.MouseLeave += new System.EventHandler(this.btnmin_MouseLeave);
            this.btnmin.Click += new System.EventHandler(this.btnmin_Click);
            this.btnmin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnmin_MouseDown);
            this.btnmin.MouseEnter += new System.EventHandler(this.btnmin_MouseEnter);
            //
            // notifyIcon
            //
            this.notifyIcon.BalloonTipText = "网办助手";
            this.notifyIcon.ContextMenuStrip = this.CmsNotiMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "网办助手";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            //
            // CmsNotiMenu
            //
            this.CmsNotiMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tsmidefault,
            this.TsmiLogout,
            this.Tsmiexit});
            this.CmsNotiMenu.Name = "CmsNotiMenu";
            this.CmsNotiMenu.Size = new System.Drawing.Size(193, 70);
            //
            // Tsmidefault
            //
            this.Tsmidefault.Name = "Tsmidefault";
            this.Tsmidefault.Size = new System.Drawing.Size(192, 22);
            this.Tsmidefault.Text = "窗口还原";
            this.Tsmidefault.Visible = false;
            this.Tsmidefault.Click += new System.EventHandler(this.Tsmidefault_Click);
            //
            // TsmiLogout
            //
            this.TsmiLogout.Name = "TsmiLogout";
            this.TsmiLogout.Size = new System.Drawing.Size(192, 22);
            this.TsmiLogout.Text = "注销登录(&T)";
            this.TsmiLogout.Click += new System.EventHandler(this.TsmiLogout_Click);
            //
            // Tsmiexit
            //
            this.Tsmiexit.Name = "Tsmiexit";
            this.Tsmiexit.Size = new System.Drawing.Size(192, 22);
            this.Tsmiexit.Text = "退出网办助手2009(&X)";
            this.Tsmiexit.Click += new System.EventHandler(this.Tsmiexit_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            //
            // HelperMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(18)))), ((int)(((byte)(161)))));
            this.ClientSize = new System.Drawing.Size(350, 594);
            this.Controls.Add(this.plendright);
            this.Controls.Add(this.plendconter);
            this.Controls.Add(this.plendleft);
            this.Controls.Add(this.plmainright);
            this.Controls.Add(this.plmainconter);
            this.Controls.Add(this.plmaincontert);
            this.Controls.Add(this.pltopboolright);
            this.Controls.Add(this.pltopboolconter);
            this.Controls.Add(this.pltopboolleft);
            this.Controls.Add(this.pltopright);
            this.Controls.Add(this.Pltopconter);
            this.Controls.Add(this.pltopleft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HelperMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "办税助手2009";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(18)))), ((int)(((byte)(161)))));
            this.Load += new System.EventHandler(this.HelperMain_Load);
            this.Resize += new System.EventHandler(this.HelperMain_Resize);
            this.plmainconter.ResumeLayout(false);
            this.plendconter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picendline)).EndInit();
            this.pltopboolconter.ResumeLayout(false);
            this.Pltopconter.ResumeLayout(false);
            this.Pltopconter.PerformLayout();
            this.plmovebtn.ResumeLayout(false);
            this.CmsNotiMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owner of the non-control components created in InitializeComponent; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Session values set by the caller before the form is shown; the toolbar handlers append
        /// them as they are to WebUrl when building page URLs.
        /// </summary>
        public string Nsrsbh = "";
        public string RoleId = "";
        public string Ticket = "";
        public string AddressIP = "";
        public string WebUrl = "";
        public string UserID = "";
        private string bsrmc = "";
        /// <summary>
        /// Empty until HelperMain_Load fills it from the web service; the announcement queries and
        /// URLs depend on it.
        /// </summary>
        private string SwjgDm = "";
        /// <summary>
        /// True while an announcement fetch is running, so timer ticks that arrive in the meantime
        /// do nothing.
        /// </summary>
        private bool IsGetAffiche = false;
        /// <summary>
        /// The popup is skinned once here; GetAfficheInfo changes only its flags, URL, content and
        /// title for each announcement.
        /// </summary>
        public HelperMain()
        {
            InitializeComponent();
            MsnMessageBox = new TaskbarNotifier.TaskbarNotifier();
            MsnMessageBox.SetBackgroundBitmap(Resources.adMsn,Color.FromArgb(255, 0, 255));
            MsnMessageBox.SetCloseBitmap(Resources.close,Color.FromArgb(255, 0, 255), new Point(302, 1));
            MsnMessageBox.TitleRectangle = new Rectangle(10, 0, 280, 30);
            MsnMessageBox.ContentRectangle = new Rectangle(10, 40, 330, 240);
        }
        private void btnmin_MouseEnter(object sender, EventArgs e)
        {
            this.btnmin.BackgroundImage = Resources.Button_min_highlightBackground;
        }

        private void btnmin_MouseLeave(object sender, EventArgs e)
        {
            this.btnmin.BackgroundImage = Resources.Button_min_normalBackground;
        }

        /// <summary>
        /// No MouseUp handler exists, so the pushed image stays until the pointer leaves and
        /// MouseLeave restores the normal one.
        /// </summary>
        private void btnmin_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnmin.BackgroundImage = Resources.Button_min_pushedBackground;
        }

        /// <summary>
        /// The button shows restore images while maximized and maximize images otherwise, so each
        /// hover state reads WindowState.
        /// </summary>
        private void btnmax_MouseEnter(object sender, EventArgs e)
        {
            if (this.WindowState==FormWindowState.Maximized)
                this.btnmax.BackgroundImage = Resources.Button_restore_highlightBackground;
            else
                this.btnmax.BackgroundImage = Resources.Button_max_highlightBackground;
        }

        private void btnmax_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.btnmax.BackgroundImage = Resources.Button_restore_normal;
            else
                this.btnmax.BackgroundImage = Resources.Button_max_normalBackground;
        }

        private void btnmax_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.btnmax.BackgroundImage = Resources.Button_restore_pushedBackground;
            else
                this.btnmax.BackgroundImage = Resources.Button_max_pushedBackground;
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

        /// <summary>
        /// Ends the whole application, not just this form.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Also wired to Pltopconter.DoubleClick, so double-clicking the top band toggles maximize.
        /// The image is reset to the normal state that matches the new WindowState.
        /// </summary>
        private void btnmax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.btnmax.BackgroundImage = Resources.Button_max_normalBackground;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.btnmax.BackgroundImage = Resources.Button_restore_normal;
            }
        }

        /// <summary>
        /// Hides the form instead of minimizing it, so only the tray icon remains; the restore menu
        /// item is made visible so the form can be brought back.
        /// </summary>
        private void btnmin_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Tsmidefault.Visible = true;
        }
        /// <summary>
        /// Holds the negated press point inside Pltopconter, so adding it to the screen cursor
        /// gives the new form origin.
        /// </summary>
        private Point MoveMain;
        private void Pltopconter_MouseDown(object sender, MouseEventArgs e)
        {
            MoveMain = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Example: a press at (40,10) in the panel and a cursor at screen (500,300) give Location
        /// (460,290), so the grabbed point follows the cursor.
        /// </summary>
        private void Pltopconter_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mouse = Control.MousePosition;
                mouse.Offset(this.MoveMain.X, this.MoveMain.Y);
                this.Location = mouse;
            }
        }
        /// <summary>
        /// Screen cursor position and form size captured when the right edge is pressed; each move
        /// measures from this snapshot, not from the previous move.
        /// </summary>
        private Point SizeMain;
        private Size WindowSize;

        private void plmainright_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = Control.MousePosition;
            this.SizeMain = new Point(p.X, p.Y);
            this.WindowSize = this.Size;
        }

        /// <summary>
        /// New width = starting width + horizontal cursor travel; height is unchanged. Example:
        /// from 350 wide with a press at x=800, a cursor at 700 gives 250, which is accepted; at
        /// 690 it gives 240, which is ignored, so the form keeps its last accepted width.
        /// </summary>
        private void plmainright_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = Control.MousePosition;
                Size sizewidth=new Size();
                sizewidth.Width = WindowSize.Width + (p.X - SizeMain.X);
                sizewidth.Height = WindowSize.Height;
                if (sizewidth.Width >= 250)
                {
                    this.Size = sizewidth;
                }
            }
        }

        /// <summary>
        /// Runs on every size change, including drag-resize and maximize. It repositions the
        /// right-anchored pieces from this.Size, which matches the client area because the form has
        /// no border. At 350x594 the body comes out at 348x344, the same as the designer values.
        /// </summary>
        private void HelperMain_Resize(object sender, EventArgs e)
        {
            Size size = new Size();
            size.Height = this.Pltopconter.Size.Height;
            size.Width = this.Size.Width - 6;
            this.Pltopconter.Size = size;

            Point point = new Point();
            point.X = this.Size.Width - 3;
            point.Y = this.pltopright.Location.Y; 
            this.pltopright.Location = point;

            Point point2 = new Point();
            point2.X = this.Size.Width - 104;
            point2.Y = this.plmovebtn.Location.Y; 
            this.plmovebtn.Location = point2;

            Size sizetool = new Size();
            sizetool.Width = this.Size.Width - 5;
            sizetool.Height = this.pltopboolconter.Height;
            this.pltopboolconter.Size = sizetool;

            Point pointtool = new Point();
            pointtool.X = this.Size.Width - 2;
            pointtool.Y = this.pltopboolright.Location.Y; 
            this.pltopboolright.Location = pointtool;

            Size sizemainconter = new Size();
            sizemainconter.Width = this.Size.Width - 2;
            // 250 = 93 (top) + 40 (toolbar) + 117 (footer), so the body fills whatever height
            // remains.
            sizemainconter.Height = this.Size.Height - 250;
            this.plmainconter.Size = sizemainconter;

            Point pointmainright = new Point();
            pointmainright.X = this.Size.Width - 1;
            pointmainright.Y = this.plmainright.Location.Y;
            this.plmainright.Location = pointmainright;


            Size sizeendconter = new Size();
            sizeendconter.Width = this.Size.Width - 4;
            sizeendconter.Height = plendconter.Size.Height;
            this.plendconter.Size = sizeendconter;

            Point pointendright = new Point();
            pointendright.X = this.Size.Width - 2;
            // Footer pieces are pinned to the bottom: at height 594 they sit at y = 594 - 117 =
            // 477.
            pointendright.Y = Size.Height - plendright.Size.Height;
            this.plendright.Location = pointendright;

            Point pointendconter = new Point();
            pointendconter.X = this.Size.Width - (plendconter.Size.Width + 2);
            pointendconter.Y = Size.Height - plendconter.Size.Height;
            this.plendconter.Location = pointendconter;

            Point pointendleft = new Point();
            pointendleft.X = plendleft.Location.X;
            pointendleft.Y = Size.Height - plendconter.Size.Height;
            this.plendleft.Location = pointendleft;


            Size sizepicendline = new Size();
            sizepicendline.Width = plendconter.Size.Width - 16;
            sizepicendline.Height = picendline.Size.Height;
            this.picendline.Size = sizepicendline;
        }
        /// <summary>
        /// Opens a new HelperAd window on each call. Because the form is the browser's scripting
        /// object, this public method is reachable from page script. The Uri constructor throws if
        /// Url is not an absolute URI.
        /// </summary>
        public void OpenShow(string Url)
        {
            HelperAd helperad = new HelperAd();
            Uri uri = new Uri(Url);
            helperad.Show();
            helperad.webBrowser.Url = uri;
            helperad.LabName.Text = "您好，" + labName.Text;
        }


        private void plboolsever_MouseEnter(object sender, EventArgs e)
        {
            this.plboolsever.BackgroundImage = Resources.Main_bool_sever_h;          
        }

        private void plboolsever_MouseLeave(object sender, EventArgs e)
        {
            this.plboolsever.BackgroundImage = Resources.Main_bool_sever_n;
        }

        private void plbooldownload_MouseEnter(object sender, EventArgs e)
        {
            this.plbooldownload.BackgroundImage = Resources.Main_bool_download_h;
        }

        private void plbooldownload_MouseLeave(object sender, EventArgs e)
        {
            this.plbooldownload.BackgroundImage = Resources.Main_bool_download_n;
        }

        private void plboolbanshui_MouseEnter(object sender, EventArgs e)
        {
            this.plboolbanshui.BackgroundImage = Resources.Main_bool_banshui_h;
        }

        private void plboolbanshui_MouseLeave(object sender, EventArgs e)
        {
            this.plboolbanshui.BackgroundImage = Resources.Main_bool_banshui_n;
        }

        private void plboolfuwu_MouseEnter(object sender, EventArgs e)
        {
            this.plboolfuwu.BackgroundImage = Resources.Main_bool_fuwu_h;
        }

        private void plboolfuwu_MouseLeave(object sender, EventArgs e)
        {
            this.plboolfuwu.BackgroundImage = Resources.Main_bool_fuwu_n;
        }
        /// <summary>
        /// Unlike the other toolbar pages, this one also receives swjgdm and nsrsbh. Page names are
        /// appended straight after WebUrl, so WebUrl must end with a path separator. The browser
        /// starts hidden and is shown after the first navigation.
        /// </summary>
        private void plboolsever_Click(object sender, EventArgs e)
        {
            weburl(WebUrl + "afficheList.aspx?Ticket=" + Ticket + "&swjgdm=" + SwjgDm + "&nsrsbh=" + Nsrsbh + "&IP=" + AddressIP + "&WebUrl=" + WebUrl + "&UserID=" + UserID + "&RoleId=" + RoleId);
            this.webBrowser.Visible = true;
        }
        /// <summary>
        /// new Uri throws UriFormatException when the string is not absolute, for example when
        /// WebUrl is empty. Callers do not catch it, except HelperMain_Load through its try block.
        /// </summary>
        private void weburl(string url)
        {
            Uri uri = new Uri(url);
            this.webBrowser.Url = uri;
        }

        private void plboolfuwu_Click(object sender, EventArgs e)
        {
            weburl(WebUrl + "OnlineAdvisory.html?Ticket=" + Ticket + "&IP=" + AddressIP + "&WebUrl=" + WebUrl + "&UserID=" + UserID + "&RoleId=" + RoleId);
            this.webBrowser.Visible = true;
        }

        private void plboolbanshui_Click(object sender, EventArgs e)
        {
            weburl(WebUrl + "Default.aspx?Ticket=" + Ticket + "&IP=" + AddressIP + "&WebUrl=" + WebUrl + "&UserID=" + UserID + "&RoleId=" + RoleId);
            this.webBrowser.Visible = true;
        }


        private void pltoolzcfg_MouseEnter(object sender, EventArgs e)
        {
            this.pltoolzcfg.BackgroundImage = Resources.Main_bool_zcfg_h;
        }

        private void pltoolzcfg_MouseLeave(object sender, EventArgs e)
        {
            this.pltoolzcfg.BackgroundImage = Resources.Main_bool_zcfg_n;
        }

        private void pltoolzcfg_Click(object sender, EventArgs e)
        {
            weburl(WebUrl + "zcfgList.aspx?Ticket=" + Ticket + "&IP=" + AddressIP + "&WebUrl=" + WebUrl + "&UserID=" + UserID + "&RoleId=" + RoleId);
            this.webBrowser.Visible = true;
        }

        /// <summary>
        /// Order matters: the scripting object is set before the first navigation, and the service
        /// page opens before the slower service call. That call runs synchronously on the UI
        /// thread. Any failure, including a missing TaxHelperWebService app setting
        /// (null.ToString()) or a bad WebUrl, jumps to the message box, leaving the labels empty
        /// and the timer stopped.
        /// </summary>
        private void HelperMain_Load(object sender, EventArgs e)
        {

            try
            {
                webBrowser.ObjectForScripting = this;
                plboolfuwu_Click(null,null);
                
                TaxHelperWebService.TaxHelperWebService tx = new TaxHelperWebService.TaxHelperWebService();
                //------------------------
                //获取Web Service的地址
                //------------------------
                tx.Url = System.Configuration.ConfigurationManager.AppSettings["TaxHelperWebService"].ToString() + "TaxHelperWebService.asmx";
                if (!string.IsNullOrEmpty(Nsrsbh))
                {
                    // RoleId is passed along with Nsrsbh; the returned record supplies both labels
                    // and SwjgDm, which the announcement queries need.
                    RegUserInfo reginfoService=tx.GetModelBynsrsbh(Nsrsbh, this.RoleId);
                    labName.Text = reginfoService.bsrmc;
                    labnsrmc.Text = reginfoService.nsrmc;
                    SwjgDm = reginfoService.SwjgDm;
                    NewsTimer.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("软件发生内部错误，您可以，重起该软件来解决些问题！");
            }
        }

        /// <summary>
        /// async void because it is fired from the timer. The service call runs on the thread pool,
        /// and the code after the await resumes on the UI thread through the WinForms
        /// synchronization context. That is why MsnMessageBox can be touched there.
        /// </summary>
        private async void GetAfficheInfo()
        {
            TaxHelperWebService.TaxHelperWebService tx = new TaxHelperWebService.TaxHelperWebService();
            //------------------------
            //获取Web Service的地址
            //------------------------
            tx.Url = System.Configuration.ConfigurationManager.AppSettings["TaxHelperWebService"].ToString() + "TaxHelperWebService.asmx";
            if (!string.IsNullOrEmpty(Nsrsbh) && !IsGetAffiche)
            {
                //取公告时不在界面线程上等，未取完（含提示框未关）不再取
                IsGetAffiche = true;
                try
                {
                    WsbsAfficheInfo wsbsAffiche = await System.Threading.Tasks.Task.Run(() => tx.GetModelByNews(Nsrsbh, SwjgDm));
                    if (wsbsAffiche!=null)
                    {
                        MsnMessageBox.CloseClickable = true;
                        MsnMessageBox.TitleClickable=true;
                        MsnMessageBox.ContentClickable=true;
                        MsnMessageBox.EnableSelectionRectangle = true;
                        MsnMessageBox.KeepVisibleOnMousOver = false;
                        MsnMessageBox.ReShowOnMouseOver = true;

                        string AfficheTitle = string.Empty;
                        string AfficheInfo = string.Empty;
                        // Trimmed titles longer than 20 characters are cut to their first 20; a
                        // 25-character title keeps 20.
                        if (wsbsAffiche.AfficheTitle.Trim().Length > 20)
                            AfficheTitle = wsbsAffiche.AfficheTitle.Trim().Substring(0,20);
                        else
                            AfficheTitle = wsbsAffiche.AfficheTitle.Trim();
                        AfficheInfo = wsbsAffiche.AfficheInfo.Trim();
                        // Clicking the popup is given a link that includes this announcement's
                        // AfficheId.
                        MsnMessageBox.Url = WebUrl + "ShowAffiche.aspx?nsrsbh=" + Nsrsbh + "&swjgdm=" + SwjgDm + "&afficheid=" + wsbsAffiche.AfficheId;
                        // Wraps the text in a fixed 338x165 div whose background #fddbd4 is the
                        // same colour as plmainconter (253,219,212).
                        AfficheInfo = "<html><body style=\"margin:0px!important; padding:0px!important;\"><div style=\"" + "width:338px;height:165px;float:left; line-height:18px; margin:0px!important; padding:0px!important;" + "font-family:'宋体'; font-size:12px; background-color:#fddbd4\">" + AfficheInfo + "</div></body></html>";
                        MsnMessageBox.webBrowser.DocumentText = AfficheInfo;
                        MsnMessageBox.Show(AfficheTitle, "", 1000, 5000, 5000);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("服务器正在维护，请过一段时间再试！给您带来不便，请谅解！！");
                }
                // Reached after both success and a caught failure; an error message box blocks
                // until closed, so no new fetch can start before that.
                IsGetAffiche = false;
            }
        }

        private void plbooldownload_Click(object sender, EventArgs e)
        {
            weburl(WebUrl + "Download.aspx?Ticket=" + Ticket + "&IP=" + AddressIP + "&WebUrl=" + WebUrl + "&UserID=" + UserID + "&RoleId=" + RoleId);
            this.webBrowser.Visible = true;
        }
        #region 消息提示
        /// <summary>
        /// Fires every 5000 ms. GetAfficheInfo returns at its first await, so the tick handler
        /// itself finishes at once.
        /// </summary>
        private void NewsTimer_Tick(object sender, EventArgs e)
        {
            //加载信息
            GetAfficheInfo();
        }
        #endregion

        private void PlLogout_MouseEnter(object sender, EventArgs e)
        {
            this.PlLogout.BackgroundImage = Resources.logout_h;
        }

        private void PlLogout_MouseLeave(object sender, EventArgs e)
        {
            this.PlLogout.BackgroundImage = Resources.logout_n;
        }

        /// <summary>
        /// Hides the tray icon, opens a new Login with IsLogin set to 1 and stops polling. This
        /// form is only hidden, so it stays alive and is not disposed.
        /// </summary>
        private void PlLogout_Click(object sender, EventArgs e)
        {
            this.notifyIcon.Visible = false;
            Login login = new Login();
            login.IsLogin = 1;
            login.Show();
            this.NewsTimer.Stop();
            this.Hide();
        }

        private void Tsmiexit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The tray menu logout follows the same path as the footer button.
        /// </summary>
        private void TsmiLogout_Click(object sender, EventArgs e)
        {
            PlLogout_Click(null, null);
        }

        /// <summary>
        /// Brings back a form hidden by btnmin_Click; Show alone would not undo a minimized
        /// WindowState, so Normal is set as well.
        /// </summary>
        private void Tsmidefault_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Only a left double-click restores the form, and it hides the restore menu item again
        /// since the form is visible.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Tsmidefault.Visible = false;
            }
        }



    }
}
