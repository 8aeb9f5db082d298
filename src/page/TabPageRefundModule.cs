/*
 * Handles refunds from the refund tab: a merchant order number typed in textBox_refund is looked
 * up, checked for being refundable and for money left to refund, and then passed to RefundDialog.
 * The dialog reports back through mainForm.refundDetailClass, which is cleared before it opens and
 * shown by ToShowRefundDetail if set when it closes. ToShowRefundDetail moves the single
 * panel_refund_detail onto the selected tab and fills it from the refund record.
 */
using System;
using System.Text;
using DalneVia.tools;
using DalneVia.model;
using DalneVia.dialog;
using DalneVia.result;

namespace DalneVia.page
{
    public class TabPageRefundModule
    {
        /// <summary>
        /// 点击搜索
        /// </summary>
        /// <param name="mainForm"></param>
        public static void DoButtonRefundSearch(MainForm mainForm)
        {
            try
            {
                // Every failed check shows a tip and puts focus back in the search box so the
                // number can be re-entered.
                String orderNoMch = mainForm.textBox_refund.Text;
                if (StringsUtil.IsNullOrEmptyStr(orderNoMch))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000296"));
                    mainForm.textBox_refund.Focus();
                    return;
                }

                // A null result is the only lookup failure checked here; searchOrderClass is then
                // read without a null check.
                SearchOrderResult searchOrderResult = OrderUtil.searchOrderByOrderNoMch(orderNoMch);
                if (null == searchOrderResult)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000286"));
                    mainForm.textBox_refund.Focus();
                    return;
                }

                SearchOrderClass searchOrderClass = searchOrderResult.searchOrderClass;
                // Only a rufundMark of exactly 1 allows a refund.
                if (1 != searchOrderClass.rufundMark)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000297"));
                    mainForm.textBox_refund.Focus();
                    return;
                }

                // Remaining amount is the order money minus what has been refunded and what is
                // still in progress, e.g. 10000 - 3000 - 2000 = 5000; zero or less is rejected.
                long canrefundMoney = searchOrderClass.money - searchOrderClass.refundMoney - searchOrderClass.rfMoneyIng;
                if (0 >= canrefundMoney)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000298"));
                    mainForm.textBox_refund.Focus();
                    return;
                }
                // Stored on the result so RefundDialog receives the remaining amount with the
                // order.
                searchOrderResult.canrefundMoney = canrefundMoney;

                // Cleared so a detail left from an earlier refund is not shown if this dialog sets
                // none.
                mainForm.refundDetailClass = null;
                
                // ShowDialog blocks until the dialog closes; the search box is then cleared
                // whatever the outcome.
                new RefundDialog(mainForm, searchOrderResult).ShowDialog();
                mainForm.textBox_refund.Text = "";
                mainForm.textBox_refund.Focus();

                if (null != mainForm.refundDetailClass)
                {
                    ToShowRefundDetail(mainForm.refundDetailClass, mainForm);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("TabPageRefundModule.DoButtonRefundSearch==================" + e);
            }
        }

        /// <summary>
        /// 显示退款详情
        /// </summary>
        /// <param name="refundDetailClass"></param>
        /// <param name="mainForm"></param>
        public static void ToShowRefundDetail(RefundDetailClass refundDetailClass, MainForm mainForm)
        {
            try
            {
                // The one detail panel is added to the Flow tab's controls or, for any other
                // selected tab, to the Refund tab's, after hiding that tab's own list panel.
                if (mainForm.tabControl.SelectedTab == mainForm.tabPage_Left_Flow)
                {
                    mainForm.panel_flowlist.Visible = false;
                    mainForm.tabPage_Left_Flow.Controls.Add(mainForm.panel_refund_detail);
                }
                else
                {
                    mainForm.panel_refund.Visible = false;
                    mainForm.tabPage_Left_Refund.Controls.Add(mainForm.panel_refund_detail);
                }

                mainForm.panel_refund_detail.Visible = true;
                // Both amounts pass through formatSymbolMoneyFenZhYuan, the same formatter used
                // when resetting the pay amount.
                mainForm.label_refund_detail_show_1.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(refundDetailClass.totalFee));
                mainForm.label_refund_detail_show_2.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(refundDetailClass.refundMoney));

                // The state number is turned into text through REFUND_STATE_MAP, and the panel
                // title repeats that text.
                mainForm.label_refund_detail_show_3.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(refundDetailClass.refundState));
                mainForm.label_refund_detail_title.Text = mainForm.label_refund_detail_show_3.Text;
                mainForm.label_refund_detail_show_4.Text = refundDetailClass.tradeName;
                mainForm.label_refund_detail_show_5.Text = refundDetailClass.tradeTimeNew;
                mainForm.label_refund_detail_show_6.Text = refundDetailClass.transactionId;
                mainForm.label_refund_detail_show_7.Text = refundDetailClass.refundNo;
                mainForm.label_refund_detail_show_8.Text = refundDetailClass.addTime;

                // Row 9, the barcode and the top tip are reset first, so values from a record
                // shown earlier do not remain when this state does not set them.
                mainForm.label_refund_detail_title_9.Text = "";
                mainForm.label_refund_detail_show_9.Text = "";
                mainForm.pictureBox_refund_detail_no.ImageLocation = "";

                mainForm.label_tips_refund_detail_top.Visible = false;

                // States 1, 3 and 5 show TORDARIA000115 with the refund time, if there is one, and a
                // barcode of outRefundNo; state 0 shows TORDARIA000116; any other state shows no tip.
                if (1 == refundDetailClass.refundState || 3 == refundDetailClass.refundState || 5 == refundDetailClass.refundState)
                {
                    mainForm.label_tips_refund_detail_top.Visible = true;
                    mainForm.label_tips_refund_detail_top.Text = ResourceCulture.GetString("TORDARIA000115");

                    // Row 9 is filled only when a refund time is present; otherwise it stays
                    // blank.
                    if (!StringsUtil.IsNullOrEmptyStr(refundDetailClass.refundTime))
                    {
                        mainForm.label_refund_detail_title_9.Text = ResourceCulture.GetString("TORDARIA000114");
                        mainForm.label_refund_detail_show_9.Text = refundDetailClass.refundTime;
                    }

                    // The barcode is built from outRefundNo and shown only when a non-empty
                    // location comes back.
                    String barUrl = QrCodeUtil.getBarCode(refundDetailClass.outRefundNo);
                    if (!StringsUtil.IsNullOrEmptyStr(barUrl))
                    {
                        mainForm.pictureBox_refund_detail_no.ImageLocation = barUrl;
                    }
                }
                else if (0 == refundDetailClass.refundState)
                {
                    mainForm.label_tips_refund_detail_top.Visible = true;
                    mainForm.label_tips_refund_detail_top.Text = ResourceCulture.GetString("TORDARIA000116");
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; the panel may already be visible with only some fields
                // filled.
                LogHelper.WriteLog("TabPageRefundModule.ToShowRefundDetail==================" + e);
            }
        }
    }
}
