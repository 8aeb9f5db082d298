using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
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
    public class SetMsgDialog : Widget_Form
    {
        /// <summary>
        /// equipmentNumber 的 treType：添加（或修改）终端号、删除终端号
        /// </summary>
        public static readonly string TRE_TYPE_ADD = "1";
        public static readonly string TRE_TYPE_DELETE = "2";

        private readonly CommonModel model;

        private readonly Label label_title = new Label();
        private readonly Label label_close = new Label();
        private readonly Label label_name = new Label();
        private readonly Widget_Panel panel_value = new Widget_Panel();
        private readonly Widget_TextBox textBox_value = new Widget_TextBox();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public SetMsgDialog(CommonModel model)
        {
            this.model = model;

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(420, 180);

            label_title.Text = model.text;
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(418, 34);

            label_close.Text = "×";
            label_close.Font = new Font("宋体", 14F);
            label_close.ForeColor = ContantColor.COLOR_102_102_102;
            label_close.BackColor = ContantColor.COLOR_246_246_246;
            label_close.TextAlign = ContentAlignment.MiddleCenter;
            label_close.Cursor = Cursors.Hand;
            label_close.Location = new Point(385, 1);
            label_close.Size = new Size(34, 34);
            label_close.Click += new EventHandler(button_cancel_Click);

            label_name.Text = model.text;
            label_name.Font = ContantFont.Font_PLAIN_10;
            label_name.ForeColor = ContantColor.COLOR_102_102_102;
            label_name.TextAlign = ContentAlignment.MiddleLeft;
            label_name.Location = new Point(30, 60);
            label_name.Size = new Size(80, 34);

            panel_value.BackColor = ContantColor.COLOR_255_255_255;
            panel_value.Location = new Point(110, 60);
            panel_value.Size = new Size(280, 34);
            textBox_value.BorderStyle = BorderStyle.None;
            textBox_value.Font = ContantFont.Font_PLAIN_10;
            textBox_value.BackGroupText = ResourceCulture.GetString("TORDARIA000334") + model.text;
            textBox_value.Custom_MaxLength = 32;
            textBox_value.Text = model.value ?? "";
            textBox_value.Location = new Point(8, 7);
            textBox_value.Size = new Size(264, 20);
            panel_value.Controls.Add(textBox_value);

            button_ok.Text = ResourceCulture.GetString("TORDARIA000081");
            button_ok.Font = new Font("宋体", 11F);
            button_ok.Size = new Size(120, 36);
            button_ok.Location = new Point(75, 125);
            button_ok.Click += new EventHandler(button_ok_Click);

            button_cancel.Text = ResourceCulture.GetString("TORDARIA000393");
            button_cancel.Font = new Font("宋体", 11F);
            button_cancel.BackColor = ContantColor.COLOR_240_240_240;
            button_cancel.ForeColor = ContantColor.COLOR_102_102_102;
            button_cancel.Size = new Size(120, 36);
            button_cancel.Location = new Point(225, 125);
            button_cancel.Click += new EventHandler(button_cancel_Click);

            Controls.Add(label_close);
            Controls.Add(label_title);
            Controls.Add(label_name);
            Controls.Add(panel_value);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            AcceptButton = button_ok;
            KeyDown += new KeyEventHandler(SetMsgDialog_KeyDown);
            ResumeLayout(false);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            textBox_value.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void SetMsgDialog_KeyDown(object sender, KeyEventArgs e)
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
                string value = textBox_value.Text.Trim();
                MchModel mchModel = CommonUtil.mchModel;
                BaseResult result = null;
                if (CommonUtil.TYPE_BODY.Equals(model.type))
                {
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
                    form.cashierAddress = CommonUtil.MAC_SIGN + CommonUtil.GetMacAddress();
                    form.treType = StringsUtil.IsNullOrEmptyStr(value) ? TRE_TYPE_DELETE : TRE_TYPE_ADD;
                    form.equipmentCode = value;
                    result = TordariaService.getInstance().equipmentNumber(form);
                }
                else
                {
                    return;
                }

                if (result == null || Contant.RESULT_SUCCESS != result.result)
                {
                    if (result != null && !StringsUtil.IsNullOrEmptyStr(result.message))
                    {
                        DialogsUtil.ShowMessageBoxTips(result.message);
                        return;
                    }
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000307"));
                    return;
                }

                if (CommonUtil.TYPE_BODY.Equals(model.type))
                {
                    CommonUtil.BODY = value;
                }
                else
                {
                    CommonUtil.DEVICES_NUM = value;
                }
                model.value = value;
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
