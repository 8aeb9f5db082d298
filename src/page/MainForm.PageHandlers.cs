/*
 * Handles the main form's button clicks, keyboard shortcuts and hover effects for the order
 * search, refund, more (cashier management and fixed payment code), pay and flow pages. Most
 * handlers pass the form to a static page module (TabPageSearchOrderModule, TabPageRefundModule,
 * TabPageMoreModule, TabPagePayModule, TabPageFlowModule), which reads and changes its controls.
 * Keys go through ProcessDialogKey and then MainForm_KeyDown, which picks a handler by the
 * selected tab or the visible detail panel and suppresses the key when it is used. Flow lists load
 * in three steps: ToSearchList reads the filter controls on the UI thread, SearchList calls
 * TordariaService on a new thread and caches the result in a form field, and UpdatePayList or
 * UpdateRefundList is invoked back on the UI thread to fill the rows. The form fields
 * IS_ENTER_FLOWPAGE, IsEnterSearchList, NUM_COUNT, fixdCodeMoneyModel and CASHIER_DICTIONARY carry
 * state between these handlers.
 */
using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalneVia.page
{
    public partial class MainForm : Widget_Form
    {
        /// <summary>
        /// 交易-查单页面【确认收款】
        /// </summary>
        private void button_order_success_affirm_Click(object sender, EventArgs e)
        {
            // The module receives the whole form so it can read the shown order from its controls;
            // the focus change below happens only after it returns.
            TabPageSearchOrderModule.affirmOrder(this);

            //原因：当鼠标点击，进行查订单时，再点击一次“确认收款”无反应，直接回车才有反应【当查到数据时，鼠标移到了别的按钮上】
            tabControl.Focus();
        }

        /// <summary>
        /// 交易-查单页面【返回】
        /// </summary>
        private void button_order_success_back_Click(object sender, EventArgs e)
        {
            // The same back button serves two pages. On the search page it clears the shown order
            // detail. On the flow page it returns to the flow list and restores focus according to
            // IS_ENTER_FLOWPAGE. On any other tab it does nothing.
            if (tabControl.SelectedTab == tabPage_Left_SearchOrder) {
                TabPageSearchOrderModule.ClearOrderDetail(this);
            } else if (tabControl.SelectedTab == tabPage_Left_Flow) {
                TabPageFlowModule.BackPayFlow(this);
                TabPageFlowModule.FocusForm(IS_ENTER_FLOWPAGE, this);
            }
        }

        /// <summary>
        /// 交易-查单页面-查到未支付的订单【返回】
        /// </summary>
        private void button_order_nopay_back_Click(object sender, EventArgs e)
        {
            // The unpaid-order panel reuses the paid-order back logic, so both panels return to
            // the same place for the selected tab.
            button_order_success_back_Click(sender, e);
        }

        /// <summary>
        /// 交易-查单页面-查到未支付的订单【同步信息】
        /// </summary>
        private void button_order_nopay_tongbu_Click(object sender, EventArgs e)
        {
            // MainForm_KeyDown also reaches this with Enter, but only while the sync button is
            // visible.
            TabPageSearchOrderModule.TongBuOrder(this);
        }

        /// <summary>
        /// 交易-查单页面【查询退款单按钮】
        /// </summary>
        private void button_refund_search_Click(object sender, EventArgs e)
        {
            // MainForm_KeyDown also calls this when Enter is pressed on the refund tab.
            TabPageRefundModule.DoButtonRefundSearch(this);
        }

        //退款-退款详情-打印
        private void button_refund_detail_print_Click(object sender, EventArgs e)
        {
            // The print data is taken from the texts of the refund detail labels, so it prints
            // exactly what the panel shows. The QR code image is taken from the picture box.
            RefundPrintDataModel printData = new RefundPrintDataModel();
            printData.transactionId = label_refund_detail_show_6.Text;//交易单号
            printData.tradeName = label_refund_detail_show_4.Text;//商品名称
            printData.tradeTime = label_refund_detail_show_5.Text;//订单交易时间
            printData.refundNo = label_refund_detail_show_7.Text;//交易退单号
            printData.refundAddTime = label_refund_detail_show_8.Text;//退单添加时间
            printData.refundStatus = label_refund_detail_show_3.Text;//退单状态
            printData.money = label_refund_detail_show_1.Text;//交易金额
            printData.refundMoney = label_refund_detail_show_2.Text;//退单金额
            printData.image = pictureBox_refund_detail_no.Image;//交易单号二维码
            // The merchant refund number and the numeric state exist only on refundDetailClass.
            // When it is null, these two fields stay unset in printData.
            if (refundDetailClass != null) {
                printData.outRefundNo = refundDetailClass.outRefundNo;//商户退单号
                // Convert.ToString writes the numeric state as a decimal string, for example 2
                // becomes "2".
                printData.refundStatusNum = Convert.ToString(refundDetailClass.refundState);//退单状态：数值
            }
            // Printing itself is left to OrderUtil. This handler only gathers the data.
            OrderUtil.AssembleRefundOrderPrintData(printData);
        }

        //退款-退款详情-返回
        private void button_refund_detail_back_Click(object sender, EventArgs e)
        {
            // Back returns to whichever page opened the detail. On the refund tab the search panel
            // comes back with an empty, focused box ready for the next refund number. On the flow
            // tab the flow list comes back.
            if (tabControl.SelectedTab == tabPage_Left_Refund) {
                panel_refund.Visible = true;
                panel_refund_detail.Visible = false;

                textBox_refund.Text = "";
                textBox_refund.Focus();
            } else if (tabControl.SelectedTab == tabPage_Left_Flow) {
                panel_refund_detail.Visible = false;
                panel_flowlist.Visible = true;

                TabPageFlowModule.FocusForm(IS_ENTER_FLOWPAGE, this);
            }
        }

        //更多模块跳转操作员管理
        private void panel_more_jump_addcashier_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. This panel and button_jump_addCashier
            // open the same dialog with this form.
            new CashierDialog(this).ShowDialog();
        }

        //更多模块操作员管理
        private void button_jump_addCashier_Click(object sender, EventArgs e)
        {
            new CashierDialog(this).ShowDialog();
        }

        //更多模块跳转固定收款码
        private void panel_more_jump_fixdcode_Click(object sender, EventArgs e)
        {
            // The panel click and button_jump_fixcode both lead to the same fixed code view.
            TabPageMoreModule.JumpFixCode(this);
        }

        //更多模块固定收款码
        private void button_jump_fixcode_Click(object sender, EventArgs e)
        {
            TabPageMoreModule.JumpFixCode(this);
        }

        //更多内跳转扫描二维码页面
        private void button_to_saomalijian_Click(object sender, EventArgs e)
        {
            // The argument picks the view inside TabPageMoreModule. In this file, 4 is passed
            // here, 2 by the scan back and clear-money buttons, 1 by both back-to-more buttons and
            // 3 after an amount is set.
            TabPageMoreModule.SetFixdCodeVisible(4, this);

            // The scan view shows the same code image as the first fixed code picture, because it
            // copies that picture's location.
            pictureBox_fixdCode_2.ImageLocation = pictureBox_fixdCode_1.ImageLocation;
        }

        //固定收款码-扫码-返回
        private void button_to_fixdcode_Click(object sender, EventArgs e)
        {
            TabPageMoreModule.SetFixdCodeVisible(2, this);
        }

        //收款码-返回
        private void button_back_more_1_Click(object sender, EventArgs e)
        {
            // Both back buttons return with the same view number 1.
            TabPageMoreModule.SetFixdCodeVisible(1, this);
        }
        private void button_back_more_2_Click(object sender, EventArgs e)
        {
            TabPageMoreModule.SetFixdCodeVisible(1, this);
        }

        //保存
        private void button_save_fixdcode_Click(object sender, EventArgs e)
        {
            // Each save button passes the panel that holds its own code view, so the three buttons
            // differ only in which panel they hand over.
            QrCodeUtil.screenFixdCode(panel_copy_fixcode);
        }
        private void button_save_fixdcode_smlj_Click(object sender, EventArgs e)
        {
            QrCodeUtil.screenFixdCode(panel_copy_fixcode_smlj);
        }
        private void button_save_fixdcode_money_Click(object sender, EventArgs e)
        {
            QrCodeUtil.screenFixdCode(panel_copy_fixcode_money);
        }

        //清空收款码
        private void button_clear_money_Click(object sender, EventArgs e)
        {
            // The amount code image is cleared before going back, so the next visit to the amount
            // view does not show the previous amount's code.
            pictureBox_fixdCode_3.ImageLocation = "";
            TabPageMoreModule.SetFixdCodeVisible(2, this);
        }
        //确定收款金额
        private void button_setup_money_Click(object sender, EventArgs e)
        {
            // The field is cleared before the dialog opens, and it is read only after the dialog
            // closes. A value left from an earlier use can therefore never be acted on, and a
            // dialog closed without setting it changes nothing.
            fixdCodeMoneyModel = null;

            new SetUpMoneyDialog(this).ShowDialog();
            if (fixdCodeMoneyModel != null) {
                // The amount is kept as a string in fen (one hundredth of a yuan) and is passed
                // unchanged both to the code request and to the formatter.
                string money = fixdCodeMoneyModel.money;//金额 单位：分
                string remark = fixdCodeMoneyModel.remark;//备注

                string fixdCode = QrCodeUtil.getFixdCode(money);
                // An empty code string means no code was obtained. The user gets a tip, and the
                // view and labels stay as they were.
                if (StringsUtil.IsNullOrEmptyStr(fixdCode)) {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000285"));
                } else {
                    // The amount label, the remark and the code image are all filled before view 3
                    // is shown, so that view never appears half filled.
                    label_fixcode_13.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(money);
                    label_fixcode_14.Text = remark;
                    pictureBox_fixdCode_3.ImageLocation = fixdCode;
                    TabPageMoreModule.SetFixdCodeVisible(3, this);
                }
            }
        }

        //更多模块跳转收银员管理
        private void panel_more_jump_cashiermgr_Click(object sender, EventArgs e)
        {
            // The panel click and button_jump_Cashiermgr both load the cashier list through the
            // same module call.
            TabPageMoreModule.SearchCachierList(this);
        }

        //收银员管理
        private void button_jump_Cashiermgr_Click(object sender, EventArgs e)
        {
            TabPageMoreModule.SearchCachierList(this);
        }

        //操作权管理-搜索
        private void button_searchcontent_Click(object sender, EventArgs e)
        {
            // A search always restarts at page index 0. The pager handlers below also treat
            // label_cashierlist_page as a zero-based index.
            TabPageMoreModule.GetCachierList(0, false, this);
        }

        //操作员管理，修改
        private void cashier_Rows_Modify_Click(object sender, EventArgs e)
        {
            // setCashierMouseClick wires only labels to this handler. The clicked label's Name
            // identifies its grid cell, and GetIdByName maps that name to the cashier id shown in
            // that row.
            string name = (sender as Label).Name;

            if (StringsUtil.IsNullOrEmptyStr(name)) {
                return;
            }
            string id = TabPageMoreModule.GetIdByName(name, this);
            if (StringsUtil.IsNullOrEmptyStr(id)) {
                return;
            }

            // The id from the row is looked up directly in CASHIER_DICTIONARY, which holds the
            // cashier data behind the visible rows.
            MchModel cashierData = CASHIER_DICTIONARY[id];
            if (cashierData == null) {
                return;
            }
            ModifyCashierModel modifyModel = new ModifyCashierModel();
            // The dialog fills modifyModel, and isUpdateSuccess becomes true only when the edit
            // succeeds. Starting it at false means closing the dialog changes nothing.
            modifyModel.isUpdateSuccess = false;
            // ShowDialog blocks, so modifyModel is read only after the user has closed the edit
            // dialog.
            new CashierDialog(cashierData, modifyModel).ShowDialog();

            if (modifyModel.isUpdateSuccess) {
                // The entry is removed and then added again under the same id with the same
                // object, now holding the edited fields. The dictionary keeps one entry per id.
                CASHIER_DICTIONARY.Remove(id);

                // Only the fields that the edit dialog returns are copied. Other fields of
                // cashierData keep their earlier values.
                cashierData.realname = modifyModel.realname;
                cashierData.phone = modifyModel.phone;
                cashierData.deptname = modifyModel.deptname;
                cashierData.isOrderAuth = modifyModel.isOrderAuth;
                cashierData.isTotalAuth = modifyModel.isTotalAuth;
                cashierData.enabled = modifyModel.enabled;
                cashierData.isRefundAuth = modifyModel.isRefundAuth;

                CASHIER_DICTIONARY.Add(id, cashierData);

                // Only the clicked row is redrawn from the updated data, and the list is not
                // reloaded. Deletion instead reloads the whole list.
                TabPageMoreModule.SetCashierListValue(cashierData, name, this);
            }
        }

        //操作员管理行点击事件
        private void setCashierMouseClick()
        {
            // Wires the eight cashier rows: in each row, labels _1 to _4 open the edit dialog and
            // label _5 opens the delete dialog. Because += adds a handler, calling this a second
            // time would make each click run its handler twice, so it must run once.
            label_cashier_mgr_data_1_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_1_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_1_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_1_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_1_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_2_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_2_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_2_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_2_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_2_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_3_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_3_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_3_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_3_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_3_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_4_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_4_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_4_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_4_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_4_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_5_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_5_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_5_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_5_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_5_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_6_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_6_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_6_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_6_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_6_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_7_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_7_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_7_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_7_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_7_5.Click += new EventHandler(cashier_Rows_Delete_Click);

            label_cashier_mgr_data_8_1.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_8_2.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_8_3.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_8_4.Click += new EventHandler(cashier_Rows_Modify_Click);
            label_cashier_mgr_data_8_5.Click += new EventHandler(cashier_Rows_Delete_Click);
        }

        //操作员管理，删除
        private void cashier_Rows_Delete_Click(object sender, EventArgs e)
        {
            // The row is found the same way as for editing: label Name, then GetIdByName. An empty
            // name or id ends the handler with no dialog.
            string name = (sender as Label).Name;
            if (StringsUtil.IsNullOrEmptyStr(name)) {
                return;
            }

            string id = TabPageMoreModule.GetIdByName(name, this);
            if (StringsUtil.IsNullOrEmptyStr(id)) {
                return;
            }

            // The delete form carries the cashier id together with the merchant's mchId and
            // signKey taken from CommonUtil.mchModel. After the dialog closes, form.isDelete is
            // checked.
            DelCashierForm form = new DelCashierForm();
            MchModel mchModel = CommonUtil.mchModel;
            form.id = id;
            form.mchId = mchModel.mchId;
            form.signKey = mchModel.signKey;
            new DeleteCashierDialog(form).ShowDialog();
            // The list is reloaded only when isDelete is non-empty and equals
            // Contant.RESULT_SUCCESS_BUFFER. Otherwise the rows stay as they are.
            if (!StringsUtil.IsNullOrEmptyStr(form.isDelete) && Contant.RESULT_SUCCESS_BUFFER.Equals(form.isDelete)) {
                TabPageMoreModule.SearchCachierList(this);
            }
        }

        //收银员管理-第一页
        private void label_cashier_firstpage_Click(object sender, EventArgs e)
        {
            // The first page is index 0, the same as the search button uses.
            TabPageMoreModule.GetCachierList(0, false, this);
        }

        //操作员管理-向上翻页
        private void button_cashier_pgup_Click(object sender, EventArgs e)
        {
            try {
                // The page label holds a zero-based index. "0" is the first page and has no
                // previous page; "3" requests index 2. Non-numeric text makes Convert.ToInt32
                // throw, the empty catch swallows it, and the click does nothing.
                string currentPage = label_cashierlist_page.Text;//当前第几页
                if ("0".Equals(currentPage)) {
                    return;
                }
                TabPageMoreModule.GetCachierList(Convert.ToInt32(currentPage) - 1, false, this);
            } catch {
            }
        }

        //操作员管理-向下翻页
        private void button_cashier_pgdn_Click(object sender, EventArgs e)
        {
            try {
                // The count label holds the number of pages, and the page label holds the
                // zero-based index. With 0 or 1 pages there is nothing to move to.
                string countPage = label_cashierlist_pagecount.Text;//总页码数
                if ("0".Equals(countPage) || "1".Equals(countPage)) {
                    return;
                }
                string currentPage = label_cashierlist_page.Text;//当前第几页
                // The current page is the last one when count equals index plus one. For example,
                // count "5" with index "4" stops here, while index "2" requests index 3.
                if (Convert.ToInt32(countPage) == Convert.ToInt32(currentPage) + 1) {
                    return;
                }
                TabPageMoreModule.GetCachierList(Convert.ToInt32(currentPage) + 1, false, this);
            } catch {
            }
        }

        //操作员管理-尾页
        private void label_cashier_lastpage_Click(object sender, EventArgs e)
        {
            try {
                // The last page's index is count minus one, so a count of 5 requests index 4. A
                // count of 0 or 1 does nothing, and non-numeric text is swallowed by the catch.
                int lastpage = Convert.ToInt32(label_cashierlist_pagecount.Text);
                if (lastpage > 1) {
                    TabPageMoreModule.GetCachierList(lastpage - 1, false, this);
                }
            } catch {
            }
        }

        /// <summary>
        /// 更多-鼠标悬浮跳转
        /// </summary>
        private void panel_more_jump_cashiermgr_MouseEnter(object sender, EventArgs e)
        {
            // Each MouseEnter highlights its own panel and sets the other two to white, so at most
            // one of the three panels is ever highlighted.
            panel_more_jump_cashiermgr.BackColor = ContantColor.COLOR_237_241_245;//浅蓝

            panel_more_jump_addcashier.BackColor = Color.White;
            panel_more_jump_fixdcode.BackColor = Color.White;
        }

        /// <summary>
        /// Each MouseLeave sets all three panels to white, whichever panel was left.
        /// </summary>
        private void panel_more_jump_cashiermgr_MouseLeave(object sender, EventArgs e)
        {
            panel_more_jump_cashiermgr.BackColor = Color.White;

            panel_more_jump_addcashier.BackColor = Color.White;
            panel_more_jump_fixdcode.BackColor = Color.White;
        }

        private void panel_more_jump_addcashier_MouseEnter(object sender, EventArgs e)
        {
            panel_more_jump_addcashier.BackColor = ContantColor.COLOR_237_241_245;//浅蓝

            panel_more_jump_cashiermgr.BackColor = Color.White;
            panel_more_jump_fixdcode.BackColor = Color.White;
        }

        private void panel_more_jump_addcashier_MouseLeave(object sender, EventArgs e)
        {
            panel_more_jump_cashiermgr.BackColor = Color.White;
            panel_more_jump_addcashier.BackColor = Color.White;

            panel_more_jump_fixdcode.BackColor = Color.White;
        }

        private void panel_more_jump_fixdcode_MouseEnter(object sender, EventArgs e)
        {
            panel_more_jump_fixdcode.BackColor = ContantColor.COLOR_237_241_245;//浅蓝

            panel_more_jump_cashiermgr.BackColor = Color.White;
            panel_more_jump_addcashier.BackColor = Color.White;
        }

        private void panel_more_jump_fixdcode_MouseLeave(object sender, EventArgs e)
        {
            panel_more_jump_cashiermgr.BackColor = Color.White;
            panel_more_jump_addcashier.BackColor = Color.White;
            panel_more_jump_fixdcode.BackColor = Color.White;
        }
        /// <summary>
        /// 收款-【扫一扫】按钮
        /// </summary>
        private void button_pay_saoyisao_Click(object sender, EventArgs e)
        {
            //当前选择的支付方式
            label_select_paytype.Text = PayUtil.MICROPAY;

            // The selected pay type is also kept in label_select_paytype. The MouseLeave handlers
            // of both pay buttons read it to restore their selected or unselected look.
            TabPagePayModule.SelectScanBtn(this);
            TabPagePayModule.ToPay(PayUtil.MICROPAY, this);

            //原因：当鼠标点击，进行查订单时，再点击一次“确认收款”无反应，直接回车才有反应【当查到数据时，鼠标移到了别的按钮上】
            tabControl.Focus();
            // Like every keypad input, choosing a pay method resets NUM_COUNT.
            NUM_COUNT = 0;
        }

        /// <summary>
        /// 键盘监听前
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning false for Enter, Space, Up and Down keeps the base form from using them
            // for dialog navigation, such as moving focus with the arrows. These keys then reach
            // the KeyDown handling below as ordinary keys. All other keys go to the base
            // behaviour.
            switch (keyData) {
                //【回车】
                case Keys.Enter:
                //【空格】
                case Keys.Space:
                //【向上箭头】
                case Keys.Up:
                //【向下箭头】
                case Keys.Down:
                    return false;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 键盘快捷键：按各页面的提示和快捷键设置处理按键
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            try {
                // handled starts true, and only branches that do not use the key set it false.
                // Keys left unused are not suppressed and still reach the focused control, for
                // example to type into a text box.
                bool handled = true;
                // The detail panels are checked before the list pages, because a detail is shown
                // over the flow, search and refund pages. Visible is false for a panel on a page
                // that is not selected.
                if (ConfigConstantUtil.IsOutLogin(e)) {
                    // The logout key is checked before anything else, so it works on every page
                    // and panel.
                    LoginUtil.AgainLogin(this, formLogin);
                } else if (tabControl.SelectedTab == tabPage_Left_Pay) {
                    // On the pay tab every key goes to PayKeyDown, and the detail panels below are
                    // not checked.
                    handled = PayKeyDown(e);
                } else if (panel_order_success.Visible) {
                    if (ConfigConstantUtil.IsToPrint(e)) {
                        button_order_success_print_Click(sender, e);
                    } else if (e.KeyCode == Keys.Back) {
                        button_order_success_back_Click(sender, e);
                    } else {
                        handled = false;
                    }
                } else if (panel_order_nopay.Visible) {
                    // Enter syncs the unpaid order only while the sync button is visible.
                    // Otherwise Enter falls through as unhandled.
                    if (e.KeyCode == Keys.Enter && button_order_nopay_tongbu.Visible) {
                        button_order_nopay_tongbu_Click(sender, e);
                    } else if (e.KeyCode == Keys.Back) {
                        button_order_nopay_back_Click(sender, e);
                    } else {
                        handled = false;
                    }
                } else if (panel_refund_detail.Visible) {
                    if (ConfigConstantUtil.IsToPrint(e)) {
                        button_refund_detail_print_Click(sender, e);
                    } else if (e.KeyCode == Keys.Back) {
                        button_refund_detail_back_Click(sender, e);
                    } else {
                        handled = false;
                    }
                } else if (tabControl.SelectedTab == tabPage_Left_Flow) {
                    // The flow list is reached only when none of the three detail panels is
                    // visible, so Back and print on a detail opened from the flow page are served
                    // by the branches above.
                    handled = FlowKeyDown(e);
                } else if (tabControl.SelectedTab == tabPage_Left_SearchOrder && e.KeyCode == Keys.Enter) {
                    button_searchorder_search_Click(sender, e);
                } else if (tabControl.SelectedTab == tabPage_Left_Refund && e.KeyCode == Keys.Enter) {
                    button_refund_search_Click(sender, e);
                } else if (tabControl.SelectedTab == tabPage_Left_Banlance && e.KeyCode == Keys.Space) {
                    // On the balance tab Space searches and the print key prints. Enter is not
                    // used on that tab.
                    button_banlance_search_Click(sender, e);
                } else if (tabControl.SelectedTab == tabPage_Left_Banlance && ConfigConstantUtil.IsToPrint(e)) {
                    button_banlance_print_Click(sender, e);
                } else {
                    handled = false;
                }
                if (handled) {
                    // SuppressKeyPress also marks the event handled, so no KeyPress follows for a
                    // key this handler used.
                    e.SuppressKeyPress = true;
                }
            } catch (Exception ex) {
                // An exception is logged and swallowed. If it is thrown before the suppress step,
                // the key is not suppressed.
                LogHelper.WriteLog("MainForm.MainForm_KeyDown==================" + ex);
            }
        }

        /// <summary>
        /// 收款页面按键：数字、小数点、删除键输入金额，确认支付键去支付，切换支付键切换支付方式
        /// </summary>
        private bool PayKeyDown(KeyEventArgs e)
        {
            // The return value becomes handled in MainForm_KeyDown: true suppresses the key, false
            // lets it reach the focused control.
            Keys key = e.KeyCode;
            // The keys of the black list only type the amount and are never read as quick keys.
            if (QuickKeyUtil.GetPayBlackQuickKey().Contains(key)) {
                if (key == Keys.Back) {
                    button_pay_number_del_Click(this, e);
                } else if (key == Keys.Delete) {
                    button_pay_number_alldel_Click(this, e);
                } else if (key == Keys.Decimal || key == Keys.OemPeriod) {
                    button_pay_number_sign_Click(this, e);
                } else {
                    // Every other black-list key is treated as a digit. In Keys, D0–D9 are 48–57
                    // and NumPad0–NumPad9 are 96–105, so a key at or above NumPad0 comes from the
                    // number pad. NumPad7 (103) gives 7, and D3 (51) gives 3.
                    int number = key >= Keys.NumPad0 ? key - Keys.NumPad0 : key - Keys.D0;
                    // Typed digits pass true, the same as the on-screen digit buttons.
                    TabPagePayModule.PayInputMoney(Convert.ToString(number), true, this);
                    NUM_COUNT = 0;//清空次数
                }
                return true;
            }
            if (ConfigConstantUtil.IsSurePay(e)) {
                // After paying, focus moves to tabControl, as the pay buttons do.
                TabPagePayModule.SelectToPay(this);
                tabControl.Focus();
                return true;
            }
            if (ConfigConstantUtil.IsChangePay(e)) {
                TabPagePayModule.ChangePayType(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 流水页面按键：左右键切换订单类型，上下键切换订单，回车键查看订单
        /// </summary>
        private bool FlowKeyDown(KeyEventArgs e)
        {
            // A drop-down or date picker with focus keeps its own arrow keys.
            if (ActiveControl is ComboBox || ActiveControl is DateTimePicker) {
                return false;
            }
            switch (e.KeyCode) {
                case Keys.Left:
                case Keys.Right:
                    IS_ENTER_FLOWPAGE = true;
                    // Left selects the pay records tab (index 0) and Right selects the refund
                    // records tab (index 1). A real change of index raises
                    // tabcontrol_flow_SelectedIndexChanged, which may start a list load.
                    tabcontrol_flow.SelectedIndex = e.KeyCode == Keys.Left ? 0 : 1;
                    tabcontrol_flow.Focus();
                    return true;
                case Keys.Up:
                case Keys.Down:
                    // Arrow keys are always consumed on the flow page, even when no row moves, so
                    // they never scroll or move focus there.
                    IS_ENTER_FLOWPAGE = true;
                    // While a list is being loaded the rows are not moved.
                    if (IsEnterSearchList) {
                        if (e.KeyCode == Keys.Up) {
                            TabPageFlowModule.UpRowEffect(this);
                        } else {
                            TabPageFlowModule.DownRowEffect(this);
                        }
                    }
                    return true;
                case Keys.Enter:
                    // Enter is consumed but ignored while IsEnterSearchList is false.
                    if (!IsEnterSearchList) {
                        return true;
                    }
                    if (tabcontrol_flow.SelectedTab == tabPage_flow_pay) {
                        // A pay detail is opened only for a non-empty order number made of digits
                        // only. Any other value does nothing.
                        string orderNoMch = TabPageFlowModule.GetIdByQuickSearchPayDetail(this);
                        if (!StringsUtil.IsNullOrEmptyStr(orderNoMch) && StringsUtil.IsNumericOnly(orderNoMch)) {
                            TabPageSearchOrderModule.ToSearchPayOrderDetail(orderNoMch, OrderUtil.DETAIL_ORDER_PAY_LIST, this);
                        }
                    } else {
                        // The refund detail is opened by calling the same click handler as a row
                        // label, with the found label as sender.
                        Label label = TabPageFlowModule.GetIdByQuickSearchRefundDetail(this);
                        if (label != null) {
                            SearchRefundOrderDetail_Click(label, e);
                        }
                    }
                    return true;
            }
            // Keys other than the arrows and Enter are left unhandled on the flow page.
            return false;
        }

        /// <summary>
        /// 收款-【固定收款码】按钮
        /// </summary>
        private void button_pay_fixdcode_Click(object sender, EventArgs e)
        {
            //当前选择的支付方式
            label_select_paytype.Text = PayUtil.NATIVE;

            // This mirrors the scan button but with PayUtil.NATIVE, so label_select_paytype always
            // holds the last chosen method.
            TabPagePayModule.SelectQrCodeBtn(this);
            TabPagePayModule.ToPay(PayUtil.NATIVE, this);

            //原因：当鼠标点击，进行查订单时，再点击一次“确认收款”无反应，直接回车才有反应【当查到数据时，鼠标移到了别的按钮上】
            tabControl.Focus();
            NUM_COUNT = 0;
        }

        /// <summary> 收款-小键盘-1 </summary>
        private void button_pay_number_1_Click(object sender, EventArgs e)
        {
            // Digit buttons pass true, while 00, point, delete and clear pass false. Every keypad
            // button resets NUM_COUNT after its input.
            TabPagePayModule.PayInputMoney("1", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-2 </summary>
        private void button_pay_number_2_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("2", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-3 </summary>
        private void button_pay_number_3_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("3", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-4 </summary>
        private void button_pay_number_4_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("4", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-5 </summary>
        private void button_pay_number_5_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("5", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-6 </summary>
        private void button_pay_number_6_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("6", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-7 </summary>
        private void button_pay_number_7_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("7", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-8 </summary>
        private void button_pay_number_8_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("8", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-9 </summary>
        private void button_pay_number_9_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("9", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-00 </summary>
        private void button_pay_number_00_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney(PayUtil.PAY_INPUT_DOUBLEZORE, false, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-“.” </summary>
        private void button_pay_number_sign_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney(PayUtil.PAY_INPUT_POINT, false, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-0 </summary>
        private void button_pay_number_0_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney("0", true, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-“←” </summary>
        private void button_pay_number_del_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney(PayUtil.PAY_INPUT_DEL, false, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary> 收款-小键盘-“C”。清屏 </summary>
        private void button_pay_number_alldel_Click(object sender, EventArgs e)
        {
            TabPagePayModule.PayInputMoney(PayUtil.PAY_INPUT_CLEAR, false, this);
            NUM_COUNT = 0;//清空次数
        }

        /// <summary>
        /// 收款-【扫一扫】按钮-移入
        /// </summary>
        private void button_pay_saoyisao_MouseEnter(object sender, EventArgs e)
        {
            try {
                // The hover look is set inside try with an empty catch, so a failed image load
                // leaves the button unchanged.
                button_pay_saoyisao.BackgroundImage = CustomPic.GetPicScanClick();
                button_pay_saoyisao.ForeColor = ContantColor.COLOR_193_206_232;
            } catch {
            }
        }

        /// <summary>
        /// 收款-【扫一扫】按钮-移出
        /// </summary>
        private void button_pay_saoyisao_MouseLeave(object sender, EventArgs e)
        {
            try {
                // On leaving, the look is restored from the selected pay type. MICROPAY gives this
                // button its selected style and NATIVE gives it the unselected one. Any other text
                // leaves the hover look in place.
                string payType = label_select_paytype.Text;//当前选择的支付方式：刷卡条码支付、刷卡二维码支付
                if (PayUtil.MICROPAY.Equals(payType)) {
                    button_pay_saoyisao.BackgroundImage = CustomPic.GetPicScanSelect();
                    button_pay_saoyisao.ForeColor = ContantColor.COLOR_255_255_255;
                } else if (PayUtil.NATIVE.Equals(payType)) {
                    button_pay_saoyisao.BackgroundImage = CustomPic.GetPicScanNoSelect();
                    button_pay_saoyisao.ForeColor = CustomStyle.GetFontColor();
                }
            } catch {
            }
        }

        /// <summary>
        /// 收款-【固定收款码】按钮-移入
        /// </summary>
        private void button_pay_fixdcode_MouseEnter(object sender, EventArgs e)
        {
            try {
                button_pay_fixdcode.BackgroundImage = CustomPic.GetPicQrCodeClick();
                button_pay_fixdcode.ForeColor = ContantColor.COLOR_193_206_232;
            } catch {
            }
        }

        /// <summary>
        /// 收款-【固定收款码】按钮-移出
        /// </summary>
        private void button_pay_fixdcode_MouseLeave(object sender, EventArgs e)
        {
            try {
                // This is the mirror of the scan button: NATIVE selects this button and MICROPAY
                // unselects it.
                string payType = label_select_paytype.Text;//当前选择的支付方式：刷卡条码支付、刷卡二维码支付
                if (PayUtil.MICROPAY.Equals(payType)) {
                    button_pay_fixdcode.BackgroundImage = CustomPic.GetPicQrCodeNoSelect();
                    button_pay_fixdcode.ForeColor = CustomStyle.GetFontColor();
                } else if (PayUtil.NATIVE.Equals(payType)) {
                    button_pay_fixdcode.BackgroundImage = CustomPic.GetPicQrCodeSelect();
                    button_pay_fixdcode.ForeColor = ContantColor.COLOR_255_255_255;
                }
            } catch {
            }
        }

        /// <summary>
        /// 账单-记录切换。支付记录 和 退款记录切换
        /// </summary>
        private void tabcontrol_flow_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsEnterSearchList = true;//用于续接分页，防止速度快，导致无法走下一页或上一页

            if (tabcontrol_flow.SelectedTab == tabPage_flow_pay) {
                TabPageFlowModule.RestorePayRowDataColorEffect(this);//还原原先点击和鼠标悬停的记录效果

                // Page 1 is loaded only when no pay list is cached. SearchList caches each
                // successful result, so switching back while the cache holds it keeps the rows
                // already shown.
                if (CacheUtil.GetCache(CacheUtil.CACHEKEY_FLOWLIST_PAY) == null) {
                    //模拟第一页 显示 支付列表数据
                    this.ToSearchList(1, OrderUtil.FLOW_LIST_PAY);
                }

                return;
            } else if (tabcontrol_flow.SelectedTab == tabPage_flow_refund) {
                TabPageFlowModule.RestoreRefundRowDataColorEffect(this);//还原原先点击和鼠标悬停的记录效果

                if (CacheUtil.GetCache(CacheUtil.CACHEKEY_FLOWLIST_REFUND) == null) {
                    // The refund branch also clears the rows and disables both pager buttons with
                    // a grey style before loading. The pay branch does not do this.
                    TabPageFlowModule.ClearFlowRefundData(this);

                    button_flow_refund_pgup.Enabled = false;
                    button_flow_refund_pgdn.Enabled = false;
                    button_flow_refund_pgup.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_refund_pgup.ForeColor = ContantColor.COLOR_102_102_102;
                    button_flow_refund_pgdn.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_refund_pgdn.ForeColor = ContantColor.COLOR_102_102_102;
                    //模拟第一页 显示 退款列表数据
                    this.ToSearchList(1, OrderUtil.FLOW_LIST_REFUND);
                }
            }
        }

        /// <summary>
        /// Filters are read here on the UI thread because the search itself runs on another thread.
        /// An empty combo box id leaves apiProvider or status unset, so that filter is not applied.
        /// </summary>
        private void ToSearchList(int page, string type)
        {
            try {
                FlowModel flowModel = new FlowModel();
                flowModel.page = page;
                flowModel.type = type;
                if (OrderUtil.FLOW_LIST_PAY.Equals(type)) {
                    ComboboxModel comPayTypeModel = comboBox_paytype.SelectedItem as ComboboxModel;
                    if (!StringsUtil.IsNullOrEmptyStr(comPayTypeModel.id)) {
                        flowModel.apiProvider = comPayTypeModel.id;
                    }
                    ComboboxModel comPayStatusModel = comboBox_paystatus.SelectedItem as ComboboxModel;
                    if (!StringsUtil.IsNullOrEmptyStr(comPayStatusModel.id)) {
                        flowModel.status = comPayStatusModel.id;
                    }

                    flowModel.date = dtPicker_flow_pay.Text;
                } else if (OrderUtil.FLOW_LIST_REFUND.Equals(type)) {
                    ComboboxModel comPayTypeModel = comboBox_refundlisttype.SelectedItem as ComboboxModel;
                    if (!StringsUtil.IsNullOrEmptyStr(comPayTypeModel.id)) {
                        flowModel.apiProvider = comPayTypeModel.id;
                    }
                    ComboboxModel comRefundStatusModel = comboBox_refundliststatus.SelectedItem as ComboboxModel;
                    if (!StringsUtil.IsNullOrEmptyStr(comRefundStatusModel.id)) {
                        flowModel.status = comRefundStatusModel.id;
                    }

                    flowModel.date = dtPicker_flow_refund.Text;
                }
                // Thread.Start(object) passes flowModel to SearchList's parameter. Each call
                // starts its own thread.
                System.Threading.Thread thread = new System.Threading.Thread(SearchList);
                thread.Start(flowModel);
            } catch (Exception e) {
                LogHelper.WriteLog("MainForm.ToSearchList==================" + e);
            }
        }

        private void SearchList(object flowModelArg)
        {
            try {
                // The worker reads only flowModel and CommonUtil data, and it does not touch
                // controls until the update is invoked on the UI thread.
                FlowModel flowModel = flowModelArg as FlowModel;
                MchModel mchModel = CommonUtil.mchModel;
                if (OrderUtil.FLOW_LIST_PAY.Equals(flowModel.type)) {
                    SearchPayListForm form = new SearchPayListForm();
                    form.mchId = mchModel.mchId;
                    form.page = Convert.ToString(flowModel.page);
                    // Both list requests ask for six records per page.
                    form.pageSize = "6";
                    form.signKey = mchModel.signKey;
                    form.startDate = flowModel.date;
                    // Start and end are the same picker date, so the list covers one day.
                    form.endDate = form.startDate;
                    form.userId = CommonUtil.GetId();

                    form.apiProviderList = flowModel.apiProvider;
                    form.tradeStateList = flowModel.status;

                    // The result is stored in a form field because UpdatePayList takes no
                    // parameters and reads it from there.
                    searchPayListResult = TordariaService.getInstance().orderList(form);
                    // A null or unsuccessful result returns without caching or updating rows. The
                    // finally block still sets IsEnterSearchList.
                    if (searchPayListResult == null || Contant.RESULT_SUCCESS != searchPayListResult.result) {
                        return;
                    }

                    // The cache key is the one tabcontrol_flow_SelectedIndexChanged checks before
                    // loading again.
                    CacheUtil.SetCache(CacheUtil.CACHEKEY_FLOWLIST_PAY, searchPayListResult, 10);

                    // Invoke runs UpdatePayList on the UI thread and waits for it to finish before
                    // the finally block runs.
                    if (this.InvokeRequired) {
                        MethodInvoker invoker = new MethodInvoker(UpdatePayList);
                        // MethodInvoker takes no parameters, and UpdatePayList reads the field
                        // instead, so no argument is passed.
                        this.Invoke(invoker);
                    } else {
                        UpdatePayList();
                    }
                } else if (OrderUtil.FLOW_LIST_REFUND.Equals(flowModel.type)) {
                    SearchRefundListForm form = new SearchRefundListForm();
                    form.mchId = mchModel.mchId;
                    form.page = Convert.ToString(flowModel.page);
                    form.pageSize = "6";
                    form.refundState = flowModel.status;
                    form.signKey = mchModel.signKey;
                    form.startDate = flowModel.date;
                    form.endDate = form.startDate;
                    form.userId = CommonUtil.GetId();

                    form.apiProviderList = flowModel.apiProvider;

                    // Unlike the pay list, this request sends the status filter as refundState.
                    searchRefundListResult = TordariaService.getInstance().refundList(form);
                    if (searchRefundListResult == null || Contant.RESULT_SUCCESS != searchRefundListResult.result) {
                        return;
                    }

                    CacheUtil.SetCache(CacheUtil.CACHEKEY_FLOWLIST_REFUND, searchRefundListResult, 10);
                    if (searchRefundListResult != null) {
                        if (this.InvokeRequired) {
                            MethodInvoker invoker = new MethodInvoker(UpdateRefundList);
                            this.Invoke(invoker);
                        } else {
                            UpdateRefundList();
                        }
                    }
                }
            } catch (Exception e) {
                LogHelper.WriteLog("MainForm.SearchList==================" + e);
            } finally {
                // Setting this in finally re-enables Enter and row moves on the flow page even
                // when the request fails or throws.
                IsEnterSearchList = true;//允许键盘事件
            }
        }

        /// <summary>
        /// 方法调用-刷新 thread 创建的UI
        /// </summary>
        private void UpdatePayList()
        {
            try {
                // The stored result is checked again because this method reads the shared field
                // rather than a parameter.
                if (searchPayListResult == null || Contant.RESULT_SUCCESS != searchPayListResult.result) {
                    return;
                }

                // Old rows are cleared before the new ones are written, so a shorter page does not
                // keep rows from the previous one.
                TabPageFlowModule.ClearFlowPayData(this);

                if (searchPayListResult.list == null || searchPayListResult.list.Count == 0) {
                    // For an empty page the pager buttons are still updated. Totals are reset to
                    // zero only on the first page, so an empty later page keeps the totals already
                    // shown.
                    this.SetPayFlowPgBtn();

                    if (searchPayListResult.currentPage <= 1) {
                        label_flow_pay_count.Text = "0";
                        label_flow_pay_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
                    }
                    return;
                }

                List<SearchPayListClass> listData = searchPayListResult.list;
                int listCount = listData.Count;
                for (int i = 0; i < listCount; i++) {
                    // The row index i is the record's position in the returned list.
                    TabPageFlowModule.SetFlowPayListData(i, listData[i], this);
                }

                this.SetPayFlowPgBtn();

                //以下：更新总交易笔数 和 总金额
                OrderCountForm countForm = new OrderCountForm();
                // The totals use the same day and pay type filters as the list, but not the status
                // filter. OrderUtil.GetFlowPayTotalForm completes the form.
                countForm.startTime = dtPicker_flow_pay.Text;
                countForm.endTime = countForm.startTime;
                ComboboxModel comPayTypeModel = comboBox_paytype.SelectedItem as ComboboxModel;
                if (!StringsUtil.IsNullOrEmptyStr(comPayTypeModel.id)) {
                    countForm.apiProvider = comPayTypeModel.id;
                }
                countForm = OrderUtil.GetFlowPayTotalForm(countForm);
                // This call runs on the UI thread, because UpdatePayList is invoked there from
                // SearchList.
                OrderCountResult countResult = TordariaService.getInstance().orderCount(countForm);
                // If the totals fail, the rows stay shown and the labels keep their earlier
                // values.
                if (countResult == null || Contant.RESULT_SUCCESS != countResult.result || countResult.orderCountClass == null) {
                    return;
                }

                OrderCountClass countClass = countResult.orderCountClass;
                label_flow_pay_count.Text = Convert.ToString(countClass.countTotalCount);
                // The total fee is formatted by the same fen formatter as the fixed code amount.
                label_flow_pay_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(countClass.countTotalFee));
            } catch (Exception e) {
                LogHelper.WriteLog("MainForm.UpdatePayList==================" + e);
            }
        }
    }
}
