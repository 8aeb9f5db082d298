/*
 * Runs the settlement tab of the main window: checking a date range and an optional cashier
 * search, querying order totals, filling the totals and up to seven pay-type rows, and printing
 * what is shown. SearchBanlanceData validates input and resolves the cashier, shows a picker
 * dialog when several match, then hands a request form to SearchBanlance. ThreadSearchBanlance
 * reaches the same SearchBanlance from a worker thread through Invoke. InitBanlancePage resets the
 * rows, and optionally the totals, before and after searches. The print button's Enabled flag is
 * shared state: the search and reset paths set it, and PrintBalance refuses to print while it is
 * false.
 */
using System;
using System.Windows.Forms;

using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.print;
using DalneVia.result;
using DalneVia.tools;

using System.Collections.Generic;

namespace DalneVia.page
{
    /// <summary>
    /// 交易单Table页面处理类
    /// @since  2016-05-25
    /// </summary>
    public class TabPageBanlanceModule
    {
        /// <summary>
        /// 搜索查询
        /// @param mainForm
        /// @since 20160530
        /// </summary>
        public static void SearchBanlanceData(MainForm mainForm)
        {
            // Any exception is only written to the log. The user sees no message, and the controls
            // stay as far as they got.
            try
            {
                // Both dates are read as the pickers' display text, so their string form depends
                // on how the pickers are formatted. They go as strings to DateUtil and into the
                // request form.
                string _selectBegin = mainForm.dateTimePicker_banlance_begin.Text;
                string _selectEnd = mainForm.dateTimePicker_banlance_end.Text;

                // 日期格式判断
                if (!DateUtil.CompareDate(_selectBegin, _selectEnd))
                {
                    // Each early exit follows one pattern: show a tip, reset the whole page with
                    // totals, disable printing and put focus back in the search box. Because
                    // printing is off, a stale result cannot be printed after a rejected search.
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000289"));
                    InitBanlancePage(mainForm, true);
                    mainForm.button_banlance_print.Enabled = false;
                    mainForm.textBox_balance_searchcontent.Focus();
                    return;
                }

                // Turning the current time into a string and back drops the sub-second part. It is
                // then formatted to minute precision before the DaysDiff check against the begin
                // date.
                DateTime _limitDate = Convert.ToDateTime(DateTime.Now.ToString());
                // DaysDiff decides with the limit 90 passed here. A false result rejects the
                // search, like a wrong date order does.
                if (!DateUtil.DaysDiff(_limitDate.ToString("yyyy-MM-dd HH:mm"), _selectBegin, 90))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000290"));
                    InitBanlancePage(mainForm, true);
                    mainForm.button_banlance_print.Enabled = false;
                    mainForm.textBox_balance_searchcontent.Focus();
                    return;
                }

                // When this text is empty, no userId is put on the request form, so the query is
                // not narrowed to one cashier.
                string _searchContent = mainForm.textBox_balance_searchcontent.Text;

                OrderCountForm orderCountForm = new OrderCountForm();
                orderCountForm.startTime = _selectBegin;
                orderCountForm.endTime = _selectEnd;

                // 不输入，查询全部
                if (!StringsUtil.IsNullOrEmptyStr(_searchContent))
                {
                    // The cashier lookup is signed with the merchant id and key from the shared
                    // CommonUtil.mchModel, which must already be set.
                    MchModel mchModel = CommonUtil.mchModel;
                    QueryCashierForm qryChasierForm = new QueryCashierForm();
                    qryChasierForm.mchId = mchModel.mchId;
                    qryChasierForm.signKey = mchModel.signKey;

                    // Page and page size are sent as strings ("0" and "6"). The same query form is
                    // later handed to the selection dialog with its result.
                    qryChasierForm.page = Convert.ToString(0);
                    qryChasierForm.pageSize = "6";
                    qryChasierForm.searchContent = _searchContent;

                    QueryCashierResult qryChasierResult = TordariaService.getInstance().queryPageCashier(qryChasierForm);
                    // A null result, a code other than RESULT_SUCCESS, a null list and an empty
                    // list are all handled as "no cashier found".
                    if(qryChasierResult == null || !Contant.RESULT_SUCCESS.Equals(qryChasierResult.result) || qryChasierResult.list == null ||  qryChasierResult.list.Count == 0)
                    {
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000291"));
                        InitBanlancePage(mainForm, true);
                        mainForm.button_banlance_print.Enabled = false;
                        mainForm.textBox_balance_searchcontent.Focus();
                        return;
                    }
                    
                    // With exactly one match, its id is used at once and no dialog is shown.
                    if(qryChasierResult.list.Count == 1)
                    {
                        orderCountForm.userId = qryChasierResult.list[0].id;
                    }
                    else
                    {
                        // The code reads the choice back from this same result object after the
                        // dialog closes. Clearing both fields first means an empty selectId can
                        // only mean nothing was picked in this dialog.
                        qryChasierResult.selectId = "";
                        qryChasierResult.selectName = "";

                        CashierListDialog cashierListDialog = new CashierListDialog(qryChasierForm, qryChasierResult);
                        // ShowDialog is modal, so this line blocks until the dialog closes. The
                        // dialog is then disposed before its result fields are read.
                        cashierListDialog.ShowDialog();
                        cashierListDialog.Dispose();

                        // If the dialog closes without a choice, the method returns without
                        // resetting the page, so the previous results and print state stay on
                        // screen.
                        if (StringsUtil.IsNullOrEmptyStr(qryChasierResult.selectId))
                        {
                            mainForm.textBox_balance_searchcontent.Focus();
                            return;
                        }
                        else
                        {
                            // The search box is overwritten with the chosen cashier's name.
                            // PrintBalance later prints this text as the cashier.
                            mainForm.textBox_balance_searchcontent.Text = qryChasierResult.selectName;
                            orderCountForm.userId = qryChasierResult.selectId;
                        }
                    }
                }

                // 请求参数处理
                orderCountForm = OrderUtil.GetBanlanceTotalForm(orderCountForm);

                // 搜索
                SearchBanlance(orderCountForm, mainForm);
            }
            catch (Exception e)
            {
                // The log entry carries the method name as a prefix, followed by the exception
                // text.
                LogHelper.WriteLog("TabPageBanlanceModule.SearchBanlanceData==================" + e);
            }
        }



