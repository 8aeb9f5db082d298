/*
 * Lets the cashier pick one QR-code payment channel for the amount in payMoneyModel. It then hands
 * a new order request to PayUtil.ToShowDialogNativePay and closes itself. InitializeComponent
 * creates one button per channel and tags each with its list index. selectIndex is the single
 * piece of state that clicks, the Space and Enter keys, and ToNativePay all read or change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 选择二维码收款方式：每个二维码收款通道（DynamicDataUtil.APIPAY_NATIVE_LIST）一个按钮。
    /// Space moves to the next channel, Enter or a click takes it; the QR dialog then opens at the
    /// caller's payMoneyModel.locationX/Y through PayUtil.ToShowDialogNativePay.
    /// </summary>
    public class NativeBeforeDialog : Widget_BorderForm
    {
        private readonly PayMoneyModel payMoneyModel;
        /// <summary>
        /// A copy of the shared channel list, taken when the dialog is built, so button indexes
        /// stay matched to the same entries.
        /// </summary>
        private readonly List<ApiShowListClass> nativeList = new List<ApiShowListClass>(DynamicDataUtil.APIPAY_NATIVE_LIST);
        private readonly List<Widget_Button> buttons = new List<Widget_Button>();
        private int selectIndex = 0;

        private readonly Label label_money = new Label();
        private readonly Label label_tips = new Label();

        public NativeBeforeDialog(PayMoneyModel payMoneyModel)
        {
            this.payMoneyModel = payMoneyModel;
            InitializeComponent();
            // Unless isDirectShow is set, the dialog opens at the caller's coordinates instead of
            // its default start position.
            if (!payMoneyModel.isDirectShow)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(payMoneyModel.locationX, payMoneyModel.locationY);
            }
        }

        /// <summary>
        /// Height grows by 46 pixels per channel. With 3 channels it is 170 + 138 = 308, the
        /// buttons sit at tops 106, 152 and 198, and the tips label sits at 308 - 56 = 252.
        /// SelectPayType(0) runs last, so the first channel starts highlighted.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            int height = 170 + nativeList.Count * 46;
            //标题
            InitFrame(360, height, ResourceCulture.GetString("TORDARIA000125"), new EventHandler(Close_Click));

            //收款金额
            SetText(label_money, MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(payMoneyModel.moneyFen)),
                new Font("微软雅黑", 20F, FontStyle.Bold), ContentAlignment.MiddleCenter, 10, 46, 340, 50);
            label_money.ForeColor = CustomStyle.GetFontColor();
            Controls.Add(label_money);

            //收款通道
            for (int i = 0; i < nativeList.Count; i++)
            {
                Widget_Button button = new Widget_Button();
                SetButton(button, nativeList[i].providerName, 50, 106 + i * 46, 260, 36);
                button.TabStop = false;
                button.Tag = i;
                button.Click += new EventHandler(button_paytype_Click);
                buttons.Add(button);
                Controls.Add(button);
            }

            SetText(label_tips, QuickKeyUtil.GetTipsNativeDialog(), new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, height - 56, 340, 50);
            Controls.Add(label_tips);

            KeyPreview = true;
            KeyDown += new KeyEventHandler(NativeBeforeDialog_KeyDown);
            focusControl = this;
            ResumeLayout(false);
            SelectPayType(0);
        }

        /// <summary>
        /// 选中的通道用主题色，其他白底
        /// </summary>
        private void SelectPayType(int index)
        {
            selectIndex = index;
            for (int i = 0; i < buttons.Count; i++)
            {
                bool isSelect = i == index;
                buttons[i].BackColor = isSelect ? CustomStyle.GetButtonColor() : ContantColor.COLOR_240_240_240;
                buttons[i].ForeColor = isSelect ? ContantColor.COLOR_255_255_255 : CustomStyle.GetFontColor();
            }
        }

        private void NativeBeforeDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (CloseByKey(e))
            {
                return;
            }
            if (e.KeyCode == Keys.Space && buttons.Count > 0)
            {
                e.SuppressKeyPress = true;
                // Space wraps round: with 3 channels, index 2 moves to (2 + 1) % 3 = 0. The Count
                // > 0 test keeps an empty list from taking a modulo by zero.
                SelectPayType((selectIndex + 1) % buttons.Count);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                ToNativePay();
            }
        }

        private void button_paytype_Click(object sender, EventArgs e)
        {
            // The Tag set in InitializeComponent is the channel's index, so a click first moves
            // the highlight to that channel and then orders with it.
            SelectPayType((int)((Control)sender).Tag);
            ToNativePay();
        }

        /// <summary>
        /// 用选中的通道下单并显示二维码，二维码弹框关闭后本弹框也关闭
        /// </summary>
        private void ToNativePay()
        {
            // Covers an empty channel list, where Enter still reaches this method.
            if (selectIndex < 0 || selectIndex >= nativeList.Count)
            {
                return;
            }
            NativePayForm nativePayForm = new NativePayForm();
            nativePayForm.apiCode = nativeList[selectIndex].apiCode;
            nativePayForm.money = Convert.ToString(payMoneyModel.moneyFen);
            PayUtil.ToShowDialogNativePay(nativePayForm, payMoneyModel);
            // Runs only after PayUtil.ToShowDialogNativePay has returned.
            ConfigConstantUtil.CloseDialog(this);
        }
    }
}
