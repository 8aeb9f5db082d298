/*
 * Drives the real settings window against a logged-in session, in the App collection, so these
 * tests run one at a time with the shared application state. Each test gets a fresh instance: the
 * constructor starts the app, snapshots every appSettings value and logs in as admin, and Dispose
 * closes any settings windows and writes the snapshot back. Most tests change controls on a
 * non-modal SetupsForm, check the stored config value, then close and open the window again to
 * prove Load reads it back. Modal dialogs are driven through Answer, which wraps Ui.Answering so a
 * failed assertion inside a dialog still closes it and lets the blocking click return.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.page;
using DalneVia.tools;
using Xunit;
using static DalneVia.Tests.Ui;

namespace DalneVia.Tests
{
    /// <summary>
    /// The settings window's jobs (S1-S8) and the version check (L6) on the real SetupsForm, opened
    /// for the main window of a real login, each setting read back after the window is closed and
    /// opened again; then the refusals the window checks. Every setting changed is put back.
    /// </summary>
    [Collection("App")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Every appSettings key with its value at the start of the test, with a missing value kept
        /// as "", so Dispose can write all of them back.
        /// </summary>
        private readonly Dictionary<string, string> saved;
        private readonly MainForm main;
        private readonly Form_Login login;

        public SettingsTests()
        {
            TestApp.Start();
            var keys = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings.AllKeys;
            // The snapshot is taken before logging in, so values the login itself writes are
            // restored too.
            saved = keys.ToDictionary(k => k, k => ConfigUtil.getValue(k) ?? "");
            main = TestApp.LoginAsAdmin();
            // The settings window is built with the same login form the main window holds, fetched
            // by its member name formLogin, so logging out can show that form again.
            login = Field<Form_Login>(main, "formLogin");
        }

        public void Dispose()
        {
            // The list is copied first so that closing a form does not change the sequence being
            // walked.
            foreach (Form f in Ui.Forms().OfType<SetupsForm>().ToList()) f.Close();
            // The restore writes every saved key in one call, including those this test never
            // touched.
            ConfigUtil.setValue(new Dictionary<string, string>(saved));
            // Runs after the restore, so anything it reloads comes from the restored values.
            ConfigUtil.getAgainClearConfigModel();
        }

        private static void Call(Control c, string method, params object[] args)
        {
            // Invokes a non-public Control method such as OnMouseClick by reflection to fake input
            // without a real mouse. Invoke dispatches virtually, so the form's own override runs.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, args);
        }

        private static string Config(string key)
        {
            return ConfigUtil.getValue(key);
        }

        /// <summary>The settings window as the main window opens it, shown without blocking.</summary>
        private SetupsForm Open()
        {
            // Built exactly as the main window builds it. DoEvents lets the messages queued by
            // showing it be handled before the test reads any control.
            var f = new SetupsForm(main, login);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// A fresh instance reloads everything from config, which is what the read-back checks
        /// depend on.
        /// </summary>
        private SetupsForm Reopen(SetupsForm f)
        {
            f.Close();
            return Open();
        }

        /// <summary>A modal window's answer that fails the test if it throws, instead of leaving the window open.</summary>
        private static void Answer<T>(Action step, Action<T> answer) where T : Form
        {
            // Only the first exception is kept. The dialog is closed either way so its modal loop
            // ends and the step can return; the exception is then rethrown with the dialog's type
            // name.
            Exception failed = null;
            Ui.Answering<T>(step, d =>
            {
                try { answer(d); }
                catch (Exception e) { failed = failed ?? e; }
                if (!d.IsDisposed) d.Close();
            });
            if (failed != null) throw new Exception("answering " + typeof(T).Name, failed);
        }

        private static List<string> Click(SetupsForm f, string button)
        {
            // Returns the tips shown while the click ran, so a test can assert on a refusal or a
            // confirmation message.
            return Ui.Tips(() => Ui.Click(Field<Control>(f, button)));
        }

        // ------------------------------------------------------------------ S1 account

        /// <summary>S1: a click on the main window's settings entry opens the window with the merchant's name and id.</summary>
        [Fact]
        public void S1_SettingsEntry_OpensTheWindowWithTheMerchant()
        {
            // The flag proves the dialog actually appeared; without it, a click that opened
            // nothing would pass with no assertion run.
            bool seen = false;
            // A left click at (60, 460) on the main window, handled by its own OnMouseClick
            // override.
            Answer<SetupsForm>(() => Call(main, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 60, 460, 0)), f =>
            {
                Assert.Equal(CommonUtil.mchModel.mchName, Field<Label>(f, "label_account_mchname").Text);
                Assert.Equal("100001", Field<Label>(f, "label_account_mchId").Text);
                seen = true;
            });
            Assert.True(seen);
        }

        /// <summary>S1: a new cashier changes the password in ModifyPwdDialog (short, differing and wrong old ones refused, the session kept) and is logged out to log in with the new one.</summary>
        [Fact]
        public void S1_ChangePassword_RefusesShortOrDifferingOnes_ThenTheNewOneLogsIn()
        {
            // An 11-digit number that changes with the clock, e.g. ticks ending in 12345678 give
            // 13912345678, so repeated runs do not reuse an existing cashier.
            string phone = "139" + (DateTime.Now.Ticks % 100000000).ToString("D8");
            var add = new AddCashierForm { mchId = CommonUtil.mchModel.mchId, signKey = CommonUtil.mchModel.signKey, phone = phone, realname = "改密", deptname = "",
                isRefundAuth = "0", isOrderAuth = "0", isTotalAuth = "0", isActivityAuth = "0", enabled = true };
            Assert.Equal(Contant.RESULT_SUCCESS, TordariaService.getInstance().saveOrUpdateTordariaUser(add).result);

            // Switches the login window to password login, so the name and password boxes below
            // are the ones used.
            ConfigUtil.setValue("IS_QRLOGIN", "0");
            var cashierLogin = new Form_Login();
            cashierLogin.Show();
            cashierLogin.textBox_loginname.Text = phone;
            cashierLogin.textBox_loginpass.Text = "123456";
            // The new cashier logs in with 123456 and no tip at all; LoginUtil then holds a second
            // main window, separate from the admin's.
            Assert.Empty(Ui.Tips(() => LoginUtil.ToLogin(true, cashierLogin)));
            MainForm cashierMain = LoginUtil.mainForm;
            Assert.NotSame(main, cashierMain);
            TestApp.CloseDownloadOffer();
            try
            {
                var f = new SetupsForm(cashierMain, cashierLogin);
                f.Show();
                // Fills the dialog's old, new and repeated password boxes, presses OK and joins
                // every tip shown, so one Contains check covers all of them.
                Func<ModifyPwdDialog, string, string, string, string> ok = (d, o, n, r) =>
                {
                    Field<TextBox>(d, "textBox_oldpwd").Text = o;
                    Field<TextBox>(d, "textBox_newpwd").Text = n;
                    Field<TextBox>(d, "textBox_reppwd").Text = r;
                    return string.Join(" / ", Ui.Tips(() => Ui.Click(Field<Control>(d, "button_ok"))));
                };
                Answer<ModifyPwdDialog>(() => Ui.Click(Field<Control>(f, "button_account_modifypwd")), d =>
                {
                    // A six-character new password gets TORDARIA000326, and a repeat that differs
                    // from the new one gets TORDARIA000325.
                    Assert.Contains(Msg("TORDARIA000326"), ok(d, "123456", "abc123", "abc123"));
                    Assert.Contains(Msg("TORDARIA000325"), ok(d, "123456", "abc12345", "abc12346"));
                    // A wrong old password must not bring the message of a successful change, and
                    // the dialog stays open.
                    Assert.DoesNotContain(Msg("TORDARIA000327"), ok(d, "wrong1", "abc12345", "abc12345"));
                    Assert.True(d.Visible);
                });
                Assert.False(f.IsDisposed || cashierMain.IsDisposed);
                // The correct old password brings TORDARIA000327 and closes both the settings
                // window and the cashier's main window.
                Answer<ModifyPwdDialog>(() => Ui.Click(Field<Control>(f, "button_account_modifypwd")), d =>
                    Assert.Contains(Msg("TORDARIA000327"), ok(d, "123456", "abc12345", "abc12345")));
                Assert.True(f.IsDisposed && cashierMain.IsDisposed);
                Assert.True(cashierLogin.Visible);
                Assert.Equal("", cashierLogin.textBox_loginpass.Text);
                // Logging in straight against the server with the new password proves the change
                // was stored there, not only in this session.
                var again = TordariaService.getInstance().login(new LoginForm { username = phone, password = "abc12345", bankCode = ConfigConstantUtil.GetBankCode() });
                Assert.Equal(Contant.RESULT_SUCCESS, again.result);
            }
            finally
            {
                // Only reached when a failed assertion left the cashier session open; AgainLogin
                // closes it so later tests start from the admin session.
                if (!cashierMain.IsDisposed) LoginUtil.AgainLogin(cashierMain, cashierLogin);
                cashierLogin.Hide();
            }
        }

        /// <summary>S1: log out closes the settings and the main window, shows the login window and forgets the saved password.</summary>
        [Fact]
        public void S1_LogOut_BackToTheLoginWindow_WithThePasswordCleared()
        {
            // An encrypted password is stored first, so clearing it on logout can be seen.
            ConfigUtil.setValue("LOGIN_PASSWORD", DESCryptoUtil.Encrypt("admin123"));
            SetupsForm f = Open();
            Click(f, "button_account_outlogin");
            Assert.True(f.IsDisposed);
            Assert.True(main.IsDisposed);
            Assert.True(login.Visible);
            Assert.Equal("", Config("LOGIN_PASSWORD"));
            Assert.Equal("", login.textBox_loginpass.Text);
            // The test instance's main window is already gone at this point; hiding the login
            // window leaves no stray form behind.
            login.Hide();
        }

        // ------------------------------------------------------------------ S2 printer

        /// <summary>S2: the printer, the lists, the number boxes and the advanced Save are read back by the window opened again.</summary>
        [Fact]
        public void S2_PrinterSettings_AreReadBackAfterReopening()
        {
            SetupsForm f = Open();
            var printers = Field<ComboBox>(f, "comboBox_printlist");
            // The last printer is chosen so the check fails if Load simply falls back to the first
            // one.
            int printer = printers.Items.Count - 1;
            printers.SelectedIndex = printer;
            Field<ComboBox>(f, "comboBox_printpages").SelectedIndex = 1;
            Field<ComboBox>(f, "comboBox_autoprint").SelectedIndex = 0;
            Field<ComboBox>(f, "comboBox_returnpage").SelectedIndex = 1;
            Field<ComboBox>(f, "comboBox_printpics").SelectedIndex = 2;
            Field<NumericUpDown>(f, "numericUpDown_printfontsize").Value = 11;
            Field<NumericUpDown>(f, "numericUpDown_printleft").Value = 5;
            Field<NumericUpDown>(f, "numericUpDown_printtop").Value = 4;
            Field<NumericUpDown>(f, "numericUpDown_printgopage").Value = 100;
            Field<NumericUpDown>(f, "numericUpDown_printtimeinterval").Value = 2.5m;
            var advanced = new Dictionary<string, string>
            {
                { "textbox_printptl", "115200" }, { "textBox_com_code", "UTF-8" }, { "textbox_ethernet_ip", "127.0.0.2" }, { "textbox_ethernet_port", "9101" },
                { "textbox_print_pic_width", "200" }, { "textbox_print_pic_height", "80" }, { "textbox_print_pixel_width", "300" },
                { "textbox_print_pixel_height", "100" }, { "textbox_print_qrcodewidth", "160" },
            };
            foreach (var kv in advanced) Field<Control>(f, kv.Key).Text = kv.Value;
            // The advanced Save shows exactly one tip, TORDARIA000282, once every box holds digits
            // only.
            Assert.Contains(Msg("TORDARIA000282"), Click(f, "button_print_save").Single());
            // The lists are stored as index plus one: page index 1 gives "2" and picture index 2
            // gives "3".
            Assert.Equal("2", Config("PRINT_PAGE"));
            Assert.Equal("3", Config("PRINT_PICTYPE"));
            Assert.Equal("2.5", Config("PRINT_TIME_INTERVAL"));
            Assert.Equal("115200", Config("PRINT_PTL"));

            f = Reopen(f);
            Assert.Equal(printer, Field<ComboBox>(f, "comboBox_printlist").SelectedIndex);
            Assert.Equal(new[] { 1, 0, 1, 2 }, new[] { "comboBox_printpages", "comboBox_autoprint", "comboBox_returnpage", "comboBox_printpics" }.Select(n => Field<ComboBox>(f, n).SelectedIndex));
            // the boxes show what Load put in their Text (under Mono Value does not always follow a Text set)
            Assert.Equal(new[] { "11", "5", "4", "100", "2.5" }, new[] { "numericUpDown_printfontsize", "numericUpDown_printleft", "numericUpDown_printtop", "numericUpDown_printgopage", "numericUpDown_printtimeinterval" }
                .Select(n => Field<NumericUpDown>(f, n).Text));
            foreach (var kv in advanced) Assert.Equal(kv.Value, Field<Control>(f, kv.Key).Text);
            f.Close();
        }

        /// <summary>S2: the advanced Save refuses a field that is not digits alone with its own tip and saves nothing.</summary>
        [Fact]
        public void S2_AdvancedSave_RefusesNonDigits_AndSavesNothing()
        {
            SetupsForm f = Open();
            string ptl = Config("PRINT_PTL");
            var checks = new[] { ("textbox_printptl", "TORDARIA000276"), ("textbox_ethernet_port", "TORDARIA000277"), ("textbox_print_pic_width", "TORDARIA000278"),
                ("textbox_print_pic_height", "TORDARIA000279"), ("textbox_print_pixel_width", "TORDARIA000280"), ("textbox_print_pixel_height", "TORDARIA000280"),
                ("textbox_print_qrcodewidth", "TORDARIA000281") };
            // Only one box is made invalid at a time, with the others keeping valid values, so
            // each tip is tied to its own box; the pixel width and height share TORDARIA000280.
            foreach (var (box, tip) in checks)
            {
                Control c = Field<Control>(f, box);
                string before = c.Text;
                c.Text = "12a";
                Assert.Contains(Msg(tip), Click(f, "button_print_save").Single());
                c.Text = before;
            }
            // A valid rate paired with an invalid port is refused as a whole: PRINT_PTL keeps its
            // old value rather than 4800.
            Field<Control>(f, "textbox_printptl").Text = "4800";
            Field<Control>(f, "textbox_ethernet_port").Text = "9x";
            Click(f, "button_print_save");
            Assert.Equal(ptl, Config("PRINT_PTL"));
            f.Close();
        }

        // ------------------------------------------------------------------ S3 shortcut keys

        /// <summary>S3: a key pressed in SetQuickKeyDialog is saved as "mod@vk" and shown, a key that another shortcut has is refused with its clash text; the defaults come back by their button.</summary>
        [Fact]
        public void S3_ShortcutKey_SetByPressingIt_ThenDefaultsRestored()
        {
            SetupsForm f = Open();
            // Key presses are sent straight to the dialog's ProcessCmdKey by reflection.
            MethodInfo press = typeof(SetQuickKeyDialog).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            var tips = new List<string>();
            Answer<SetQuickKeyDialog>(() => Ui.Click(Field<Control>(f, "button_miniopen")), d =>
            {
                // F2 alone is refused with a clash tip, and the dialog stays open for another key.
                tips = Ui.Tips(() => press.Invoke(d, new object[] { new Message(), Keys.F2 }));
                Assert.False(d.IsDisposed);
                // 0x100 is WM_KEYDOWN; the Ctrl+M press is sent with a message addressed to the
                // dialog's own handle.
                Message m = Message.Create(d.Handle, 0x100, new IntPtr((int)Keys.M), IntPtr.Zero);
                object[] args = { m, Keys.Control | Keys.M };
                press.Invoke(d, args);
            });
            Assert.Contains(Msg("TORDARIA000336"), tips.Single());
            // Stored as modifier@key code: Ctrl is 17 and M is 77, giving "17@77"; the button
            // shows it as "Ctrl + M".
            Assert.Equal("17@77", Config("QUICKMINIOPEN"));
            Assert.Equal("Ctrl + M", Field<Control>(f, "button_miniopen").Text);
            Answer<SetQuickKeyDialog>(() => Ui.Click(Field<Control>(f, "button_payquickkey")), d =>
                press.Invoke(d, new object[] { new Message(), Keys.F9 }));
            // A key with no modifier is stored as its code alone, so F9 is "120".
            Assert.Equal("120", Config("PAY_QUICKKEY"));
            Answer<SetQuickKeyDialog>(() => Ui.Click(Field<Control>(f, "button_payquickkey")), d =>
                tips = Ui.Tips(() => press.Invoke(d, new object[] { new Message(), Keys.F9 })));
            // Pressing F9 again for the button that already has F9 is not a clash, so no tip
            // appears.
            Assert.Empty(tips);

            f = Reopen(f);
            Assert.Equal("Ctrl + M", Field<Control>(f, "button_miniopen").Text);
            Assert.Equal("F9", Field<Control>(f, "button_payquickkey").Text);
            Ui.Click(Field<Control>(f, "button_defaultkey"));
            // The defaults put the mini-window key back to Ctrl+O, stored as 17@79, and update the
            // button at once.
            Assert.Equal("17@79", Config("QUICKMINIOPEN"));
            Assert.Equal("Ctrl + O", Field<Control>(f, "button_miniopen").Text);
            f.Close();
        }

        // ------------------------------------------------------------------ S4 payment assistant

        /// <summary>S4: assistant on, capture mode, screen level, white digits, unit, opacity and hide time are saved and shown again; off disables its settings.</summary>
        [Fact]
        public void S4_PaymentAssistant_SettingsAreReadBackAfterReopening()
        {
            // "2" stores the assistant as off, so its shortcut button starts disabled.
            ConfigUtil.setValue("PAY_ISOPEN", "2");
            SetupsForm f = Open();
            Assert.False(Field<Control>(f, "button_payquickkey").Enabled);
            Ui.Click(Field<Control>(f, "radioButton_assistant_used"));
            Assert.True(MonitorUtil.IS_MONITOR_ACTIVE);
            Assert.True(Field<Control>(f, "button_payquickkey").Enabled);
            foreach (string r in new[] { "radioButton_getmoney_screen", "radioButton_whitefont_used", "radioButton_moneyunit_fen" })
            {
                Ui.Click(Field<Control>(f, r));
            }
            Field<ComboBox>(f, "comboBox_screenlevel").SelectedIndex = 1;
            Field<NumericUpDown>(f, "numericUpDown_clarity").Value = 70;
            Field<NumericUpDown>(f, "numericUpDown_hidetime").Value = 8;
            // Capture mode, white digits and the fen unit are stored as "2", "1" and "2"; screen
            // level index 1 is stored as "2"; clarity and hide time are stored as the numbers
            // themselves.
            Assert.Equal(new[] { "1", "2", "2", "1", "2", "70", "8" },
                new[] { "PAY_ISOPEN", "PAY_GETMONEY", "PAY_SCREENLEVEL", "PAY_USEDWHITEFONT", "PAY_MONEYUNIT", "PAY_CLARITY", "PAY_HIDETIME" }.Select(Config));

            f = Reopen(f);
            foreach (string r in new[] { "radioButton_assistant_used", "radioButton_getmoney_screen", "radioButton_whitefont_used", "radioButton_moneyunit_fen" })
            {
                Assert.True(Field<RadioButton>(f, r).Checked, r);
            }
            Assert.Equal(1, Field<ComboBox>(f, "comboBox_screenlevel").SelectedIndex);
            Assert.Equal("70", Field<NumericUpDown>(f, "numericUpDown_clarity").Text);
            Assert.Equal("8", Field<NumericUpDown>(f, "numericUpDown_hidetime").Text);
            Assert.True(Field<Control>(f, "button_getpoint").Enabled);

            // Turning the assistant off stores "2" again, disables its buttons and stops the
            // monitor in the same click.
            Ui.Click(Field<Control>(f, "radioButton_assistant_noused"));
            Assert.Equal("2", Config("PAY_ISOPEN"));
            Assert.False(Field<Control>(f, "button_payquickkey").Enabled);
            Assert.False(Field<Control>(f, "button_getpoint").Enabled);
            Assert.False(MonitorUtil.IS_MONITOR_ACTIVE);
            f.Close();
        }

        /// <summary>S4: the region dragged on ScreenForm around the till's amount is saved as "x:y:w:h" and OcrUtil's reading of it is shown.</summary>
        [Fact]
        public void S4_ScreenRegion_PickedOnScreenForm_IsSavedWithItsOcrReading()
        {
            // The OCR libraries and data files are linked before anything reads the screen.
            OcrFiles();
            // The assistant is on and capture mode is "2", the screen mode, so the region button
            // is enabled and reads the screen.
            ConfigUtil.setValue("PAY_ISOPEN", "1");
            ConfigUtil.setValue("PAY_GETMONEY", "2");
            // Large black text on white gives the OCR something to read on the screen. AutoClose
            // is off so the drop-down stays shown when the settings window takes focus.
            var till = new ToolStripDropDown { AutoClose = false, BackColor = Color.White };
            till.Items.Add(new ToolStripLabel("86.25") { Font = new Font(FontFamily.GenericSansSerif, 36F), ForeColor = Color.Black });
            till.Show(new Point(40, 40));
            SetupsForm f = Open();
            try
            {
                // The condition is never true, so this just waits out the full time, letting the
                // drop-down paint before the screen is read.
                Ui.WaitFor(() => false, 1);
                Rectangle r = till.Bounds;
                Answer<ScreenForm>(() => Ui.Click(Field<Control>(f, "button_getpoint")), s =>
                {
                    // A drag from the drop-down's top-left corner to its bottom-right corner, so
                    // the region picked is exactly its bounds.
                    Call(s, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.Left, r.Top, 0));
                    Call(s, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, r.Right, r.Bottom, 0));
                    Call(s, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, r.Right, r.Bottom, 0));
                });
                // The expected value is the bounds joined with colons; for example, a 120×60 box
                // at (40, 40) gives "40:40:120:60".
                string point = r.X + ":" + r.Y + ":" + r.Width + ":" + r.Height;
                Assert.Equal(point, Config("PAY_MONEY_LOCATION"));
                // The label ends with what the OCR read from that region.
                Assert.EndsWith("86.25", Field<Label>(f, "label_getpoint_show").Text);
                f = Reopen(f);
                Assert.Equal(point, Field<Control>(f, "button_getpoint").Text);
            }
            finally
            {
                // Runs even when an assertion fails, so the drop-down never stays on screen for
                // later tests.
                f.Close();
                till.Dispose();
            }
        }

        /// <summary>The OCR's files beside the test host, linked as the program's build links them beside DalneVia.exe.</summary>
        private static void OcrFiles()
        {
            string lib = "/usr/lib/x86_64-linux-gnu/";
            // Creates pic and x64 in the program's startup folder and links the system Leptonica
            // and Tesseract libraries and tessdata under the names used there. -sfn replaces
            // existing links so reruns do not fail, and the call waits for the shell to finish.
            Process.Start(new ProcessStartInfo("sh", "-c \"mkdir -p pic x64 && ln -sfn " + lib + "liblept.so.5 x64/libleptonica-1.82.0.so && ln -sfn "
                + lib + "libtesseract.so.5 x64/libtesseract50.so && ln -sfn /usr/share/tesseract-ocr/5/tessdata tessdata\"") { WorkingDirectory = CommonUtil.getAppcationStartupPath(), UseShellExecute = false }).WaitForExit();
        }

        // ------------------------------------------------------------------ S5 general

        /// <summary>S5: floating window, on top, query count and interval take effect and are read back; description and terminal number reach the server.</summary>
        [Fact]
        public void S5_General_WindowQueryAndServerSettings_AreReadBack()
        {
            // The current description and terminal number are kept so the end of the test can set
            // them back on the server.
            string body = CommonUtil.BODY, terminal = CommonUtil.DEVICES_NUM;
            SetupsForm f = Open();
            // Index 0 turns the floating window and always-on-top on at once, with no save button
            // involved.
            Field<ComboBox>(f, "comboBox_showWindow").SelectedIndex = 0;
            Field<ComboBox>(f, "comboBox_isTop").SelectedIndex = 0;
            Field<NumericUpDown>(f, "numericUpDown_searchcount").Value = 6;
            Field<NumericUpDown>(f, "numericUpDown_interval").Value = 4;
            Assert.True(Ui.Find<SuspensionForm>() != null);
            Assert.True(main.TopMost);
            // Opens SetMsgDialog from the given button, types into the single text box inside its
            // panels, presses the button whose text is TORDARIA000081, and returns the tips shown.
            Func<string, string, List<string>> set = (button, value) =>
            {
                var tips = new List<string>();
                Answer<SetMsgDialog>(() => Ui.Click(Field<Control>(f, button)), d =>
                {
                    d.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<TextBox>()).Single().Text = value;
                    tips.AddRange(Ui.Tips(() => Ui.Click(d.Controls.OfType<Button>().First(b => b.Text == Msg("TORDARIA000081")))));
                });
                return tips;
            };
            // An empty description is refused with TORDARIA000334, while a non-empty one and a
            // terminal number are both confirmed with TORDARIA000282.
            Assert.Contains(Msg("TORDARIA000334"), set("button_body", "").Single());
            Assert.Contains(Msg("TORDARIA000282"), set("button_body", "测试商品").Single());
            Assert.Contains(Msg("TORDARIA000282"), set("button_terminal", "T-0042").Single());
            Assert.Equal("测试商品", Field<Control>(f, "button_body").Text);

            // the window opened again reads both from the server, not from what this session kept
            CommonUtil.BODY = "";
            CommonUtil.DEVICES_NUM = "";
            f = Reopen(f);
            // WaitFor polls for up to 10 until the reopened window has filled both values in again
            // from the server.
            Assert.True(Ui.WaitFor(() => CommonUtil.DEVICES_NUM == "T-0042" && CommonUtil.BODY == "测试商品", 10));
            // The general tab is selected before the common settings are read.
            Field<TabControl>(f, "tabControl_setup").SelectedTab = Field<TabPage>(f, "tabPage_setup_common");
            Assert.Equal("测试商品", Field<Control>(f, "button_body").Text);
            Assert.Equal("T-0042", Field<Control>(f, "button_terminal").Text);
            Assert.Equal(0, Field<ComboBox>(f, "comboBox_showWindow").SelectedIndex);
            Assert.Equal(0, Field<ComboBox>(f, "comboBox_isTop").SelectedIndex);
            Assert.Equal("6", Field<NumericUpDown>(f, "numericUpDown_searchcount").Text);
            Assert.Equal("4", Field<NumericUpDown>(f, "numericUpDown_interval").Text);

            Field<ComboBox>(f, "comboBox_showWindow").SelectedIndex = 1;
            Field<ComboBox>(f, "comboBox_isTop").SelectedIndex = 1;
            Assert.Null(Ui.Find<SuspensionForm>());
            Assert.False(main.TopMost);
            set("button_terminal", terminal ?? "");
            if (!string.IsNullOrEmpty(body)) set("button_body", body);
            f.Close();
        }

        // ------------------------------------------------------------------ S6 version, L6

        /// <summary>S6/L6: the version is shown; the check finds the stand-in's 1.0.1, downloads it with a matching MD5 and offers it; the package unpacks.</summary>
        [Fact]
        public void S6_CheckVersion_OffersTheCheckedDownload_WhichUnpacks()
        {
            // Waits until no download offer from an earlier check is pending, so the offers
            // counted here come from this window only.
            TestApp.AwaitNoOffer();
            SetupsForm f = Open();
            Assert.Equal(CustomStyle.GetTordariaName() + " v" + ContantVersion.VERSION_SHOW, Field<Label>(f, "label_version_show").Text);
            // Deleting the package for version 101 forces the first check to download it.
            string rar = Path.Combine(UpdateUtil.UPDATE_TEMP_PATH, UpdateUtil.GetDownloadFileName(101));
            File.Delete(rar);
            List<string> tips = null;
            List<string> offers = Ui.Answering<DownLoadDialog>(() => tips = Click(f, "button_checkversion"), d => d.Close());
            // Exactly one offer and no tip are expected; the message lists both so a failure shows
            // what appeared instead.
            Assert.True(offers.Count == 1 && tips.Count == 0, "offers: " + string.Join(";", offers) + " tips: " + string.Join(";", tips));
            Assert.Contains("1.0.1", offers[0]);
            Assert.True(File.Exists(rar));
            // the package already there is checked and offered again, also while another reader holds it open
            using (File.Open(rar, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Single(Ui.Answering<DownLoadDialog>(() => Click(f, "button_checkversion"), d => d.Close()));
            }

            // the update button's first step (it then starts the updater and ends the program)
            Assert.True(FileUtil.unRAR(UpdateUtil.UPDATE_TEMP_PATH, rar));
            Assert.StartsWith("101", File.ReadAllText(Path.Combine(UpdateUtil.UPDATE_TEMP_PATH, "version.txt")));
            f.Close();
        }

        /// <summary>L6: a package whose MD5 does not match the server's is deleted and not offered.</summary>
        [Fact]
        public void S6_CheckVersion_DeletesAPackageWhoseMd5DiffersAndOffersNothing()
        {
            TestApp.AwaitNoOffer();
            SetupsForm f = Open();
            Directory.CreateDirectory(UpdateUtil.UPDATE_TEMP_PATH);
            string rar = Path.Combine(UpdateUtil.UPDATE_TEMP_PATH, UpdateUtil.GetDownloadFileName(101));
            // A file with the package's name but other content must fail the MD5 check.
            File.WriteAllText(rar, "not the package");
            Assert.Empty(Ui.Answering<DownLoadDialog>(() => Click(f, "button_checkversion"), d => d.Close()));
            // The mismatched file is deleted, and the check downloads nothing in its place.
            Assert.False(File.Exists(rar));
            f.Close();
        }

        // ------------------------------------------------------------------ S7 notices

        /// <summary>S7: the stand-in's notice is listed with its link.</summary>
        [Fact]
        public void S7_Notices_AreListed()
        {
            SetupsForm f = Open();
            // The notices load in the background; the wait is up to 10, and the failure message
            // shows the label's actual text.
            Assert.True(Ui.WaitFor(() => Field<Label>(f, "label_data_1").Text == "收银台新版本上线", 10), Field<Label>(f, "label_data_1").Text);
            Assert.StartsWith(TestApp.ServerUrl + "standin/notice/", Field<Label>(f, "label_data_url_1").Text);
            // The second slot stays empty, so exactly one notice is listed.
            Assert.Equal("", Field<Label>(f, "label_data_2").Text);
            f.Close();
        }

        // ------------------------------------------------------------------ S8 Feie

        /// <summary>S8: Feie on, user/key/sn/url typed in their input boxes, a test print against the Feie stand-in saves them; a wrong key is refused with the API's message.</summary>
        [Fact]
        public void S8_Feie_TestPrintSavesTheAccount_AndAWrongKeyIsRefused()
        {
            int port = TestApp.FreePort();
            string outDir = Path.Combine(Path.GetTempPath(), "feie-" + port);
            // Starts the printer script with its port, output folder and the one account it
            // accepts: u1, k1 and SN001.
            var feie = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestApp.Root, "stubs", "printers", "feie_server.py") + "\" " + port + " \"" + outDir + "\" u1 k1 SN001")
                { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The window only talks to the script once its port accepts connections.
                Assert.True(Ui.WaitFor(() => TestApp.Listening(port), 10));
                string url = "http://127.0.0.1:" + port + "/Api/Open/";
                SetupsForm f = Open();
                // Index 0 turns the printer on and stores FEIE_ISOPEN as "1" immediately, which
                // enables the test print.
                Field<ComboBox>(f, "comboBox_feieisopen").SelectedIndex = 0;
                Assert.Equal("1", Config("FEIE_ISOPEN"));
                Assert.True(Field<Control>(f, "button_feietestprint").Enabled);
                // Clicks a setting's button and fills only a plain Form prompt, its single text
                // box, confirming with OK. Any other dialog type is left unfilled, and Answer
                // closes it.
                Action<string, string> type = (button, value) => Answer<Form>(() => Ui.Click(Field<Control>(f, button)), box =>
                {
                    if (box.GetType() != typeof(Form)) return;
                    box.Controls.OfType<TextBox>().Single().Text = value;
                    box.DialogResult = DialogResult.OK;
                });
                type("button_feieuser", "u1");
                type("button_feieukey", "bad");
                type("button_feiesn", "SN001");
                type("button_feieurl", url);
                Assert.Equal("u1", Field<Control>(f, "button_feieuser").Text);
                // With the wrong key, the test print shows the API's signature error and saves
                // none of the account.
                Assert.Contains("signature", Click(f, "button_feietestprint").Single());
                Assert.NotEqual("u1", Config("FEIE_USER"));

                type("button_feieukey", "k1");
                // With the right key, the same print is confirmed and all four values are saved
                // together.
                Assert.Contains(Msg("TORDARIA000282"), Click(f, "button_feietestprint").Single());
                Assert.Equal(new[] { "u1", "k1", "SN001", url }, new[] { "FEIE_USER", "FEIE_UKEY", "FEIE_SN", "FEIE_URL" }.Select(Config));

                f = Reopen(f);
                Assert.Equal(0, Field<ComboBox>(f, "comboBox_feieisopen").SelectedIndex);
                Assert.Equal(new[] { "u1", "k1", "SN001", url }, new[] { "button_feieuser", "button_feieukey", "button_feiesn", "button_feieurl" }.Select(n => Field<Control>(f, n).Text));
                f.Close();
            }
            finally
            {
                // The script is stopped even when an assertion fails, freeing its port.
                feie.Kill();
            }
        }
    }
}
