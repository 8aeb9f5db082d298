/*
 * Lists the cashiers in result.list in three columns (id, name and phone) under a title that
 * includes the search text. The picked cashier's id and name are written back into the same result
 * object, and then the dialog closes. The OK button and a double-click share one handler. The
 * first row starts selected, so OK takes it unless the user picks another.
 */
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
    public class CashierListDialog : Widget_BorderForm
    {
        private readonly QueryCashierResult result;

        private readonly ListView listView_cashier = new ListView();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public CashierListDialog(QueryCashierForm form, QueryCashierResult result)
        {
            this.result = result;

            SuspendLayout();
            //标题：收银员 + 搜索内容
            InitFrame(420, 300, ResourceCulture.GetString("TORDARIA000084") + "：" + form.searchContent, null);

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
            // Each row keeps its MchModel in Tag, so the handler reads the model itself rather
            // than the column texts.
            foreach (MchModel cashier in result.list)
            {
                ListViewItem item = new ListViewItem(new string[] { cashier.id, cashier.realname, cashier.phone });
                item.Tag = cashier;
                listView_cashier.Items.Add(item);
            }
            // Selecting and focusing row 0 lets OK act at once. With an empty list nothing is
            // selected, and OK does nothing.
            if (listView_cashier.Items.Count > 0)
            {
                listView_cashier.Items[0].Selected = true;
                listView_cashier.Items[0].Focused = true;
            }
            // A double-click goes through the same handler, so it also needs a selected row.
            listView_cashier.DoubleClick += new EventHandler(button_ok_Click);

            Controls.Add(listView_cashier);
            AddOkCancel(button_ok, ResourceCulture.GetString("TORDARIA000081"), new EventHandler(button_ok_Click), button_cancel, 70, 230, 247, 120, 36);
            UseCloseKey();
            focusControl = listView_cashier;
            ResumeLayout(false);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // With nothing selected the handler returns, and the dialog stays open with result
            // unchanged.
            if (listView_cashier.SelectedItems.Count == 0)
            {
                return;
            }
            MchModel cashier = listView_cashier.SelectedItems[0].Tag as MchModel;
            // Only the id and the name are written back. The caller reads them from the same
            // result object it passed in.
            result.selectId = Convert.ToString(cashier.id);
            result.selectName = cashier.realname;
            ConfigConstantUtil.CloseDialog(this);
        }
    }
}
