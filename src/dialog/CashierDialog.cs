/*
 * A dialog that creates a cashier account when built with the MainForm constructor, or edits one
 * when built with a MchModel and a ModifyCashierModel. InitializeComponent lays out the name,
 * phone and store inputs and three permission boxes through small helpers over the base form's
 * layout methods. On OK the inputs are trimmed and checked in a fixed order. An AddCashierForm is
 * then filled with the logged-in merchant's id and sign key and sent with
 * saveOrUpdateTordariaUser. After a success, the edit path copies the sent values into modifyModel
 * and sets isUpdateSuccess, which is how the caller learns the new data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 添加/修改收银员：姓名、手机号码、门店，退款、流水和账号权限。
    /// The edit form reports its result through the ModifyCashierModel it was given.
    /// </summary>
    public class CashierDialog : Widget_BorderForm
    {
        /// <summary>
        /// 修改时的收银员，添加时为null
        /// </summary>
        private readonly MchModel cashier;
        /// <summary>
        /// Null when adding. When editing, it receives the saved values, and isUpdateSuccess is set
        /// only after the server accepts the change.
        /// </summary>
        private readonly ModifyCashierModel modifyModel;

        private readonly Label label_info = new Label();
        private readonly Label label_name = new Label();
        private readonly Widget_Panel panel_name = new Widget_Panel();
        private readonly Widget_TextBox textBox_name = new Widget_TextBox();
        private readonly Label label_phone = new Label();
        private readonly Widget_Panel panel_phone = new Widget_Panel();
        private readonly Widget_TextBox textBox_phone = new Widget_TextBox();
        private readonly Label label_dept = new Label();
        private readonly Widget_Panel panel_dept = new Widget_Panel();
        private readonly Widget_TextBox textBox_dept = new Widget_TextBox();
        private readonly Label label_auth = new Label();
        private readonly CheckBox checkBox_refund = new CheckBox();
        private readonly Label label_refund_tips = new Label();
        private readonly CheckBox checkBox_order = new CheckBox();
        private readonly Label label_order_tips = new Label();
        private readonly CheckBox checkBox_enabled = new CheckBox();
        private readonly Label label_enabled_tips = new Label();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        /// <summary>
        /// 添加收银员
        /// </summary>
        public CashierDialog(MainForm mainForm)
        {
            // With this constructor, cashier and modifyModel stay null, so OK sends no id and
            // skips the write-back.
            InitializeComponent();
            label_title.Text = ResourceCulture.GetString("TORDARIA000097");
            // A new cashier may log in unless the box is cleared.
            checkBox_enabled.Checked = true;
        }

        /// <summary>
        /// 修改收银员
        /// </summary>
        public CashierDialog(MchModel cashier, ModifyCashierModel modifyModel)
        {
            this.cashier = cashier;
            this.modifyModel = modifyModel;
            // The boxes are filled only after InitializeComponent has created and placed them. A
            // null field on the cashier becomes empty text.
            InitializeComponent();
            label_title.Text = ResourceCulture.GetString("TORDARIA000096");
            textBox_name.Text = cashier.realname ?? "";
            textBox_phone.Text = cashier.phone ?? "";
            textBox_dept.Text = cashier.deptname ?? "";
            // A permission box starts checked only when its flag is exactly the string "1". Null
            // or any other value leaves it clear.
            checkBox_refund.Checked = "1".Equals(cashier.isRefundAuth);
            checkBox_order.Checked = "1".Equals(cashier.isOrderAuth);
            checkBox_enabled.Checked = cashier.enabled;
        }

        /// <summary>
        /// The frame is 460 by 440. Rows are stacked by explicit top offsets: 45, 75, 117 and 159
        /// for the information part, then 205 and steps of 50 for the permissions. Inserting a row
        /// means shifting every later top by hand.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            InitFrame(460, 440, "", new EventHandler(Close_Click));

            //信息设置
            SetSection(label_info, "TORDARIA000154", 45);
            SetInput(label_name, "TORDARIA000148", panel_name, textBox_name, "TORDARIA000163", 75);
            SetInput(label_phone, "TORDARIA000146", panel_phone, textBox_phone, "TORDARIA000162", 117);
            textBox_phone.Custom_MaxLength = 11;
            SetInput(label_dept, "TORDARIA000149", panel_dept, textBox_dept, "TORDARIA000164", 159);

            //权限设置
            SetSection(label_auth, "TORDARIA000155", 205);
            SetAuth(checkBox_refund, "TORDARIA000156", label_refund_tips, "TORDARIA000157", 235);
            SetAuth(checkBox_order, "TORDARIA000158", label_order_tips, "TORDARIA000159", 285);
            SetAuth(checkBox_enabled, "TORDARIA000160", label_enabled_tips, "TORDARIA000161", 335);

            AddOkCancel(button_ok, ResourceCulture.GetString("TORDARIA000081"), new EventHandler(button_ok_Click), button_cancel, 95, 245, 390, 120, 36);
            UseCloseKey();
            focusControl = textBox_name;
            ResumeLayout(false);
        }

        /// <summary>
        /// A bold section heading in the theme's font colour, at the left margin and the given top.
        /// </summary>
        private void SetSection(Label label, string key, int top)
        {
            label.Text = ResourceCulture.GetString(key);
            label.Font = new Font("宋体", 11F, FontStyle.Bold);
            label.ForeColor = CustomStyle.GetFontColor();
            label.Location = new Point(30, top);
            label.Size = new Size(400, 24);
            Controls.Add(label);
        }

        /// <summary>
        /// Resolves the caption and hint keys and passes them to the base AddCaptionInput, with the
        /// same fixed trailing arguments for every row.
        /// </summary>
        private void SetInput(Label label, string key, Widget_Panel panel, Widget_TextBox textBox, string tipsKey, int top)
        {
            AddCaptionInput(label, ResourceCulture.GetString(key), panel, textBox, ResourceCulture.GetString(tipsKey), top, 90, 300);
        }

        /// <summary>
        /// Puts the check box at the given top and its explanation 24 pixels below it, indented to
        /// x=48. Each permission therefore fills the 50-pixel step the layout uses.
        /// </summary>
        private void SetAuth(CheckBox checkBox, string key, Label tips, string tipsKey, int top)
        {
            checkBox.Text = ResourceCulture.GetString(key);
            checkBox.Font = ContantFont.Font_PLAIN_10;
            checkBox.ForeColor = ContantColor.COLOR_102_102_102;
            checkBox.Location = new Point(30, top);
            checkBox.Size = new Size(400, 24);
            SetText(tips, ResourceCulture.GetString(tipsKey), new Font("宋体", 9F), ContentAlignment.TopLeft, 48, top + 24, 390, 20);
            Controls.Add(checkBox);
            Controls.Add(tips);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                string realname = textBox_name.Text.Trim();
                string phone = textBox_phone.Text.Trim();
                string deptname = textBox_dept.Text.Trim();
                // The checks run in order and evaluation stops at the first IsRefused that returns
                // true: empty name, empty phone, bad phone format, then empty store. Each call
                // gets the failure condition, a message key and the box that belongs to it.
                if (IsRefused(StringsUtil.IsNullOrEmptyStr(realname), "TORDARIA000305", textBox_name)
                    || IsRefused(StringsUtil.IsNullOrEmptyStr(phone), "TORDARIA000304", textBox_phone)
                    || IsRefused(!StringsUtil.IsCheckPhone(phone), "TORDARIA000303", textBox_phone)
                    || IsRefused(StringsUtil.IsNullOrEmptyStr(deptname), "TORDARIA000306", textBox_dept))
                {
                    return;
                }

                // The merchant id and sign key come from the logged-in account in
                // CommonUtil.mchModel, not from the cashier being edited.
                MchModel mchModel = CommonUtil.mchModel;
                AddCashierForm form = new AddCashierForm();
                form.mchId = mchModel.mchId;
                form.signKey = mchModel.signKey;
                form.phone = phone;
                form.realname = realname;
                form.deptname = deptname;
                // The check boxes become the strings "1" and "0", the same form the edit
                // constructor reads back.
                form.isRefundAuth = checkBox_refund.Checked ? "1" : "0";
                form.isOrderAuth = checkBox_order.Checked ? "1" : "0";
                // No box sets the statistics or activity rights; an edit keeps the statistics
                // right the cashier had.
                form.isTotalAuth = cashier == null ? "0" : cashier.isTotalAuth;
                form.isActivityAuth = "0";
                form.enabled = checkBox_enabled.Checked;
                // Only an edit sets the id. When adding, the form goes out without one.
                if (cashier != null)
                {
                    form.id = cashier.id;
                }

                // IsSuccess receives the reply and a fallback message key. A false return leaves
                // the dialog open with its inputs, so the user can try again.
                BaseResult result = TordariaService.getInstance().saveOrUpdateTordariaUser(form);
                if (!IsSuccess(result, "TORDARIA000307"))
                {
                    return;
                }

                // Only the edit constructor supplies modifyModel. Its values mirror exactly what
                // was sent, including the statistics right that was carried over.
                if (modifyModel != null)
                {
                    modifyModel.realname = form.realname;
                    modifyModel.phone = form.phone;
                    modifyModel.deptname = form.deptname;
                    modifyModel.isRefundAuth = form.isRefundAuth;
                    modifyModel.isOrderAuth = form.isOrderAuth;
                    modifyModel.isTotalAuth = form.isTotalAuth;
                    modifyModel.enabled = form.enabled;
                    modifyModel.isUpdateSuccess = true;
                }
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000282"));
                // The success tip is shown first, and the dialog closes after it.
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                // Any exception is only logged. The dialog stays open and modifyModel is left
                // untouched.
                LogHelper.WriteLog("CashierDialog.button_ok_Click============" + ex);
            }
        }
    }
}
