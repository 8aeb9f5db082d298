using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using Xunit;
using static DalneVia.Tests.Ui;

namespace DalneVia.Tests
{
    /// <summary>
    /// The start and the login window's jobs (L1 start, L2 account login, L3 QR login, L4 forgotten
    /// password, L5 network proxy) through the real windows, and the refusals they check. Each test
    /// logs its session out and puts the login settings back.
    /// </summary>
    [Collection("App")]
    public class LoginTests : IDisposable
    {
        private static readonly string[] Settings = { "IS_QRLOGIN", "LOGIN_USERNAME", "LOGIN_PASSWORD", "PAY_ISOPEN", "IS_PROXY", "PROXY_IP", "PROXY_PORT", "PROXY_USERNAME", "PROXY_PWD" };
        private readonly Dictionary<string, string> saved;
        private readonly MainForm mainBefore = LoginUtil.mainForm;

        public LoginTests()
        {
            TestApp.Start();
            saved = Settings.ToDictionary(k => k, k => ConfigUtil.getValue(k) ?? "");
        }

        public void Dispose()
        {
            Restore();
            MainForm main = LoginUtil.mainForm;
            if (main != null && main != mainBefore && !main.IsDisposed)
            {
                Form_Login login = Field<Form_Login>(main, "formLogin");
                LoginUtil.AgainLogin(main, login);
                login.Hide();
            }
            Restore();
        }

        private void Restore()
        {
            ConfigUtil.setValue(new Dictionary<string, string>(saved));
            ConfigUtil.getAgainClearConfigModel();
        }

        private static void Link(Form f, string name)
        {
            LinkLabel l = Field<LinkLabel>(f, name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
        }

        private static Form_Login ShowLogin(string name = null, string pwd = null)
        {
            var login = new Form_Login();
            login.Show();
            if (name != null) login.textBox_loginname.Text = name;
            if (pwd != null) login.textBox_loginpass.Text = pwd;
            return login;
        }

        /// <summary>Clicks the login window's button; returns the tips it showed.</summary>
        private static List<string> ClickLogin(Form_Login login)
        {
            return Ui.Tips(() => Ui.Click(Field<Button>(login, "button_login")));
        }

        /// <summary>Waits for a new visible main window, then closes the update offer that the login's version check shows.</summary>
        private static MainForm NewMainWindow(MainForm before)
        {
            Assert.True(Ui.WaitFor(() => LoginUtil.mainForm != before && LoginUtil.mainForm.Visible, 10));
            TestApp.CloseDownloadOffer();
            return LoginUtil.mainForm;
        }

        /// <summary>Runs step and returns what the program wrote to its info log meanwhile.</summary>
        private static string LoggedBy(Action step)
        {
            var memory = new log4net.Appender.MemoryAppender();
            var logger = (log4net.Repository.Hierarchy.Logger)LogHelper.loginfo.Logger;
            logger.AddAppender(memory);
            try { step(); } finally { logger.RemoveAppender(memory); }
            return string.Join("\n", memory.GetEvents().Select(e => e.RenderedMessage));
        }

        /// <summary>The X windows named text (xwininfo gives the UTF-8 names).</summary>
        private static List<string> XWindows(string text)
        {
            var info = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Split('\n').Where(l => l.Contains("\"" + text + "\":")).Select(l => l.Trim().Split(' ')[0]).ToList();
            }
        }

        /// <summary>L1: the built program, started from a copy of its folder, loads its texts, configures its log and opens the login window.</summary>
        [Fact]
        public void Start_OpensTheLoginWindowWithItsTexts_AndConfiguresTheLog()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "dalnevia-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(bin, "*.dll").Concat(Directory.GetFiles(bin, "DalneVia.exe*")))
            {
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            }
            string config = Path.Combine(dir, "DalneVia.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:18080/", TestApp.ServerUrl));

