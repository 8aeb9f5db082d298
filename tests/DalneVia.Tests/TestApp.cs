using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.result;
using DalneVia.tools;
using Xunit;

namespace DalneVia.Tests
{
    /// <summary>
    /// Starts the payment server's stand-in once for the whole run, points the program's settings
    /// at it (the test host's config file plays DalneVia.exe.config) and loads the texts, as the
    /// program's start does.
    /// </summary>
    public static class TestApp
    {
        public static readonly int PORT = FreePort();
        public static readonly string ServerUrl = "http://127.0.0.1:" + PORT + "/";

        public static int FreePort()
        {
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static void Stop()
        {
            try { server?.Kill(); } catch (Exception) { }
        }
        public static readonly string Root = FindRoot();
        private static Process server;
        private static readonly object gate = new object();

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "DalneVia.csproj"))) dir = Path.GetDirectoryName(dir);
            return dir ?? Environment.GetEnvironmentVariable("DALNEVIA_ROOT");
        }

        public static void Start()
        {
            lock (gate)
            {
                if (server != null) return;
                string dll = Directory.GetFiles(Path.Combine(Root, "stubs", "PayServer", "bin"), "PayServer.dll", SearchOption.AllDirectories).First();
                var info = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                info.EnvironmentVariables["PAYSERVER_PORT"] = PORT.ToString();
                server = Process.Start(info);
                server.OutputDataReceived += (s, e) => { if (e.Data != null) ServerOutput.Add(e.Data); };
                server.BeginOutputReadLine();
                for (int i = 0; i < 100 && !Listening(PORT); i++) Thread.Sleep(100);

                File.Copy(Path.Combine(Root, "App.config"), AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
                ConfigUtil.getAgainClearConfigModel();
                ConfigUtil.setValue("SERVERURL", ServerUrl);
                ConfigUtil.getAgainClearConfigModel();
                ContantLanguage.SetZhCnLanguage();
                // read from the file: the section is not found when the host read its config before the copy
                log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(Root, "App.config")));
            }
        }

        /// <summary>what the stand-in printed, e.g. the SMS codes it issued</summary>
        public static readonly List<string> ServerOutput = new List<string>();

        public static bool Listening(int port)
        {
            try { using (var c = new TcpClient("127.0.0.1", port)) return true; } catch (Exception) { return false; }
        }

        /// <summary>Logs the seeded admin in through TordariaService and keeps the session as LoginUtil.successLogin does.</summary>
        public static MchModel Login()
        {
            LoginResult r = TordariaService.getInstance().login(new LoginForm { username = "100001", password = "admin123", bankCode = ConfigConstantUtil.GetBankCode() });
            Assert.Equal(Contant.RESULT_SUCCESS, r.result);
            CommonUtil.setMchModel(r.data);
            CommonUtil.setHttpCook(r.data.cookieMap.SKEY, r.data.cookieMap.SAUTHID);
            return r.data;
        }

        /// <summary>A GET of the stand-in's path (the payer's and the phone's side).</summary>
        public static string Get(string path)
        {
            using (var c = new WebClient { Encoding = System.Text.Encoding.UTF8 }) return c.DownloadString(ServerUrl + path);
        }

        /// <summary>A micropay of money fen by the payment code authCode for the merchant m.</summary>
        public static MicroPayResult MicroPay(MchModel m, string money, string authCode)
        {
            return TordariaService.getInstance().unifiedMicroPay(new MicroPayForm { money = money, authCode = authCode, body = "test", client = CommonUtil.DEVICE_TORDARIA_TYPE_PC, mchId = m.mchId, signKey = m.signKey });
        }

        /// <summary>
        /// Logs in as the seeded admin through the real login window, unless an admin session's main
        /// window is still open, and closes the update offer that the login's version check shows.
        /// Returns the main window (LoginUtil.mainForm).
        /// </summary>
        public static DalneVia.page.MainForm LoginAsAdmin()
        {
            DalneVia.page.MainForm main = LoginUtil.mainForm;
            if (main != null && !main.IsDisposed && CommonUtil.mchModel != null && "1".Equals(CommonUtil.mchModel.isAdmin))
            {
                return main;
            }
            var login = new DalneVia.page.Form_Login();
            login.Show();
            login.textBox_loginname.Text = "100001";
            login.textBox_loginpass.Text = "admin123";
            Assert.Empty(Ui.Tips(() => LoginUtil.ToLogin(true, login)));
            CloseDownloadOffer();
            return LoginUtil.mainForm;
        }

        /// <summary>
        /// The update offer comes from the login's version check on its own thread a moment later
        /// (the stand-in always offers version 101): waits for it and closes it, and returns once it
        /// is gone, so that no window of that thread is open while a test goes on.
        /// </summary>
        public static void CloseDownloadOffer()
        {
            Ui.WaitFor(() => Ui.Forms().OfType<DalneVia.dialog.DownLoadDialog>().Any(), 20);
            foreach (var d in Ui.Forms().OfType<DalneVia.dialog.DownLoadDialog>().Where(x => x.IsHandleCreated && !x.IsDisposed))
            {
                try { d.BeginInvoke((MethodInvoker)d.Close); } catch (InvalidOperationException) { }
            }
            AwaitNoOffer();
        }

        /// <summary>Waits until no update offer is open.</summary>
        public static void AwaitNoOffer()
        {
            Ui.WaitFor(() => !Ui.Forms().OfType<DalneVia.dialog.DownLoadDialog>().Any(), 20);
        }
    }

    /// <summary>
    /// Drives windows as a user does: pumps the message loop until a condition holds, and answers
    /// modal windows (the tips among them) that a step opens.
    /// </summary>
    public static class Ui
    {
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>The open windows; the list is copied again when another thread opens or closes one meanwhile.</summary>
        public static List<Form> Forms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToList(); } catch (InvalidOperationException) { }
            }
        }

        public static T Find<T>() where T : Form
        {
            return Ui.Forms().OfType<T>().LastOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Runs step, which may open modal windows; each modal window of type T that opens is
        /// handed to answer on the UI thread (answer closes it). Returns the windows answered.
        /// </summary>
        public static List<string> Answering<T>(Action step, Action<T> answer) where T : Form
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (T f in Ui.Forms().OfType<T>())
                {
                    if (!f.Visible || handled.Contains(f)) continue;
                    handled.Add(f);
                    seen.Add(TextOf(f));
                    answer(f);
                }
            };
            timer.Start();
            try { step(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Runs step and closes every tip it shows; returns the tips' texts.</summary>
        public static List<string> Tips(Action step)
        {
            return Answering<DalneVia.widget.Widget_Dialog>(step, f => f.Close());
        }

        /// <summary>A field of o, private ones included (the controls of a window).</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>The program's text of key.</summary>
        public static string Msg(string key)
        {
            return ResourceCulture.GetString(key);
        }

        public static string TextOf(Control c)
        {
            return string.Join("|", new[] { c.Text }.Concat(c.Controls.Cast<Control>().Select(TextOf)).Where(t => !string.IsNullOrEmpty(t)));
        }

        public static void Click(Control c)
        {
            c.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>Every test shares the one program state and the one stand-in, stopped at the end.</summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    public class AppFixture : IDisposable
    {
        public AppFixture() { TestApp.Start(); }
        public void Dispose() { TestApp.Stop(); }
    }
}