        /// <summary>
        /// 查询结算表
        /// @param orderCountForm
        /// @param mainForm
        /// @since 20160530
        /// 
        /// 返回样式如下
        /// {
        /// 	"data": {
        // 		"countTotalCount": "1",
        // 		"countTotalFee": "1",
        // 		"countTotalRefundCount": "0",
        // 		"countTotalRefundFee": "0"
        //  	},
        	//  "dataList": [
        /// 	    {
        // 			"payType": "100",
        // 			"payTypeName": "支付宝小额支付",
        // 			"successCount": "49",
        // 			"successFee": "1108",
        // 			"refundCount": "0",
        // 			"refundFee": "0"
        //  		},
        /// 		{
        // 			"payType": "103",
        // 			"payTypeName": "现金支付",
        // 			"successCount": "4",
        // 			"successFee": "8100",
        // 			"refundCount": "0",
        // 			"refundFee": "0"
        //  		},
        /// 		{
        // 			"payType": "104",
        // 			"payTypeName": "会员卡支付",
        // 			"successCount": "3",
        // 			"successFee": "1660",
        // 			"refundCount": "0",
        // 			"refundFee": "0"
        //  	}],
        	//  "resultCode": "TORDARIA00000"
        ///  }
        /// </summary>
        public static void SearchBanlance(OrderCountForm orderCountForm, MainForm mainForm)
        {
            // Runs on the UI thread from both callers: directly from SearchBanlanceData, and
            // through Invoke from ThreadSearchBanlance. The service call below is made
            // synchronously on that thread.
            try
            {
                OrderCountResult results = TordariaService.getInstance().orderCount(orderCountForm);
                // On a failed or empty service reply the page is zeroed and printing disabled, but
                // no message box is shown, unlike the input checks in SearchBanlanceData.
                if (results == null || !Contant.RESULT_SUCCESS.Equals(results.result) || results.orderCountClass == null)
                {
                    mainForm.textBox_balance_searchcontent.Focus();
                    InitBanlancePage(mainForm, true);
                    mainForm.button_banlance_print.Enabled = false;
                    return;
                }

                // 缓存
                CacheUtil.SetCache(CacheUtil.CACHEKEY_BANLANCE_TOTAL, results);

                // The reply is cached under CACHEKEY_BANLANCE_TOTAL before any label is written,
                // so the cache is updated even if filling the labels later throws.
                OrderCountClass orderData = results.orderCountClass;

                int countTotalFee = orderData.countTotalFee;
                int countTotalRefundFee = orderData.countTotalRefundFee;

                // Amounts are integers turned into strings and formatted by MoneyUtil. Counts are
                // shown as the number followed by a localized suffix.
                mainForm.label_total_fee.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(countTotalFee));
                mainForm.label_total_count.Text = orderData.countTotalCount + ResourceCulture.GetString("TORDARIA000284");

                // The net total below is computed in integers before formatting. For example,
                // countTotalFee 5000 and countTotalRefundFee 1200 pass "3800" to the formatter.
                mainForm.label_total_refund_fee.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(countTotalRefundFee));
                mainForm.label_total_refund_count.Text = orderData.countTotalRefundCount + ResourceCulture.GetString("TORDARIA000284");

