/*
 * Edits one merchant setting chosen by model.type, either the goods name or this machine's
 * terminal number, and sends it to the server before storing it locally. The constructor puts
 * model.text in the title and caption and pre-fills the box with model.value. button_ok_Click
 * builds the request that fits the type. Only a result that IsSuccess accepts updates the
 * CommonUtil field, model.value and model.isSuccess. Exceptions are logged and leave the dialog
 * open.
 */
using System;
using System.Windows.Forms;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 设置商品名称（model.type 为 CommonUtil.TYPE_BODY）或终端号（CommonUtil.TYPE_TERMINAL）。
    /// model.text names the value, model.value is the current one; on success the new value is in
    /// CommonUtil.BODY or CommonUtil.DEVICES_NUM and model.isSuccess is true.
    /// </summary>
    public class SetMsgDialog : Widget_BorderForm
    {
        /// <summary>
        /// equipmentNumber 的 treType：添加（或修改）终端号、删除终端号
        /// </summary>
        public static readonly string TRE_TYPE_ADD = "1";
        /// <summary>
        /// The delete type is chosen only when the terminal box is left empty.
        /// </summary>
        public static readonly string TRE_TYPE_DELETE = "2";

        private readonly CommonModel model;

        private readonly Label label_name = new Label();
        private readonly Widget_Panel panel_value = new Widget_Panel();
        private readonly Widget_TextBox textBox_value = new Widget_TextBox();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public SetMsgDialog(CommonModel model)
        {
            this.model = model;

            SuspendLayout();
            InitFrame(420, 180, model.text, new EventHandler(Close_Click));
            // The hint is a fixed prefix followed by model.text, and the same text is reused as
            // the tip when the goods name is empty.
            AddCaptionInput(label_name, model.text, panel_value, textBox_value, ResourceCulture.GetString("TORDARIA000334") + model.text, 60, 80, 280);
            // A null model.value shows as an empty box.
            textBox_value.Text = model.value ?? "";
            AddOkCancel(button_ok, ResourceCulture.GetString("TORDARIA000081"), new EventHandler(button_ok_Click), button_cancel, 75, 225, 125, 120, 36);
            UseCloseKey();
            focusControl = textBox_value;
            ResumeLayout(false);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The value is trimmed, so a box holding only spaces counts as empty.
                string value = textBox_value.Text.Trim();
                MchModel mchModel = CommonUtil.mchModel;
                BaseResult result = null;
                if (CommonUtil.TYPE_BODY.Equals(model.type))
                {
                    // The goods name may not be empty; an empty terminal number is allowed and
                    // means delete.
                    if (StringsUtil.IsNullOrEmptyStr(value))
                    {
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000334") + model.text);
                        textBox_value.Focus();
                        return;
                    }
                    TradeRemarkForm form = new TradeRemarkForm();
                    form.mchId = mchModel.mchId;
                    form.signKey = mchModel.signKey;
                    form.commodityName = value;
                    result = TordariaService.getInstance().addTradeRemark(form);
                }
                else if (CommonUtil.TYPE_TERMINAL.Equals(model.type))
                {
                    // An emptied box removes this machine's terminal number.
                    EquipmentNumberForm form = new EquipmentNumberForm();
                    form.mchId = mchModel.mchId;
                    form.signKey = mchModel.signKey;
                    // cashierAddress ties the terminal number to this machine by putting MAC_SIGN
                    // in front of its MAC address.
                    form.cashierAddress = CommonUtil.MAC_SIGN + CommonUtil.GetMacAddress();
                    // For example, a blank box sends TRE_TYPE_DELETE "2" with an empty
                    // equipmentCode, and any text sends TRE_TYPE_ADD "1".
                    form.treType = StringsUtil.IsNullOrEmptyStr(value) ? TRE_TYPE_DELETE : TRE_TYPE_ADD;
                    form.equipmentCode = value;
                    result = TordariaService.getInstance().equipmentNumber(form);
                }
                else
                {
                    // Any other type returns without a message and leaves the dialog open.
                    return;
                }

                // IsSuccess is given the failure tip key; when it returns false, neither
                // CommonUtil nor the model is changed.
                if (!IsSuccess(result, "TORDARIA000307"))
                {
                    return;
                }

                if (CommonUtil.TYPE_BODY.Equals(model.type))
                {
                    CommonUtil.BODY = value;
                }
                else
                {
                    // Only TYPE_TERMINAL can reach this else, since every other type returned
                    // earlier.
                    CommonUtil.DEVICES_NUM = value;
                }
                model.value = value;
                // The new value and isSuccess stay on the caller's model after the dialog closes.
                model.isSuccess = true;
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000282"));
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SetMsgDialog.button_ok_Click============" + ex);
            }
        }
    }
}
