/*
 * Drives paging and refreshing of the payment and refund flow lists on the main form. The search
 * buttons remove the cached list and total entries, then call ToSearchList for page 1. The page-up
 * and page-down buttons parse the page number shown in a label and request the page next to it.
 * UpdateRefundList turns searchRefundListResult into refund rows, paging-button states and day
 * totals, and the Set...FlowPgBtn methods derive button states from a result's current page and
 * row count. The IsEnterSearchList flag is shared: the search buttons need it true and clear it,
 * while the paging buttons and row clicks set it back to true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;
using DalneVia.contant;
using DalneVia.inter;
using DalneVia.form;
using DalneVia.model;

namespace DalneVia.page
{
    public partial class MainForm
    {

        /// <summary>
        /// 设置 收款流水 翻页按钮
        /// </summary>
        private void SetPayFlowPgBtn()
        {
            try
            {
                // With no result yet, the page label and both buttons keep whatever state they
                // already had.
                if (null == searchPayListResult)
                {
                    return;
                }
                // This label is the page record that the page-up and page-down handlers later
                // parse, so the number written here decides which page they request next.
                int currentPage = searchPayListResult.currentPage;
                label_flow_pay_currentpage.Text = Convert.ToString(currentPage);
                // Six matches the six payment rows wired below, so only a full page enables next
                // page. Example: 6 items enable it, while 5 items or a null list disable it. A
                // full last page still leaves it enabled.
                if (null != searchPayListResult.list && searchPayListResult.list.Count >= 6)
                {
                    button_flow_pay_pgdn.Enabled = true;
                    button_flow_pay_pgdn.BackColor = CustomStyle.GetButtonColor();
                    button_flow_pay_pgdn.ForeColor = ContantColor.COLOR_255_255_255;
                }
                else
                {
                    button_flow_pay_pgdn.Enabled = false;
                    button_flow_pay_pgdn.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_pay_pgdn.ForeColor = ContantColor.COLOR_102_102_102;
                }

                // Page 0 or 1 disables page-up and any page above 1 enables it. A negative page
                // matches neither branch and leaves the button as it was.
                if (currentPage == 0 || currentPage == 1)
                {
                    button_flow_pay_pgup.Enabled = false;
                    button_flow_pay_pgup.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_pay_pgup.ForeColor = ContantColor.COLOR_102_102_102;
                }
                else if (currentPage > 1)
                {
                    button_flow_pay_pgup.Enabled = true;
                    button_flow_pay_pgup.BackColor = CustomStyle.GetButtonColor();
                    button_flow_pay_pgup.ForeColor = ContantColor.COLOR_255_255_255;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with the method name and swallowed, so the buttons may
                // be left partly restyled.
                LogHelper.WriteLog("MainForm.SetPayFlowPgBtn==================" + e);
            }
        }

        /// <summary>
        /// 刷新 退款流水 列表内容
        /// </summary>
        private void UpdateRefundList()
        {
            try
            {
                // A missing or unsuccessful result returns before ClearFlowRefundData, so the rows
                // from the earlier query stay on screen.
                if (null == searchRefundListResult || Contant.RESULT_SUCCESS != searchRefundListResult.result)
                {
                    return;
                }
                // ClearFlowRefundData is called before the empty check, so it also runs when the
                // new page has no rows.
                TabPageFlowModule.ClearFlowRefundData(this);
                if (null == searchRefundListResult.list || searchRefundListResult.list.Count == 0)
                {
                    SetRefundFlowPgBtn();
                    // Totals are zeroed only when the empty result is page 1 or lower. An empty
                    // later page, e.g. page 3, keeps the totals already shown.
                    if (searchRefundListResult.currentPage <= 1)
                    {
                        label_flow_refund_count.Text = "0";
                        label_flow_refund_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
                    }
                    return;
                }
                List<SearchRefundListClass> searchRefundList = searchRefundListResult.list;
                int len = searchRefundList.Count;
                // Item i goes to row index i, so item 0 fills the first row and the list order is
                // the display order.
                for (int i = 0; i < len; i++)
                {
                    TabPageFlowModule.SetFlowRefundListData(i, searchRefundList[i], this);
                }
                // Paging buttons are set only after the rows are filled, from the same result.
                SetRefundFlowPgBtn();
                OrderCountForm orderCountForm = new OrderCountForm();
                // Start and end times are both the date picker text, so the totals request covers
                // that one day.
                orderCountForm.startTime = dtPicker_flow_refund.Text;
                orderCountForm.endTime = orderCountForm.startTime;
                // A null selection makes the read of model.id throw, and a selection that is not a
                // ComboboxModel makes the cast throw. Either way the catch logs it and the totals
                // labels keep their old values.
                ComboboxModel model = (ComboboxModel)comboBox_refundlisttype.SelectedItem;
                // An empty id leaves apiProvider at the value a new OrderCountForm starts with.
                if (!StringsUtil.IsNullOrEmptyStr(model.id))
                {
                    orderCountForm.apiProvider = model.id;
                }
                // The form returned by GetFlowRefundTotalForm replaces the local one and is the
                // form that orderCount receives.
                orderCountForm = OrderUtil.GetFlowRefundTotalForm(orderCountForm);
                OrderCountResult orderCountResult = TordariaService.getInstance().orderCount(orderCountForm);
                // The labels change only on a successful result with a non-null orderCountClass.
                // On any other outcome they keep their previous values, which may be the zeros or
                // totals of an earlier query.
                if (null != orderCountResult && Contant.RESULT_SUCCESS == orderCountResult.result && null != orderCountResult.orderCountClass)
                {
                    OrderCountClass orderCountClass = orderCountResult.orderCountClass;
                    label_flow_refund_count.Text = Convert.ToString(orderCountClass.countTotalRefundCount);
                    label_flow_refund_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(orderCountClass.countTotalRefundFee));
                }
            }
            catch (Exception e)
            {
                // Failures anywhere in the refresh are logged and swallowed, so the rows may be
                // cleared while the buttons and totals are left unchanged.
                LogHelper.WriteLog("MainForm.UpdateRefundList==================" + e);
            }
        }

        /// <summary>
        /// 设置 退款流水 翻页按钮
        /// </summary>
        private void SetRefundFlowPgBtn()
         {
            try
            {
                // With no refund result, the page label and both refund buttons are left
                // untouched.
                if (null == searchRefundListResult)
                {
                    return;
                }
                // The refund page-up and page-down handlers parse this label, so it must hold the
                // page that was just loaded.
                int currentPage = searchRefundListResult.currentPage;
                label_flow_refund_currentpage.Text = Convert.ToString(currentPage);
                // Uses the same six-row rule as payment paging: 6 items enable next page, and
                // fewer items or a null list disable it.
                if (null != searchRefundListResult.list && searchRefundListResult.list.Count >= 6)
                {
                    button_flow_refund_pgdn.Enabled = true;
                    button_flow_refund_pgdn.BackColor = CustomStyle.GetButtonColor();
                    button_flow_refund_pgdn.ForeColor = ContantColor.COLOR_255_255_255;
                }
                else
                {
                    button_flow_refund_pgdn.Enabled = false;
                    button_flow_refund_pgdn.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_refund_pgdn.ForeColor = ContantColor.COLOR_102_102_102;
                }

                // Page 0 or 1 disables page-up, a page above 1 enables it, and a negative page
                // leaves it unchanged.
                if (currentPage == 0 || currentPage == 1)
                {
                    button_flow_refund_pgup.Enabled = false;
                    button_flow_refund_pgup.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_refund_pgup.ForeColor = ContantColor.COLOR_102_102_102;
                }
                else if (currentPage > 1)
                {
                    button_flow_refund_pgup.Enabled = true;
                    button_flow_refund_pgup.BackColor = CustomStyle.GetButtonColor();
                    button_flow_refund_pgup.ForeColor = ContantColor.COLOR_255_255_255;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("MainForm.SetRefundFlowPgBtn==================" + e);
            }
         }

        /// <summary>
        /// 根据当前收款流水页码,查询当天订单 -2016-12-21
        /// </summary>
        private void button_flow_pay_search_Click(object sender, EventArgs e)
        {
            // A false flag means a search already started and nothing has set the flag back yet.
            // The paging buttons and row clicks in this file set it back. Until then, repeated
            // clicks are logged and ignored.
            if (!IsEnterSearchList)
            {
                LogHelper.WriteLog("button_flow_pay_search_Click ========= 频繁点击收款列表");
                return;
            }
            // The flag is cleared before the request, so a second click that arrives before it is
            // reset is rejected.
            IsEnterSearchList = false;
            // Both payment cache entries, list and total, are removed before page 1 is requested.
            CacheUtil.RemoveCache(CacheUtil.CACHEKEY_FLOWLIST_PAY);
            CacheUtil.RemoveCache(CacheUtil.CACHEKEY_FLOWTOTAL_PAY);
            // A search always restarts at page 1, whatever page the label currently shows.
            ToSearchList(1, OrderUtil.FLOW_LIST_PAY);
            
        }



        /// <summary>
        /// 根据当前收款流水页码,查询上一页订单 -2016-12-21
        /// </summary>
        private void button_flow_pay_pgup_Click(object sender, EventArgs e)
        {
            try
            {
                // Paging sets the flag back to true, so the search button works again after any
                // page change.
                IsEnterSearchList = true;
                String sCurPage = label_flow_pay_currentpage.Text;
                if (StringsUtil.IsNullOrEmptyStr(sCurPage))
                {
                    return;
                }
                // Convert.ToInt16 throws on non-numeric text or values beyond 32767. The empty
                // catch then ends the click silently, with nothing logged. Example: label "3"
                // requests page 2.
                int pgup = Convert.ToInt16(sCurPage) - 1;
                // Label "1" gives 0, so no request is made from the first page.
                if (pgup == 0)
                {
                    return;
                }

                ToSearchList(pgup, OrderUtil.FLOW_LIST_PAY);                
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据当前收款流水页码,查询下一页订单 -2016-12-21
        /// </summary>
        private void button_flow_pay_pgdn_Click(object sender, EventArgs e)
        {
            try
            {
                IsEnterSearchList = true;
                String sCurPage = label_flow_pay_currentpage.Text;
                if (StringsUtil.IsNullOrEmptyStr(sCurPage))
                {
                    return;
                }
                // Example: label "2" requests page 3. No upper bound is checked here, so whether
                // another page exists is left to the button state set from the row count.
                int pgdn = Convert.ToInt16(sCurPage) + 1;
                ToSearchList(pgdn, OrderUtil.FLOW_LIST_PAY);                
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据当前退款流水页码,查询当天订单 -2016-12-21
        /// </summary>
        private void button_flow_refund_search_Click(object sender, EventArgs e)
        {
            // The refund search uses the same guard as the payment search: a false flag logs the
            // repeated click and stops.
            if (!IsEnterSearchList)
            {
                LogHelper.WriteLog("button_flow_refund_search_Click ========= 频繁点击退款列表");
                return;
            }
            // Cleared before the request so a quick second click is rejected.
            IsEnterSearchList = false;
            // The refund list and refund total cache entries are removed before page 1 is
            // requested.
            CacheUtil.RemoveCache(CacheUtil.CACHEKEY_FLOWLIST_REFUND);
            CacheUtil.RemoveCache(CacheUtil.CACHEKEY_FLOWTOTAL_REFUND);
            ToSearchList(1, OrderUtil.FLOW_LIST_REFUND);
            
        }



        /// <summary>
        /// 根据当前退款流水页码,查询上一页订单 -2016-12-21
        /// </summary>
        private void button_flow_refund_pgup_Click(object sender, EventArgs e)
        {
            try
            {
                // Refund paging also re-arms IsEnterSearchList for the search buttons.
                IsEnterSearchList = true;
                String sCurPage = label_flow_refund_currentpage.Text;
                if (StringsUtil.IsNullOrEmptyStr(sCurPage))
                {
                    return;
                }
                // Example: label "4" requests page 3. A parse failure or overflow ends in the
                // empty catch without a request.
                int pgup = Convert.ToInt16(sCurPage) - 1;
                // Label "1" gives 0, so the handler stops on the first page.
                if (pgup == 0)
                {
                    return;
                }

                ToSearchList(pgup, OrderUtil.FLOW_LIST_REFUND);
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// 根据当前退款流水页码,查询下一页订单 -2016-12-21
        /// </summary>
        private void button_flow_refund_pgdn_Click(object sender, EventArgs e)
        {
            try
            {
                IsEnterSearchList = true;
                String sCurPage = label_flow_refund_currentpage.Text;
                if (StringsUtil.IsNullOrEmptyStr(sCurPage))
                {
                    return;
                }
                // Example: label "1" requests page 2. As with payments, only the button's enabled
                // state limits paging forward.
                int pgdn = Convert.ToInt16(sCurPage) + 1;
                ToSearchList(pgdn, OrderUtil.FLOW_LIST_REFUND);
            }
            catch
            {
            }
            
        }

        


        /// <summary>
        /// Attaches the detail click and both hover handlers to all six controls of each of the six
        /// payment rows: four labels, the text box in column 3, and the row panel. This makes the
        /// whole row area act as one target. Handlers are added with +=, so the method must run
        /// once; a second call would make each click start the detail search twice.
        /// </summary>
        private void setFlowPayListMouseClick()
        {
            label_flow_pay_data_1_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_1_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            textBox_flow_pay_data_1_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_1_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_1_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            panel_flow_pay_data_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);

            label_flow_pay_data_2_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_2_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            textBox_flow_pay_data_2_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_2_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_2_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            panel_flow_pay_data_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);

            label_flow_pay_data_3_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_3_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            textBox_flow_pay_data_3_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_3_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_3_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            panel_flow_pay_data_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);

            label_flow_pay_data_4_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_4_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            textBox_flow_pay_data_4_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_4_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_4_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            panel_flow_pay_data_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);

            label_flow_pay_data_5_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_5_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            textBox_flow_pay_data_5_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_5_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_5_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            panel_flow_pay_data_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);

            label_flow_pay_data_6_1.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_6_2.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            textBox_flow_pay_data_6_3.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_6_4.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            label_flow_pay_data_6_5.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);
            panel_flow_pay_data_6.Click += new System.EventHandler(this.SearchPayOrderDetail_Click);


            // Hover entry is wired to the same 36 controls, so entering any cell or the panel
            // highlights the row.
            label_flow_pay_data_1_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_1_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            textBox_flow_pay_data_1_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_1_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_1_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            panel_flow_pay_data_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);

            label_flow_pay_data_2_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_2_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            textBox_flow_pay_data_2_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_2_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_2_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            panel_flow_pay_data_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);

            label_flow_pay_data_3_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_3_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            textBox_flow_pay_data_3_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_3_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_3_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            panel_flow_pay_data_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);

            label_flow_pay_data_4_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_4_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            textBox_flow_pay_data_4_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_4_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_4_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            panel_flow_pay_data_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);

            label_flow_pay_data_5_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_5_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            textBox_flow_pay_data_5_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_5_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_5_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            panel_flow_pay_data_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);

            label_flow_pay_data_6_1.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_6_2.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            textBox_flow_pay_data_6_3.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_6_4.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            label_flow_pay_data_6_5.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);
            panel_flow_pay_data_6.MouseEnter += new System.EventHandler(this.label_flow_pay_data_MouseEnter);


            // Leaving any of the 36 controls resets the row colour. When the pointer moves between
            // cells of one row, a leave is followed by an enter, so the row is repainted white and
            // then highlighted again.
            label_flow_pay_data_1_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_1_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            textBox_flow_pay_data_1_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_1_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_1_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            panel_flow_pay_data_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);

            label_flow_pay_data_2_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_2_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            textBox_flow_pay_data_2_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_2_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_2_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            panel_flow_pay_data_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);

            label_flow_pay_data_3_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_3_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            textBox_flow_pay_data_3_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_3_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_3_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            panel_flow_pay_data_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);

            label_flow_pay_data_4_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_4_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            textBox_flow_pay_data_4_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_4_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_4_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            panel_flow_pay_data_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);

            label_flow_pay_data_5_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_5_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            textBox_flow_pay_data_5_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_5_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_5_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            panel_flow_pay_data_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);

            label_flow_pay_data_6_1.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_6_2.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            textBox_flow_pay_data_6_3.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_6_4.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            label_flow_pay_data_6_5.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
            panel_flow_pay_data_6.MouseLeave += new System.EventHandler(this.label_flow_pay_data_MouseLeave);
        }

        private void SearchPayOrderDetail_Click(object sender, EventArgs e)
        {
            // A detail click also sets IsEnterSearchList, re-arming the search buttons.
            IsEnterSearchList = true;
            // The order number is taken from whichever row control raised the click, so all six
            // controls of a row resolve to the same order.
            String sOrderNo = TabPageFlowModule.GetDetailPayOrderNoMch(sender, this);
            // Only non-empty, digits-only text goes on to the detail search. Blank or non-numeric
            // text stops here with no message.
            if (!StringsUtil.IsNumericOnly(sOrderNo) || StringsUtil.IsNullOrEmptyStr(sOrderNo))
            {
                return;
            }
            // The detail search is started with the pay-list marker DETAIL_ORDER_PAY_LIST, then
            // focus is moved to the tab control.
            TabPageSearchOrderModule.ToSearchPayOrderDetail(sOrderNo, OrderUtil.DETAIL_ORDER_PAY_LIST, this);
            this.tabControl.Focus();
        }

        /// <summary>
        /// 收款流水 获取焦点特效
        /// </summary>
        private void label_flow_pay_data_MouseEnter(object sender, EventArgs e)
        {
            // The sender identifies the row to repaint, and the highlight colour is passed in.
            TabPageFlowModule.SetPayRowDataColorEffect(sender, this, ContantColor.COLOR_237_241_245);
        }

        /// <summary>
        /// 收款流水 失去焦点特效
        /// </summary>
        private void label_flow_pay_data_MouseLeave(object sender, EventArgs e)
        {
            // Plain white is passed on leave, so a row ends unhighlighted whenever the pointer
            // leaves any of its controls.
            TabPageFlowModule.SetPayRowDataColorEffect(sender, this, Color.White);
        }

    }
}
