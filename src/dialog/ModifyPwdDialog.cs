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
    /// 修改密码：原密码、新密码（至少8位）、确认密码，提交 resetPwd。
    /// </summary>
    public class ModifyPwdDialog : Widget_Form
    {
        private readonly Label label_title = new Label();
        private readonly Label label_close = new Label();
        private readonly Label label_oldpwd = new Label();
        private readonly Widget_Panel panel_oldpwd = new Widget_Panel();
        private readonly Widget_TextBox textBox_oldpwd = new Widget_TextBox();
        private readonly Label label_newpwd = new Label();
        private readonly Widget_Panel panel_newpwd = new Widget_Panel();
        private readonly Widget_TextBox textBox_newpwd = new Widget_TextBox();
        private readonly Label label_reppwd = new Label();
        private readonly Widget_Panel panel_reppwd = new Widget_Panel();
        private readonly Widget_TextBox textBox_reppwd = new Widget_TextBox();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public ModifyPwdDialog()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(440, 260);

            label_title.Text = ResourceCulture.GetString("TORDARIA000188");
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(438, 34);

            label_close.Text = "×";
            label_close.Font = new Font("宋体", 14F);
            label_close.ForeColor = ContantColor.COLOR_102_102_102;
            label_close.BackColor = ContantColor.COLOR_246_246_246;
            label_close.TextAlign = ContentAlignment.MiddleCenter;
            label_close.Cursor = Cursors.Hand;
            label_close.Location = new Point(405, 1);
            label_close.Size = new Size(34, 34);
            label_close.Click += new EventHandler(button_cancel_Click);

            SetInput(label_oldpwd, "TORDARIA000190", panel_oldpwd, textBox_oldpwd, "TORDARIA000193", 55);
            SetInput(label_newpwd, "TORDARIA000191", panel_newpwd, textBox_newpwd, "TORDARIA000194", 100);
            SetInput(label_reppwd, "TORDARIA000192", panel_reppwd, textBox_reppwd, "TORDARIA000195", 145);

            button_ok.Text = ResourceCulture.GetString("TORDARIA000081");
            button_ok.Font = new Font("宋体", 11F);
            button_ok.Size = new Size(120, 36);
            button_ok.Location = new Point(85, 205);
            button_ok.Click += new EventHandler(button_ok_Click);

            button_cancel.Text = ResourceCulture.GetString("TORDARIA000393");
            button_cancel.Font = new Font("宋体", 11F);
            button_cancel.BackColor = ContantColor.COLOR_240_240_240;
            button_cancel.ForeColor = ContantColor.COLOR_102_102_102;
            button_cancel.Size = new Size(120, 36);
            button_cancel.Location = new Point(235, 205);
            button_cancel.Click += new EventHandler(button_cancel_Click);

            Controls.Add(label_close);
            Controls.Add(label_title);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            AcceptButton = button_ok;
            KeyDown += new KeyEventHandler(ModifyPwdDialog_KeyDown);
            ResumeLayout(false);
        }

        private void SetInput(Label label, string key, Widget_Panel panel, Widget_TextBox textBox, string tipsKey, int top)
        {
            label.Text = ResourceCulture.GetString(key);
            label.Font = ContantFont.Font_PLAIN_10;
            label.ForeColor = ContantColor.COLOR_102_102_102;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Location = new Point(30, top);
            label.Size = new Size(90, 34);

            panel.BackColor = ContantColor.COLOR_255_255_255;
            panel.Location = new Point(120, top);
            panel.Size = new Size(290, 34);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Font = ContantFont.Font_PLAIN_10;
            textBox.BackGroupText = ResourceCulture.GetString(tipsKey);
            textBox.PasswordChar = '*';
            textBox.Custom_MaxLength = 32;
            textBox.Location = new Point(8, 7);
            textBox.Size = new Size(274, 20);
            panel.Controls.Add(textBox);
            Controls.Add(label);
            Controls.Add(panel);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            textBox_oldpwd.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void ModifyPwdDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                string oldPassword = textBox_oldpwd.Text;
                string password = textBox_newpwd.Text;
                string repPassword = textBox_reppwd.Text;
                if (StringsUtil.IsNullOrEmptyStr(oldPassword))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000323"));
                    textBox_oldpwd.Focus();
                    return;
                }
                if (StringsUtil.IsNullOrEmptyStr(password))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000324"));
                    textBox_newpwd.Focus();
                    return;
                }
                if (password.Length < 8)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000326"));
                    textBox_newpwd.Focus();
                    return;
                }
                if (StringsUtil.IsNullOrEmptyStr(repPassword))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000408"));
                    textBox_reppwd.Focus();
                    return;
                }
                if (!password.Equals(repPassword))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000325"));
                    textBox_reppwd.Focus();
                    return;
                }

                MchModel mchModel = CommonUtil.mchModel;
                ResetPwdForm form = new ResetPwdForm();
                form.mchId = mchModel.mchId;
                form.signKey = mchModel.signKey;
                form.userId = mchModel.id;
                form.oldPassword = oldPassword;
                form.password = password;
                form.repPassword = repPassword;

                BaseResult result = TordariaService.getInstance().resetPwd(form);
                if (result == null || Contant.RESULT_SUCCESS != result.result)
                {
                    if (result != null && !StringsUtil.IsNullOrEmptyStr(result.message))
                    {
                        DialogsUtil.ShowMessageBoxTips(result.message);
                        return;
                    }
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000328"));
                    return;
                }
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000327"));
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ModifyPwdDialog.button_ok_Click============" + ex);
            }
        }
    }
}
