/*
 * Runs a borderless login window that draws its own frame out of panels, lets the user move and
 * resize it by dragging those panels, and signs in through a web service. On load it fills the
 * user combo box from the user elements of config/userlist.xml and offers three fixed roles. If
 * auto-login is checked and a lastuser element names a user, it restores that user's stored role
 * and password and starts a login. The login button checks the input, locks the fields and starts
 * the BackgroundWorker; its DoWork calls SSOLogin and splits the reply into the shared fields
 * funnid, Ticket and Return_Code. RunWorkerCompleted reads those fields on the UI thread, shows
 * the matching message, and on code "00" rewrites userlist.xml, hides this form and opens
 * HelperMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Net;

using Solmeren.TaxHelper.App_Code;
using Solmeren.TaxHelper.TaxHelperWebService;
using System.Configuration;
using DevComponents.DotNetBar;

namespace Solmeren.TaxHelper
{
    public partial class Login : Form
    {
        //移动窗口的初始点
        Point MoveLogin;

        /// <summary>
        /// Negated position of the pointer inside the left edge panel at mouse-down; the left-edge
        /// drag adds it to the screen pointer to place the window.
        /// </summary>
        Point MoveLeftLogin;

        //尺寸
        Point SizeLogin, SizeBottom, SizeHn;

        /// <summary>
        /// Window width when a left-edge drag started; the new width is computed from it rather
        /// than from the current width.
        /// </summary>
        int sizewidth = 0;

        //形成的尺寸
        Size WindowSize;

        /// <summary>
        /// Written by backgroundWorker_DoWork from the '|'-separated SSOLogin reply and read by
        /// backgroundWorker_RunWorkerCompleted. They are cleared before each parse, so a reply with
        /// fewer than three parts leaves funnid empty, and the completion handler reports that as
        /// an error.
        /// </summary>
        string Ticket = string.Empty, funnid = string.Empty, Return_Code = string.Empty;

        /// <summary>
        /// 登录是否成功：成功：1 否则：0
        /// </summary>
        public int IsLogin = 0;

        /// <summary>
        /// The first address in the host's DNS entry. DoWork sets it only when the reply is
        /// non-empty, and it is passed on to HelperMain.
        /// </summary>
        string AddressIP = string.Empty;
               
        /// <summary>
        /// Read once, when the form is constructed, from the TaxHelperWebService app setting. It is
        /// passed to HelperMain as its base URL.
        /// </summary>
        string WebUrl = System.Configuration.ConfigurationManager.AppSettings["TaxHelperWebService"].ToString();

        public Login()
        {
            // Only builds the controls. The user list and role list are loaded in Login_Load,
            // which the designer wires to the Load event.
            InitializeComponent();
        }

        //移动操作
        private void Pl_Top_Center_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated press point inside the panel, so that adding it to the screen
            // pointer gives the new window location. For example, a press at (40, 10) with the
            // pointer later at (500, 300) moves the form to (460, 290).
            MoveLogin = new Point( -e.X,-e.Y);
        }

        private void Pl_Top_Center_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while the left button is held. The same handler is wired to both
            // PlTopCenter and PlLogo.
            if (e.Button == MouseButtons.Left)
            {
                Point point = Control.MousePosition;
                point.Offset(MoveLogin.X, MoveLogin.Y);
                this.Location = point;
            }
        }
     
       #region 移动窗口
        //小窗口鼠标进入
        private void BtnMoveMin_MouseEnter(object sender, EventArgs e)
        {
        }

        //关闭按钮
        private void BtnClosemove_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }
        #endregion

        //拖动右侧
        private void Plcenterright_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the screen pointer and the window size at the start of a right-edge drag.
            // PlTopRight is wired to the same handlers, so it resizes the window the same way.
            Point point = Control.MousePosition;
            SizeLogin = new Point(point.X, point.Y);
            this.WindowSize = this.Size;
        }

        private void Plcenterright_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point point = Control.MousePosition;
                Size size = new Size();
                // Width changes by how far the pointer has moved from the press point. For
                // example, a 363 px wide window pressed at x 800 with the pointer now at x 850
                // becomes 413 px wide.
                size.Width = this.WindowSize.Width - (this.SizeLogin.X - point.X);
                size.Height = this.WindowSize.Height;
                // Widths under 250 are ignored, so the window keeps its last accepted width.
                if (size.Width >= 250)
                {
                     this.Size = size;
                    
                }
                
            }
           // Refresh runs on every mouse move over the edge, even when no button is held.
           this.Refresh();
        }

        /// <summary>
        /// Lays out the frame panels again from the form size each time it changes, keeping the
        /// designer's fixed margins: 13 px for the top corners, 168 px for the top band (133) plus
        /// the bottom band (35), and 2 px for each side edge. At the designer size of 363×589 this
        /// gives PlTopCenter a width of 350, Plcentermain 359×421, Plcenterright x 361 and
        /// PlEndRight at (350, 554), which matches the designer layout.
        /// </summary>
        private void Login_Resize(object sender, EventArgs e)
        {
            Size size = new Size();
            size.Height = PlTopCenter.Size.Height;
            size.Width = this.Size.Width -13;
            PlTopCenter.Size = size;
            Point point = new Point();
            point.X = this.Size.Width - 6;
            point.Y = PlTopRight.Location.Y;
            PlTopRight.Location = point;
            Point point2 = new Point();
            // Centres the ad panel horizontally within the top band.
            point2.X = PlTopCenter.Size.Width / 2 - this.panel1.Size.Width / 2;
            point2.Y = this.panel1.Location.Y;
            this.panel1.Location = point2;

            Size s = new Size();
            s.Height = this.Size.Height - 168;
            s.Width = this.Size.Width - 4;
            this.Plcentermain.Size = s;
            Size sizec = new Size();
            sizec.Width = this.Plcenterright.Size.Width;
            sizec.Height = this.Size.Height - 168;
            this.Plcenterright.Size = sizec;
            Point pr = new Point();
            pr.X = this.Size.Width - 2;
            pr.Y = this.Plcenterright.Location.Y;
            this.Plcenterright.Location = pr;

            Point plocation = new Point();
            // Keeps the min/max/close group 3 px from the right end of the top band.
            plocation.X = this.PlTopCenter.Size.Width - this.plmovebtn.Size.Width - 3;
            plocation.Y = this.plmovebtn.Location.Y;
            this.plmovebtn.Location = plocation;

            Size newEndcerter = new Size();
            newEndcerter.Height = this.Plcentermain.Size.Height;
            newEndcerter.Width = this.Size.Width -18;
            this.PlEndCerter.Size = newEndcerter;

            Point pointend = new Point();
            // The bottom band always starts 35 px above the form's bottom edge, under the side
            // edges.
            pointend.X = 5;
            pointend.Y = this.Size.Height - 35;
            this.PlEndCerter.Location = pointend;

            Point ploc = new Point();
            ploc.X = 0;
            ploc.Y = this.Size.Height - 35;
            this.PLEndLeft.Location = ploc;


            Size newcenterleft = new Size();
            newcenterleft.Height = this.Size.Height - 168;
            newcenterleft.Width = this.Plcenterleft.Width;
            this.Plcenterleft.Size = newcenterleft;


            Size endsize = new Size();
            endsize.Height = this.PlEndLine.Size.Height;
            endsize.Width = this.Size.Width - 18;
            this.PlEndLine.Size = endsize;
            Point plend = new Point();
            plend.X = this.Size.Width -13;
            plend.Y = this.Size.Height - 35;
            this.PlEndRight.Location = plend;

            Point plcentermain = new Point();
            // Re-centres the login panel in the content area. The password-link panel is centred
            // at one fifth of that width; at width 359 this gives 359/5 - 117/2 = 71 - 58 = 13.
            plcentermain.X = this.Plcentermain.Size.Width / 2 - this.PlCenterLogin.Size.Width / 2;
            plcentermain.Y = this.PlCenterLogin.Location.Y;
            this.PlCenterLogin.Location = plcentermain;
            Point plpworline = new Point();
            plpworline.X = this.Plcentermain.Size.Width / 5 - this.plpworline.Size.Width / 2;
            plpworline.Y = this.plpworline.Location.Y;
            this.plpworline.Location = plpworline;

            
       }

        //左侧
        private void Plcenterleft_MouseDown(object sender, MouseEventArgs e)
        {
            // Start of a left-edge drag: records the screen pointer, the size, the starting width
            // and the negated press point inside the panel.
            Point point = Control.MousePosition;
            SizeLogin = new Point(point.X, point.Y);
            this.WindowSize = this.Size;
            this.sizewidth = this.Size.Width;
            MoveLeftLogin = new Point(-e.X, -e.Y);

        }

        private void Plcenterleft_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point point = Control.MousePosition;
                // Plcenterleft sits 133 px below the form's top and at x 0, so subtracting 133
                // turns the panel-relative press point into the form's own top-left, which keeps
                // the top edge where it was.
                point.Offset(MoveLeftLogin.X, MoveLeftLogin.Y - 133);

                Size size = new Size();
                // The width grows by how far the new left edge has moved left of the press point,
                // so the right edge stays in place. For example, dragging 50 px to the left widens
                // the window by about 50 px.
                size.Width = this.SizeLogin.X - point.X + this.sizewidth;
                size.Height = this.WindowSize.Height;
                // Location and size are applied together, and only when the width is at least 250,
                // so the window never jumps without resizing.
                if (size.Width >= 250)
                {
                     this.Location = point;
                     this.Size = size;
                }

            }
            this.Refresh();
        }

        private void btnmin_MouseEnter(object sender, EventArgs e)
        {
            // The min, max and close panels act as buttons by swapping their background images on
            // enter, leave and press. Their Click handlers further down carry out the action.
            btnmin.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_min_highlightBackground;
        }

        private void btnmin_MouseLeave(object sender, EventArgs e)
        {
            btnmin.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_min_normalBackground;
        }

        private void btnmin_MouseDown(object sender, MouseEventArgs e)
        {
            btnmin.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_min_pushedBackground;
        }

        private void btnmax_MouseEnter(object sender, EventArgs e)
        {
            // When maximized, the restore images are used, so the icon shows what a click would
            // do.
            if (this.WindowState == FormWindowState.Maximized)
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_restore_highlightBackground;
            else
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_max_highlightBackground;
        }

        private void btnmax_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_restore_normal;
            else
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_max_normalBackground;
        }

        private void btnmax_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_restore_pushedBackground;
            else
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_max_pushedBackground;
        }

        private void btnclose_MouseEnter(object sender, EventArgs e)
        {
            btnclose.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_close_highlightBackground;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_colse_normal;
        }

        private void btnclose_MouseDown(object sender, MouseEventArgs e)
        {
            btnclose.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_close_pushedBackground;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }

        private void btnmax_Click(object sender, EventArgs e)
        {
            // Switches between maximized and normal, and sets the normal image that matches the
            // new state.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_max_normalBackground;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                btnmax.BackgroundImage = Solmeren.TaxHelper.Properties.Resources.Button_restore_normal;
            }
        }

        private void btnmin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Turns off the cross-thread access checks for every control in the process. DoWork
            // still reads the input controls through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external resources referenced by the file are not fetched while it
            // loads.
            xmldoc.XmlResolver = null;
            // The path is relative, so it is resolved against the process's current directory.
            xmldoc.Load("config/userlist.xml");
            XmlNode xn = xmldoc.SelectSingleNode("userlist");
            XmlNodeList xnu = xn.ChildNodes;
            IList<Solmeren.TaxHelper.App_Code.CboxRoleModel> CboxRoleModelList = new List<Solmeren.TaxHelper.App_Code.CboxRoleModel>();
            // Builds three fixed roles. For example, i = 2 gives the value R0002 with a display
            // name ending in 02.
            for (int i = 1; i <= 3; i++)
            {
                Solmeren.TaxHelper.App_Code.CboxRoleModel CboxRoleModelobj = new Solmeren.TaxHelper.App_Code.CboxRoleModel();
                CboxRoleModelobj.CboxRoleName = "办税员0" + i;
                CboxRoleModelobj.CboxRoleValue = "R000" + i;
                CboxRoleModelList.Add(CboxRoleModelobj);
            }
            // SelectedValue then yields the R000n string, which is what gets encrypted into
            // userlist.xml and matched again when restoring a role.
            CboxRole.DataSource = CboxRoleModelList;
            CboxRole.ValueMember = "CboxRoleValue";
            CboxRole.DisplayMember = "CboxRoleName";

            Point plCenterLogin = new Point();
            plCenterLogin.X = this.Plcentermain.Size.Width / 2 - this.PlCenterLogin.Size.Width / 2;
            plCenterLogin.Y = this.PlCenterLogin.Location.Y;
            this.PlCenterLogin.Location = plCenterLogin;
            // Every user element adds its nsrsbh attribute to the list. Elements with other names,
            // such as lastuser, are skipped here.
            foreach (XmlNode xn1 in xnu)
            {
                XmlElement xe = (XmlElement)xn1;
                if (xe.Name == "user")
                {
                    UserName.Items.Add(xe.GetAttribute("nsrsbh"));
                }
            }
            // IsLogin starts at 0 and nothing in this class changes it, so auto-login is attempted
            // unless a caller sets it before the form loads.
            if (IsLogin == 0)
            {
                if (CkbAutoLogin.Checked && UserName.Items.Count > 0)
                {
                     //默认登录用户
                    int luser = 0;
                    // The first lastuser element with a non-empty nsrsbh selects that user. luser
                    // records that such an element was found, and auto-login runs only in that
                    // case.
                    foreach (XmlNode xndu1 in xnu)
                    {
                        XmlElement xedue = (XmlElement)xndu1;
                        if (xedue.Name == "lastuser" && !string.IsNullOrEmpty(xedue.GetAttribute("nsrsbh")))
                        {
                            UserName.SelectedItem = xedue.GetAttribute("nsrsbh");
                            luser = luser + 1;
                            break;
                        }
                    }
                    // Second pass: for the user element whose nsrsbh equals the shown text, child
                    // 1 (role) and child 2 (password) are decrypted with DESString and restored.
                    // Empty texts leave the controls as they are.
                    foreach (XmlNode xndu1 in xnu)
                    {
           
                        XmlElement xedue = (XmlElement)xndu1;
                        if (xedue.Name == "user" && xedue.GetAttribute("nsrsbh") == UserName.Text)
                        {

                            if (!string.IsNullOrEmpty(xedue.ChildNodes[1].InnerText.ToString()))
                                CboxRole.SelectedValue = DESString.DESDecrypt(xedue.ChildNodes[1].InnerText.ToString());
                            if (!string.IsNullOrEmpty(xedue.ChildNodes[2].InnerText.ToString()))
                                Password.Text = DESString.DESDecrypt(xedue.ChildNodes[2].InnerText.ToString());
                        }
                    }
                    // Calls the click handler directly, so the same checks apply; for example, a
                    // user saved without a password stops at the empty-password message.
                    if (luser > 0)
                        BtnLogin_Click(null, null);
                
                }
            }
        }

        private void PlEndLine_MouseDown(object sender, MouseEventArgs e)
        {
            // Start of a bottom-edge drag: records the screen pointer and the window size.
            Point point = Control.MousePosition;
            SizeBottom = new Point(point.X, point.Y);
            this.WindowSize = this.Size;
        }

        private void PlEndLine_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point point = Control.MousePosition;
                Size size = new Size();
                // Height changes by the vertical distance from the press point, and heights under
                // 500 are ignored.
                size.Height = this.WindowSize.Height + (point.Y - this.SizeBottom.Y);
                size.Width = this.WindowSize.Width;
                if (size.Height >= 500)
                {
                    this.Size = size;

                }
            }
        }

        private void PlEndRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Start of a corner drag: records the screen pointer and the window size.
            Point point = Control.MousePosition;
            SizeHn = new Point(point.X, point.Y);
            this.WindowSize = this.Size;
        }

        private void PlEndRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point point = Control.MousePosition;
                Size size = new Size();  
                size.Height = this.WindowSize.Height + (point.Y - this.SizeHn.Y);
                size.Width = this.WindowSize.Width + (point.X - this.SizeHn.X);

                // Each dimension is checked on its own: a height under 450 keeps the current
                // height, and a width under 250 keeps the current width. For example, dragging a
                // 363×589 window to 200 wide and 600 tall gives 363×600.
                if (size.Height >= 450)
                {
                    if (size.Width >= 250)
                    {
                        this.Size = size;
                    }
                    else
                    {
                        size.Width = this.Size.Width;
                        this.Size = size;
                    }

                }
                else
                {
                    if (size.Width >= 250)
                    {
                        size.Height = this.Size.Height;
                        this.Size = size;
                    }
                    else
                    {
                        size.Width = this.Size.Width;
                        size.Height = this.Size.Height;
                        this.Size = size;
                    }

                }
                this.Refresh();
                
                
            }
          
        }

        private void BtnLogin_MouseEnter(object sender, EventArgs e)
        {
            // Hover, leave and press on the login button each swap its image.
            BtnLogin.Image = Solmeren.TaxHelper.Properties.Resources.LoginPanel_LoginButton_background_foreground;
        }

        private void BtnLogin_MouseLeave(object sender, EventArgs e)
        {
            BtnLogin.Image = Solmeren.TaxHelper.Properties.Resources.LoginPanel_LoginButton_background_background;
        }

        private void BtnLogin_MouseDown(object sender, MouseEventArgs e)
        {
            BtnLogin.Image = Solmeren.TaxHelper.Properties.Resources.LoginPanel_LoginButton_pushedAction_sb1_background_T0;
        }
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Checks nsrsbh, role and password in that order and reports only the first problem.
            if (UserName.Text == "")
            {
                MessageBox.Show("请填写纳税人误别号！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (CboxRole.SelectedValue == null)
            {
                MessageBox.Show("请选择办税角色！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            else if (Password.Text == "")
            {
                MessageBox.Show("密码不能为空！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Locks the inputs and shows the spinner before the worker starts. Every exit path of
            // RunWorkerCompleted undoes this.
            CkbAutoLogin.Visible = false;
            ckBKeepPassword.Visible = false;
            UserName.Enabled = false;
            CboxRole.Enabled = false;
            Password.Enabled = false;
            picloading.Visible = true;
            // The button is passed as the worker argument and comes back as its result, so the
            // completion handler can re-enable it.
            backgroundWorker.RunWorkerAsync(BtnLogin);
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ButtonX BtnLogin = (ButtonX)e.Argument;
            string userName = null, password = null, role = null;
            // DoWork runs on a pool thread, so it disables the button and reads the three input
            // values on the UI thread through Invoke.
            this.Invoke((MethodInvoker)delegate { BtnLogin.Enabled = false; userName = UserName.Text; password = Password.Text; role = CboxRole.SelectedValue.ToString(); });
            string myHost = System.Net.Dns.GetHostName();
            // The first entry of this host's address list is sent to the service and, if a reply
            // comes back, kept in AddressIP.
            IPHostEntry myIPHost = Dns.GetHostByName(myHost);
            TaxHelperWebService.TaxHelperWebService server = new TaxHelperWebService.TaxHelperWebService();
            // The service address is the configured base URL followed by the asmx page name.
            server.Url = System.Configuration.ConfigurationManager.AppSettings["TaxHelperWebService"].ToString() + "TaxHelperWebService.asmx";
            string reStr = server.SSOLogin(userName, password, role, myIPHost.AddressList[0].ToString());
            Ticket = string.Empty;
            funnid = string.Empty;
            Return_Code = string.Empty;
            // The reply is read as code|ticket|return code. For example, "00|T1|R" sets funnid to
            // "00" and Ticket to "T1".
            if (!string.IsNullOrEmpty(reStr))
            {
                string[] sb = reStr.Split('|');

                AddressIP = myIPHost.AddressList[0].ToString();

                if (!string.IsNullOrEmpty(reStr) && sb.Length > 2)
                {
                    Ticket = sb[1];
                    funnid = sb[0];
                    Return_Code = sb[2];
                }
            }
            
            
            // The button is returned in every case, including when the reply could not be parsed.
            e.Result = BtnLogin;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once DoWork has finished.
            try
            {
            // If DoWork threw, reading e.Result rethrows that error, which lands in the catch
            // below and shows the maintenance message.
            ButtonX BtnLogin = (ButtonX)e.Result;
            // An empty funnid means the reply was empty or had fewer than three parts. The inputs
            // are unlocked here because this path returns before the shared unlock at the end.
            if (string.IsNullOrEmpty(this.funnid))
            {
                MessageBox.Show("发生不知明的错误，请联系管理员！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BtnLogin.Enabled = true;
                picloading.Visible = false;
                CkbAutoLogin.Visible = true;
                ckBKeepPassword.Visible = true;
                UserName.Enabled = true;
                CboxRole.Enabled = true;
                Password.Enabled = true;
                return;
            }
            // Codes 01, 02, 03, 04 and 99 each show a message, and 00 completes the sign-in. Any
            // other code falls through silently and only unlocks the inputs.
            switch (this.funnid)
            {
                case "01": //USER_NOT_EXIST
                    MessageBox.Show("用户名不存在！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "02": //PASSWORD_NOT_CORRECT
                    MessageBox.Show("密码错误！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "03": //ACCOUNT_UNACTIVE 
                    MessageBox.Show("对不起，您没此功能权限！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "04": //APP_INTERNAL_ERROR
                    MessageBox.Show("软件发生内部错误，您可以，重新安装软件来解决些问题！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "99": //SYETEM_NOTE 
                    MessageBox.Show("系统正在维护中，给您带来了不便，请谅解！", "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "00": //SUCCESS
                    // On success the user list is loaded again and updated, so other users'
                    // entries are kept.
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load("config/userlist.xml");
                    XmlNode xn = xmldoc.SelectSingleNode("userlist");
                    XmlNodeList xnu = xn.ChildNodes;
                    int i=0;
                    foreach (XmlNode xn1 in xnu)
                    {
                        XmlElement xe = (XmlElement)xn1;

                        // For the matching user, the role is rewritten encrypted, and the password
                        // is encrypted when keep-password is checked and cleared otherwise. i
                        // counts the matches.
                        if (xe.Name == "user" && xe.GetAttribute("nsrsbh") == UserName.Text)
                        {
                            if (xe.Name == "user")
                            {
                                XmlNodeList xnLu = xe.ChildNodes;
                                foreach (XmlNode xnL in xnLu)
                                {
                                    XmlElement xeuL = (XmlElement)xnL;
                                    if (xeuL.Name == "role")
                                        xeuL.InnerText = DESString.DESEncrypt(CboxRole.SelectedValue.ToString());
                                    else if (xeuL.Name == "password")
                                        xeuL.InnerText = ckBKeepPassword.Checked ? DESString.DESEncrypt(Password.Text) : string.Empty;
                                }
                                i++;
                            }
                           
                        }
                        else
                        {
                            // lastuser is set to this user only when auto-login is checked, and
                            // emptied otherwise. Any isupdate element gets value "0".
                            if (xe.Name == "lastuser")
                            {
                                if (CkbAutoLogin.Checked)
                                    xe.SetAttribute("nsrsbh",UserName.Text);
                                else
                                    xe.SetAttribute("nsrsbh","");
                            }
                            else if (xe.Name == "isupdate")
                            {
                                xe.SetAttribute("value", "0");
                            }
                        }
                    }
                   
                    // If no user element matched, a new one is appended with its children in the
                    // order username, role, password. Login_Load and UserName_SelectedIndexChanged
                    // read them by index (1 is role, 2 is password). The password element stays
                    // empty when keep-password is unchecked.
                    if(i==0)
                    {
                      XmlElement xeuj =  xmldoc.CreateElement("user");
                      xeuj.SetAttribute("nsrsbh", UserName.Text);
                      XmlElement xeuu = xmldoc.CreateElement("username");
                      xeuu.InnerText = DESString.DESEncrypt(UserName.Text);
                      xeuj.AppendChild(xeuu);
                      XmlElement xeuq = xmldoc.CreateElement("role");
                      xeuq.InnerText = DESString.DESEncrypt(CboxRole.SelectedValue.ToString());
                      xeuj.AppendChild(xeuq);
                      XmlElement xeup = xmldoc.CreateElement("password");
                      if (ckBKeepPassword.Checked)
                          xeup.InnerText = DESString.DESEncrypt(Password.Text);
                      xeuj.AppendChild(xeup);
                      xn.AppendChild(xeuj);

                    }
                    // Saved before HelperMain opens, so the next start sees this login.
                    xmldoc.Save("config/userlist.xml");
                    HelperMain helperMain = new HelperMain();
                    // This form is hidden, not closed. HelperMain receives the nsrsbh as both
                    // Nsrsbh and UserID.
                    this.Hide();
                    helperMain.Nsrsbh = UserName.Text;
                    helperMain.RoleId = CboxRole.SelectedValue.ToString();
                    helperMain.Ticket = Ticket;
                    helperMain.AddressIP = AddressIP;
                    helperMain.WebUrl = WebUrl;
                    helperMain.UserID = UserName.Text;
                    helperMain.Show();
                    break;
                default:
                    break;

            }
            // Unlocks the inputs for the message codes and for unknown codes. After a success this
            // still runs, on the hidden form.
            picloading.Visible = false;
            CkbAutoLogin.Visible = true;
            ckBKeepPassword.Visible = true;
            UserName.Enabled = true;
            CboxRole.Enabled = true;
            Password.Enabled = true;
            BtnLogin.Enabled = true;

            }
            catch (Exception)
            {
                // Catches any failure in this handler, including an error from DoWork rethrown by
                // e.Result.
                MessageBox.Show("服务器正在维护，请过一段时间再试！给您带来不便，请谅解！");
                picloading.Visible = false;
                CkbAutoLogin.Visible = true;
                ckBKeepPassword.Visible = true;
                UserName.Enabled = true;
                CboxRole.Enabled = true;
                Password.Enabled = true;
                // Uses the field rather than the local variable, because the exception may occur
                // before the local is assigned.
                this.BtnLogin.Enabled = true;
            }
        }

        private void labGetPw_Click(object sender, EventArgs e)
        {

        }

        private void LilabGetPw_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           // Opens the lost-password page, under the configured base URL, with the system's
           // default handler.
           System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["TaxHelperWebService"].ToString() + "lostpwd.aspx?url=wsbs001/lostpwd.jsp");
        }

        private void UserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the file on each selection change. Only a user element matching the shown
            // nsrsbh updates the role and password, and empty stored values leave the controls as
            // they are.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("config/userlist.xml");
            XmlNode xn = xmldoc.SelectSingleNode("userlist");
            XmlNodeList xnu = xn.ChildNodes;
            foreach (XmlNode xn1 in xnu)
            {
                XmlElement xe = (XmlElement)xn1;
                if (xe.Name == "user" && xe.GetAttribute("nsrsbh") == UserName.Text)
                {
                    if (!string.IsNullOrEmpty(xe.ChildNodes[1].InnerText.ToString()))
                        CboxRole.SelectedValue = DESString.DESDecrypt(xe.ChildNodes[1].InnerText.ToString());
                    if (!string.IsNullOrEmpty(xe.ChildNodes[2].InnerText.ToString()))
                        Password.Text = DESString.DESDecrypt(xe.ChildNodes[2].InnerText.ToString());
                }
            }
        }

    }
}
