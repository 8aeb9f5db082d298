using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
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
    public class SetUpMoneyDialog : Widget_Form
    {
        private readonly MainForm mainForm;

        private readonly Label label_title = new Label();
        private readonly Label label_close = new Label();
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
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(420, 250);

            //标题
            label_title.Text = ResourceCulture.GetString("TORDARIA000171");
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
            label_close.Click += new EventHandler(label_close_Click);

            SetInput(panel_money, textBox_money, "TORDARIA000404", 60);
            textBox_money.Custom_MaxLength = 13;
            SetInput(panel_remark, textBox_remark, "TORDARIA000179", 110);

            button_sure.Text = ResourceCulture.GetString("TORDARIA000081");
            button_sure.Font = new Font("宋体", 11F);
            button_sure.Size = new Size(300, 36);
            button_sure.Location = new Point(60, 165);
            button_sure.Click += new EventHandler(button_sure_Click);

            label_tips.Text = QuickKeyUtil.GetTipsCloseDialog();
            label_tips.Font = new Font("宋体", 9F);
            label_tips.ForeColor = ContantColor.COLOR_102_102_102;
            label_tips.TextAlign = ContentAlignment.MiddleCenter;
            label_tips.Location = new Point(10, 212);
            label_tips.Size = new Size(400, 30);

            Controls.Add(label_close);
            Controls.Add(label_title);
            Controls.Add(panel_money);
            Controls.Add(panel_remark);
            Controls.Add(button_sure);
            Controls.Add(label_tips);
            AcceptButton = button_sure;
            KeyDown += new KeyEventHandler(SetUpMoneyDialog_KeyDown);
            ResumeLayout(false);
        }

        private void SetInput(Widget_Panel panel, Widget_TextBox textBox, string key, int top)
        {
            panel.BackColor = ContantColor.COLOR_255_255_255;
            panel.Location = new Point(60, top);
            panel.Size = new Size(300, 34);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Font = ContantFont.Font_PLAIN_10;
            textBox.BackGroupText = ResourceCulture.GetString(key);
            textBox.Location = new Point(8, 7);
            textBox.Size = new Size(284, 20);
            panel.Controls.Add(textBox);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            textBox_money.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void SetUpMoneyDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
        }

        private void label_close_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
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
                long moneyFen = MoneyUtil.formatMoneyYuanZhFen(money);
                if (moneyFen > 5000000L)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000294"));
                    textBox_money.Focus();
                    return;
                }
                string remark = textBox_remark.Text.Trim();
                if (remark.Length > 20)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000409"));
                    textBox_remark.Focus();
                    return;
                }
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