                // 扣除退款后的总金额
                mainForm.label_total.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(countTotalFee - countTotalRefundFee));

                if (orderData.countTotalCount > 0 || orderData.countTotalRefundCount > 0)
                {
                    mainForm.button_banlance_print.Enabled = true;
                }
                else
                {
                    mainForm.button_banlance_print.Enabled = false;
                }

                // InitBanlancePage(false) runs next, so the rows are cleared but the totals just
                // written stay.
                List<OrderDataClass> dataList =  results.dataList;

                // 清空
                InitBanlancePage(mainForm, false);

                // With no per-type entries the method returns early. Panel 1 then shows the
                // placeholder from InitBanlancePage, and the print button keeps the value chosen
                // above.
                if (dataList == null || dataList.Count <= 0)
                {
                    return;
                }

                // Entry i fills panel i+1, so only the first seven entries are shown; from the
                // eighth on, entries get no panel.
                int dataSize = dataList.Count;
                for (int i = 0; i < dataSize; i++)
                {
                    // The display name is looked up in PAY_TYPE_MAP by payTypeId as a string. If
                    // the lookup gives nothing, the server's payTypeName is used, e.g. an id
                    // missing from the map shows the name sent in the reply.
                    OrderDataClass data = dataList[i];

                    // 支付类型和该支付类型总数、金额统计
                    string payTypeName = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(data.payTypeId));
                    if (StringsUtil.IsNullOrEmptyStr(payTypeName))
                    {
                        payTypeName = data.payTypeName;
                    }

                    string payTypeCount = Convert.ToString(data.successCount);
                    string payTypeMoney = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(data.successFee));

                    string refundCount = Convert.ToString(data.refundCount);
                    string refundFee = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(data.refundFee));

                    // Filling row 0 overwrites the placeholder that InitBanlancePage put in
                    // label_paycount_1. Each filled panel is made visible so PrintBalance will
                    // pick it up.
                    if (i == 0)
                    {
                        mainForm.panel_data_1.Visible = true;
                        mainForm.label_paytype_1.Text = payTypeName;
                        mainForm.label_paycount_1.Text = payTypeCount;
                        mainForm.label_paymoney_1.Text = payTypeMoney;
                    }
                    else if (i == 1)
                    {
                        mainForm.panel_data_2.Visible = true;
                        mainForm.label_paytype_2.Text = payTypeName;
                        mainForm.label_paycount_2.Text = payTypeCount;
                        mainForm.label_paymoney_2.Text = payTypeMoney;
                    }
                    else if (i == 2)
                    {
                        mainForm.panel_data_3.Visible = true;
                        mainForm.label_paytype_3.Text = payTypeName;
                        mainForm.label_paycount_3.Text = payTypeCount;
                        mainForm.label_paymoney_3.Text = payTypeMoney;
                    }
                    else if (i == 3)
                    {
                        mainForm.panel_data_4.Visible = true;
                        mainForm.label_paytype_4.Text = payTypeName;
                        mainForm.label_paycount_4.Text = payTypeCount;
                        mainForm.label_paymoney_4.Text = payTypeMoney;
                    }
                    else if (i == 4)
                    {
                        mainForm.panel_data_5.Visible = true;
                        mainForm.label_paytype_5.Text = payTypeName;
                        mainForm.label_paycount_5.Text = payTypeCount;
                        mainForm.label_paymoney_5.Text = payTypeMoney;
                    }
                    else if (i == 5)
                    {
                        mainForm.panel_data_6.Visible = true;
                        mainForm.label_paytype_6.Text = payTypeName;
                        mainForm.label_paycount_6.Text = payTypeCount;
                        mainForm.label_paymoney_6.Text = payTypeMoney;
                    }
                    else if (i == 6)
                    {
                        mainForm.panel_data_7.Visible = true;
                        mainForm.label_paytype_7.Text = payTypeName;
                        mainForm.label_paycount_7.Text = payTypeCount;
                        mainForm.label_paymoney_7.Text = payTypeMoney;
                    }
                }

                // Reached only with a non-empty list, so printing is enabled here whatever the
                // totals were.
                mainForm.textBox_balance_searchcontent.Focus();
                mainForm.button_banlance_print.Enabled = true;
            }
            catch (Exception e)
            {
                // Only the log records this failure. Labels and the print button keep whatever
                // state they had reached.
                LogHelper.WriteLog("TabPageBanlanceModule.SearchBanlance==================" + e);
            }
        }


        /// <summary>
        /// 线程调用：搜索查询当前账户总收入情况
        /// @param obj
        /// @since 20160526
        /// </summary>
        public static void ThreadSearchBanlance(object obj)
        {
            // Takes an object so it can serve as a thread start with a parameter. Because of the
            // "as" cast, an argument that is not a MainForm becomes null; the call on it then
            // throws and is logged.
            try
            {
                MainForm mainForm = obj as MainForm;

                // 查询总计
                OrderCountForm orderCountForm = OrderUtil.GetBanlanceTotalForm(null);

                // Invoke runs SearchBanlance on the form's UI thread and blocks this worker until
                // it finishes. The request form comes from GetBanlanceTotalForm(null); this method
                // itself reads neither the pickers nor the search box.
                mainForm.Invoke(new MethodInvoker(delegate()
                {
                    SearchBanlance(orderCountForm, mainForm);
                }));
            }
            catch (Exception e)
            {
                // Exceptions from the marshalled SearchBanlance are caught there, so this catch
                // mostly sees failures before or during Invoke.
                LogHelper.WriteLog("TabPageBanlanceModule.ThreadSearchBanlance==================" + e);
            }
        }


        /// <summary>
        /// 初始化结算界面
        /// @param mainForm
        /// @param isAll
        /// @since 20160530
        /// </summary>
        public static void InitBanlancePage(MainForm mainForm, bool isAll)
        {
            // With isAll false only the seven pay-type rows are reset, which lets SearchBanlance
            // keep the totals it just wrote. With true the totals are zeroed as well.
            try
            {
                // 支付类型名称
                mainForm.label_paytype_1.Text = "";
                mainForm.label_paytype_2.Text = "";
                mainForm.label_paytype_3.Text = "";
                mainForm.label_paytype_4.Text = "";
                mainForm.label_paytype_5.Text = "";
                mainForm.label_paytype_6.Text = "";
                mainForm.label_paytype_7.Text = "";

                // 收银总笔数
                mainForm.label_paycount_1.Text = "";
                mainForm.label_paycount_2.Text = "";
                mainForm.label_paycount_3.Text = "";
                mainForm.label_paycount_4.Text = "";
                mainForm.label_paycount_5.Text = "";
                mainForm.label_paycount_6.Text = "";
                mainForm.label_paycount_7.Text = "";

                // 收银总金额
                mainForm.label_paymoney_1.Text = "";
                mainForm.label_paymoney_2.Text = "";
                mainForm.label_paymoney_3.Text = "";
                mainForm.label_paymoney_4.Text = "";
                mainForm.label_paymoney_5.Text = "";
                mainForm.label_paymoney_6.Text = "";
                mainForm.label_paymoney_7.Text = "";

                // Panel 1 stays visible so the placeholder text set below can be seen. Hiding
                // panels 2 to 7 keeps PrintBalance, which keys on Visible, from printing them.
                mainForm.panel_data_1.Visible = true;
                mainForm.panel_data_2.Visible = false;
                mainForm.panel_data_3.Visible = false;
                mainForm.panel_data_4.Visible = false;
                mainForm.panel_data_5.Visible = false;
                mainForm.panel_data_6.Visible = false;
                mainForm.panel_data_7.Visible = false;

                // The zero amount is formatted once, then copied into the gross and refund labels.
                if(isAll)
                {
                    // 总计
                    mainForm.label_total.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
                    mainForm.label_total_fee.Text = mainForm.label_total.Text;
                    mainForm.label_total_refund_fee.Text = mainForm.label_total.Text;

                    // The zero counts use the same number-plus-suffix form as SearchBanlance, so
                    // printed counts look alike either way.
                    mainForm.label_total_count.Text = "0"+ResourceCulture.GetString("TORDARIA000284");
                    mainForm.label_total_refund_count.Text = "0"+ResourceCulture.GetString("TORDARIA000284");
                }

                // 暂无数据
                mainForm.label_paycount_1.Text = ResourceCulture.GetString("TORDARIA000292");
            }
            catch (Exception e)
            {
                // Failures here leave the rows partly cleared and are only logged.
                LogHelper.WriteLog("TabPageBanlanceModule.InitBanlancePage==================" + e);
            }
        }


        /// <summary>
        /// 结算单打印
        /// @param mainForm
        /// @since 20160530
        /// </summary>
        public static void PrintBalance(MainForm mainForm)
        {
            // Builds a dictionary keyed by PrintHelper constants from the current control texts
            // and passes it to PrintUtil.Print. All values are taken as displayed, not from the
            // cached reply.
            try
            {
                // 无交易数据返回
                if (!mainForm.button_banlance_print.Enabled)
                {
                    // The disabled print button marks "nothing to print". Only the search and
                    // reset methods change it.
                    return;
                }

                // The merchant id, name and admin flag come from the shared CommonUtil.mchModel.
                MchModel mchModel = CommonUtil.mchModel;

                // 打印内存对象
                Dictionary<string,object> dict = new Dictionary<string,object>();
                // PRINTTYPE tells the printer which layout to use, here the balance layout.
                dict.Add(PrintHelper.PRINTTYPE, PrintHelper.PRINT_TYPE_BALANCE);

                // 商户号
                dict.Add(PrintHelper.PRINTDATA_1, LoginUtil.GetMerchantName());
                
                // 门店号
                dict.Add(PrintHelper.PRINTDATA_2, mchModel.mchId);

                // 收银员
                if (StringsUtil.IsNullOrEmptyStr(mainForm.textBox_balance_searchcontent.Text))
                {
                    // With an empty search box the cashier line is realname when isAdmin equals
                    // "0", otherwise mchName. Any non-empty box text, such as a name picked in the
                    // dialog, is printed exactly as shown.
                    if ("0".Equals(mchModel.isAdmin))
                    {
                        dict.Add(PrintHelper.PRINTDATA_3, mchModel.realname);
                    }
                    else
                    {
                        dict.Add(PrintHelper.PRINTDATA_3, mchModel.mchName);
                    }
                }
                else
                {
                    dict.Add(PrintHelper.PRINTDATA_3, mainForm.textBox_balance_searchcontent.Text);
                }

                // 日期
                dict.Add(PrintHelper.PRINTDATA_4, mainForm.dateTimePicker_banlance_begin.Text);
                // The dates are read from the pickers at print time, so a change made after
                // searching is printed even though the figures come from the earlier search.
                dict.Add(PrintHelper.PRINTDATA_5, mainForm.dateTimePicker_banlance_end.Text);
                // The print timestamp is the moment of printing, from DateUtil.
                dict.Add(PrintHelper.PRINTDATA_6, DateUtil.GetYmdhhMMss());

                // Counts and amounts are the label strings already formatted by SearchBanlance or
                // InitBanlancePage, suffix and money format included.
                dict.Add(PrintHelper.PRINTDATA_7, mainForm.label_total_count.Text);
                dict.Add(PrintHelper.PRINTDATA_8, mainForm.label_total_fee.Text);

                dict.Add(PrintHelper.PRINTDATA_9, mainForm.label_total_refund_count.Text);
                dict.Add(PrintHelper.PRINTDATA_10, mainForm.label_total_refund_fee.Text);

                dict.Add(PrintHelper.PRINTDATA_11, mainForm.label_total.Text);

                List<OrderPrintDataClass> dataList = new List<OrderPrintDataClass>();
                if (mainForm.panel_data_1.Visible)
                {
                    // Panel 1 is visible even when empty, so it is added only if both type and
                    // count text are present. After a reset the type is empty and the count holds
                    // the placeholder, so the row is skipped.
                    if(!StringsUtil.IsNullOrEmptyStr(mainForm.label_paytype_1.Text) && !StringsUtil.IsNullOrEmptyStr(mainForm.label_paycount_1.Text))
                    {
                        OrderPrintDataClass data = new OrderPrintDataClass();
                        data.payTypeName = mainForm.label_paytype_1.Text;
                        data.successCount = mainForm.label_paycount_1.Text;
                        data.successFee = mainForm.label_paymoney_1.Text;
                        dataList.Add(data);
                    }
                }

                // Panels 2 to 7 are visible only after SearchBanlance filled them, so here Visible
                // alone decides inclusion.
                if (mainForm.panel_data_2.Visible)
                {
                    OrderPrintDataClass data = new OrderPrintDataClass();
                    data.payTypeName = mainForm.label_paytype_2.Text;
                    data.successCount = mainForm.label_paycount_2.Text;
                    data.successFee = mainForm.label_paymoney_2.Text;
                    dataList.Add(data);
                }

                if (mainForm.panel_data_3.Visible)
                {
                    OrderPrintDataClass data = new OrderPrintDataClass();
                    data.payTypeName = mainForm.label_paytype_3.Text;
                    data.successCount = mainForm.label_paycount_3.Text;
                    data.successFee = mainForm.label_paymoney_3.Text;
                    dataList.Add(data);
                }

                if (mainForm.panel_data_4.Visible)
                {
                    OrderPrintDataClass data = new OrderPrintDataClass();
                    data.payTypeName = mainForm.label_paytype_4.Text;
                    data.successCount = mainForm.label_paycount_4.Text;
                    data.successFee = mainForm.label_paymoney_4.Text;
                    dataList.Add(data);
                }

                if (mainForm.panel_data_5.Visible)
                {
                    OrderPrintDataClass data = new OrderPrintDataClass();
                    data.payTypeName = mainForm.label_paytype_5.Text;
                    data.successCount = mainForm.label_paycount_5.Text;
                    data.successFee = mainForm.label_paymoney_5.Text;
                    dataList.Add(data);
                }

                if (mainForm.panel_data_6.Visible)
                {
                    OrderPrintDataClass data = new OrderPrintDataClass();
                    data.payTypeName = mainForm.label_paytype_6.Text;
                    data.successCount = mainForm.label_paycount_6.Text;
                    data.successFee = mainForm.label_paymoney_6.Text;
                    dataList.Add(data);
                }

                if (mainForm.panel_data_7.Visible)
                {
                    OrderPrintDataClass data = new OrderPrintDataClass();
                    data.payTypeName = mainForm.label_paytype_7.Text;
                    data.successCount = mainForm.label_paycount_7.Text;
                    data.successFee = mainForm.label_paymoney_7.Text;
                    dataList.Add(data);
                }

                // Rows go under PRINTDATA_12 in panel order, which matches the order of the
                // service's dataList.
                dict.Add(PrintHelper.PRINTDATA_12, dataList);
                PrintUtil.Print(dict);
            }
            catch (Exception e)
            {
                // A printing failure is only logged; the user gets no feedback.
                LogHelper.WriteLog("TabPageBanlanceModule.PrintBalance==================" + e);
            }
        }
    }
}
