/*
 * Runs the Login and HelperMain windows against the server that the shared StandInServer fixture
 * of the "server" collection provides. It checks what each path leaves behind: the saved user
 * list, the windows shown, the timers and the messages in ui.Messages. Some tests stop that server
 * and listen on its port in its place, either with a TcpListener that never answers or an
 * HttpListener that sends one fixed SOAP reply. They start the server again in finally, so later
 * tests find it running.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Solmeren.TaxHelper.App_Code;
using Xunit;

namespace Solmeren.TaxHelper.Tests
{
    /// <summary>Logging in, the main window, auto-login and logging out, against the stand-in service.</summary>
    [Collection("server")]
    public class ServiceTests
    {
        private readonly StandInServer server;

        /// <summary>
        /// xUnit passes the collection's shared server, so Stop and Start here affect every test in
        /// the "server" collection.
        /// </summary>
        public ServiceTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Fills in the Login that Ui.Open finds, or a new one when it gives null. It types the
        /// taxpayer number, picks the role by its code and types the password, but does not click.
        /// </summary>
        public static Login Fill(string nsrsbh, string role, string password)
        {
            Login login = Ui.Open<Login>() ?? new Login();
            login.Show();
            Ui.Get<ComboBox>(login, "UserName").Text = nsrsbh;
            Ui.Get<ComboBox>(login, "CboxRole").SelectedValue = role;
            Ui.Get<TextBox>(login, "Password").Text = password;
            return login;
        }

        /// <summary>
        /// Clicks BtnLogin on the filled form, then waits for a HelperMain. The main window may
        /// appear only after the click returns.
        /// </summary>
        public static HelperMain LogIn(string nsrsbh, string role, string password)
        {
            Ui.Get<Button>(Fill(nsrsbh, role, password), "BtnLogin").PerformClick();
            Assert.True(Ui.WaitFor(() => Ui.Open<HelperMain>() != null), "the main window did not open");
            return Ui.Open<HelperMain>();
        }

        private static XmlElement Saved(Ui ui, string name)
        {
            // Picks one node under userlist from the user list as saved now, or null when none
            // matches the path.
            return (XmlElement)ui.UserListDocument().SelectSingleNode("userlist/" + name);
        }

        [Fact]
        public void LogInSavesTheUserAndOpensTheMainWindow()
        {
            using (Ui ui = new Ui())
            {
                Login login = Fill("440301000000001", "R0002", "123456");
                // LogIn fills the same open Login again before clicking.
                HelperMain main = LogIn("440301000000001", "R0002", "123456");
                Assert.False(login.Visible);
                Assert.True(main.Visible);
                XmlElement user = Saved(ui, "user[@nsrsbh='440301000000001']");
                // Role and password are stored DES-encrypted and must decrypt to what was typed.
                // lastuser names the taxpayer, since the checkboxes were left as Login set them.
                Assert.Equal("R0002", DESString.DESDecrypt(user["role"].InnerText));
                Assert.Equal("123456", DESString.DESDecrypt(user["password"].InnerText));
                Assert.Equal("440301000000001", Saved(ui, "lastuser").GetAttribute("nsrsbh"));
                Assert.Empty(ui.Messages);

                // the same user again, without 记住密码 and 自动登录
                PlLogoutClick(main);
                login = Fill("440301000000001", "R0001", "123456");
                // With 记住密码 unticked the password element is emptied, and with 自动登录 unticked
                // lastuser is cleared. Assert.Single shows the existing entry is updated, not a
                // second one added.
                Ui.Get<CheckBox>(login, "ckBKeepPassword").Checked = false;
                Ui.Get<CheckBox>(login, "CkbAutoLogin").Checked = false;
                LogIn("440301000000001", "R0001", "123456");
                user = Saved(ui, "user[@nsrsbh='440301000000001']");
                Assert.Equal("R0001", DESString.DESDecrypt(user["role"].InnerText));
                Assert.Equal("", user["password"].InnerText);
                Assert.Equal("", Saved(ui, "lastuser").GetAttribute("nsrsbh"));
                Assert.Single(ui.UserListDocument().SelectNodes("userlist/user"));
            }
        }

        private static void PlLogoutClick(HelperMain main)
        {
            // A Panel has no PerformClick, so the logout panel's click is raised through its
            // protected OnClick.
            Ui.Call(Ui.Get<Panel>(main, "PlLogout"), "OnClick", System.EventArgs.Empty);
        }

        [Fact]
        public void SavedLastUserLogsInByItselfAtStart()
        {
            // lastuser names a saved taxpayer that has a password, so a Login shown at start logs
            // in with no click. labName then shows the clerk name the server returns.
            using (new Ui("<userlist><lastuser nsrsbh=\"440301000000001\" /><isupdate value=\"0\" />" + LoginTests.SavedUser("440301000000001", "R0001", "123456") + "</userlist>"))
            {
                new Login().Show();
                Assert.True(Ui.WaitFor(() => Ui.Open<HelperMain>() != null), "no auto-login");
                Assert.Equal("张明", Ui.Get<Label>(Ui.Open<HelperMain>(), "labName").Text);
            }
        }

        [Fact]
        public void MainWindowShowsTheClerkAndTaxpayerAndStartsTheNotices()
        {
            using (new Ui())
            {
                HelperMain main = LogIn("110108000000003", "R0003", "666666");
                Assert.Equal("王芳", Ui.Get<Label>(main, "labName").Text);
                Assert.Equal("北京市示范咨询有限公司", Ui.Get<Label>(main, "labnsrmc").Text);
                // HelperMain keeps the tax office code from the server in its SwjgDm field. The
                // browser's ObjectForScripting is the window itself, so page script reaches
                // HelperMain through window.external.
                Assert.Equal("11101080000", Ui.Get<string>(main, "SwjgDm"));
                Assert.True(Ui.Get<Timer>(main, "NewsTimer").Enabled);
                Assert.Same(main, Ui.Get<WebBrowser>(main, "webBrowser").ObjectForScripting);
            }
        }

        [Fact]
        public void ServiceDownGivesTheMainWindowsMessages()
        {
            using (Ui ui = new Ui())
            {
                LogIn("440301000000001", "R0001", "123456");
                server.Stop();
                // a service that takes the call and does not answer: the window goes on,
                // and the notice timer, every 5 s, asks no more till that call ends
                TcpListener silent = new TcpListener(IPAddress.Loopback, new Uri(StandInServer.Url).Port);
                // ReuseAddress lets the listener take the port the server has just released.
                silent.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                silent.Start();
                try
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    // 12 s of pumping spans at least two 5 s notice ticks. A tick that blocked the
                    // UI thread on the silent call would stretch the pump past 13 s.
                    Ui.Pump(12000);
                    Assert.True(watch.ElapsedMilliseconds < 13000, "the window froze");
                    // Stopping the listener ends the pending call with an error. After 500 ms more
                    // of pumping, exactly one maintenance message must have been raised.
                    silent.Stop();
                    Assert.True(Ui.WaitFor(() => ui.Messages.Count > 0, 3000));
                    Ui.Pump(500);
                    Assert.Equal(new[] { "服务器正在维护，请过一段时间再试！给您带来不便，请谅解！！" }, ui.Messages);
                    // a main window opened while the service is down
                    HelperMain main = new HelperMain { Nsrsbh = "440301000000001", RoleId = "R0001" };
                    // A main window opened with a taxpayer number and role but no server reports
                    // an internal error and leaves NewsTimer off.
                    main.Show();
                    Assert.True(Ui.WaitFor(() => ui.Messages.Contains("软件发生内部错误，您可以，重起该软件来解决些问题！"), 3000));
                    Assert.False(Ui.Get<Timer>(main, "NewsTimer").Enabled);
                }
                finally
                {
                    // These run even after a failed assertion, freeing the port and bringing the
                    // server back for the next test.
                    silent.Stop();
                    server.Start();
                }
            }
        }

        [Fact]
        public void FailedLoginLeavesTheFormUsable()
        {
            using (Ui ui = new Ui())
            {
                server.Stop();
                try
                {
                    Login login = Fill("440301000000001", "R0001", "123456");
                    Button button = Ui.Get<Button>(login, "BtnLogin");
                    // the service is down
                    button.PerformClick();
                    // The click must fail with one message and unlock the form: BtnLogin and
                    // UserName enabled again, and picloading hidden.
                    Assert.True(Ui.WaitFor(() => ui.Messages.Count == 1 && button.Enabled), "the form stayed locked");
                    Assert.True(Ui.Get<ComboBox>(login, "UserName").Enabled);
                    Assert.False(Ui.Get<PictureBox>(login, "picloading").Visible);
                    // a reply without its three parts
                    using (Answer("01"))
                    {
                        // The HttpListener answers this one call with the bare code 01, with no
                        // ticket or return code. The client then shows its general error, not the
                        // message for an unknown taxpayer.
                        button.PerformClick();
                        Assert.True(Ui.WaitFor(() => ui.Messages.Count == 2 && button.Enabled), "the form stayed locked");
                    }
                    Assert.Equal(new[] { "服务器正在维护，请过一段时间再试！给您带来不便，请谅解！", "发生不知明的错误，请联系管理员！" }, ui.Messages);
                }
                finally
                {
                    server.Start();
                }
                // Once the server is back, the same form logs in, showing that the failures left
                // it usable.
                LogIn("440301000000001", "R0001", "123456");
            }
        }

        /// <summary>In the service's place: answers one login with the given reply.</summary>
        private static HttpListener Answer(string reply)
        {
            // Takes the server's URL, which is free while the server is stopped. The caller's
            // using block disposes the listener.
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(StandInServer.Url);
            listener.Start();
            // Handles only the first request that arrives: one EndGetContext, then the response is
            // closed.
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                // A SOAP 1.1 envelope in the tempuri.org namespace carrying the given text as
                // SSOLoginResult, the shape the client's SSOLogin call reads.
                byte[] body = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><SSOLoginResponse xmlns=\"http://tempuri.org/\"><SSOLoginResult>"
                    + reply + "</SSOLoginResult></SSOLoginResponse></soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            return listener;
        }

        [Fact]
        public void LogOutHidesTheMainWindowAndOpensALoginThatWaits()
        {
            using (new Ui())
            {
                // 自动登录 is ticked, so lastuser is saved: the Login opened by logging out must not use it
                HelperMain main = LogIn("440301000000001", "R0001", "123456");
                PlLogoutClick(main);
                AssertLoggedOut(main);
                main = LogIn("440301000000001", "R0001", "123456");
                // A second logout, this time through the TsmiLogout menu item, must leave the same
                // state as the panel did.
                Ui.Get<ToolStripMenuItem>(main, "TsmiLogout").PerformClick();
                AssertLoggedOut(main);
            }
        }

        /// <summary>
        /// The main window and its tray icon are hidden and NewsTimer is stopped. The new Login has
        /// IsLogin 1. After a second of pumping it is visible with an empty password and no
        /// HelperMain open, so it did not log in with the saved lastuser.
        /// </summary>
        private static void AssertLoggedOut(HelperMain main)
        {
            Assert.False(main.Visible);
            Assert.False(main.notifyIcon.Visible);
            Assert.False(Ui.Get<Timer>(main, "NewsTimer").Enabled);
            Login login = Ui.Open<Login>();
            Assert.Equal(1, login.IsLogin);
            Ui.Pump(1000);
            Assert.True(login.Visible);
            Assert.Null(Ui.Open<HelperMain>());
            Assert.Equal("", Ui.Get<TextBox>(login, "Password").Text);
        }

        [Fact]
        public void EmptyFieldsEachGiveTheirMessage()
        {
            using (Ui ui = new Ui())
            {
                // Three clicks, one for each empty field in turn: taxpayer number, role
                // (SelectedIndex -1) and password. Each gives its own message, and the form stays
                // enabled.
                Login login = Fill("", "R0001", "123456");
                Button button = Ui.Get<Button>(login, "BtnLogin");
                button.PerformClick();
                Fill("440301000000001", "R0001", "123456");
                Ui.Get<ComboBox>(login, "CboxRole").SelectedIndex = -1;
                button.PerformClick();
                Fill("440301000000001", "R0001", "");
                button.PerformClick();
                Ui.Pump(300);
                Assert.Equal(new[] { "请填写纳税人误别号！", "请选择办税角色！", "密码不能为空！" }, ui.Messages);
                Assert.True(Ui.Get<ComboBox>(login, "UserName").Enabled);
            }
        }

        /// <summary>
        /// Each row makes SSOLogin refuse for one reason: an unknown number, a wrong password or a
        /// role not held. It checks the client's message for that refusal, with the form unlocked,
        /// no main window and no user saved.
        /// </summary>
        [Theory]
        [InlineData("440399999999999", "123456", "R0001", "用户名不存在！")]
        [InlineData("440301000000001", "654321", "R0001", "密码错误！")]
        [InlineData("440301000000001", "123456", "R0003", "对不起，您没此功能权限！")]
        public void RefusedLoginGivesItsMessageAndLeavesTheFormUsable(string nsrsbh, string password, string role, string message)
        {
            using (Ui ui = new Ui())
            {
                Login login = Fill(nsrsbh, role, password);
                Ui.Get<Button>(login, "BtnLogin").PerformClick();
                Assert.True(Ui.WaitFor(() => ui.Messages.Count > 0 && Ui.Get<Button>(login, "BtnLogin").Enabled));
                Assert.Equal(new[] { message }, ui.Messages);
                Assert.True(Ui.Get<ComboBox>(login, "UserName").Enabled);
                Assert.False(Ui.Get<PictureBox>(login, "picloading").Visible);
                Assert.Null(Ui.Open<HelperMain>());
                Assert.Null(Saved(ui, "user"));
            }
        }
    }
}
