namespace Solmeren.TaxHelper
{
    partial class Login
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.PlCenterLogin = new System.Windows.Forms.Panel();
            this.picloading = new System.Windows.Forms.PictureBox();
            this.BtnLogin = new DevComponents.DotNetBar.ButtonX();
            this.CkbAutoLogin = new System.Windows.Forms.CheckBox();
            this.ckBKeepPassword = new System.Windows.Forms.CheckBox();
            this.Password = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CboxRole = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.ComboBox();
            this.LabUserName = new System.Windows.Forms.Label();
            this.Plcentermain = new System.Windows.Forms.Panel();
            this.plpworline = new System.Windows.Forms.Panel();
            this.LilabGetPw = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.piconlineconfig = new System.Windows.Forms.PictureBox();
            this.PicGetPw = new System.Windows.Forms.PictureBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.PlEndRight = new System.Windows.Forms.Panel();
            this.PlEndCerter = new System.Windows.Forms.Panel();
            this.PlEndLine = new System.Windows.Forms.Panel();
            this.PLEndLeft = new System.Windows.Forms.Panel();
            this.Plcenterright = new System.Windows.Forms.Panel();
            this.Plcenterleft = new System.Windows.Forms.Panel();
            this.PlTopRight = new System.Windows.Forms.Panel();
            this.PlTopCenter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PicAd = new System.Windows.Forms.PictureBox();
            this.plmovebtn = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Panel();
            this.btnmax = new System.Windows.Forms.Panel();
            this.btnmin = new System.Windows.Forms.Panel();
            this.PlLogo = new System.Windows.Forms.Panel();
            this.Pl_Top_left = new System.Windows.Forms.Panel();
            this.PlCenterLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picloading)).BeginInit();
            this.Plcentermain.SuspendLayout();
            this.plpworline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piconlineconfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicGetPw)).BeginInit();
            this.PlEndCerter.SuspendLayout();
            this.PlTopCenter.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicAd)).BeginInit();
            this.plmovebtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // PlCenterLogin
            // 
            this.PlCenterLogin.Controls.Add(this.picloading);
            this.PlCenterLogin.Controls.Add(this.BtnLogin);
            this.PlCenterLogin.Controls.Add(this.CkbAutoLogin);
            this.PlCenterLogin.Controls.Add(this.ckBKeepPassword);
            this.PlCenterLogin.Controls.Add(this.Password);
            this.PlCenterLogin.Controls.Add(this.label2);
            this.PlCenterLogin.Controls.Add(this.CboxRole);
            this.PlCenterLogin.Controls.Add(this.label1);
            this.PlCenterLogin.Controls.Add(this.UserName);
            this.PlCenterLogin.Controls.Add(this.LabUserName);
            this.PlCenterLogin.Location = new System.Drawing.Point(59, 6);
            this.PlCenterLogin.Name = "PlCenterLogin";
            this.PlCenterLogin.Size = new System.Drawing.Size(191, 298);
            this.PlCenterLogin.TabIndex = 3;
            // 
            // picloading
            // 
            this.picloading.Image = global::Solmeren.TaxHelper.Properties.Resources.ajax_loader;
            this.picloading.Location = new System.Drawing.Point(79, 194);
            this.picloading.Name = "picloading";
            this.picloading.Size = new System.Drawing.Size(16, 16);
            this.picloading.TabIndex = 12;
            this.picloading.TabStop = false;
            this.picloading.Visible = false;
            // 
            // BtnLogin
            // 
            this.BtnLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BtnLogin.Image = global::Solmeren.TaxHelper.Properties.Resources.LoginPanel_LoginButton_background_background;
            this.BtnLogin.Location = new System.Drawing.Point(49, 235);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(78, 30);
            this.BtnLogin.TabIndex = 11;
            this.BtnLogin.Text = "登录";
            this.BtnLogin.MouseLeave += new System.EventHandler(this.BtnLogin_MouseLeave);
            this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            this.BtnLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnLogin_MouseDown);
            this.BtnLogin.MouseEnter += new System.EventHandler(this.BtnLogin_MouseEnter);
            // 
            // CkbAutoLogin
            // 
            this.CkbAutoLogin.AutoSize = true;
            this.CkbAutoLogin.Checked = true;
            this.CkbAutoLogin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CkbAutoLogin.Location = new System.Drawing.Point(11, 198);
            this.CkbAutoLogin.Name = "CkbAutoLogin";
            this.CkbAutoLogin.Size = new System.Drawing.Size(72, 16);
            this.CkbAutoLogin.TabIndex = 10;
            this.CkbAutoLogin.Text = "自动登录";
            this.CkbAutoLogin.UseVisualStyleBackColor = true;
            // 
            // ckBKeepPassword
            // 
            this.ckBKeepPassword.AutoSize = true;
            this.ckBKeepPassword.Checked = true;
            this.ckBKeepPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckBKeepPassword.Location = new System.Drawing.Point(11, 177);
            this.ckBKeepPassword.Name = "ckBKeepPassword";
            this.ckBKeepPassword.Size = new System.Drawing.Size(72, 16);
            this.ckBKeepPassword.TabIndex = 9;
            this.ckBKeepPassword.Text = "记住密码";
            this.ckBKeepPassword.UseVisualStyleBackColor = true;
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(6, 146);
            this.Password.Name = "Password";
            this.Password.Size = new System.Drawing.Size(181, 21);
            this.Password.TabIndex = 8;
            this.Password.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(9, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "密码：";
            // 
            // CboxRole
            // 
            this.CboxRole.BackColor = System.Drawing.Color.White;
            this.CboxRole.FormattingEnabled = true;
            this.CboxRole.Location = new System.Drawing.Point(6, 90);
            this.CboxRole.Name = "CboxRole";
            this.CboxRole.Size = new System.Drawing.Size(181, 20);
            this.CboxRole.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(4, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "办税角色：";
            // 
            // UserName
            // 
            this.UserName.BackColor = System.Drawing.Color.White;
            this.UserName.FormattingEnabled = true;
            this.UserName.Location = new System.Drawing.Point(5, 35);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(181, 20);
            this.UserName.TabIndex = 4;
            this.UserName.SelectedIndexChanged += new System.EventHandler(this.UserName_SelectedIndexChanged);
            // 
            // LabUserName
            // 
            this.LabUserName.AutoSize = true;
            this.LabUserName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabUserName.Location = new System.Drawing.Point(4, 9);
            this.LabUserName.Name = "LabUserName";
            this.LabUserName.Size = new System.Drawing.Size(53, 12);
            this.LabUserName.TabIndex = 3;
            this.LabUserName.Text = "纳税号：";
            // 
            // Plcentermain
            // 
            this.Plcentermain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(219)))), ((int)(((byte)(212)))));
            this.Plcentermain.Controls.Add(this.plpworline);
            this.Plcentermain.Controls.Add(this.PlCenterLogin);
            this.Plcentermain.Location = new System.Drawing.Point(2, 133);
            this.Plcentermain.Name = "Plcentermain";
            this.Plcentermain.Size = new System.Drawing.Size(359, 421);
            this.Plcentermain.TabIndex = 4;
            // 
            // plpworline
            // 
            this.plpworline.BackColor = System.Drawing.Color.Transparent;
            this.plpworline.Controls.Add(this.LilabGetPw);
            this.plpworline.Controls.Add(this.label3);
            this.plpworline.Controls.Add(this.piconlineconfig);
            this.plpworline.Controls.Add(this.PicGetPw);
            this.plpworline.Location = new System.Drawing.Point(25, 342);
            this.plpworline.Name = "plpworline";
            this.plpworline.Size = new System.Drawing.Size(117, 50);
            this.plpworline.TabIndex = 4;
            // 
            // LilabGetPw
            // 
            this.LilabGetPw.AutoSize = true;
            this.LilabGetPw.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(8)))), ((int)(((byte)(0)))));
            this.LilabGetPw.Font = new System.Drawing.Font("宋体", 9F);
            this.LilabGetPw.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LilabGetPw.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(8)))), ((int)(((byte)(0)))));
            this.LilabGetPw.Location = new System.Drawing.Point(40, 9);
            this.LilabGetPw.Name = "LilabGetPw";
            this.LilabGetPw.Size = new System.Drawing.Size(53, 12);
            this.LilabGetPw.TabIndex = 4;
            this.LilabGetPw.TabStop = true;
            this.LilabGetPw.Text = "取回密码";
            this.LilabGetPw.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LilabGetPw_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(8)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(40, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "网络设置";
            this.label3.Visible = false;
            // 
            // piconlineconfig
            // 
            this.piconlineconfig.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.OnlineConfig;
            this.piconlineconfig.Location = new System.Drawing.Point(14, 28);
            this.piconlineconfig.Name = "piconlineconfig";
            this.piconlineconfig.Size = new System.Drawing.Size(18, 16);
            this.piconlineconfig.TabIndex = 2;
            this.piconlineconfig.TabStop = false;
            this.piconlineconfig.Visible = false;
            // 
            // PicGetPw
            // 
            this.PicGetPw.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.GetPassword;
            this.PicGetPw.Location = new System.Drawing.Point(14, 7);
            this.PicGetPw.Name = "PicGetPw";
            this.PicGetPw.Size = new System.Drawing.Size(17, 16);
            this.PicGetPw.TabIndex = 0;
            this.PicGetPw.TabStop = false;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // PlEndRight
            // 
            this.PlEndRight.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_End_right;
            this.PlEndRight.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.PlEndRight.Location = new System.Drawing.Point(350, 554);
            this.PlEndRight.Name = "PlEndRight";
            this.PlEndRight.Size = new System.Drawing.Size(13, 35);
            this.PlEndRight.TabIndex = 8;
            this.PlEndRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlEndRight_MouseMove);
            this.PlEndRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlEndRight_MouseDown);
            // 
            // PlEndCerter
            // 
            this.PlEndCerter.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_End_Certer;
            this.PlEndCerter.Controls.Add(this.PlEndLine);
            this.PlEndCerter.Location = new System.Drawing.Point(5, 554);
            this.PlEndCerter.Name = "PlEndCerter";
            this.PlEndCerter.Size = new System.Drawing.Size(345, 35);
            this.PlEndCerter.TabIndex = 7;
            // 
            // PlEndLine
            // 
            this.PlEndLine.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.EndLine;
            this.PlEndLine.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.PlEndLine.Location = new System.Drawing.Point(0, 33);
            this.PlEndLine.Name = "PlEndLine";
            this.PlEndLine.Size = new System.Drawing.Size(345, 2);
            this.PlEndLine.TabIndex = 0;
            this.PlEndLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlEndLine_MouseMove);
            this.PlEndLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlEndLine_MouseDown);
            // 
            // PLEndLeft
            // 
            this.PLEndLeft.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_End_Left;
            this.PLEndLeft.Location = new System.Drawing.Point(0, 554);
            this.PLEndLeft.Name = "PLEndLeft";
            this.PLEndLeft.Size = new System.Drawing.Size(5, 35);
            this.PLEndLeft.TabIndex = 6;
            // 
            // Plcenterright
            // 
            this.Plcenterright.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_Center_right;
            this.Plcenterright.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.Plcenterright.Location = new System.Drawing.Point(361, 133);
            this.Plcenterright.Name = "Plcenterright";
            this.Plcenterright.Size = new System.Drawing.Size(2, 421);
            this.Plcenterright.TabIndex = 5;
            this.Plcenterright.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Plcenterright_MouseMove);
            this.Plcenterright.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Plcenterright_MouseDown);
            // 
            // Plcenterleft
            // 
            this.Plcenterleft.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_Center_Left;
            this.Plcenterleft.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.Plcenterleft.Location = new System.Drawing.Point(0, 133);
            this.Plcenterleft.Name = "Plcenterleft";
            this.Plcenterleft.Size = new System.Drawing.Size(2, 421);
            this.Plcenterleft.TabIndex = 3;
            this.Plcenterleft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Plcenterleft_MouseMove);
            this.Plcenterleft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Plcenterleft_MouseDown);
            // 
            // PlTopRight
            // 
            this.PlTopRight.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_Top_Right;
            this.PlTopRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.PlTopRight.Location = new System.Drawing.Point(357, 0);
            this.PlTopRight.Name = "PlTopRight";
            this.PlTopRight.Size = new System.Drawing.Size(6, 133);
            this.PlTopRight.TabIndex = 2;
            this.PlTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Plcenterright_MouseMove);
            this.PlTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Plcenterright_MouseDown);
            // 
            // PlTopCenter
            // 
            this.PlTopCenter.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_Top_Center;
            this.PlTopCenter.Controls.Add(this.panel1);
            this.PlTopCenter.Controls.Add(this.plmovebtn);
            this.PlTopCenter.Controls.Add(this.PlLogo);
            this.PlTopCenter.Location = new System.Drawing.Point(7, 0);
            this.PlTopCenter.Name = "PlTopCenter";
            this.PlTopCenter.Size = new System.Drawing.Size(350, 133);
            this.PlTopCenter.TabIndex = 1;
            this.PlTopCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pl_Top_Center_MouseMove);
            this.PlTopCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pl_Top_Center_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PicAd);
            this.panel1.Location = new System.Drawing.Point(46, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 68);
            this.panel1.TabIndex = 7;
            // 
            // PicAd
            // 
            this.PicAd.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_Ad_bg;
            this.PicAd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicAd.Location = new System.Drawing.Point(0, 0);
            this.PicAd.Name = "PicAd";
            this.PicAd.Size = new System.Drawing.Size(226, 68);
            this.PicAd.TabIndex = 5;
            this.PicAd.TabStop = false;
            // 
            // plmovebtn
            // 
            this.plmovebtn.BackColor = System.Drawing.Color.Transparent;
            this.plmovebtn.Controls.Add(this.btnclose);
            this.plmovebtn.Controls.Add(this.btnmax);
            this.plmovebtn.Controls.Add(this.btnmin);
            this.plmovebtn.Location = new System.Drawing.Point(254, 0);
            this.plmovebtn.Name = "plmovebtn";
            this.plmovebtn.Size = new System.Drawing.Size(93, 18);
            this.plmovebtn.TabIndex = 6;
            // 
            // btnclose
            // 
            this.btnclose.BackColor = System.Drawing.Color.Transparent;
            this.btnclose.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Button_colse_normal;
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
            this.btnmax.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Button_max_normalBackground;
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
            this.btnmin.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Button_min_normalBackground;
            this.btnmin.Location = new System.Drawing.Point(0, 0);
            this.btnmin.Name = "btnmin";
            this.btnmin.Size = new System.Drawing.Size(25, 18);
            this.btnmin.TabIndex = 9;
            this.btnmin.MouseLeave += new System.EventHandler(this.btnmin_MouseLeave);
            this.btnmin.Click += new System.EventHandler(this.btnmin_Click);
            this.btnmin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnmin_MouseDown);
            this.btnmin.MouseEnter += new System.EventHandler(this.btnmin_MouseEnter);
            // 
            // PlLogo
            // 
            this.PlLogo.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_logo;
            this.PlLogo.Location = new System.Drawing.Point(0, 5);
            this.PlLogo.Name = "PlLogo";
            this.PlLogo.Size = new System.Drawing.Size(90, 14);
            this.PlLogo.TabIndex = 5;
            this.PlLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pl_Top_Center_MouseMove);
            this.PlLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pl_Top_Center_MouseDown);
            // 
            // Pl_Top_left
            // 
            this.Pl_Top_left.BackgroundImage = global::Solmeren.TaxHelper.Properties.Resources.Login_Top_left;
            this.Pl_Top_left.Location = new System.Drawing.Point(0, 0);
            this.Pl_Top_left.Name = "Pl_Top_left";
            this.Pl_Top_left.Size = new System.Drawing.Size(7, 133);
            this.Pl_Top_left.TabIndex = 0;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(18)))), ((int)(((byte)(161)))));
            this.ClientSize = new System.Drawing.Size(363, 589);
            this.Controls.Add(this.PlEndRight);
            this.Controls.Add(this.PlEndCerter);
            this.Controls.Add(this.PLEndLeft);
            this.Controls.Add(this.Plcenterright);
            this.Controls.Add(this.Plcentermain);
            this.Controls.Add(this.Plcenterleft);
            this.Controls.Add(this.PlTopRight);
            this.Controls.Add(this.PlTopCenter);
            this.Controls.Add(this.Pl_Top_left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "办税助手2009";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(18)))), ((int)(((byte)(161)))));
            this.Load += new System.EventHandler(this.Login_Load);
            this.Resize += new System.EventHandler(this.Login_Resize);
            this.PlCenterLogin.ResumeLayout(false);
            this.PlCenterLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picloading)).EndInit();
            this.Plcentermain.ResumeLayout(false);
            this.plpworline.ResumeLayout(false);
            this.plpworline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piconlineconfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicGetPw)).EndInit();
            this.PlEndCerter.ResumeLayout(false);
            this.PlTopCenter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicAd)).EndInit();
            this.plmovebtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Pl_Top_left;
        private System.Windows.Forms.Panel PlTopCenter;
        private System.Windows.Forms.Panel PlTopRight;
        private System.Windows.Forms.Panel Plcenterleft;
        private System.Windows.Forms.Panel Plcenterright;
        private System.Windows.Forms.Panel PLEndLeft;
        private System.Windows.Forms.Panel PlLogo;
        private System.Windows.Forms.Panel plmovebtn;
        private System.Windows.Forms.Panel PlEndCerter;
        private System.Windows.Forms.Panel PlEndRight;
        private System.Windows.Forms.Panel btnmin;

        private System.Windows.Forms.Panel btnclose;

        private System.Windows.Forms.Panel btnmax;

        private System.Windows.Forms.Panel PlEndLine;
        private System.Windows.Forms.Panel PlCenterLogin;
        private DevComponents.DotNetBar.ButtonX BtnLogin;
        private System.Windows.Forms.CheckBox CkbAutoLogin;
        private System.Windows.Forms.CheckBox ckBKeepPassword;
        private System.Windows.Forms.TextBox Password;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CboxRole;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox UserName;
        private System.Windows.Forms.Label LabUserName;
        private System.Windows.Forms.Panel Plcentermain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PicAd;
        private System.Windows.Forms.Panel plpworline;
        private System.Windows.Forms.PictureBox PicGetPw;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox piconlineconfig;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.PictureBox picloading;
        private System.Windows.Forms.LinkLabel LilabGetPw;
        


    }
}
