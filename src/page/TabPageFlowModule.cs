/*
 * Runs the flow list screen of MainForm. The screen has a pay tab and a refund tab, and each tab
 * has six fixed rows: row n is a panel holding cells named ..._n_1 to ..._n_5, and refund rows
 * also have a label ..._n_3 beside the text box. The clear methods reset a tab to one placeholder
 * row, the Set...ListData methods fill one row per record by zero-based index, and the Get...
 * methods map a clicked control back to its row by searching its Name. No field records the
 * selected row. Every highlight method instead reads and writes the same marker: a visible row's
 * first cell having BackColor equal to ContantColor.COLOR_237_241_245.
 */
using System;
using DalneVia.contant;
using DalneVia.result;
using DalneVia.tools;
using System.Windows.Forms;
using System.Drawing;

namespace DalneVia.page
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own. Each method receives the MainForm
    /// and works directly on its public controls, so calls have to be made on the thread that owns
    /// the form, as Windows Forms requires. The row layout is hard-coded into control names, so
    /// adding a seventh row means adding a branch to every method here.
    /// </summary>
    public class TabPageFlowModule
    {
        //清空流水界面数据
        public static void ClearFlowPayData(MainForm mainForm)
        {
            // Blanks the text of all thirty pay cells (six rows of five cells) before the panels
            // are hidden. A row shown again later therefore cannot display leftover text from an
            // earlier query in a cell that a failed fill did not reach. ForeColor and BackColor
            // are not reset here. SetFlowPayListData sets ForeColor again for each row it fills,
            // but a highlight BackColor stays on a row until a restore or cancel method repaints
            // it.
            mainForm.label_flow_pay_data_1_1.Text = "";
            mainForm.label_flow_pay_data_1_2.Text = "";
            mainForm.textBox_flow_pay_data_1_3.Text = "";
            mainForm.label_flow_pay_data_1_4.Text = "";
            mainForm.label_flow_pay_data_1_5.Text = "";

            mainForm.label_flow_pay_data_2_1.Text = "";
            mainForm.label_flow_pay_data_2_2.Text = "";
            mainForm.textBox_flow_pay_data_2_3.Text = "";
            mainForm.label_flow_pay_data_2_4.Text = "";
            mainForm.label_flow_pay_data_2_5.Text = "";

            mainForm.label_flow_pay_data_3_1.Text = "";
            mainForm.label_flow_pay_data_3_2.Text = "";
            mainForm.textBox_flow_pay_data_3_3.Text = "";
            mainForm.label_flow_pay_data_3_4.Text = "";
            mainForm.label_flow_pay_data_3_5.Text = "";

            mainForm.label_flow_pay_data_4_1.Text = "";
            mainForm.label_flow_pay_data_4_2.Text = "";
            mainForm.textBox_flow_pay_data_4_3.Text = "";
            mainForm.label_flow_pay_data_4_4.Text = "";
            mainForm.label_flow_pay_data_4_5.Text = "";

            mainForm.label_flow_pay_data_5_1.Text = "";
            mainForm.label_flow_pay_data_5_2.Text = "";
            mainForm.textBox_flow_pay_data_5_3.Text = "";
            mainForm.label_flow_pay_data_5_4.Text = "";
            mainForm.label_flow_pay_data_5_5.Text = "";

            mainForm.label_flow_pay_data_6_1.Text = "";
            mainForm.label_flow_pay_data_6_2.Text = "";
            mainForm.textBox_flow_pay_data_6_3.Text = "";
            mainForm.label_flow_pay_data_6_4.Text = "";
            mainForm.label_flow_pay_data_6_5.Text = "";

            // Hiding every panel and then showing panel 1 leaves exactly one visible row. This
            // holds whatever rows were visible before, so the clear can be called at any time
            // without tracking how many rows the previous query displayed.
            mainForm.panel_flow_pay_data_1.Visible = false;
            mainForm.panel_flow_pay_data_2.Visible = false;
            mainForm.panel_flow_pay_data_3.Visible = false;
            mainForm.panel_flow_pay_data_4.Visible = false;
            mainForm.panel_flow_pay_data_5.Visible = false;
            mainForm.panel_flow_pay_data_6.Visible = false;

            // Row 1 stays visible as the empty-list placeholder, and its order-number box receives
            // the localized text that ResourceCulture returns for the given key. Until
            // SetFlowPayListData is called with index 0, GetDetailPayOrderNoMch on row 1 returns
            // that placeholder text rather than an empty string. GetIdByQuickSearchPayDetail does
            // the same if row 1 still carries the highlight color.
            mainForm.panel_flow_pay_data_1.Visible = true;
			mainForm.textBox_flow_pay_data_1_3.Text = ResourceCulture.GetString("TORDARIA000293");//"暂无数据";

		}

        //清空流水界面数据
        public static void ClearFlowRefundData(MainForm mainForm)
        {
            // Refund rows have six text fields each, because column 3 holds both a label and a
            // text box, so thirty-six values are blanked. Both parts of column 3 are cleared. The
            // label keeps the number that GetDetailOutRefundNo reads, and a stale value there
            // would let a click on an old row resolve to a previous query's refund.
            mainForm.label_flow_refund_data_1_1.Text = "";
            mainForm.label_flow_refund_data_1_2.Text = "";
            mainForm.label_flow_refund_data_1_3.Text = "";
            mainForm.textBox_flow_refund_data_1_3.Text = "";
            mainForm.label_flow_refund_data_1_4.Text = "";
            mainForm.label_flow_refund_data_1_5.Text = "";

            mainForm.label_flow_refund_data_2_1.Text = "";
            mainForm.label_flow_refund_data_2_2.Text = "";
            mainForm.label_flow_refund_data_2_3.Text = "";
            mainForm.textBox_flow_refund_data_2_3.Text = "";
            mainForm.label_flow_refund_data_2_4.Text = "";
            mainForm.label_flow_refund_data_2_5.Text = "";

            mainForm.label_flow_refund_data_3_1.Text = "";
            mainForm.label_flow_refund_data_3_2.Text = "";
            mainForm.label_flow_refund_data_3_3.Text = "";
            mainForm.textBox_flow_refund_data_3_3.Text = "";
            mainForm.label_flow_refund_data_3_4.Text = "";
            mainForm.label_flow_refund_data_3_5.Text = "";

            mainForm.label_flow_refund_data_4_1.Text = "";
            mainForm.label_flow_refund_data_4_2.Text = "";
            mainForm.label_flow_refund_data_4_3.Text = "";
            mainForm.textBox_flow_refund_data_4_3.Text = "";
            mainForm.label_flow_refund_data_4_4.Text = "";
            mainForm.label_flow_refund_data_4_5.Text = "";

            mainForm.label_flow_refund_data_5_1.Text = "";
            mainForm.label_flow_refund_data_5_2.Text = "";
            mainForm.label_flow_refund_data_5_3.Text = "";
            mainForm.textBox_flow_refund_data_5_3.Text = "";
            mainForm.label_flow_refund_data_5_4.Text = "";
            mainForm.label_flow_refund_data_5_5.Text = "";

            mainForm.label_flow_refund_data_6_1.Text = "";
            mainForm.label_flow_refund_data_6_2.Text = "";
            mainForm.label_flow_refund_data_6_3.Text = "";
            mainForm.textBox_flow_refund_data_6_3.Text = "";
            mainForm.label_flow_refund_data_6_4.Text = "";
            mainForm.label_flow_refund_data_6_5.Text = "";

            // Uses the same hide-all-then-show-row-1 order as the pay clear, so afterwards only
            // refund row 1 is visible, whatever the earlier query displayed.
            mainForm.panel_flow_refund_data_1.Visible = false;
            mainForm.panel_flow_refund_data_2.Visible = false;
            mainForm.panel_flow_refund_data_3.Visible = false;
            mainForm.panel_flow_refund_data_4.Visible = false;
            mainForm.panel_flow_refund_data_5.Visible = false;
            mainForm.panel_flow_refund_data_6.Visible = false;

            // The placeholder text goes only into textBox_flow_refund_data_1_3.
            // label_flow_refund_data_1_3 stays empty, so GetDetailOutRefundNo for a click on row 1
            // after a clear returns an empty string instead of the placeholder.
            mainForm.panel_flow_refund_data_1.Visible = true;
			mainForm.textBox_flow_refund_data_1_3.Text = ResourceCulture.GetString("TORDARIA000293");//"暂无数据";
        }

        /// <summary>
        /// i is a zero-based index: 0 fills row 1 and 5 fills row 6. Any other value, such as
        /// negative or 6 and above, matches no branch, so nothing changes and nothing is logged.
        /// The method never hides rows or blanks the target row first. After ClearFlowPayData,
        /// calling it for indexes 0 to n-1 shows exactly n rows. For example, three records filled
        /// with i = 0, 1, 2 leave panels 1 to 3 visible and panels 4 to 6 still hidden from the
        /// clear.
        /// </summary>
        public static void SetFlowPayListData(int i, SearchPayListClass temp, MainForm mainForm)
        {
            // Every statement, including the reads of temp, sits inside the try. A null temp, or a
            // lookup or format helper that throws, is therefore caught and logged instead of
            // reaching the caller. Colors and visibility are set before the text fields, so a
            // failure partway through leaves the row visible with its colors applied and only the
            // earlier cells filled.
            try
            {
                // Both values are read once before branching. A null temp therefore fails here,
                // before any control has been touched, and the form stays exactly as it was.
                string orderNoMch = temp.orderNoMch;
                int state = temp.tradeState;

                // The six branches are identical apart from the row number in the control names. A
                // change to a column's colors, source field or formatting has to be made in all
                // six branches, or rows will render differently.
                if (i == 0)
                {
                    // A tradeState of exactly 1 paints all five cells, the amount included, in
                    // SystemColors.AppWorkspace. Any other value gives black text with the amount
                    // in CustomStyle.GetFontColor(). Both colors are written on every fill because
                    // rows are reused across queries and the clear methods do not reset ForeColor.
                    // Without this, a row would keep the colors of whatever record it showed
                    // before.
                    if (state == 1)
                    {
                        mainForm.label_flow_pay_data_1_1.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_1_2.ForeColor = SystemColors.AppWorkspace;
                        mainForm.textBox_flow_pay_data_1_3.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_1_4.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_1_5.ForeColor = SystemColors.AppWorkspace;
                    }
                    else
                    {
                        mainForm.label_flow_pay_data_1_1.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_1_2.ForeColor = Color.Black;
                        mainForm.textBox_flow_pay_data_1_3.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_1_4.ForeColor = Color.Black;
                        // The amount cell takes its color from CustomStyle rather than black, so
                        // it stands out from the other cells of a row whose state is not 1.
                        mainForm.label_flow_pay_data_1_5.ForeColor = CustomStyle.GetFontColor();
                    }

                    // The panel is shown before any text is written. If a later lookup or format
                    // call throws, the row stays visible with the cells after the failing one
                    // still blank, or still holding what the clear left.
                    mainForm.panel_flow_pay_data_1.Visible = true;
                    //支付类型
                    mainForm.label_flow_pay_data_1_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, temp.apiProvider);
                    //支付时间
                    mainForm.label_flow_pay_data_1_2.Text = DateUtil.GetHHmmss(temp.tradeTimeNew);
                    //订单号
                    mainForm.textBox_flow_pay_data_1_3.Text = orderNoMch;
                    //订单状态
                    mainForm.label_flow_pay_data_1_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(temp.tradeState));
                    //订单金额
                    mainForm.label_flow_pay_data_1_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.money));
                }

                else if (i == 1)
                {
                    // Index 1 fills row 2. The color rule and field order match row 1's branch,
                    // but the statements are written out again against the row-2 controls.
                    if (state == 1)
                    {
                        mainForm.label_flow_pay_data_2_1.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_2_2.ForeColor = SystemColors.AppWorkspace;
                        mainForm.textBox_flow_pay_data_2_3.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_2_4.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_2_5.ForeColor = SystemColors.AppWorkspace;
                    }
                    else
                    {
                        mainForm.label_flow_pay_data_2_1.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_2_2.ForeColor = Color.Black;
                        mainForm.textBox_flow_pay_data_2_3.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_2_4.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_2_5.ForeColor = CustomStyle.GetFontColor();
                    }
                    // Row 2's panel is shown after its colors are set and before its text, the
                    // same order used for every row.
                    mainForm.panel_flow_pay_data_2.Visible = true;
                    //支付类型
                    mainForm.label_flow_pay_data_2_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, temp.apiProvider);
                    //支付时间
                    mainForm.label_flow_pay_data_2_2.Text = DateUtil.GetHHmmss(temp.tradeTimeNew);
                    //订单号
                    mainForm.textBox_flow_pay_data_2_3.Text = orderNoMch;
                    //订单状态
                    mainForm.label_flow_pay_data_2_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(temp.tradeState));
                    //订单金额
                    mainForm.label_flow_pay_data_2_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.money));
                }

                else if (i == 2)
                {
                    // Index 2 fills row 3, with the same color rule and the same five fields in
                    // the same order.
                    if (state == 1)
                    {
                        mainForm.label_flow_pay_data_3_1.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_3_2.ForeColor = SystemColors.AppWorkspace;
                        mainForm.textBox_flow_pay_data_3_3.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_3_4.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_3_5.ForeColor = SystemColors.AppWorkspace;
                    }
                    else
                    {
                        mainForm.label_flow_pay_data_3_1.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_3_2.ForeColor = Color.Black;
                        mainForm.textBox_flow_pay_data_3_3.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_3_4.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_3_5.ForeColor = CustomStyle.GetFontColor();
                    }
                    mainForm.panel_flow_pay_data_3.Visible = true;
                    //支付类型
                    mainForm.label_flow_pay_data_3_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, temp.apiProvider);
                    //支付时间
                    mainForm.label_flow_pay_data_3_2.Text = DateUtil.GetHHmmss(temp.tradeTimeNew);
                    //订单号
                    mainForm.textBox_flow_pay_data_3_3.Text = orderNoMch;
                    //订单状态
                    mainForm.label_flow_pay_data_3_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(temp.tradeState));
                    //订单金额
                    mainForm.label_flow_pay_data_3_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.money));
                }

                else if (i == 3)
                {
                    // Index 3 fills row 4, again with the state-1 grey rule and the same field
                    // mapping.
                    if (state == 1)
                    {
                        mainForm.label_flow_pay_data_4_1.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_4_2.ForeColor = SystemColors.AppWorkspace;
                        mainForm.textBox_flow_pay_data_4_3.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_4_4.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_4_5.ForeColor = SystemColors.AppWorkspace;
                    }
                    else
                    {
                        mainForm.label_flow_pay_data_4_1.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_4_2.ForeColor = Color.Black;
                        mainForm.textBox_flow_pay_data_4_3.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_4_4.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_4_5.ForeColor = CustomStyle.GetFontColor();
                    }
                    mainForm.panel_flow_pay_data_4.Visible = true;
                    //支付类型
                    mainForm.label_flow_pay_data_4_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, temp.apiProvider);
                    //支付时间
                    mainForm.label_flow_pay_data_4_2.Text = DateUtil.GetHHmmss(temp.tradeTimeNew);
                    //订单号
                    mainForm.textBox_flow_pay_data_4_3.Text = orderNoMch;
                    //订单状态
                    mainForm.label_flow_pay_data_4_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(temp.tradeState));
                    //订单金额
                    mainForm.label_flow_pay_data_4_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.money));
                }

                else if (i == 4)
                {
                    // Index 4 fills row 5. Keep it in step with the other branches when changing a
                    // column.
                    if (state == 1)
                    {
                        mainForm.label_flow_pay_data_5_1.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_5_2.ForeColor = SystemColors.AppWorkspace;
                        mainForm.textBox_flow_pay_data_5_3.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_5_4.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_5_5.ForeColor = SystemColors.AppWorkspace;
                    }
                    else
                    {
                        mainForm.label_flow_pay_data_5_1.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_5_2.ForeColor = Color.Black;
                        mainForm.textBox_flow_pay_data_5_3.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_5_4.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_5_5.ForeColor = CustomStyle.GetFontColor();
                    }
                    mainForm.panel_flow_pay_data_5.Visible = true;
                    //支付类型
                    mainForm.label_flow_pay_data_5_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, temp.apiProvider);
                    //支付时间
                    mainForm.label_flow_pay_data_5_2.Text = DateUtil.GetHHmmss(temp.tradeTimeNew);
                    //订单号
                    mainForm.textBox_flow_pay_data_5_3.Text = orderNoMch;
                    //订单状态
                    mainForm.label_flow_pay_data_5_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(temp.tradeState));
                    //订单金额
                    mainForm.label_flow_pay_data_5_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.money));
                }

                else if (i == 5)
                {
                    // Index 5 fills row 6, the last row. Records beyond the sixth have no row and
                    // fall past every branch.
                    if (state == 1)
                    {
                        mainForm.label_flow_pay_data_6_1.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_6_2.ForeColor = SystemColors.AppWorkspace;
                        mainForm.textBox_flow_pay_data_6_3.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_6_4.ForeColor = SystemColors.AppWorkspace;
                        mainForm.label_flow_pay_data_6_5.ForeColor = SystemColors.AppWorkspace;
                    }
                    else
                    {
                        mainForm.label_flow_pay_data_6_1.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_6_2.ForeColor = Color.Black;
                        mainForm.textBox_flow_pay_data_6_3.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_6_4.ForeColor = Color.Black;
                        mainForm.label_flow_pay_data_6_5.ForeColor = CustomStyle.GetFontColor();
                    }
                    mainForm.panel_flow_pay_data_6.Visible = true;
                    //支付类型
                    mainForm.label_flow_pay_data_6_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, temp.apiProvider);
                    //支付时间
                    mainForm.label_flow_pay_data_6_2.Text = DateUtil.GetHHmmss(temp.tradeTimeNew);
                    //订单号
                    mainForm.textBox_flow_pay_data_6_3.Text = orderNoMch;
                    //订单状态
                    mainForm.label_flow_pay_data_6_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(temp.tradeState));
                    //订单金额
                    mainForm.label_flow_pay_data_6_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.money));
                }
            }
            catch (Exception ex)
            {
                // The prefix is joined with the exception, and string concatenation calls
                // ex.ToString(), so the log gets the exception type, message and stack trace. The
                // exception is not rethrown, so a caller looping over records goes on to the next
                // index even though this row may be half filled.
                LogHelper.WriteLog("TabPageFlowModule.SetFlowPayListData==================" + ex);
            }
        }

        /// <summary>
        /// Uses the same index rule as the pay version: 0 to 5 fill rows 1 to 6, other values do
        /// nothing. There is no color rule here, so refund cells keep whatever ForeColor they
        /// already had. Column 3 carries two values: the text box gets refundNo and the label gets
        /// outRefundNo. GetDetailOutRefundNo reads only the label, so the label must be filled for
        /// a click on the row to resolve.
        /// </summary>
        public static void SetFlowRefundListData(int i, SearchRefundListClass temp, MainForm mainForm)
        {
            // As in the pay method, the reads of temp and all control updates are inside the try,
            // so a null record or a failing helper is logged and the caller continues.
            try
            {
                // Both numbers are read before branching, so a null temp throws here before any
                // refund control changes.
                string refundNo = temp.refundNo;
                string outRefundNo = temp.outRefundNo;

                if (i == 0)
                {
                    // The panel is made visible before its cells are filled. A failure in a later
                    // lookup leaves the row visible with blank or earlier text in the remaining
                    // cells.
                    mainForm.panel_flow_refund_data_1.Visible = true;

                    // apiProvider goes through Convert.ToString before the PAY_TYPE_MAP lookup,
                    // the same map the pay tab uses. The refund state is also turned into its
                    // string form and looked up in REFUND_STATE_MAP, so a refundState of 3 is
                    // looked up under the key "3".
                    mainForm.label_flow_refund_data_1_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(temp.apiProvider));
                    mainForm.label_flow_refund_data_1_2.Text = DateUtil.GetHHmmss(temp.refundTimeNew);
                    //退款号
                    mainForm.textBox_flow_refund_data_1_3.Text = refundNo;
                    //退款单号
                    mainForm.label_flow_refund_data_1_3.Text = outRefundNo;
                    mainForm.label_flow_refund_data_1_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(temp.refundState));
                    // The refund fee is converted to a string and passed to
                    // MoneyUtil.formatSymbolMoneyFenZhYuan, the same formatter the pay tab uses
                    // for its amount.
                    mainForm.label_flow_refund_data_1_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.refundFee));
                }

                else if (i == 1)
                {
                    // Index 1 fills refund row 2. The mapping of fields to cells is identical to
                    // row 1's, so changes must be repeated here.
                    mainForm.panel_flow_refund_data_2.Visible = true;

                    mainForm.label_flow_refund_data_2_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(temp.apiProvider));
                    mainForm.label_flow_refund_data_2_2.Text = DateUtil.GetHHmmss(temp.refundTimeNew);
                    //退款号
                    mainForm.textBox_flow_refund_data_2_3.Text = refundNo;
                    //退款单号
                    mainForm.label_flow_refund_data_2_3.Text = outRefundNo;
                    mainForm.label_flow_refund_data_2_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(temp.refundState));
                    mainForm.label_flow_refund_data_2_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.refundFee));
                }

                else if (i == 2)
                {
                    // Index 2 fills refund row 3, with text box and label of column 3 again
                    // receiving refundNo and outRefundNo respectively.
                    mainForm.panel_flow_refund_data_3.Visible = true;

                    mainForm.label_flow_refund_data_3_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(temp.apiProvider));
                    mainForm.label_flow_refund_data_3_2.Text = DateUtil.GetHHmmss(temp.refundTimeNew);
                    //退款号
                    mainForm.textBox_flow_refund_data_3_3.Text = refundNo;
                    //退款单号
                    mainForm.label_flow_refund_data_3_3.Text = outRefundNo;
                    mainForm.label_flow_refund_data_3_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(temp.refundState));
                    mainForm.label_flow_refund_data_3_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.refundFee));
                }

                else if (i == 3)
                {
                    // Index 3 fills refund row 4 with the same mapping.
                    mainForm.panel_flow_refund_data_4.Visible = true;

                    mainForm.label_flow_refund_data_4_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(temp.apiProvider));
                    mainForm.label_flow_refund_data_4_2.Text = DateUtil.GetHHmmss(temp.refundTimeNew);
                    //退款号
                    mainForm.textBox_flow_refund_data_4_3.Text = refundNo;
                    //退款单号
                    mainForm.label_flow_refund_data_4_3.Text = outRefundNo;
                    mainForm.label_flow_refund_data_4_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(temp.refundState));
                    mainForm.label_flow_refund_data_4_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.refundFee));
                }

                else if (i == 4)
                {
                    // Index 4 fills refund row 5 with the same mapping.
                    mainForm.panel_flow_refund_data_5.Visible = true;

                    mainForm.label_flow_refund_data_5_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(temp.apiProvider));
                    mainForm.label_flow_refund_data_5_2.Text = DateUtil.GetHHmmss(temp.refundTimeNew);
                    //退款号
                    mainForm.textBox_flow_refund_data_5_3.Text = refundNo;
                    //退款单号
                    mainForm.label_flow_refund_data_5_3.Text = outRefundNo;
                    mainForm.label_flow_refund_data_5_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(temp.refundState));
                    mainForm.label_flow_refund_data_5_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.refundFee));
                }

                else if (i == 5)
                {
                    // Index 5 fills refund row 6, the last one. Later records have nowhere to go.
                    mainForm.panel_flow_refund_data_6.Visible = true;

                    mainForm.label_flow_refund_data_6_1.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, Convert.ToString(temp.apiProvider));
                    mainForm.label_flow_refund_data_6_2.Text = DateUtil.GetHHmmss(temp.refundTimeNew);
                    //退款号
                    mainForm.textBox_flow_refund_data_6_3.Text = refundNo;
                    //退款单号
                    mainForm.label_flow_refund_data_6_3.Text = outRefundNo;
                    mainForm.label_flow_refund_data_6_4.Text = DynamicDataUtil.GetMapsValue(DynamicDataUtil.REFUND_STATE_MAP, Convert.ToString(temp.refundState));
                    mainForm.label_flow_refund_data_6_5.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(temp.refundFee));
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception text through ToString in the concatenation and swallows
                // it, so the refund list keeps whatever rows were filled before the failure.
                LogHelper.WriteLog("TabPageFlowModule.SetFlowRefundListData==================" + ex);
            }
        }



        //获取当前点击的商户订单号
        public static string GetDetailPayOrderNoMch(object sender, MainForm mainForm)
        {
            // Starts as an empty string, which is returned unchanged when the sender is null, is
            // not a Label, TextBox or Panel, or has a name that contains no row prefix. The `is`
            // checks are false for null, so a null sender needs no separate guard.
            string orderNoMch = string.Empty;
            // Label and Panel senders are resolved by searching the Name for the row prefix, and
            // the first match in order 1 to 6 wins. For example, "label_flow_pay_data_3_4"
            // contains "label_flow_pay_data_3" and so reads row 3's order number. Because Contains
            // matches substrings, a future row 10 would be caught by the row-1 test, so adding
            // rows beyond nine needs a stricter pattern.
            if (sender is Label)
            {
                string labelName = ((Label)sender).Name;
                if (labelName.Contains("label_flow_pay_data_1"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_1_3.Text;
                }
                else if (labelName.Contains("label_flow_pay_data_2"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_2_3.Text;
                }
                else if (labelName.Contains("label_flow_pay_data_3"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_3_3.Text;
                }
                else if (labelName.Contains("label_flow_pay_data_4"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_4_3.Text;
                }
                else if (labelName.Contains("label_flow_pay_data_5"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_5_3.Text;
                }
                else if (labelName.Contains("label_flow_pay_data_6"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_6_3.Text;
                }
            }
            else if (sender is TextBox)
            {
                // A TextBox sender returns its own text without any name check. On the pay tab
                // each row's only text box is the order-number cell, so its text is already the
                // wanted value. Any text box passed in, from any tab, returns its text.
                orderNoMch = ((TextBox)sender).Text;
            }
            else if (sender is Panel)
            {
                // A click on the row background arrives with the panel as sender. Its name is
                // matched the same way as a label's, and the order number still comes from that
                // row's text box.
                string panelName = ((Panel)sender).Name;
                if (panelName.Contains("panel_flow_pay_data_1"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_1_3.Text;
                }
                else if (panelName.Contains("panel_flow_pay_data_2"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_2_3.Text;
                }
                else if (panelName.Contains("panel_flow_pay_data_3"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_3_3.Text;
                }
                else if (panelName.Contains("panel_flow_pay_data_4"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_4_3.Text;
                }
                else if (panelName.Contains("panel_flow_pay_data_5"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_5_3.Text;
                }
                else if (panelName.Contains("panel_flow_pay_data_6"))
                {
                    orderNoMch = mainForm.textBox_flow_pay_data_6_3.Text;
                }
            }

            // The value is whatever the row's text box currently shows. Right after
            // ClearFlowPayData, row 1 yields the placeholder text and hidden rows yield an empty
            // string.
            return orderNoMch;
        }

        //获取当前点击的商户退款单号
        public static string GetDetailOutRefundNo(object sender, MainForm mainForm)
        {
            // The result always comes from a row's label in column 3, which SetFlowRefundListData
            // fills with outRefundNo. It never comes from the text box beside it, which holds
            // refundNo.
            string outRefundNo = string.Empty;
            // Label senders are resolved by name, with the first of rows 1 to 6 whose prefix is a
            // substring of the name winning, as on the pay tab.
            if (sender is Label)
            {
                string labelName = ((Label)sender).Name;
                if (labelName.Contains("label_flow_refund_data_1"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_1_3.Text;
                }
                else if (labelName.Contains("label_flow_refund_data_2"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_2_3.Text;
                }
                else if (labelName.Contains("label_flow_refund_data_3"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_3_3.Text;
                }
                else if (labelName.Contains("label_flow_refund_data_4"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_4_3.Text;
                }
                else if (labelName.Contains("label_flow_refund_data_5"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_5_3.Text;
                }
                else if (labelName.Contains("label_flow_refund_data_6"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_6_3.Text;
                }
            }
            else if (sender is TextBox)
            {
                // Unlike the pay version, a TextBox sender is resolved by name instead of
                // returning its own text. The refund text box holds refundNo, so returning
                // sender.Text would give the other number.
                string textBoxName = ((TextBox)sender).Name;
                if (textBoxName.Contains("textBox_flow_refund_data_1"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_1_3.Text;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_2"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_2_3.Text;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_3"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_3_3.Text;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_4"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_4_3.Text;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_5"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_5_3.Text;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_6"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_6_3.Text;
                }
            }
            else if (sender is Panel)
            {
                // A panel sender is matched by name and also reads the row's label in column 3.
                string panelName = ((Panel)sender).Name;
                if (panelName.Contains("panel_flow_refund_data_1"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_1_3.Text;
                }
                else if (panelName.Contains("panel_flow_refund_data_2"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_2_3.Text;
                }
                else if (panelName.Contains("panel_flow_refund_data_3"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_3_3.Text;
                }
                else if (panelName.Contains("panel_flow_refund_data_4"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_4_3.Text;
                }
                else if (panelName.Contains("panel_flow_refund_data_5"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_5_3.Text;
                }
                else if (panelName.Contains("panel_flow_refund_data_6"))
                {
                    outRefundNo = mainForm.label_flow_refund_data_6_3.Text;
                }
            }

            // Empty when nothing matched. After ClearFlowRefundData, row 1 also returns empty,
            // because only its text box received the placeholder.
            return outRefundNo;
        }

        //从详情界面返回到流水界面
        public static void BackPayFlow(MainForm mainForm)
        {
            // Shows the list panel and hides both detail panels. The rows, their text and any
            // highlight are left as they were, so the list reappears with the same data and
            // selection it had before the detail view opened.
            mainForm.panel_flowlist.Visible = true;
            mainForm.panel_order_success.Visible = false;
            mainForm.panel_order_nopay.Visible = false;

        }

        //一行对应颜色效果
        public static void SetPayRowDataColorEffect(object sender, MainForm mainForm, Color color)
        {
            // At most one of these flags ends up true, because each else-if chain stops at its
            // first match. When the sender matches nothing, all stay false and no control is
            // repainted.
            bool isOne = false;
            bool isTwo = false;
            bool isThree = false;
            bool isFour = false;
            bool isFive = false;
            bool isSix = false;

            // The sender can be any part of a row: one of its labels, its text box or its panel.
            // The row number comes from the sender's Name, not from its position on screen.
            if (sender is Label)
            {
                string labelName = ((Label)sender).Name;
                if (labelName.Contains("label_flow_pay_data_1"))
                {
                    isOne = true;
                }
                else if (labelName.Contains("label_flow_pay_data_2"))
                {
                    isTwo = true;
                }
                else if (labelName.Contains("label_flow_pay_data_3"))
                {
                    isThree = true;
                }
                else if (labelName.Contains("label_flow_pay_data_4"))
                {
                    isFour = true;
                }
                else if (labelName.Contains("label_flow_pay_data_5"))
                {
                    isFive = true;
                }
                else if (labelName.Contains("label_flow_pay_data_6"))
                {
                    isSix = true;
                }
            }
            else if (sender is TextBox)
            {
                string textBoxName = ((TextBox)sender).Name;
                // Text boxes are matched against their full name, including the _3 column suffix,
                // because the order-number box is the only text box in each row.
                if (textBoxName.Contains("textBox_flow_pay_data_1_3"))
                {
                    isOne = true;
                }
                else if (textBoxName.Contains("textBox_flow_pay_data_2_3"))
                {
                    isTwo = true;
                }
                else if (textBoxName.Contains("textBox_flow_pay_data_3_3"))
                {
                    isThree = true;
                }
                else if (textBoxName.Contains("textBox_flow_pay_data_4_3"))
                {
                    isFour = true;
                }
                else if (textBoxName.Contains("textBox_flow_pay_data_5_3"))
                {
                    isFive = true;
                }
                else if (textBoxName.Contains("textBox_flow_pay_data_6_3"))
                {
                    isSix = true;
                }
            }
            else if (sender is Panel)
            {
                string panelName = ((Panel)sender).Name;
                if (panelName.Contains("panel_flow_pay_data_1"))
                {
                    isOne = true;
                }
                else if (panelName.Contains("panel_flow_pay_data_2"))
                {
                    isTwo = true;
                }
                else if (panelName.Contains("panel_flow_pay_data_3"))
                {
                    isThree = true;
                }
                else if (panelName.Contains("panel_flow_pay_data_4"))
                {
                    isFour = true;
                }
                else if (panelName.Contains("panel_flow_pay_data_5"))
                {
                    isFive = true;
                }
                else if (panelName.Contains("panel_flow_pay_data_6"))
                {
                    isSix = true;
                }
            }

            // Paints the matched row's five cells and its panel. No other row is touched, so a
            // previously painted row keeps its color until RestorePayRowDataColorEffect or
            // CancelPayRowDataColorEffect repaints it. Painting with
            // ContantColor.COLOR_237_241_245 makes this row count as selected for the arrow-key
            // and quick-search methods.
            if (isOne)
            {
                mainForm.label_flow_pay_data_1_1.BackColor = color;
                mainForm.label_flow_pay_data_1_2.BackColor = color;
                mainForm.textBox_flow_pay_data_1_3.BackColor = color;
                mainForm.label_flow_pay_data_1_4.BackColor = color;
                mainForm.label_flow_pay_data_1_5.BackColor = color;
                // The panel gets the same color as the cells so that the gaps between cells match
                // and the whole row reads as one band.
                mainForm.panel_flow_pay_data_1.BackColor = color;
            }
            else if (isTwo)
            {
                mainForm.label_flow_pay_data_2_1.BackColor = color;
                mainForm.label_flow_pay_data_2_2.BackColor = color;
                mainForm.textBox_flow_pay_data_2_3.BackColor = color;
                mainForm.label_flow_pay_data_2_4.BackColor = color;
                mainForm.label_flow_pay_data_2_5.BackColor = color;
                mainForm.panel_flow_pay_data_2.BackColor = color;
            }
            else if (isThree)
            {
                mainForm.label_flow_pay_data_3_1.BackColor = color;
                mainForm.label_flow_pay_data_3_2.BackColor = color;
                mainForm.textBox_flow_pay_data_3_3.BackColor = color;
                mainForm.label_flow_pay_data_3_4.BackColor = color;
                mainForm.label_flow_pay_data_3_5.BackColor = color;
                mainForm.panel_flow_pay_data_3.BackColor = color;
            }
            else if (isFour)
            {
                mainForm.label_flow_pay_data_4_1.BackColor = color;
                mainForm.label_flow_pay_data_4_2.BackColor = color;
                mainForm.textBox_flow_pay_data_4_3.BackColor = color;
                mainForm.label_flow_pay_data_4_4.BackColor = color;
                mainForm.label_flow_pay_data_4_5.BackColor = color;
                mainForm.panel_flow_pay_data_4.BackColor = color;
            }
            else if (isFive)
            {
                mainForm.label_flow_pay_data_5_1.BackColor = color;
                mainForm.label_flow_pay_data_5_2.BackColor = color;
                mainForm.textBox_flow_pay_data_5_3.BackColor = color;
                mainForm.label_flow_pay_data_5_4.BackColor = color;
                mainForm.label_flow_pay_data_5_5.BackColor = color;
                mainForm.panel_flow_pay_data_5.BackColor = color;
            }
            else if (isSix)
            {
                mainForm.label_flow_pay_data_6_1.BackColor = color;
                mainForm.label_flow_pay_data_6_2.BackColor = color;
                mainForm.textBox_flow_pay_data_6_3.BackColor = color;
                mainForm.label_flow_pay_data_6_4.BackColor = color;
                mainForm.label_flow_pay_data_6_5.BackColor = color;
                mainForm.panel_flow_pay_data_6.BackColor = color;
            }
        }

        //将鼠标移走一行对应效果
        public static void CancelPayRowDataColorEffect(object sender, MainForm mainForm, Color color, Color cancelcolor)
        {
            // Applies an exclusive selection. The row named by the sender gets color, and every
            // other visible row gets cancelcolor. The arrow-key methods rely on this to move the
            // highlight in one call, passing the highlight constant as color and White as
            // cancelcolor.
            bool isOne = false;
            bool isTwo = false;
            bool isThree = false;
            bool isFour = false;
            bool isFive = false;
            bool isSix = false;

            // sender is cast straight to Label, so it must be a Label. A TextBox or Panel sender
            // throws InvalidCastException here, outside any try. UpRowEffect and DownRowEffect
            // always pass a row's _1 label.
            string labelName = ((Label)sender).Name;
            if (labelName.Contains("label_flow_pay_data_1"))
            {
                isOne = true;
            }
            else if (labelName.Contains("label_flow_pay_data_2"))
            {
                isTwo = true;
            }
            else if (labelName.Contains("label_flow_pay_data_3"))
            {
                isThree = true;
            }
            else if (labelName.Contains("label_flow_pay_data_4"))
            {
                isFour = true;
            }
            else if (labelName.Contains("label_flow_pay_data_5"))
            {
                isFive = true;
            }
            else if (labelName.Contains("label_flow_pay_data_6"))
            {
                isSix = true;
            }

            // Only visible rows are repainted, and hidden rows keep whatever BackColor they had.
            // For example, with rows 1 to 4 visible and sender label_flow_pay_data_2_1, row 2 gets
            // color, rows 1, 3 and 4 get cancelcolor, and rows 5 and 6 are untouched. If the name
            // matches no row, every visible row gets cancelcolor.
            if (mainForm.panel_flow_pay_data_1.Visible)
            {
                if (isOne)
                {
                    mainForm.label_flow_pay_data_1_1.BackColor = color;
                    mainForm.label_flow_pay_data_1_2.BackColor = color;
                    mainForm.textBox_flow_pay_data_1_3.BackColor = color;
                    mainForm.label_flow_pay_data_1_4.BackColor = color;
                    mainForm.label_flow_pay_data_1_5.BackColor = color;
                    mainForm.panel_flow_pay_data_1.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_pay_data_1_1.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_1_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_pay_data_1_3.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_1_4.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_1_5.BackColor = cancelcolor;
                    mainForm.panel_flow_pay_data_1.BackColor = cancelcolor;
                }
            }

            // Row 2 follows the same rule: color if it is the sender's row, cancelcolor otherwise,
            // and nothing if its panel is hidden.
            if (mainForm.panel_flow_pay_data_2.Visible)
            {
                if (isTwo)
                {
                    mainForm.label_flow_pay_data_2_1.BackColor = color;
                    mainForm.label_flow_pay_data_2_2.BackColor = color;
                    mainForm.textBox_flow_pay_data_2_3.BackColor = color;
                    mainForm.label_flow_pay_data_2_4.BackColor = color;
                    mainForm.label_flow_pay_data_2_5.BackColor = color;
                    mainForm.panel_flow_pay_data_2.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_pay_data_2_1.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_2_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_pay_data_2_3.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_2_4.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_2_5.BackColor = cancelcolor;
                    mainForm.panel_flow_pay_data_2.BackColor = cancelcolor;
                }
            }

            // Row 3 is checked independently of the rows above, so all visible rows are repainted
            // on every call.
            if (mainForm.panel_flow_pay_data_3.Visible)
            {
                if (isThree)
                {
                    mainForm.label_flow_pay_data_3_1.BackColor = color;
                    mainForm.label_flow_pay_data_3_2.BackColor = color;
                    mainForm.textBox_flow_pay_data_3_3.BackColor = color;
                    mainForm.label_flow_pay_data_3_4.BackColor = color;
                    mainForm.label_flow_pay_data_3_5.BackColor = color;
                    mainForm.panel_flow_pay_data_3.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_pay_data_3_1.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_3_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_pay_data_3_3.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_3_4.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_3_5.BackColor = cancelcolor;
                    mainForm.panel_flow_pay_data_3.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_pay_data_4.Visible)
            {
                if (isFour)
                {
                    mainForm.label_flow_pay_data_4_1.BackColor = color;
                    mainForm.label_flow_pay_data_4_2.BackColor = color;
                    mainForm.textBox_flow_pay_data_4_3.BackColor = color;
                    mainForm.label_flow_pay_data_4_4.BackColor = color;
                    mainForm.label_flow_pay_data_4_5.BackColor = color;
                    mainForm.panel_flow_pay_data_4.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_pay_data_4_1.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_4_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_pay_data_4_3.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_4_4.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_4_5.BackColor = cancelcolor;
                    mainForm.panel_flow_pay_data_4.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_pay_data_5.Visible)
            {
                if (isFive)
                {
                    mainForm.label_flow_pay_data_5_1.BackColor = color;
                    mainForm.label_flow_pay_data_5_2.BackColor = color;
                    mainForm.textBox_flow_pay_data_5_3.BackColor = color;
                    mainForm.label_flow_pay_data_5_4.BackColor = color;
                    mainForm.label_flow_pay_data_5_5.BackColor = color;
                    mainForm.panel_flow_pay_data_5.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_pay_data_5_1.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_5_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_pay_data_5_3.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_5_4.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_5_5.BackColor = cancelcolor;
                    mainForm.panel_flow_pay_data_5.BackColor = cancelcolor;
                }
            }

            // Row 6 is the last one checked. After this, exactly one visible row holds color,
            // unless the sender's row is hidden or unmatched, in which case none does.
            if (mainForm.panel_flow_pay_data_6.Visible)
            {
                if (isSix)
                {
                    mainForm.label_flow_pay_data_6_1.BackColor = color;
                    mainForm.label_flow_pay_data_6_2.BackColor = color;
                    mainForm.textBox_flow_pay_data_6_3.BackColor = color;
                    mainForm.label_flow_pay_data_6_4.BackColor = color;
                    mainForm.label_flow_pay_data_6_5.BackColor = color;
                    mainForm.panel_flow_pay_data_6.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_pay_data_6_1.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_6_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_pay_data_6_3.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_6_4.BackColor = cancelcolor;
                    mainForm.label_flow_pay_data_6_5.BackColor = cancelcolor;
                    mainForm.panel_flow_pay_data_6.BackColor = cancelcolor;
                }
            }
        }

        //将鼠标移走一行对应效果
        public static void CancelRefundRowDataColorEffect(object sender, MainForm mainForm, Color color, Color cancelcolor)
        {
            // The refund counterpart of the exclusive selection. The sender's row gets color and
            // all other visible refund rows get cancelcolor.
            bool isOne = false;
            bool isTwo = false;
            bool isThree = false;
            bool isFour = false;
            bool isFive = false;
            bool isSix = false;
            // This cast also requires a Label sender and throws InvalidCastException for anything
            // else. Callers in this class pass refund _1 labels.
            string name = ((Label)sender).Name;

            if (name.Contains("label_flow_refund_data_1"))
            {
                isOne = true;
            }
            else if (name.Contains("label_flow_refund_data_2"))
            {
                isTwo = true;
            }
            else if (name.Contains("label_flow_refund_data_3"))
            {
                isThree = true;
            }
            else if (name.Contains("label_flow_refund_data_4"))
            {
                isFour = true;
            }
            else if (name.Contains("label_flow_refund_data_5"))
            {
                isFive = true;
            }
            else if (name.Contains("label_flow_refund_data_6"))
            {
                isSix = true;
            }

            // As on the pay tab, hidden rows are skipped entirely, so a highlight on a hidden
            // refund row is neither set nor cleared here.
            if (mainForm.panel_flow_refund_data_1.Visible)
            {
                if (isOne)
                {
                    mainForm.label_flow_refund_data_1_1.BackColor = color;
                    mainForm.label_flow_refund_data_1_2.BackColor = color;
                    mainForm.textBox_flow_refund_data_1_3.BackColor = color;
                    mainForm.label_flow_refund_data_1_4.BackColor = color;
                    mainForm.label_flow_refund_data_1_5.BackColor = color;
                    mainForm.panel_flow_refund_data_1.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_refund_data_1_1.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_1_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_refund_data_1_3.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_1_4.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_1_5.BackColor = cancelcolor;
                    mainForm.panel_flow_refund_data_1.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_refund_data_2.Visible)
            {
                if (isTwo)
                {
                    mainForm.label_flow_refund_data_2_1.BackColor = color;
                    mainForm.label_flow_refund_data_2_2.BackColor = color;
                    mainForm.textBox_flow_refund_data_2_3.BackColor = color;
                    mainForm.label_flow_refund_data_2_4.BackColor = color;
                    mainForm.label_flow_refund_data_2_5.BackColor = color;
                    mainForm.panel_flow_refund_data_2.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_refund_data_2_1.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_2_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_refund_data_2_3.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_2_4.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_2_5.BackColor = cancelcolor;
                    mainForm.panel_flow_refund_data_2.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_refund_data_3.Visible)
            {
                if (isThree)
                {
                    mainForm.label_flow_refund_data_3_1.BackColor = color;
                    mainForm.label_flow_refund_data_3_2.BackColor = color;
                    mainForm.textBox_flow_refund_data_3_3.BackColor = color;
                    mainForm.label_flow_refund_data_3_4.BackColor = color;
                    mainForm.label_flow_refund_data_3_5.BackColor = color;
                    mainForm.panel_flow_refund_data_3.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_refund_data_3_1.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_3_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_refund_data_3_3.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_3_4.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_3_5.BackColor = cancelcolor;
                    mainForm.panel_flow_refund_data_3.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_refund_data_4.Visible)
            {
                if (isFour)
                {
                    mainForm.label_flow_refund_data_4_1.BackColor = color;
                    mainForm.label_flow_refund_data_4_2.BackColor = color;
                    mainForm.textBox_flow_refund_data_4_3.BackColor = color;
                    mainForm.label_flow_refund_data_4_4.BackColor = color;
                    mainForm.label_flow_refund_data_4_5.BackColor = color;
                    mainForm.panel_flow_refund_data_4.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_refund_data_4_1.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_4_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_refund_data_4_3.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_4_4.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_4_5.BackColor = cancelcolor;
                    mainForm.panel_flow_refund_data_4.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_refund_data_5.Visible)
            {
                if (isFive)
                {
                    mainForm.label_flow_refund_data_5_1.BackColor = color;
                    mainForm.label_flow_refund_data_5_2.BackColor = color;
                    mainForm.textBox_flow_refund_data_5_3.BackColor = color;
                    mainForm.label_flow_refund_data_5_4.BackColor = color;
                    mainForm.label_flow_refund_data_5_5.BackColor = color;
                    mainForm.panel_flow_refund_data_5.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_refund_data_5_1.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_5_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_refund_data_5_3.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_5_4.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_5_5.BackColor = cancelcolor;
                    mainForm.panel_flow_refund_data_5.BackColor = cancelcolor;
                }
            }

            if (mainForm.panel_flow_refund_data_6.Visible)
            {
                if (isSix)
                {
                    mainForm.label_flow_refund_data_6_1.BackColor = color;
                    mainForm.label_flow_refund_data_6_2.BackColor = color;
                    mainForm.textBox_flow_refund_data_6_3.BackColor = color;
                    mainForm.label_flow_refund_data_6_4.BackColor = color;
                    mainForm.label_flow_refund_data_6_5.BackColor = color;
                    mainForm.panel_flow_refund_data_6.BackColor = color;
                }
                else
                {
                    mainForm.label_flow_refund_data_6_1.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_6_2.BackColor = cancelcolor;
                    mainForm.textBox_flow_refund_data_6_3.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_6_4.BackColor = cancelcolor;
                    mainForm.label_flow_refund_data_6_5.BackColor = cancelcolor;
                    mainForm.panel_flow_refund_data_6.BackColor = cancelcolor;
                }
            }
        }

        //keyUp事件中，向上选中订单
        public static void UpRowEffect(MainForm mainForm)
        {
            // The selected row is recognised only by its first cell's BackColor. Color's ==
            // operator compares the stored state, including whether the color is a known or named
            // color, not just ARGB, so a highlight must be painted from the same ContantColor
            // value to be seen here. The method acts only when the pay or refund tab is the
            // selected tab.
            if (mainForm.tabcontrol_flow.SelectedTab == mainForm.tabPage_flow_pay)
            {
                // Row 1 already selected means there is no row above it, so the highlight stays
                // where it is.
                if (mainForm.label_flow_pay_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    return;
                }
                // Scans rows 2 to 6 for the selected one and selects the row above it through the
                // exclusive repaint. For example, with row 4 selected, the row 2 and row 3 tests
                // fail, the row 4 test matches, and label_flow_pay_data_3_1 is passed in, so row 3
                // gets the highlight and row 4 and the other visible rows turn White. If no row is
                // selected, no branch matches and nothing changes.
                if (mainForm.label_flow_pay_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_1_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_2_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_3_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_4_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_6_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_5_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
            }

            else if (mainForm.tabcontrol_flow.SelectedTab == mainForm.tabPage_flow_refund)
            {
                // The refund tab uses the same logic with the refund rows: stop at row 1,
                // otherwise move the highlight up one row, and do nothing when no row is selected.
                if (mainForm.label_flow_refund_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    return;
                }
                // The refund cancel method also needs a Label, so the label of the row above is
                // passed in, not its panel.
                if (mainForm.label_flow_refund_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_1_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_2_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_3_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_4_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_6_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_5_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
            }
        }

        //keyUp事件中，向下选中订单
        public static void DownRowEffect(MainForm mainForm)
        {
            // Moves the selection down one row on whichever of the two flow tabs is active. Unlike
            // moving up, having no selection is handled: it selects the first row.
            if (mainForm.tabcontrol_flow.SelectedTab == mainForm.tabPage_flow_pay)
            {
                // A selected row k from 1 to 5 passes row k+1's label, so row k+1 becomes
                // highlighted and the other visible rows turn White.
                if (mainForm.label_flow_pay_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_2_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_3_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    // If the target row's panel is hidden, the cancel method skips it but still
                    // turns the visible rows White, so no row stays selected. For example, with
                    // three rows shown and row 3 selected, Down passes label_flow_pay_data_4_1,
                    // panel 4 is hidden, and rows 1 to 3 turn White. The next Down then finds no
                    // selection and selects row 1.
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_4_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_5_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_6_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_pay_data_6_1.BackColor != ContantColor.COLOR_237_241_245)
                {
                    // Reached only when none of rows 1 to 5 is selected and row 6 is not either,
                    // so it starts the selection at row 1. When row 6 is selected, the condition
                    // is false and nothing happens, which stops the selection at the bottom.
                    TabPageFlowModule.CancelPayRowDataColorEffect(mainForm.label_flow_pay_data_1_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
            }

            else if (mainForm.tabcontrol_flow.SelectedTab == mainForm.tabPage_flow_refund)
            {
                // The refund tab follows the same rules: move to the next row, start at row 1 when
                // nothing is selected, and stop at row 6.
                if (mainForm.label_flow_refund_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_2_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_3_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_4_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_5_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
                {
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_6_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
                else if (mainForm.label_flow_refund_data_6_1.BackColor != ContantColor.COLOR_237_241_245)
                {
                    // Starts the refund selection at row 1 when no refund row carries the
                    // highlight color.
                    TabPageFlowModule.CancelRefundRowDataColorEffect(mainForm.label_flow_refund_data_1_1, mainForm, ContantColor.COLOR_237_241_245, Color.White);
                }
            }
        }

        /// <summary>
        /// The refund counterpart of SetPayRowDataColorEffect. It finds the row from the sender's
        /// type and Name and paints only that row, leaving every other refund row as it was. Unlike
        /// the cancel methods, it accepts labels, text boxes and panels, and an unmatched sender
        /// does nothing.
        /// </summary>
        public static void SetRefundRowDataColorEffect(object sender, MainForm mainForm, Color color)
        {
            bool isOne = false;
            bool isTwo = false;
            bool isThree = false;
            bool isFour = false;
            bool isFive = false;
            bool isSix = false;

            // Labels are matched by row prefix. The label in column 3 also matches, since its name
            // begins with the same prefix as the others in its row.
            if (sender is Label)
            {
                string labelName = ((Label)sender).Name;
                if (labelName.Contains("label_flow_refund_data_1"))
                {
                    isOne = true;
                }
                else if (labelName.Contains("label_flow_refund_data_2"))
                {
                    isTwo = true;
                }
                else if (labelName.Contains("label_flow_refund_data_3"))
                {
                    isThree = true;
                }
                else if (labelName.Contains("label_flow_refund_data_4"))
                {
                    isFour = true;
                }
                else if (labelName.Contains("label_flow_refund_data_5"))
                {
                    isFive = true;
                }
                else if (labelName.Contains("label_flow_refund_data_6"))
                {
                    isSix = true;
                }
            }
            else if (sender is TextBox)
            {
                string textBoxName = ((TextBox)sender).Name;
                // Refund text boxes are matched by their full name with the _3 suffix, which is
                // the only text box each refund row has.
                if (textBoxName.Contains("textBox_flow_refund_data_1_3"))
                {
                    isOne = true;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_2_3"))
                {
                    isTwo = true;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_3_3"))
                {
                    isThree = true;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_4_3"))
                {
                    isFour = true;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_5_3"))
                {
                    isFive = true;
                }
                else if (textBoxName.Contains("textBox_flow_refund_data_6_3"))
                {
                    isSix = true;
                }
            }
            else if (sender is Panel)
            {
                string panelName = ((Panel)sender).Name;
                if (panelName.Contains("panel_flow_refund_data_1"))
                {
                    isOne = true;
                }
                else if (panelName.Contains("panel_flow_refund_data_2"))
                {
                    isTwo = true;
                }
                else if (panelName.Contains("panel_flow_refund_data_3"))
                {
                    isThree = true;
                }
                else if (panelName.Contains("panel_flow_refund_data_4"))
                {
                    isFour = true;
                }
                else if (panelName.Contains("panel_flow_refund_data_5"))
                {
                    isFive = true;
                }
                else if (panelName.Contains("panel_flow_refund_data_6"))
                {
                    isSix = true;
                }
            }

            // Paints the matched row's five cells and its panel. Column 3's label is not in this
            // list, so it keeps its own BackColor while the rest of the row changes.
            if (isOne)
            {
                mainForm.label_flow_refund_data_1_1.BackColor = color;
                mainForm.label_flow_refund_data_1_2.BackColor = color;
                mainForm.textBox_flow_refund_data_1_3.BackColor = color;
                mainForm.label_flow_refund_data_1_4.BackColor = color;
                mainForm.label_flow_refund_data_1_5.BackColor = color;
                mainForm.panel_flow_refund_data_1.BackColor = color;
            }
            else if (isTwo)
            {
                mainForm.label_flow_refund_data_2_1.BackColor = color;
                mainForm.label_flow_refund_data_2_2.BackColor = color;
                mainForm.textBox_flow_refund_data_2_3.BackColor = color;
                mainForm.label_flow_refund_data_2_4.BackColor = color;
                mainForm.label_flow_refund_data_2_5.BackColor = color;
                mainForm.panel_flow_refund_data_2.BackColor = color;
            }
            else if (isThree)
            {
                mainForm.label_flow_refund_data_3_1.BackColor = color;
                mainForm.label_flow_refund_data_3_2.BackColor = color;
                mainForm.textBox_flow_refund_data_3_3.BackColor = color;
                mainForm.label_flow_refund_data_3_4.BackColor = color;
                mainForm.label_flow_refund_data_3_5.BackColor = color;
                mainForm.panel_flow_refund_data_3.BackColor = color;
            }
            else if (isFour)
            {
                mainForm.label_flow_refund_data_4_1.BackColor = color;
                mainForm.label_flow_refund_data_4_2.BackColor = color;
                mainForm.textBox_flow_refund_data_4_3.BackColor = color;
                mainForm.label_flow_refund_data_4_4.BackColor = color;
                mainForm.label_flow_refund_data_4_5.BackColor = color;
                mainForm.panel_flow_refund_data_4.BackColor = color;
            }
            else if (isFive)
            {
                mainForm.label_flow_refund_data_5_1.BackColor = color;
                mainForm.label_flow_refund_data_5_2.BackColor = color;
                mainForm.textBox_flow_refund_data_5_3.BackColor = color;
                mainForm.label_flow_refund_data_5_4.BackColor = color;
                mainForm.label_flow_refund_data_5_5.BackColor = color;
                mainForm.panel_flow_refund_data_5.BackColor = color;
            }
            else if (isSix)
            {
                mainForm.label_flow_refund_data_6_1.BackColor = color;
                mainForm.label_flow_refund_data_6_2.BackColor = color;
                mainForm.textBox_flow_refund_data_6_3.BackColor = color;
                mainForm.label_flow_refund_data_6_4.BackColor = color;
                mainForm.label_flow_refund_data_6_5.BackColor = color;
                mainForm.panel_flow_refund_data_6.BackColor = color;
            }
        }

        //恢复正常流水一行数据效果(鼠标坐标会移动所以需要恢复正常样式)
        public static void RestorePayRowDataColorEffect(MainForm mainForm)
        {
            // Turns White every visible row whose first cell holds the highlight constant. All six
            // rows are checked independently, so this also clears several highlighted rows at
            // once. Rows painted with some other color, and hidden rows, are left as they are.
            if (mainForm.panel_flow_pay_data_1.Visible == true && mainForm.label_flow_pay_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_pay_data_1_1.BackColor = Color.White;
                mainForm.label_flow_pay_data_1_2.BackColor = Color.White;
                mainForm.textBox_flow_pay_data_1_3.BackColor = Color.White;
                mainForm.label_flow_pay_data_1_4.BackColor = Color.White;
                mainForm.label_flow_pay_data_1_5.BackColor = Color.White;
                mainForm.panel_flow_pay_data_1.BackColor = Color.White;
            }
            // Row 2 is tested on its own rather than after a match on row 1, so a highlight on any
            // combination of rows is removed in one call.
            if (mainForm.panel_flow_pay_data_2.Visible == true && mainForm.label_flow_pay_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_pay_data_2_1.BackColor = Color.White;
                mainForm.label_flow_pay_data_2_2.BackColor = Color.White;
                mainForm.textBox_flow_pay_data_2_3.BackColor = Color.White;
                mainForm.label_flow_pay_data_2_4.BackColor = Color.White;
                mainForm.label_flow_pay_data_2_5.BackColor = Color.White;
                mainForm.panel_flow_pay_data_2.BackColor = Color.White;
            }
            if (mainForm.panel_flow_pay_data_3.Visible == true && mainForm.label_flow_pay_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_pay_data_3_1.BackColor = Color.White;
                mainForm.label_flow_pay_data_3_2.BackColor = Color.White;
                mainForm.textBox_flow_pay_data_3_3.BackColor = Color.White;
                mainForm.label_flow_pay_data_3_4.BackColor = Color.White;
                mainForm.label_flow_pay_data_3_5.BackColor = Color.White;
                mainForm.panel_flow_pay_data_3.BackColor = Color.White;
            }
            if (mainForm.panel_flow_pay_data_4.Visible == true && mainForm.label_flow_pay_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_pay_data_4_1.BackColor = Color.White;
                mainForm.label_flow_pay_data_4_2.BackColor = Color.White;
                mainForm.textBox_flow_pay_data_4_3.BackColor = Color.White;
                mainForm.label_flow_pay_data_4_4.BackColor = Color.White;
                mainForm.label_flow_pay_data_4_5.BackColor = Color.White;
                mainForm.panel_flow_pay_data_4.BackColor = Color.White;
            }
            if (mainForm.panel_flow_pay_data_5.Visible == true && mainForm.label_flow_pay_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_pay_data_5_1.BackColor = Color.White;
                mainForm.label_flow_pay_data_5_2.BackColor = Color.White;
                mainForm.textBox_flow_pay_data_5_3.BackColor = Color.White;
                mainForm.label_flow_pay_data_5_4.BackColor = Color.White;
                mainForm.label_flow_pay_data_5_5.BackColor = Color.White;
                mainForm.panel_flow_pay_data_5.BackColor = Color.White;
            }
            // After this last check, no visible pay row carries the highlight constant.
            // GetIdByQuickSearchPayDetail would then return an empty string until a row is
            // highlighted again.
            if (mainForm.panel_flow_pay_data_6.Visible == true && mainForm.label_flow_pay_data_6_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_pay_data_6_1.BackColor = Color.White;
                mainForm.label_flow_pay_data_6_2.BackColor = Color.White;
                mainForm.textBox_flow_pay_data_6_3.BackColor = Color.White;
                mainForm.label_flow_pay_data_6_4.BackColor = Color.White;
                mainForm.label_flow_pay_data_6_5.BackColor = Color.White;
                mainForm.panel_flow_pay_data_6.BackColor = Color.White;
            }
        }

        //恢复退款流水一行数据效果(鼠标坐标会移动所以需要恢复正常样式)
        public static void RestoreRefundRowDataColorEffect(MainForm mainForm)
        {
            // Same restore for the refund tab: each visible refund row whose first cell holds the
            // highlight constant goes back to White. Column 3's label is not repainted here.
            if (mainForm.panel_flow_refund_data_1.Visible == true && mainForm.label_flow_refund_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_refund_data_1_1.BackColor = Color.White;
                mainForm.label_flow_refund_data_1_2.BackColor = Color.White;
                mainForm.textBox_flow_refund_data_1_3.BackColor = Color.White;
                mainForm.label_flow_refund_data_1_4.BackColor = Color.White;
                mainForm.label_flow_refund_data_1_5.BackColor = Color.White;
                mainForm.panel_flow_refund_data_1.BackColor = Color.White;
            }
            if (mainForm.panel_flow_refund_data_2.Visible == true && mainForm.label_flow_refund_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_refund_data_2_1.BackColor = Color.White;
                mainForm.label_flow_refund_data_2_2.BackColor = Color.White;
                mainForm.textBox_flow_refund_data_2_3.BackColor = Color.White;
                mainForm.label_flow_refund_data_2_4.BackColor = Color.White;
                mainForm.label_flow_refund_data_2_5.BackColor = Color.White;
                mainForm.panel_flow_refund_data_2.BackColor = Color.White;
            }
            if (mainForm.panel_flow_refund_data_3.Visible == true && mainForm.label_flow_refund_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_refund_data_3_1.BackColor = Color.White;
                mainForm.label_flow_refund_data_3_2.BackColor = Color.White;
                mainForm.textBox_flow_refund_data_3_3.BackColor = Color.White;
                mainForm.label_flow_refund_data_3_4.BackColor = Color.White;
                mainForm.label_flow_refund_data_3_5.BackColor = Color.White;
                mainForm.panel_flow_refund_data_3.BackColor = Color.White;
            }
            if (mainForm.panel_flow_refund_data_4.Visible == true && mainForm.label_flow_refund_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_refund_data_4_1.BackColor = Color.White;
                mainForm.label_flow_refund_data_4_2.BackColor = Color.White;
                mainForm.textBox_flow_refund_data_4_3.BackColor = Color.White;
                mainForm.label_flow_refund_data_4_4.BackColor = Color.White;
                mainForm.label_flow_refund_data_4_5.BackColor = Color.White;
                mainForm.panel_flow_refund_data_4.BackColor = Color.White;
            }
            if (mainForm.panel_flow_refund_data_5.Visible == true && mainForm.label_flow_refund_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_refund_data_5_1.BackColor = Color.White;
                mainForm.label_flow_refund_data_5_2.BackColor = Color.White;
                mainForm.textBox_flow_refund_data_5_3.BackColor = Color.White;
                mainForm.label_flow_refund_data_5_4.BackColor = Color.White;
                mainForm.label_flow_refund_data_5_5.BackColor = Color.White;
                mainForm.panel_flow_refund_data_5.BackColor = Color.White;
            }
            // After this check, no visible refund row carries the highlight, so
            // GetIdByQuickSearchRefundDetail would return null.
            if (mainForm.panel_flow_refund_data_6.Visible == true && mainForm.label_flow_refund_data_6_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                mainForm.label_flow_refund_data_6_1.BackColor = Color.White;
                mainForm.label_flow_refund_data_6_2.BackColor = Color.White;
                mainForm.textBox_flow_refund_data_6_3.BackColor = Color.White;
                mainForm.label_flow_refund_data_6_4.BackColor = Color.White;
                mainForm.label_flow_refund_data_6_5.BackColor = Color.White;
                mainForm.panel_flow_refund_data_6.BackColor = Color.White;
            }
        }

        //获取快速查询选中对应行商户订单号
        public static string GetIdByQuickSearchPayDetail(MainForm mainForm)
        {
            // Returns the order number of the first visible highlighted row, with the lowest row
            // number winning if several are highlighted. The same visibility-and-color test is
            // used by the restore and arrow-key methods, so all of them agree on which row is
            // selected.
            if (mainForm.panel_flow_pay_data_1.Visible == true && mainForm.label_flow_pay_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.textBox_flow_pay_data_1_3.Text;
            }
            else if (mainForm.panel_flow_pay_data_2.Visible == true && mainForm.label_flow_pay_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.textBox_flow_pay_data_2_3.Text;
            }
            else if (mainForm.panel_flow_pay_data_3.Visible == true && mainForm.label_flow_pay_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.textBox_flow_pay_data_3_3.Text;
            }
            else if (mainForm.panel_flow_pay_data_4.Visible == true && mainForm.label_flow_pay_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.textBox_flow_pay_data_4_3.Text;
            }
            else if (mainForm.panel_flow_pay_data_5.Visible == true && mainForm.label_flow_pay_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.textBox_flow_pay_data_5_3.Text;
            }
            else if (mainForm.panel_flow_pay_data_6.Visible == true && mainForm.label_flow_pay_data_6_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.textBox_flow_pay_data_6_3.Text;
            }

            // Empty when no visible row carries the highlight, including right after a restore.
            // Callers need to handle the empty result before searching for details.
            return string.Empty;
        }

        //获取快速查询选中对应行的标签
        public static Label GetIdByQuickSearchRefundDetail(MainForm mainForm)
        {
            // Returns the selected row's first label rather than a number. Its Name contains the
            // row prefix, so passing it to GetDetailOutRefundNo as the sender yields that row's
            // outRefundNo. It can also be passed to the refund color methods.
            if (mainForm.panel_flow_refund_data_1.Visible == true && mainForm.label_flow_refund_data_1_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.label_flow_refund_data_1_1;
            }
            else if (mainForm.panel_flow_refund_data_2.Visible == true && mainForm.label_flow_refund_data_2_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.label_flow_refund_data_2_1;
            }
            else if (mainForm.panel_flow_refund_data_3.Visible == true && mainForm.label_flow_refund_data_3_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.label_flow_refund_data_3_1;
            }
            else if (mainForm.panel_flow_refund_data_4.Visible == true && mainForm.label_flow_refund_data_4_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.label_flow_refund_data_4_1;
            }
            else if (mainForm.panel_flow_refund_data_5.Visible == true && mainForm.label_flow_refund_data_5_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.label_flow_refund_data_5_1;
            }
            else if (mainForm.panel_flow_refund_data_6.Visible == true && mainForm.label_flow_refund_data_6_1.BackColor == ContantColor.COLOR_237_241_245)
            {
                return mainForm.label_flow_refund_data_6_1;
            }

            // null when no visible refund row is highlighted, so callers must check it before
            // reading the label or passing it on as a sender.
            return null;
        }

        //支付流水界面或退款流水界面获取焦点
        public static void FocusForm(bool isEnterFlowPage, MainForm mainForm)
        {
            // true focuses the flow tab control and false focuses tabControl. The bool returned by
            // Control.Focus is ignored, so if the target cannot take focus, for example because it
            // is hidden or disabled, focus stays where it was and nothing reports it.
            if (isEnterFlowPage)
            {
                mainForm.tabcontrol_flow.Focus();
            }
            else
            {
                mainForm.tabControl.Focus();
            }
        }
    }
}
