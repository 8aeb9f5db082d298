/*
 * Account-and-password login window. It fills in a remembered account and the decrypted password
 * from the saved configuration. The login itself and the switch to QR login are passed to
 * LoginUtil, with this window as the argument. The application exits when the user closes the
 * window while it is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.model;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.page
{
    /// <summary>
    /// 账号密码登录窗口
    /// </summary>
    public class Form_Login : Widget_LoginForm
    {
        public Widget_TextBox textBox_loginname;
        public Widget_TextBox textBox_loginpass;
        public CheckBox checkBox_rempass;
        private Label label_title;
        private LinkLabel linkLabel_forgetpwd;
        private Widget_Button button_login;
        private LinkLabel linkLabel_qrlogin;
        private Label label_tips;
        private LinkLabel linkLabel_proxy;
        private LinkLabel linkLabel_exit;

        public Form_Login()
        {
            InitializeComponent();
            // Set after InitializeComponent, because that is where the label is created.
            label_title.Text = CustomStyle.GetTordariaName();
            label_title.ForeColor = CustomStyle.GetFontColor();

            //回填记住的账号密码，自动登录前就要用到
            ConfigModel configModel = ConfigUtil.getConfigModel();
            // With no saved configuration, both boxes stay empty and the checkbox stays unticked.
            if (configModel != null)
            {
                textBox_loginname.Text = configModel.LoginUserName ?? "";
                if (!StringsUtil.IsNullOrEmptyStr(configModel.LoginPassWord))
                {
                    //解密结果带有补齐的'\0'
                    textBox_loginpass.Text = DESCryptoUtil.Decrypt(configModel.LoginPassWord).TrimEnd('\0');
                    // The checkbox is ticked only when a password was saved, so it shows whether
                    // the password is remembered.
                    checkBox_rempass.Checked = true;
                }
            }
        }

        private void InitializeComponent()
        {
            textBox_loginname = new Widget_TextBox();
            textBox_loginpass = new Widget_TextBox();
            checkBox_rempass = new CheckBox();
            label_title = new Label();
            linkLabel_forgetpwd = new LinkLabel();
            button_login = new Widget_Button();
            linkLabel_qrlogin = new LinkLabel();
            label_tips = new Label();
            linkLabel_proxy = new LinkLabel();
            linkLabel_exit = new LinkLabel();
            SuspendLayout();

            label_title.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            label_title.TextAlign = ContentAlignment.MiddleCenter;
            label_title.Location = new Point(20, 20);
            label_title.Size = new Size(300, 40);

            SetHintBox(textBox_loginname, ResourceCulture.GetString("TORDARIA000001"), 40, 80, 260);
            textBox_loginname.TabIndex = 0;

            SetHintBox(textBox_loginpass, ResourceCulture.GetString("TORDARIA000002"), 40, 120, 260);
            textBox_loginpass.PasswordChar = '*';
            textBox_loginpass.TabIndex = 1;

            checkBox_rempass.Text = ResourceCulture.GetString("TORDARIA000003");
            checkBox_rempass.ForeColor = ContantColor.COLOR_102_102_102;
            checkBox_rempass.Location = new Point(40, 158);
            checkBox_rempass.Size = new Size(120, 24);
            checkBox_rempass.TabIndex = 2;

            linkLabel_forgetpwd.Text = ResourceCulture.GetString("TORDARIA000004");
            linkLabel_forgetpwd.AutoSize = true;
            linkLabel_forgetpwd.Location = new Point(240, 162);
            linkLabel_forgetpwd.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_forgetpwd_LinkClicked);

            button_login.Text = ResourceCulture.GetString("TORDARIA000005");
            button_login.Font = new Font("微软雅黑", 11F);
            button_login.Location = new Point(40, 196);
            button_login.Size = new Size(260, 36);
            button_login.TabIndex = 3;
            button_login.Click += new EventHandler(button_login_Click);

            linkLabel_qrlogin.Text = ResourceCulture.GetString("TORDARIA000006");
            linkLabel_qrlogin.AutoSize = true;
            linkLabel_qrlogin.Location = new Point(136, 246);
            linkLabel_qrlogin.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_qrlogin_LinkClicked);

            label_tips.Text = ResourceCulture.GetString("TORDARIA000007");
            label_tips.ForeColor = ContantColor.COLOR_102_102_102;
            label_tips.TextAlign = ContentAlignment.MiddleCenter;
            label_tips.Location = new Point(40, 268);
            label_tips.Size = new Size(260, 22);

            linkLabel_proxy.Text = ResourceCulture.GetString("TORDARIA000008");
            linkLabel_proxy.AutoSize = true;
            linkLabel_proxy.Location = new Point(40, 306);
            linkLabel_proxy.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_proxy_LinkClicked);

            linkLabel_exit.Text = ResourceCulture.GetString("TORDARIA000009");
            linkLabel_exit.AutoSize = true;
            linkLabel_exit.Location = new Point(268, 306);
            linkLabel_exit.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_exit_LinkClicked);

            AcceptButton = button_login;
            InitFrame(340, 340, CustomStyle.GetTordariaName(), false);
            Controls.Add(label_title);
            Controls.Add(textBox_loginname);
            Controls.Add(textBox_loginpass);
            Controls.Add(checkBox_rempass);
            Controls.Add(linkLabel_forgetpwd);
            Controls.Add(button_login);
            Controls.Add(linkLabel_qrlogin);
            Controls.Add(label_tips);
            Controls.Add(linkLabel_proxy);
            Controls.Add(linkLabel_exit);
            KeyDown += new KeyEventHandler(Form_Login_KeyDown);
            FormClosing += new FormClosingEventHandler(Form_Login_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            LoginUtil.ToLogin(true, this);
        }

        private void linkLabel_qrlogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoginUtil.JumpQrlogin(this);
        }

        private void linkLabel_forgetpwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shown modally with this form as owner, so the login window waits until the dialog
            // closes.
            new ForgetPwdDialog().ShowDialog(this);
        }

        private void linkLabel_proxy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new ProxyDialog().ShowDialog(this);
        }

        private void linkLabel_exit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// F1切换扫码登录
        /// </summary>
        private void Form_Login_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Marked as handled so the F1 press goes no further.
                e.Handled = true;
                LoginUtil.JumpQrlogin(this);
            }
        }

        /// <summary>
        /// 用户关闭登录窗口即退出程序
        /// </summary>
        private void Form_Login_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close of the visible window exits. A close for any other reason, or
            // while the window is hidden, leaves the application running.
            if (e.CloseReason == CloseReason.UserClosing && Visible)
            {
                Application.Exit();
            }
        }
    }
}
