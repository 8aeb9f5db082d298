/*
 * Collects the old password, a new one and its repeat in masked inputs and checks them locally. It
 * then sends them through TordariaService.resetPwd, together with the current merchant's id, sign
 * key and user id. The constructor builds the frame and the three rows through SetInput before the
 * OK handler can run. The handler stops at the first refused field or failed result and leaves the
 * dialog open; only a successful reset sets DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 修改密码：原密码、新密码（至少8位）、确认密码，提交 resetPwd；成功时以 DialogResult.OK 关闭。
    /// </summary>
    public class ModifyPwdDialog : Widget_BorderForm
    {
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
            InitFrame(440, 260, ResourceCulture.GetString("TORDARIA000188"), new EventHandler(Close_Click));

            // Rows sit 45 pixels apart (tops 55, 100 and 145). Each pair of keys gives the caption
            // and the hint text for that row.
            SetInput(label_oldpwd, "TORDARIA000190", panel_oldpwd, textBox_oldpwd, "TORDARIA000193", 55);
            SetInput(label_newpwd, "TORDARIA000191", panel_newpwd, textBox_newpwd, "TORDARIA000194", 100);
            SetInput(label_reppwd, "TORDARIA000192", panel_reppwd, textBox_reppwd, "TORDARIA000195", 145);

            AddOkCancel(button_ok, ResourceCulture.GetString("TORDARIA000081"), new EventHandler(button_ok_Click), button_cancel, 85, 235, 205, 120, 36);
            UseCloseKey();
            focusControl = textBox_oldpwd;
            ResumeLayout(false);
        }

        private void SetInput(Label label, string key, Widget_Panel panel, Widget_TextBox textBox, string tipsKey, int top)
        {
            AddCaptionInput(label, ResourceCulture.GetString(key), panel, textBox, ResourceCulture.GetString(tipsKey), top, 90, 290);
            // Every row goes through here, so all three fields mask what is typed with '*'.
            textBox.PasswordChar = '*';
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                string oldPassword = textBox_oldpwd.Text;
                string password = textBox_newpwd.Text;
                string repPassword = textBox_reppwd.Text;
                // The || chain runs left to right and stops at the first IsRefused call that
                // returns true, so later fields are skipped. For example, with the old password
                // filled in and a 7-character new password, the length rule stops the click and
                // the repeat field is never looked at. The length test runs only after the new
                // password has passed its empty check.
                if (IsRefused(StringsUtil.IsNullOrEmptyStr(oldPassword), "TORDARIA000323", textBox_oldpwd)
                    || IsRefused(StringsUtil.IsNullOrEmptyStr(password), "TORDARIA000324", textBox_newpwd)
                    || IsRefused(password.Length < 8, "TORDARIA000326", textBox_newpwd)
                    || IsRefused(StringsUtil.IsNullOrEmptyStr(repPassword), "TORDARIA000408", textBox_reppwd)
                    || IsRefused(!password.Equals(repPassword), "TORDARIA000325", textBox_reppwd))
                {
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

                // A false from IsSuccess ends the handler with the dialog still open, so the user
                // can correct the input and submit again.
                BaseResult result = TordariaService.getInstance().resetPwd(form);
                if (!IsSuccess(result, "TORDARIA000328"))
                {
                    return;
                }
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000327"));
                // Setting DialogResult on a modally shown form closes it and hands OK to the
                // caller. This line is reached only after a successful reset.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the service call, is only logged. The dialog
                // stays open and DialogResult is left unchanged.
                LogHelper.WriteLog("ModifyPwdDialog.button_ok_Click============" + ex);
            }
        }
    }
}
