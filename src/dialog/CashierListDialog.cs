using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 选择收银员：汇总按收银员查询匹配到多个时，从中选一个。
    /// The choice is written to result.selectId and result.selectName; both stay empty when the
    /// dialog is closed without a pick.
    /// </summary>
    public class CashierListDialog : Widget_Form
    {
        private readonly QueryCashierResult result;

        private readonly Label label_title = new Label();
        private readonly ListView listView_cashier = new ListView();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public CashierListDialog(QueryCashierForm form, QueryCashierResult result)
        {
            this.result = result;

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(420, 300);

            //标题：收银员 + 搜索内容
            label_title.Text = ResourceCulture.GetString("TORDARIA000084") + "：" + form.searchContent;
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(418, 34);

            listView_cashier.View = View.Details;
            listView_cashier.FullRowSelect = true;
            listView_cashier.MultiSelect = false;
            listView_cashier.HideSelection = false;
            listView_cashier.Font = ContantFont.Font_PLAIN_10;
            listView_cashier.ForeColor = ContantColor.COLOR_102_102_102;
            listView_cashier.Location = new Point(20, 50);
            listView_cashier.Size = new Size(380, 180);
            listView_cashier.Columns.Add(ResourceCulture.GetString("TORDARIA000144"), 90);
            listView_cashier.Columns.Add(ResourceCulture.GetString("TORDARIA000145"), 140);
            listView_cashier.Columns.Add(ResourceCulture.GetString("TORDARIA000146"), 140);
            foreach (MchModel cashier in result.list)
            {
                ListViewItem item = new ListViewItem(new string[] { cashier.id, cashier.realname, cashier.phone });
                item.Tag = cashier;
                listView_cashier.Items.Add(item);
            }
            if (listView_cashier.Items.Count > 0)
            {
                listView_cashier.Items[0].Selected = true;
                listView_cashier.Items[0].Focused = true;
            }
            listView_cashier.DoubleClick += new EventHandler(button_ok_Click);

            button_ok.Text = ResourceCulture.GetString("TORDARIA000081");
            button_ok.Font = new Font("宋体", 11F);
            button_ok.Size = new Size(120, 36);
            button_ok.Location = new Point(70, 247);
            button_ok.Click += new EventHandler(button_ok_Click);

            button_cancel.Text = ResourceCulture.GetString("TORDARIA000393");
            button_cancel.Font = new Font("宋体", 11F);
            button_cancel.BackColor = ContantColor.COLOR_240_240_240;
            button_cancel.ForeColor = ContantColor.COLOR_102_102_102;
            button_cancel.Size = new Size(120, 36);
            button_cancel.Location = new Point(230, 247);
            button_cancel.Click += new EventHandler(button_cancel_Click);

            Controls.Add(label_title);
            Controls.Add(listView_cashier);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            AcceptButton = button_ok;
            KeyDown += new KeyEventHandler(CashierListDialog_KeyDown);
            ResumeLayout(false);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            listView_cashier.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void CashierListDialog_KeyDown(object sender, KeyEventArgs e)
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
            if (listView_cashier.SelectedItems.Count == 0)
            {
                return;
            }
            MchModel cashier = listView_cashier.SelectedItems[0].Tag as MchModel;
            result.selectId = Convert.ToString(cashier.id);
            result.selectName = cashier.realname;
            ConfigConstantUtil.CloseDialog(this);
        }
    }
}
