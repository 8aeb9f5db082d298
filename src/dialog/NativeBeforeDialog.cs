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
    public class NativeBeforeDialog : Widget_Form
    {
        private readonly PayMoneyModel payMoneyModel;
        private readonly List<ApiShowListClass> nativeList = new List<ApiShowListClass>(DynamicDataUtil.APIPAY_NATIVE_LIST);
        private readonly List<Widget_Button> buttons = new List<Widget_Button>();
        private int selectIndex = 0;

        private readonly Label label_title = new Label();
        private readonly Label label_close = new Label();
        private readonly Label label_money = new Label();
        private readonly Label label_tips = new Label();

        public NativeBeforeDialog(PayMoneyModel payMoneyModel)
        {
            this.payMoneyModel = payMoneyModel;
            InitializeComponent();
            if (!payMoneyModel.isDirectShow)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(payMoneyModel.locationX, payMoneyModel.locationY);
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            int height = 170 + nativeList.Count * 46;
            ClientSize = new Size(360, height);

            //标题
            label_title.Text = ResourceCulture.GetString("TORDARIA000125");
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(358, 34);

            label_close.Text = "×";
            label_close.Font = new Font("宋体", 14F);
            label_close.ForeColor = ContantColor.COLOR_102_102_102;
            label_close.BackColor = ContantColor.COLOR_246_246_246;
            label_close.TextAlign = ContentAlignment.MiddleCenter;
            label_close.Cursor = Cursors.Hand;
            label_close.Location = new Point(325, 1);
            label_close.Size = new Size(34, 34);
            label_close.Click += new EventHandler(label_close_Click);

            //收款金额
            label_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(payMoneyModel.moneyFen));
            label_money.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
            label_money.ForeColor = CustomStyle.GetFontColor();
            label_money.TextAlign = ContentAlignment.MiddleCenter;
            label_money.Location = new Point(10, 46);
            label_money.Size = new Size(340, 50);

            Controls.Add(label_close);
            Controls.Add(label_title);
            Controls.Add(label_money);

            //收款通道
            for (int i = 0; i < nativeList.Count; i++)
            {
                Widget_Button button = new Widget_Button();
                button.Text = nativeList[i].providerName;
                button.Font = new Font("宋体", 11F);
                button.Size = new Size(260, 36);
                button.Location = new Point(50, 106 + i * 46);
                button.TabStop = false;
                button.Tag = i;
                button.Click += new EventHandler(button_paytype_Click);
                buttons.Add(button);
                Controls.Add(button);
            }

            label_tips.Text = QuickKeyUtil.GetTipsNativeDialog();
            label_tips.Font = new Font("宋体", 9F);
            label_tips.ForeColor = ContantColor.COLOR_102_102_102;
            label_tips.TextAlign = ContentAlignment.MiddleCenter;
            label_tips.Location = new Point(10, height - 56);
            label_tips.Size = new Size(340, 50);
            Controls.Add(label_tips);

            KeyDown += new KeyEventHandler(NativeBeforeDialog_KeyDown);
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

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void NativeBeforeDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
            else if (e.KeyCode == Keys.Space && buttons.Count > 0)
            {
                e.SuppressKeyPress = true;
                SelectPayType((selectIndex + 1) % buttons.Count);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                ToNativePay();
            }
        }

        private void label_close_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        private void button_paytype_Click(object sender, EventArgs e)
        {
            SelectPayType((int)((Control)sender).Tag);
            ToNativePay();
        }

        /// <summary>
        /// 用选中的通道下单并显示二维码，二维码弹框关闭后本弹框也关闭
        /// </summary>
        private void ToNativePay()
        {
            if (selectIndex < 0 || selectIndex >= nativeList.Count)
            {
                return;
            }
            NativePayForm nativePayForm = new NativePayForm();
            nativePayForm.apiCode = nativeList[selectIndex].apiCode;
            nativePayForm.money = Convert.ToString(payMoneyModel.moneyFen);
            PayUtil.ToShowDialogNativePay(nativePayForm, payMoneyModel);
            ConfigConstantUtil.CloseDialog(this);
        }
    }
}
