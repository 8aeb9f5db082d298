/*
 * Shows the details of an order looked up by merchant order number, and backs the actions offered
 * on that view. DoButtonSearchorderSearch checks the search box and passes the number to
 * ToSearchPayOrderDetail. That method queries OrderUtil and fills one of two shared MainForm
 * panels: the success panel for trade states 2 and 4, or the no-pay panel for every other state.
 * setPayLabelValue hands out up to four optional rows on the success panel in order, tracked by
 * PageDataModel flags. PrintSuccessOrder, affirmOrder and TongBuOrder read their input back from
 * the labels that step filled, and ClearOrderDetail returns the view to the search panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.tools;
using DalneVia.model;
using DalneVia.contant;
using DalneVia.result;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.print;

namespace DalneVia.page
{
    /// <summary>
    /// 搜索订单
    /// </summary> 
    public class TabPageSearchOrderModule
    {
        /// <summary>
        /// Exceptions reaching this handler are logged and not shown to the user.
        /// </summary>
        public static void DoButtonSearchorderSearch(MainForm mainForm)
        {
            try
            {
                string search_orderNoMch = mainForm.textBox_searchorder.Text;
                // Empty input shows a tip and returns focus to the box without querying.
                if (StringsUtil.IsNullOrEmptyStr(search_orderNoMch))
                { 
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000296"));
                    mainForm.textBox_searchorder.Focus();
                    return; 
                }

                // An empty result means the order was not found or the lookup threw. In both cases
                // focus goes back to the box so the number can be retyped.
                string result = ToSearchPayOrderDetail(search_orderNoMch, OrderUtil.DETAIL_SEARCH_ORDER, mainForm);
                if (StringsUtil.IsNullOrEmptyStr(result))
                {
                    mainForm.textBox_searchorder.Focus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("TabPageSearchOrderModule.DoButtonSearchorderSearch==================" + ex);
            }
        }
 


        /**
         * 搜索订单
         */
        public static string ToSearchPayOrderDetail(string searchorderNo, string fromPage, MainForm mainForm)
        {
            // fromPage decides which tab receives the detail panel:
            // OrderUtil.DETAIL_ORDER_PAY_LIST for the flow tab, OrderUtil.DETAIL_SEARCH_ORDER for
            // the search tab. The method returns Contant.MSG_SUCCESS once a panel is filled,
            // otherwise an empty string.
            try
            {
                //查询订单
                SearchOrderResult searchOrderResult = OrderUtil.searchOrderByOrderNoMch(searchorderNo);
                // A null result means no order was found; a tip is shown and the caller gets an
                // empty string.
                if (searchOrderResult == null)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000286"));
                    return string.Empty;
                }

                MchModel mchModel =CommonUtil.mchModel;
                SearchOrderClass search = searchOrderResult.searchOrderClass;
                int tradeState = search.tradeState;
                // The state text from TRADE_STATE_MAP serves both as the panel title and as the
                // status value.
                string tradeStateStr = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(tradeState));
                // States 2 and 4 use the success panel with its extra rows; every other state,
                // including 1, uses the no-pay panel.
                if (tradeState == 2 || tradeState == 4)
                {
                    // In WinForms, adding the shared panel to a tab's Controls removes it from its
                    // previous parent, so the panel moves to whichever tab asked for it. A
                    // fromPage matching neither constant leaves the panel where it was.
                    if (OrderUtil.DETAIL_ORDER_PAY_LIST.Equals(fromPage))
                    {
                        mainForm.tabPage_Left_Flow.Controls.Add(mainForm.panel_order_success);
                        mainForm.panel_flowlist.Visible = false;
                    }
                    else if (OrderUtil.DETAIL_SEARCH_ORDER.Equals(fromPage))
                    {
                        mainForm.tabPage_Left_SearchOrder.Controls.Add(mainForm.panel_order_success);
                        mainForm.panel_searchorder.Visible = false;
                    }

                    mainForm.panel_order_success.Visible = true;
                    mainForm.panel_order_nopay.Visible = false;
                    // Hidden by default; it is shown again below only while the order still awaits
                    // confirmation.
                    mainForm.button_order_success_affirm.Visible = false;

                    mainForm.label_pay_title_1.Text = ResourceCulture.GetString("TORDARIA000057");
                    mainForm.label_pay_title_2.Text = ResourceCulture.GetString("TORDARIA000100");
                    mainForm.label_pay_title_3.Text = ResourceCulture.GetString("TORDARIA000090");
                    mainForm.label_pay_title_4.Text = ResourceCulture.GetString("TORDARIA000054");
                    mainForm.label_pay_title_5.Text = ResourceCulture.GetString("TORDARIA000101");
                    mainForm.label_pay_title_6.Text = ResourceCulture.GetString("TORDARIA000055");
                    mainForm.label_pay_title_7.Text = ResourceCulture.GetString("TORDARIA000084");
                    mainForm.label_pay_title.Text = tradeStateStr;

                    // The raw search.money goes to MoneyUtil as a string for formatting, and
                    // PrintSuccessOrder later copies this formatted text.
                    mainForm.label_pay_show_1.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.money));
                    mainForm.label_pay_show_2.Text = tradeStateStr;
                    mainForm.label_pay_show_3.Text = search.tradeName;
                    mainForm.label_pay_show_4.Text = search.tradeTimeNew;
                    mainForm.label_pay_show_5.Text = search.transactionId;
                    mainForm.label_pay_show_6.Text = search.orderNoMch;

                    // With no userId, or no userName, the merchant name is used instead, and it is
                    // written into search.userName itself.
                    if (StringsUtil.IsNullOrEmptyStr(search.userId))
                    {
                        search.userName = mchModel.mchName;
                    }
                    else
                    {
                        if (StringsUtil.IsNullOrEmptyStr(search.userName))
                        {
                            search.userName = mchModel.mchName;
                        }
                    }

                    mainForm.label_pay_show_7.Text = search.userName;

                    // Rows 8 to 11 are blanked so that values from a previously shown order do not
                    // linger when this order fills fewer rows.
                    mainForm.label_pay_title_8.Text = "";
                    mainForm.label_pay_title_9.Text = "";
                    mainForm.label_pay_title_10.Text = "";
                    mainForm.label_pay_title_11.Text = "";
                    mainForm.label_pay_show_8.Text = "";
                    mainForm.label_pay_show_9.Text = "";
                    mainForm.label_pay_show_10.Text = "";
                    mainForm.label_pay_show_11.Text = "";

                    // With all flags false, the first setPayLabelValue call lands in row 8.
                    PageDataModel pageDataModel = new PageDataModel();
                    pageDataModel.used_1 = false;
                    pageDataModel.used_2 = false;
                    pageDataModel.used_3 = false;
                    pageDataModel.used_4 = false;

                    //退款金额
                    if (tradeState == 4 && search.refundMoney > 0)
                    {
                        string money = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.refundMoney));
                        pageDataModel = setPayLabelValue(pageDataModel, ResourceCulture.GetString("TORDARIA000105"), money, mainForm);
                    }

                    bool isAffirm = false;
                    // Confirmation row: canAffirm 1 always adds it, canAffirm 0 adds it only when
                    // affirm is already "1", and any other value adds none. Example: canAffirm 1
                    // with affirm "0" gives the pending text and a visible confirm button.
                    // canAffirm 0 with affirm "1" gives the confirmed text and keeps the button
                    // hidden. canAffirm 0 with an empty affirm gives no row.
                    if (tradeState == 2)
                    {
                        if (search.canAffirm == 1)
                        {
                            isAffirm = true;
                        }
                        else if (search.canAffirm == 0)
                        {
                            if (!StringsUtil.IsNullOrEmptyStr(search.affirm) && "1".Equals(search.affirm))
                            {
                                isAffirm = true;
                            }
                        }

                        if (isAffirm)
                        {
                            string affirmText = ResourceCulture.GetString("TORDARIA000107");
                            if (!StringsUtil.IsNullOrEmptyStr(search.affirm) && "1".Equals(search.affirm))
                            {
                                affirmText = ResourceCulture.GetString("TORDARIA000108");
                            }
                            else
                            {
                                mainForm.button_order_success_affirm.Visible = true;
                            }
                            pageDataModel = setPayLabelValue(pageDataModel, ResourceCulture.GetString("TORDARIA000106"), affirmText, mainForm);
                        }

                        // The refund-in-progress row appears only for state 2. Its formatted
                        // amount is wrapped in parentheses and followed by a localized suffix.
                        if (search.rfMoneyIng > 0)
                        {
                            string refundIngMoney = "(" + MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.rfMoneyIng)) + ")" + ResourceCulture.GetString("TORDARIA000299");
                            pageDataModel = setPayLabelValue(pageDataModel, ResourceCulture.GetString("TORDARIA000109"), refundIngMoney, mainForm);
                        }
                    }

                    // A positive daMoney adds two rows: first the sum daMoney + money, then
                    // daMoney alone. Example: money 900 and daMoney 100 give 1000 and 100, each
                    // formatted by MoneyUtil.
                    if (search.daMoney > 0)
                    {
                        pageDataModel = setPayLabelValue(pageDataModel, ResourceCulture.GetString("TORDARIA000110"), MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.daMoney + search.money)), mainForm);

                        string discount_value = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.daMoney));
                        pageDataModel = setPayLabelValue(pageDataModel, ResourceCulture.GetString("TORDARIA000111"), discount_value, mainForm);
                    }

                    // Attach gets a row only when it is non-empty; in state 2 this can be the
                    // fifth row requested.
                    if (!StringsUtil.IsNullOrEmptyStr(search.attach))
                    {
                        pageDataModel = setPayLabelValue(pageDataModel, ResourceCulture.GetString("TORDARIA000102"), search.attach, mainForm);
                    }

                    // When QrCodeUtil returns an empty location, the picture box keeps whatever
                    // ImageLocation it already had.
                    string barCodeImg = QrCodeUtil.getBarCode(search.orderNoMch);
                    if (!StringsUtil.IsNullOrEmptyStr(barCodeImg))
                    {
                        mainForm.pictureBox_success_barcode.ImageLocation = barCodeImg;
                    }
                }
                else
                {
                    // The no-pay panel moves the same way. panel_searchorder is hidden below for
                    // either source, whereas the success branch hides it only for the search tab.
                    if (OrderUtil.DETAIL_ORDER_PAY_LIST.Equals(fromPage))
                    {
                        mainForm.tabPage_Left_Flow.Controls.Add(mainForm.panel_order_nopay);
                        mainForm.panel_flowlist.Visible = false;
                    }
                    else if (OrderUtil.DETAIL_SEARCH_ORDER.Equals(fromPage))
                    {
                        mainForm.tabPage_Left_SearchOrder.Controls.Add(mainForm.panel_order_nopay);
                    }

                    mainForm.panel_searchorder.Visible = false;
                    mainForm.panel_order_success.Visible = false;
                    mainForm.panel_order_nopay.Visible = true;

                    mainForm.label_nopay_title_1.Text = ResourceCulture.GetString("TORDARIA000057");
                    mainForm.label_nopay_title_2.Text = ResourceCulture.GetString("TORDARIA000100");
                    mainForm.label_nopay_title_3.Text = ResourceCulture.GetString("TORDARIA000090");
                    mainForm.label_nopay_title_4.Text = ResourceCulture.GetString("TORDARIA000132");
                    mainForm.label_nopay_title_5.Text = ResourceCulture.GetString("TORDARIA000055");
                    mainForm.label_nopay_title_6.Text = ResourceCulture.GetString("TORDARIA000084"); 
                    mainForm.label_nopay_titile.Text = tradeStateStr;

                    mainForm.label_nopay_show_1.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.money));
                    mainForm.label_nopay_show_2.Text = tradeStateStr;
                    mainForm.label_nopay_show_3.Text = search.tradeName;
                    mainForm.label_nopay_show_4.Text = search.tradeTimeNew;
                    mainForm.textBox_nopay_show_1.Text = search.orderNoMch; 
                    // The out trade number is kept in a hidden label so that TongBuOrder can read
                    // it back.
                    mainForm.label_nopay_noshow_outtradeno.Text = search.outTradeNo;
                    mainForm.label_nopay_noshow_outtradeno.Visible = false;

                    if (StringsUtil.IsNullOrEmptyStr(search.userId))
                    {
                        search.userName = mchModel.mchName;
                    }
                    else
                    {
                        if (StringsUtil.IsNullOrEmptyStr(search.userName))
                        {
                            search.userName = mchModel.mchName;
                        }
                    }

                    mainForm.label_nopay_show_6.Text = search.userName;

                    if (!StringsUtil.IsNullOrEmptyStr(search.attach))
                    {
                        mainForm.label_nopay_show_7.Text = search.attach;
                        mainForm.label_nopay_title_7.Text = ResourceCulture.GetString("TORDARIA000102");
                    }
                    else
                    {
                        mainForm.label_nopay_show_7.Text = "";
                        mainForm.label_nopay_title_7.Text = "";
                    }
                    // Only state 1 shows the sync button and its detail label.
                    if (tradeState == 1)
                    {
                        mainForm.button_order_nopay_tongbu.Visible = true;
                        mainForm.label_nopay_detail.Visible = true;
                    }
                    else
                    {
                        mainForm.button_order_nopay_tongbu.Visible = false;
                        mainForm.label_nopay_detail.Visible = false;
                    }

                }

                // DoButtonSearchorderSearch only checks whether this value is empty.
                return Contant.MSG_SUCCESS;
            }
            catch (Exception ex)
            {
                // The exception is logged and execution falls through to the empty-string return,
                // with no message shown.
                LogHelper.WriteLog("TabPageSearchOrderModule.ToSearchPayOrderDetail==================" + ex);
            }

            return string.Empty;
        }


 






        /// <summary>
        /// Writes a title/value pair into the first free extra row (8 to 11) and marks that row
        /// used in the same PageDataModel it returns. Once rows 8 to 10 are taken, every further
        /// call writes row 11 and replaces what was there. Example: five calls fill rows 8, 9, 10
        /// and 11, then overwrite 11.
        /// </summary>
        public static PageDataModel setPayLabelValue(PageDataModel pageDataModel, string title,string value, MainForm mainForm)
        {
            if (!pageDataModel.used_1)
            {
                mainForm.label_pay_title_8.Text = title;
                mainForm.label_pay_show_8.Text = value;
                pageDataModel.used_1 = true;
            }
            else if (!pageDataModel.used_2)
            {
                mainForm.label_pay_title_9.Text = title;
                mainForm.label_pay_show_9.Text = value;
                pageDataModel.used_2 = true;
            }
            else if (!pageDataModel.used_3)
            {
                mainForm.label_pay_title_10.Text = title;
                mainForm.label_pay_show_10.Text = value;
                pageDataModel.used_3 = true;
            }
            else 
            {
                mainForm.label_pay_title_11.Text = title;
                mainForm.label_pay_show_11.Text = value;
                pageDataModel.used_4 = true;
            } 
            return pageDataModel;
        }





        /**
         * 清空详情
         */
        public static void ClearOrderDetail(MainForm mainForm)
        {
            // Returns the tab to its search state: the search panel is shown, both detail panels
            // are hidden, their labels and barcode location are emptied, and the search box is
            // cleared and focused.
            mainForm.panel_searchorder.Visible = true;
            mainForm.panel_order_success.Visible = false;
            mainForm.panel_order_nopay.Visible = false;

            mainForm.label_pay_title_1.Text = "";
            mainForm.label_pay_title_2.Text = "";
            mainForm.label_pay_title_3.Text = "";
            mainForm.label_pay_title_4.Text = "";
            mainForm.label_pay_title_5.Text = "";
            mainForm.label_pay_title_6.Text = "";
            mainForm.label_pay_title_7.Text = ""; 
            mainForm.label_pay_title.Text = ""; 
            mainForm.label_pay_show_1.Text = "";
            mainForm.label_pay_show_2.Text = "";
            mainForm.label_pay_show_3.Text = "";
            mainForm.label_pay_show_4.Text = "";
            mainForm.label_pay_show_5.Text = "";
            mainForm.label_pay_show_6.Text = "";
              
            mainForm.label_pay_title_8.Text = "";
            mainForm.label_pay_title_9.Text = "";
            mainForm.label_pay_title_10.Text = "";
            mainForm.label_pay_title_11.Text = "";
            mainForm.label_pay_show_8.Text = "";
            mainForm.label_pay_show_9.Text = "";
            mainForm.label_pay_show_10.Text = "";
            mainForm.label_pay_show_11.Text = "";

            mainForm.pictureBox_success_barcode.ImageLocation = "";

            mainForm.label_nopay_noshow_outtradeno.Text = "";
            mainForm.label_nopay_title_7.Text = "";
            mainForm.label_nopay_titile.Text = ""; 
            mainForm.label_nopay_show_1.Text = "";
            mainForm.label_nopay_show_2.Text = "";
            mainForm.label_nopay_show_3.Text = "";
            mainForm.label_nopay_show_4.Text = "";
            mainForm.textBox_nopay_show_1.Text = "";
            mainForm.label_nopay_show_6.Text = ""; 
            mainForm.label_nopay_show_7.Text = "";

            mainForm.textBox_searchorder.Text = "";
            mainForm.textBox_searchorder.Focus();
        }




        /**
         * 同步订单
         */
        public static void TongBuOrder(MainForm mainForm)
        {
            try
            {
                // The button stays disabled for the duration of the query; the finally block
                // re-enables it on every exit, including early returns and exceptions.
                mainForm.button_order_nopay_tongbu.Enabled = false;
                // Reads the value ToSearchPayOrderDetail stored in the hidden label; an empty
                // value means no no-pay order is loaded.
                string outTradeNo = mainForm.label_nopay_noshow_outtradeno.Text;
                if (StringsUtil.IsNullOrEmptyStr(outTradeNo))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000300"));
                    return;
                }

                MchModel mchModel = CommonUtil.mchModel;
                // The query request is built from the logged-in merchant in CommonUtil.mchModel
                // plus the stored out trade number.
                QueryOrderStatusForm queryOrderStatusForm = new QueryOrderStatusForm();
                queryOrderStatusForm.mchId = mchModel.mchId;
                queryOrderStatusForm.outTradeNo = outTradeNo;
                queryOrderStatusForm.service = Contant.UNIFIED_SEARCH_ORDER;
                queryOrderStatusForm.signKey = mchModel.signKey;
                queryOrderStatusForm.userId = mchModel.id;
                QueryOrderStatusResult queryOrderStatusResult = TordariaService.getInstance().payQueryOrder(queryOrderStatusForm);
                // Anything other than a non-null, successful result that carries messageClass is
                // reported with the same tip as an order that is still not in state 2.
                if (queryOrderStatusResult == null || Contant.RESULT_SUCCESS != queryOrderStatusResult.result || queryOrderStatusResult.messageClass == null)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000300"));
                    return;
                }

                QueryOrderStatusClass orderStatusClass = queryOrderStatusResult.messageClass;
                string status = Convert.ToString(orderStatusClass.state);
                // Only state "2" gets its own tip. Nothing in this method refreshes the displayed
                // panel.
                if ("2".Equals(status))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000301"));
                    return;
                }
                else
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000300"));
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("TabPageSearchOrderModule.TongBuOrder==================" + ex);
            }
            finally
            {
                mainForm.button_order_nopay_tongbu.Enabled = true;
            }
        }





        /**
         * 打印
         */
        public static void PrintSuccessOrder(MainForm mainForm)
        {
            // Print data is copied from the success panel's labels and barcode image, so it
            // reflects whatever ToSearchPayOrderDetail last displayed. The cashier field takes the
            // user name, or the merchant-name fallback, from label_pay_show_7.
            SuccessOrderPrintDataModel printDataModel = new SuccessOrderPrintDataModel();
            printDataModel.cachier = mainForm.label_pay_show_7.Text;
            printDataModel.money = mainForm.label_pay_show_1.Text;
            printDataModel.orderNoMch = mainForm.label_pay_show_6.Text;
            printDataModel.tradeName = mainForm.label_pay_show_3.Text;
            printDataModel.tradeStatus = mainForm.label_pay_show_2.Text;
            printDataModel.tradeTime = mainForm.label_pay_show_4.Text;
            printDataModel.transactionId = mainForm.label_pay_show_5.Text;
            printDataModel.image = mainForm.pictureBox_success_barcode.Image;
            OrderUtil.AssembleSuccessOrderPrintData(printDataModel);
        }







        /**
         * 订单确认
         */
        public static void affirmOrder(MainForm mainForm)
        {
            try
            {
                // The order number comes from the success panel label, so an order must already be
                // displayed.
                string orderNoMch = mainForm.label_pay_show_6.Text;
                if (StringsUtil.IsNullOrEmptyStr(orderNoMch))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000302"));
                    return;
                }
                MchModel mchModel = CommonUtil.mchModel;
                AffirmForm affirmForm = new AffirmForm();
                affirmForm.mchId = mchModel.mchId;
                affirmForm.signKey = mchModel.signKey;
                // When isAdmin is "0", realname is recorded with the id in parentheses; any other
                // value uses the merchant name instead. Example: id 15 with isAdmin "0" gives
                // realname followed by "(15)".
                if ("0".Equals(mchModel.isAdmin))
                {
                    affirmForm.affirmUser = mchModel.realname + "(" + mchModel.id + ")";
                }
                else
                {
                    affirmForm.affirmUser = mchModel.mchName + "(" + mchModel.id + ")";
                }
                affirmForm.uId = mchModel.id;
                affirmForm.orderNoMch = orderNoMch;

                BaseResult baseResult = TordariaService.getInstance().orderAffirm(affirmForm);
                // If the call fails, a message supplied by the server is shown when present;
                // otherwise the generic tip is used.
                if (baseResult == null || Contant.RESULT_SUCCESS != baseResult.result)
                {
                    if (baseResult != null && !StringsUtil.IsNullOrEmptyStr(baseResult.message))
                    {
                        DialogsUtil.ShowMessageBoxTips(baseResult.message);
                        return;
                    }
                    
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000302"));
                    return;
                }

                // Row 8 is the confirmation row here. The button is shown only in state 2, where
                // no refund row comes first, so confirmation was the first row setPayLabelValue
                // filled.
                mainForm.label_pay_show_8.Text = ResourceCulture.GetString("TORDARIA000108");
                mainForm.button_order_success_affirm.Visible = false;
            }
            catch (Exception ex)
            {
                // Failures are only logged; the button and labels stay as they were.
                LogHelper.WriteLog("TabPageSearchOrderModule.affirmOrder==================" + ex);
            }
        }

    }
}
