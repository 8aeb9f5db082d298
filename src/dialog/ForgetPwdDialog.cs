/*
 * Resets a password by phone. The user asks for a text-message code, then submits the phone, the
 * code and the new password twice. Asking for a code checks the phone and calls getAuthCode. On
 * success, the code button is disabled and counts down 60 seconds through a one-second timer whose
 * ticks rewrite the button text. Saving repeats the phone check, checks the code and passwords
 * locally, then calls setPasswordForPhone. Only a success sets DialogResult.OK and closes. Each
 * failure shows a message over this dialog and keeps it open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 忘记密码：手机验证码重设密码
    /// </summary>
    public class ForgetPwdDialog : Widget_LoginForm
    {
        /// <summary>
        /// 验证码重发等待秒数
        /// </summary>
        private const int AUTHCODE_SECONDS = 60;

        /// <summary>
        /// Seconds left before a code may be requested again. Only the code button handler and the
        /// timer tick change it.
        /// </summary>
        private int countDown = 0;
        /// <summary>
        /// A Forms timer, so its ticks run on the UI thread and may change the button directly.
        /// </summary>
        private Timer timer_countdown;
        private Widget_TextBox textBox_phone;
        private Widget_TextBox textBox_code;
        private Widget_Button button_getcode;
        private Widget_TextBox textBox_pwd;
        private Widget_TextBox textBox_reppwd;
        private Widget_Button button_save;
        private Widget_Button button_back;

        public ForgetPwdDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controls are created first and then placed 42 pixels apart (tops 30, 72, 114 and
        /// 156). The save and back buttons go at 204, and the closing handler is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            timer_countdown = new Timer();
            textBox_phone = new Widget_TextBox();
            textBox_code = new Widget_TextBox();
            button_getcode = new Widget_Button();
            textBox_pwd = new Widget_TextBox();
            textBox_reppwd = new Widget_TextBox();
            button_save = new Widget_Button();
            button_back = new Widget_Button();
            SuspendLayout();

            timer_countdown.Interval = 1000;
            timer_countdown.Tick += new EventHandler(timer_countdown_Tick);

            SetHintBox(textBox_phone, ResourceCulture.GetString("TORDARIA000012"), 30, 30, 280);
            textBox_phone.MaxLength = 11;
            SetHintBox(textBox_code, ResourceCulture.GetString("TORDARIA000013"), 30, 72, 160);

            button_getcode.Text = ResourceCulture.GetString("TORDARIA000014");
            button_getcode.Font = ContantFont.Font_PLAIN_10;
            button_getcode.Location = new Point(200, 70);
            button_getcode.Size = new Size(110, 30);
            button_getcode.Click += new EventHandler(button_getcode_Click);

            SetHintBox(textBox_pwd, ResourceCulture.GetString("TORDARIA000016"), 30, 114, 280);
            textBox_pwd.PasswordChar = '*';
            SetHintBox(textBox_reppwd, ResourceCulture.GetString("TORDARIA000017"), 30, 156, 280);
            textBox_reppwd.PasswordChar = '*';

            InitFrame(340, 260, ResourceCulture.GetString("TORDARIA000004"), true);
            Controls.Add(textBox_phone);
            Controls.Add(textBox_code);
            Controls.Add(button_getcode);
            Controls.Add(textBox_pwd);
            Controls.Add(textBox_reppwd);
            AddSaveBack(button_save, button_back, 204, new EventHandler(button_save_Click));
            FormClosed += new FormClosedEventHandler(ForgetPwdDialog_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 校验手机号码
        /// </summary>
        private bool CheckPhone(string phone)
        {
            // An empty number and a badly formed number get different messages. Both return false,
            // so the caller stops.
            if (StringsUtil.IsNullOrEmptyStr(phone))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000020"), this);
                return false;
            }
            if (!StringsUtil.IsCheckPhone(phone))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000021"), this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        private void button_getcode_Click(object sender, EventArgs e)
        {
            string phone = textBox_phone.Text.Trim();
            // The same check runs again on save, so a number changed after the code was sent is
            // still checked.
            if (!CheckPhone(phone))
            {
                return;
            }
            ForgetPwdForm forgetPwdForm = new ForgetPwdForm();
            forgetPwdForm.telephone = phone;
            BaseResult result = TordariaService.getInstance().getAuthCode(forgetPwdForm);
            // A null reply and a non-success result are both failures. The server's message is
            // shown when there is one, otherwise a fixed text.
            if (result == null || Contant.RESULT_SUCCESS != result.result)
            {
                string msg = result == null || StringsUtil.IsNullOrEmptyStr(result.message) ? ResourceCulture.GetString("TORDARIA000022") : result.message;
                DialogsUtil.ShowMessageBoxTipsByLogin(msg, this);
                return;
            }

            //倒计时后才能重新获取
            countDown = AUTHCODE_SECONDS;
            // The button is disabled and shows 60 plus the seconds suffix before the timer starts,
            // so the first tick shows 59.
            button_getcode.Enabled = false;
            button_getcode.Text = countDown + ResourceCulture.GetString("TORDARIA000023");
            timer_countdown.Start();
        }

        private void timer_countdown_Tick(object sender, EventArgs e)
        {
            // The count goes down before it is tested. Starting from 60, the 60th tick reaches 0,
            // stops the timer and restores the button, so the wait is about 60 seconds.
            countDown--;
            if (countDown <= 0)
            {
                timer_countdown.Stop();
                button_getcode.Text = ResourceCulture.GetString("TORDARIA000014");
                button_getcode.Enabled = true;
                return;
            }
            button_getcode.Text = countDown + ResourceCulture.GetString("TORDARIA000023");
        }

        /// <summary>
        /// 保存新密码
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            string phone = textBox_phone.Text.Trim();
            if (!CheckPhone(phone))
            {
                return;
            }
            string code = textBox_code.Text.Trim();
            if (StringsUtil.IsNullOrEmptyStr(code))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000013"), this);
                return;
            }
            // Passwords are not trimmed, so spaces count toward the length and must match exactly
            // in the repeat box.
            string pwd = textBox_pwd.Text;
            if (StringsUtil.IsNullOrEmptyStr(pwd))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000016"), this);
                return;
            }
            // The minimum length is 8: a 7-character password is refused, and an 8-character one
            // passes.
            if (pwd.Length < 8)
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000026"), this);
                return;
            }
            string repPwd = textBox_reppwd.Text;
            if (StringsUtil.IsNullOrEmptyStr(repPwd))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000025"), this);
                return;
            }
            // The two entries must be equal character for character, with case counted.
            if (!pwd.Equals(repPwd))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000027"), this);
                return;
            }

            ModifyPwdForm modifyPwdForm = new ModifyPwdForm();
            modifyPwdForm.telephone = phone;
            modifyPwdForm.phoneCode = code;
            modifyPwdForm.password = pwd;
            modifyPwdForm.repPassword = repPwd;
            // Both copies of the password go to the server along with the phone and the code.
            BaseResult result = TordariaService.getInstance().setPasswordForPhone(modifyPwdForm);
            if (result == null || Contant.RESULT_SUCCESS != result.result)
            {
                string msg = result == null || StringsUtil.IsNullOrEmptyStr(result.message) ? ResourceCulture.GetString("TORDARIA000028") : result.message;
                DialogsUtil.ShowMessageBoxTipsByLogin(msg, this);
                return;
            }
            DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000029"), this);
            // DialogResult OK tells a ShowDialog caller that the reset worked. The tip is shown
            // before the close.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ForgetPwdDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form may close during a countdown, so the timer is stopped before it is
            // disposed.
            timer_countdown.Stop();
            timer_countdown.Dispose();
        }
    }
}