            // Mono gives each control an X window named by its text: the login button's is TORDARIA000005.
            string button = Msg("TORDARIA000005");
            List<string> before = XWindows(button);
            using (Process p = Process.Start(new ProcessStartInfo("mono", "DalneVia.exe") { WorkingDirectory = dir, UseShellExecute = false }))
            {
                try
                {
                    Assert.True(Ui.WaitFor(() => XWindows(button).Except(before).Any(), 30));
                    Assert.True(File.Exists(Path.Combine(dir, "log", "info.log")));
                    Assert.False(p.HasExited);
                }
                finally
                {
                    p.Kill();
                    p.WaitForExit();
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>L2: the login button opens the main window, saves the channel list's MD5 and remembers the password, which a new login window fills back and the auto-login (PAY_ISOPEN=1) uses.</summary>
        [Fact]
        public void AccountLogin_OpensTheMainWindow_RemembersThePassword_AndAutoLogsIn()
        {
            ConfigUtil.setValue("IS_QRLOGIN", "0");
            ConfigUtil.setValue("APISHOWLISTMD5", "");
            ConfigUtil.getAgainClearConfigModel();
            Form_Login login = ShowLogin("100001", "admin123");
            login.checkBox_rempass.Checked = true;
            string log = LoggedBy(() => Assert.Empty(ClickLogin(login)));
            MainForm main = NewMainWindow(mainBefore);
            Assert.False(login.Visible);
            Assert.Contains("TordariaService.login response", log);
            Assert.DoesNotContain(CommonUtil.mchModel.signKey, log);
            Assert.True(Ui.WaitFor(() => CommonUtil.mchModel.apiShowListMd5 == ConfigUtil.getValue("APISHOWLISTMD5"), 10));
            // the channel list is kept encrypted; it decrypts to the reply without the cipher's zero padding
            Assert.Equal('}', DESCryptoUtil.Decrypt(ConfigUtil.getValue("APISHOWLIST")).Last());
            Assert.Equal("100001", ConfigUtil.getValue("LOGIN_USERNAME"));
            Assert.NotEqual("", ConfigUtil.getValue("LOGIN_PASSWORD"));

            ConfigUtil.setValue("PAY_ISOPEN", "1");
            ConfigUtil.getAgainClearConfigModel();
            var again = new Form_Login();
            Assert.Equal("admin123", again.textBox_loginpass.Text);
            Assert.True(again.checkBox_rempass.Checked);
            LoginUtil.AutoLogin(again);
            NewMainWindow(main);
            Assert.False(again.Visible);
            LoginUtil.AgainLogin(main, login);
            login.Hide();
        }

        /// <summary>L2's refusals: an empty account or password and a wrong password show why and leave the login window open.</summary>
        [Fact]
        public void AccountLogin_EmptyFieldsOrAWrongPassword_ShowWhy_AndStayOnTheLoginWindow()
        {
            Form_Login login = ShowLogin("", "");
            Assert.Contains(Msg("TORDARIA000001"), ClickLogin(login).Single());
            login.textBox_loginname.Text = "100001";
            Assert.Contains(Msg("TORDARIA000002"), ClickLogin(login).Single());
            login.textBox_loginpass.Text = "wrong-password";
            Assert.DoesNotContain(Msg("TORDARIA000010"), ClickLogin(login).Single());
            Assert.Same(mainBefore, LoginUtil.mainForm);
            Assert.True(login.Visible);
            login.Hide();
        }

        /// <summary>L3: the QR shown holds the server's login sequence; once the phone confirms it the window polls into the main window.</summary>
        [Fact]
        public void QrLogin_ConfirmedOnThePhone_OpensTheMainWindow()
        {
            Form_Login login = ShowLogin();
            Assert.True(LoginUtil.JumpQrlogin(login));
            Login_Qrlogin qr = Ui.Find<Login_Qrlogin>();
            Assert.False(login.Visible);
            string text = new ZXing.BarcodeReader().Decode((Bitmap)Field<PictureBox>(qr, "pictureBox_qrcode").Image)?.Text;
            Assert.StartsWith("tordaria://qr_login?loginSeq=", text);
            string log = LoggedBy(() =>
            {
                TestApp.Get("standin/qrlogin/confirm?loginSeq=" + text.Split('=').Last() + "&user=100001");
                NewMainWindow(mainBefore);
            });
            Assert.True(qr.IsDisposed);
            Assert.Equal("1", ConfigUtil.getValue("IS_QRLOGIN"));
            Assert.Contains("TordariaService.checkQrLogin response", log);
            Assert.DoesNotContain(CommonUtil.mchModel.signKey, log);

            // logging out with no QR to be had (the proxy refuses) says so and shows the login window
            ConfigUtil.setValue(new Dictionary<string, string> { { "IS_PROXY", "1" }, { "PROXY_IP", "127.0.0.1" }, { "PROXY_PORT", TestApp.FreePort().ToString() } });
            ConfigUtil.getAgainClearConfigModel();
            Assert.Contains(Msg("TORDARIA000366"), Ui.Tips(() => LoginUtil.AgainLogin(LoginUtil.mainForm, login)).Single());
            Assert.True(login.Visible);
            login.Hide();
        }

        /// <summary>L4: a cashier gets the SMS code by the dialog's button, sets a new password twice and logs in with it.</summary>
        [Fact]
        public void ForgotPassword_SmsCodeSetsANewPassword_ThatLogsIn()
        {
            MchModel admin = TestApp.Login();
            string phone = "139" + (DateTime.Now.Ticks % 100000000).ToString("D8");
            BaseResult added = TordariaService.getInstance().saveOrUpdateTordariaUser(new AddCashierForm { mchId = admin.mchId, signKey = admin.signKey, phone = phone, realname = "李四", enabled = true });
            Assert.Equal(Contant.RESULT_SUCCESS, added.result);

            Form_Login login = ShowLogin();
            List<string> tips = null;
            Ui.Answering<ForgetPwdDialog>(() => Link(login, "linkLabel_forgetpwd"), d =>
            {
                Field<TextBox>(d, "textBox_phone").Text = phone;
                Button getCode = Field<Button>(d, "button_getcode");
                tips = Ui.Tips(() => Ui.Click(getCode));
                Assert.False(getCode.Enabled);
                Field<TextBox>(d, "textBox_code").Text = TestApp.Get("standin/sms?phone=" + phone);
                Field<TextBox>(d, "textBox_pwd").Text = "newpass123";
                Field<TextBox>(d, "textBox_reppwd").Text = "newpass123";
                tips.AddRange(Ui.Tips(() => Ui.Click(Field<Button>(d, "button_save"))));
                if (!d.IsDisposed) d.Close();
            });
            Assert.Contains(Msg("TORDARIA000029"), tips.Single());

            login.textBox_loginname.Text = phone;
            login.textBox_loginpass.Text = "newpass123";
            Assert.Empty(ClickLogin(login));
            NewMainWindow(mainBefore);
            Assert.Equal(phone, CommonUtil.mchModel.phone);
        }

        /// <summary>L4's refusals: empty or bad phone, empty code, short or differing passwords, and a wrong SMS code keep the dialog open.</summary>
        [Fact]
        public void ForgotPassword_RefusesEmptyFields_DifferingPasswords_AndAWrongCode()
        {
            Form_Login login = ShowLogin();
            var tips = new List<string>();
            bool openAfterWrongCode = false;
            Ui.Answering<ForgetPwdDialog>(() => Link(login, "linkLabel_forgetpwd"), d =>
            {
                TextBox phone = Field<TextBox>(d, "textBox_phone"), code = Field<TextBox>(d, "textBox_code");
                TextBox pwd = Field<TextBox>(d, "textBox_pwd"), rep = Field<TextBox>(d, "textBox_reppwd");
                Action getCode = () => tips.AddRange(Ui.Tips(() => Ui.Click(Field<Button>(d, "button_getcode"))));
                Action save = () => tips.AddRange(Ui.Tips(() => Ui.Click(Field<Button>(d, "button_save"))));
                getCode();
                phone.Text = "12345";
                getCode();
                phone.Text = "13800000001";
                getCode();
                save();
                code.Text = "000000";
                pwd.Text = "short";
                save();
                pwd.Text = "newpass123";
                rep.Text = "newpass124";
                save();
                rep.Text = "newpass123";
                save();
                openAfterWrongCode = d.Visible;
                d.Close();
            });
            Assert.Equal(6, tips.Count);
            string[] keys = { "TORDARIA000020", "TORDARIA000021", "TORDARIA000013", "TORDARIA000026", "TORDARIA000027" };
            for (int i = 0; i < keys.Length; i++) Assert.Contains(Msg(keys[i]), tips[i]);
            Assert.DoesNotContain(Msg("TORDARIA000029"), tips[5]);
            Assert.True(openAfterWrongCode);
            Assert.Equal(Contant.RESULT_SUCCESS, LoginUtil.toLogin("13800000001", "123456").result);
            login.Hide();
        }

        /// <summary>
        /// A tiny HTTP proxy: pipes each connection to the stand-in and keeps what the clients sent.
        /// </summary>
        private sealed class TinyProxy : IDisposable
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly StringBuilder sent = new StringBuilder();

            public TinyProxy()
            {
                listener.Start();
                new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client;
                        try { client = listener.AcceptTcpClient(); } catch (Exception) { return; }
                        var server = new TcpClient("127.0.0.1", TestApp.PORT);
                        Pipe(client, server, true);
                        Pipe(server, client, false);
                    }
                }) { IsBackground = true }.Start();
            }

            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public string Sent { get { lock (sent) return sent.ToString(); } }

            private void Pipe(TcpClient from, TcpClient to, bool keep)
            {
                new Thread(() =>
                {
                    var buf = new byte[8192];
                    int n;
                    try
                    {
                        while ((n = from.GetStream().Read(buf, 0, buf.Length)) > 0)
                        {
                            if (keep) lock (sent) sent.Append(Encoding.UTF8.GetString(buf, 0, n));
                            to.GetStream().Write(buf, 0, n);
                        }
                    }
                    catch (Exception) { }
                    from.Close();
                    to.Close();
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }

        /// <summary>Sets the proxy in the login window's proxy dialog (choice 0 none, 1 HTTP) and saves; returns the tips.</summary>
        private static List<string> SetProxy(Form_Login login, int choice, string port)
        {
            var tips = new List<string>();
            Ui.Answering<ProxyDialog>(() => Link(login, "linkLabel_proxy"), d =>
            {
                Field<ComboBox>(d, "comboBox_proxy").SelectedIndex = choice;
                Field<TextBox>(d, "textBox_ip").Text = "127.0.0.1";
                Field<TextBox>(d, "textBox_port").Text = port;
                tips = Ui.Tips(() => Ui.Click(Field<Button>(d, "button_save")));
                if (!d.IsDisposed) d.Close();
            });
            return tips;
        }

        /// <summary>L5: a working HTTP proxy is saved and later requests go through it, the login's version check and update download too; one where nothing listens is refused; no proxy goes direct again.</summary>
        [Fact]
        public void Proxy_CarriesLaterRequests_ARefusingOneIsNotSaved_AndNoneGoesDirect()
        {
            ConfigUtil.setValue("IS_QRLOGIN", "0");
            Form_Login login = ShowLogin("100001", "admin123");
            using (var proxy = new TinyProxy())
            {
                Assert.Contains(Msg("TORDARIA000036"), SetProxy(login, 1, proxy.Port.ToString()).Single());
                Assert.Equal("1", ConfigUtil.getValue("IS_PROXY"));
                if (Directory.Exists(UpdateUtil.UPDATE_TEMP_PATH)) Directory.Delete(UpdateUtil.UPDATE_TEMP_PATH, true);
                Assert.Empty(ClickLogin(login));
                NewMainWindow(mainBefore);
                Assert.Contains("tordaria/user/tordariaLogin", proxy.Sent);
                Assert.Contains("tordaria/upgrade/checkinVersion", proxy.Sent);
                Assert.Contains("standin/download/DalneVia_", proxy.Sent);

                Assert.Contains(Msg("TORDARIA000035"), SetProxy(login, 1, TestApp.FreePort().ToString()).Single());
                Assert.Equal(proxy.Port.ToString(), ConfigUtil.getValue("PROXY_PORT"));

                Assert.Contains(Msg("TORDARIA000034"), SetProxy(login, 0, "").Single());
                Assert.Equal("0", ConfigUtil.getValue("IS_PROXY"));
                int before = proxy.Sent.Length;
                Assert.Equal(Contant.RESULT_SUCCESS, LoginUtil.toLogin("100001", "admin123").result);
                Assert.Equal(before, proxy.Sent.Length);
            }
            login.Hide();
        }
    }
}
