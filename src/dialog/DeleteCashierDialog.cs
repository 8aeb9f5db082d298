/*
 * Asks the user to confirm deleting the cashier described by the given DelCashierForm, then sends
 * that form with deleteTordariaUser. The form object also carries the reply. Its isDelete is set
 * only after a successful call, so a caller reading it after the dialog closes can tell a deletion
 * from a cancel or a failure.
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
    /// 删除收银员确认框。On success form.isDelete is set to Contant.RESULT_SUCCESS_BUFFER, which
    /// the caller reads to reload the list.
    /// </summary>
    public class DeleteCashierDialog : Widget_BorderForm
    {
        private readonly DelCashierForm form;

        private readonly Label label_msg = new Label();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public DeleteCashierDialog(DelCashierForm form)
        {
            this.form = form;

            SuspendLayout();
            InitFrame(320, 170, ResourceCulture.GetString("TORDARIA000151"), null);
            SetText(label_msg, ResourceCulture.GetString("TORDARIA000394"), new Font("宋体", 11F), ContentAlignment.MiddleCenter, 15, 42, 290, 72);
            Controls.Add(label_msg);
            AddOkCancel(button_ok, ResourceCulture.GetString("TORDARIA000081"), new EventHandler(button_ok_Click), button_cancel, 50, 170, 124, 100, 34);
            UseCloseKey();
            ResumeLayout(false);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The request is the caller's form as given. This dialog adds nothing to it before
                // sending.
                BaseResult result = TordariaService.getInstance().deleteTordariaUser(form);
                // A failed delete also closes the dialog, after IsSuccess has been given the
                // fallback message key. In that case isDelete stays as it was.
                if (!IsSuccess(result, "TORDARIA000308"))
                {
                    ConfigConstantUtil.CloseDialog(this);
                    return;
                }
                // This is the only place isDelete changes, and only after a successful reply.
                form.isDelete = Contant.RESULT_SUCCESS_BUFFER;
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000309"));
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                // An exception is only logged. The dialog stays open and isDelete is unchanged.
                LogHelper.WriteLog("DeleteCashierDialog.button_ok_Click============" + ex);
            }
        }
    }
}
