/*
 * Collects an amount and a remark for the fixed receiving code and checks both. On success it
 * stores them on the main form as a FixdCodeMoneyModel and closes. If a check fails, focus goes
 * back to the box at fault and the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.model;
using DalneVia.page;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 设置金额：固定收款二维码的金额和收款备注。
    /// On OK mainForm.fixdCodeMoneyModel gets the amount in fen and the remark; cancelled, it stays null.
    /// </summary>
    public class SetUpMoneyDialog : Widget_BorderForm
    {
        private readonly MainForm mainForm;

        private readonly Widget_Panel panel_money = new Widget_Panel();
        private readonly Widget_TextBox textBox_money = new Widget_TextBox();
        private readonly Widget_Panel panel_remark = new Widget_Panel();
        private readonly Widget_TextBox textBox_remark = new Widget_TextBox();
        private readonly Widget_Button button_sure = new Widget_Button();
        private readonly Label label_tips = new Label();

        public SetUpMoneyDialog(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //标题
            InitFrame(420, 250, ResourceCulture.GetString("TORDARIA000171"), new EventHandler(Close_Click));

            SetInput(panel_money, textBox_money, ResourceCulture.GetString("TORDARIA000404"), 60, 60, 300);
            textBox_money.Custom_MaxLength = 13;
            SetInput(panel_remark, textBox_remark, ResourceCulture.GetString("TORDARIA000179"), 60, 110, 300);

            SetButton(button_sure, ResourceCulture.GetString("TORDARIA000081"), 60, 165, 300, 36);
            button_sure.Click += new EventHandler(button_sure_Click);

            SetText(label_tips, QuickKeyUtil.GetTipsCloseDialog(), new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, 212, 400, 30);

            Controls.Add(panel_money);
            Controls.Add(panel_remark);
            Controls.Add(button_sure);
            Controls.Add(label_tips);
            AcceptButton = button_sure;
            UseCloseKey();
            focusControl = textBox_money;
            ResumeLayout(false);
        }

        private void button_sure_Click(object sender, EventArgs e)
        {
            try
            {
                // 金额为空、为0或格式不对时 isCheckMoney 自己给出提示
                string money = textBox_money.Text.Trim();
                if (!MoneyUtil.isCheckMoney(money))
                {
                    textBox_money.Focus();
                    return;
                }
                // Amounts are kept in fen, 100 to a yuan, so the cap of 5000000 below is 50000.00
                // yuan. An entry of 50000.01 gives 5000001 and is refused.
                long moneyFen = MoneyUtil.formatMoneyYuanZhFen(money);
                string remark = textBox_remark.Text.Trim();
                // The || stops at the first refusal, so at most one message shows. A remark of 21
                // characters is refused.
                if (IsRefused(moneyFen > 5000000L, "TORDARIA000294", textBox_money)
                    || IsRefused(remark.Length > 20, "TORDARIA000409", textBox_remark))
                {
                    return;
                }
                // The amount is stored as the fen value in string form, not as the text that was
                // typed.
                mainForm.fixdCodeMoneyModel = new FixdCodeMoneyModel() { money = Convert.ToString(moneyFen), remark = remark };
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SetUpMoneyDialog.button_sure_Click============" + ex);
            }
        }
    }
}
