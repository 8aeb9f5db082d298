/*
 * Builds the main window when it loads and drives what happens as the user moves between its tabs.
 * MainForm_Load first applies colours (SetStyle) and localized texts (LanguageShow). It then uses
 * the merchant model in CommonUtil.mchModel to decide which pages and panels the user sees, binds
 * the filter combo boxes, fills in zero totals, and applies hotkeys, the floating dialog and
 * TopMost from the saved config. A tab change passes through tabControl_Selecting, which can
 * cancel it, and then into SelectTabPage. SelectTabPage moves the shared header panel onto the
 * chosen page and resets or loads that page through the page modules. Flags such as NUM_COUNT,
 * IS_ENTER_FLOWPAGE, IsEnterSearchList and IS_GET_PAYTYPE_COMBOBOX carry state between these
 * handlers and the modules, and the tray and close handlers minimize, restore or exit the program.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;
using DalneVia.contant;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

#endregion

namespace DalneVia.page
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class MainForm : Widget_Form
    {
        /// <summary>
        /// Runs once as the form loads. The order matters: LanguageShow uses fixed tab indexes and
        /// has to run while every page is still present, which means before the refund page can be
        /// removed. The role checks read the merchant model, and the config-driven hotkey and
        /// window settings come last.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Mark these two pages as not selectable; tabControl_Selecting cancels any switch to a
            // page whose Tag is true, and SelectTabPage returns early for them.
            tabPagePic.Tag = true;
            tabPageKong.Tag = true;

            //设置样式
            SetStyle();
            // The same logo is used for the window icon and the tray icon, so both always match.
            Icon = CustomPic.GetCustomPic_Logo();
            notifyIcon2.Icon = CustomPic.GetCustomPic_Logo();
            // The tray tooltip shows the same product name that later becomes the window title.
            notifyIcon2.Text = CustomStyle.GetTordariaName();

            // The three QR label pictures are loaded once here and are not touched again on page
            // switches.
            pictureBox_qr_label1.Image = CustomPic.GetPicSmljA();
            pictureBox_qr_label2.Image = CustomPic.GetPicSmljB();
            pictureBox_qr_label3.Image = CustomPic.GetPicSmljC();
 
            //菜单显示实时语言
            LanguageShow();

            // NUM_COUNT is the typed-amount counter for the pay page. It starts at zero here, and
            // SelectTabPage sets it to zero again on every visit to that page.
            NUM_COUNT = 0;
            // Every role check below reads this model without a null check, so CommonUtil.mchModel
            // must already be set when Load runs.
            MchModel model = CommonUtil.mchModel;

            // The refund page is removed only when the user is neither admin nor granted refund
            // rights, both flags being "0". Any other value, including null, keeps the page.
            if ("0".Equals(model.isAdmin) && "0".Equals(model.isRefundAuth))
                tabControl.Controls.Remove(tabPage_Left_Refund);

            // Tips are filled in once here so the labels have text before any page switch.
            // SelectTabPage refreshes them on each later switch.
            SetPageTips();


            // Open on the pay page. This index is counted before any removal, so it still points
            // to the pay page even when the refund page is removed above, since the refund page
            // comes after it (TORDARIA000046 on page 5 follows TORDARIA000045 on page 4).
            tabControl.SelectedIndex = 4;

            // The header shows a localized greeting, a full-width comma, and then the login name.
            label_common_mchname.Text = ResourceCulture.GetString("TORDARIA000283") + "，" + LoginUtil.getLoginName();

            // The window title uses the same product name as the tray tooltip and the balance tips
            // label.
            Text = CustomStyle.GetTordariaName();

            // DataSource is set before ValueMember and DisplayMember, and an item is then picked
            // by index. Setting SelectedIndex to 0 on an empty list throws
            // ArgumentOutOfRangeException, which would stop the rest of Load.
            comboBox_paytype.DataSource = ComboboxModel.GetFlowPayTypeList();
            comboBox_paytype.ValueMember = "id";
            comboBox_paytype.DisplayMember = "name";
            comboBox_paytype.SelectedIndex = 0;

            // The status filter starts at index 1, not 0, so the second entry of the status list
            // is preselected. The list must therefore hold at least two items.
            comboBox_paystatus.DataSource = ComboboxModel.GetFlowPayStatusList();
            comboBox_paystatus.ValueMember = "id";
            comboBox_paystatus.DisplayMember = "name";
            comboBox_paystatus.SelectedIndex = 1;

            // The pay list page counter starts at 1, matching the page number that SelectTabPage
            // passes to ToSearchList.
            label_flow_pay_currentpage.Text = "1";

            // The custom format shows only year, month and day, so the picker drops the time part.
            dtPicker_flow_pay.Format = DateTimePickerFormat.Custom;
            dtPicker_flow_pay.CustomFormat = "yyyy-MM-dd";

            // The refund list type filter is bound to its own call of GetFlowPayTypeList rather
            // than sharing comboBox_paytype's source. SelectTabPage later rebinds both combos in
            // the same way.
            comboBox_refundlisttype.DataSource = ComboboxModel.GetFlowPayTypeList();
            comboBox_refundlisttype.ValueMember = "id";
            comboBox_refundlisttype.DisplayMember = "name";
            comboBox_refundlisttype.SelectedIndex = 0;

            // The refund status filter uses a separate status list and starts on its first item,
            // unlike the pay status filter above.
            comboBox_refundliststatus.DataSource = ComboboxModel.GetFlowRefundStatusList();
            comboBox_refundliststatus.ValueMember = "id";
            comboBox_refundliststatus.DisplayMember = "name";
            comboBox_refundliststatus.SelectedIndex = 0;

            //统计页面
            setCashierMouseClick();

            // Click handling is wired up for the pay list rows, the refund list rows (next line)
            // and the cashier statistics, each set up once here.
            setFlowPayListMouseClick();

            setFlowRefundListMouseClick();

            // Amounts are given in fen; "0" shows as a zero amount with the currency symbol.
            string moneyshow = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
            // The pay and refund totals and the grand total all start as the same zero amount
            // string, so the page shows zeros until a search fills them in.
            label_total_fee.Text = moneyshow;
            // Count labels are the number followed by a localized unit suffix, for example "0"
            // plus the suffix.
            label_total_count.Text = "0" + ResourceCulture.GetString("TORDARIA000284");

            // The refund totals use the same zero string and unit suffix as the pay totals.
            label_total_refund_fee.Text = moneyshow;
            label_total_refund_count.Text = "0" + ResourceCulture.GetString("TORDARIA000284");

            // The grand total label also starts from the same zero amount.
            label_total.Text = moneyshow;
            // The default range is today from 00:00 to 23:59, so the last minute of the day is not
            // covered.
            dateTimePicker_banlance_begin.Text = DateUtil.GetYmd() + " 00:00";
            // Both pickers are set through their Text property, so the strings must parse in the
            // pickers' own format.
            dateTimePicker_banlance_end.Text = DateUtil.GetYmd() + " 23:59";

            //权限控制
            if ("1".Equals(model.isAdmin) || "1".Equals(model.isOrderAuth))
            {
                // Statistics by cashier appear only when isAdmin or isOrderAuth is exactly "1".
                // This check runs the opposite way to the refund page check. For example, with
                // isAdmin null and isOrderAuth null, the refund page stays but the cashier panel
                // is hidden.
                label_balance_cashier.Visible = true;
                widget_Panel_balance.Visible = true;
            }
            else
            {
                // Every other combination of values, including empty or null, hides both the
                // cashier label and its panel.
                label_balance_cashier.Visible = false;
                widget_Panel_balance.Visible = false;
            }

            // The detail and sub-panels share one spot under the 40-pixel common header and are
            // switched by Visible.
            panel_order_success.Location = new Point(0, 40);
            // The order detail panels sit at the same point as the page body. SelectTabPage
            // decides which of them is visible.
            panel_order_nopay.Location = new Point(0, 40);
            // The refund detail panel is placed at the same spot, so it covers panel_refund when
            // it is shown.
            panel_refund_detail.Location = new Point(0, 40);

            // The fixed-code panels and the cashier management panel on the More page share that
            // same spot, and only one of them is meant to be visible at a time.
            panel_fixdcode.Location = new Point(0, 40);
            panel_fixdcode_money.Location = new Point(0, 40);
            panel_fixdcode_saomalijian.Location = new Point(0, 40);
            panel_cashier_mgr.Location = new Point(0, 40);

            // The balance tip is a localized prefix followed by the product name.
            label_balance_tips.Text = ResourceCulture.GetString("TORDARIA000099") + CustomStyle.GetTordariaName();

            if ("1".Equals(model.isAdmin))
            {
                // Only isAdmin equal to "1" shows the cashier management and add-cashier jumps.
                // isOrderAuth plays no part here.
                panel_more_jump_cashiermgr.Visible = true;
                panel_more_jump_addcashier.Visible = true;
                // Admins get two extra jump panels placed to the left, so the fixed-code jump
                // moves right to x=390. Without them it sits at x=10.
                panel_more_jump_fixdcode.Location = new Point(390, 25);
            }
            else
            {
                // Non-admins, including a null isAdmin, get neither jump panel.
                panel_more_jump_cashiermgr.Visible = false;
                panel_more_jump_addcashier.Visible = false;
                panel_more_jump_fixdcode.Location = new Point(10, 25);
            }

            // The merchant name is written onto three fixed-code labels, one for each fixed-code
            // panel variant.
            label_fixcode_12.Text = model.mchName;

            // This is the same merchant name on another fixed-code panel.
            label_fixcode_2.Text = model.mchName;

            // This is the third label that shows the merchant name.
            label_fixcode_8.Text = model.mchName;

            // Two fixed-code labels show the same pay-type message from DynamicDataUtil.
            label_fixcode_5.Text = DynamicDataUtil.GetFixdCodePayTypeMsg();

            // The second label shows the same pay-type message as the one above.
            label_fixcode_17.Text = DynamicDataUtil.GetFixdCodePayTypeMsg();

            // The scan button is selected at load. SelectTabPage does the same each time the pay
            // page is entered, so the pay page always opens in scan mode.
            TabPagePayModule.SelectScanBtn(this);

            // The input label goes through the fen-based formatter with "0". The display label
            // below uses a separate formatter that takes a two-decimal string, "0.00".
            label_pay_input_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");

            // This matches the values that the pay-page branch of SelectTabPage sets on entry.
            label_show_money.Text = MoneyUtil.FormatSymbolShowMoney("0.00");

            // The config values are strings, and only an exact "1" turns a feature on.
            // HOTKEY_WPARAM_8801 is the clear-screen key, registered only when PAY_ISOPEN is "1".
            // HOTKEY_WPARAM_8802 is the mini-window key and is registered whatever that setting
            // is. The floating dialog is always created but shown only when COMMON_ISSHOWWINDOW is
            // "1", and TopMost is set on or off from COMMON_ISTOP.
            ConfigModel CmModel = ConfigUtil.getAgainClearConfigModel();

            //清屏快捷键
            if (CmModel != null && !StringsUtil.IsNullOrEmptyStr(CmModel.PAY_ISOPEN))
            {
                // Only "1" turns the hotkey on.
                if ("1".Equals(CmModel.PAY_ISOPEN))
                    HotKeyUtil.RegisterCommonHotKey(this, HotKeyUtil.HOTKEY_WPARAM_8801, CmModel.PAY_QUICKKEY);
            }

            //迷你窗口快捷键
            HotKeyUtil.RegisterCommonHotKey(this, HotKeyUtil.HOTKEY_WPARAM_8802, CmModel.QuickMiniOpen);

            //创建悬浮窗
            CommonUtil.CreateSuspensionDialog(false);

            //自动显示悬浮窗
            if ("1".Equals(CmModel.COMMON_ISSHOWWINDOW))
                CommonUtil.ShowSuspensionDialog();

            //窗口置顶
            if ("1".Equals(CmModel.COMMON_ISTOP))
                this.TopMost = true;
            else
                this.TopMost = false;
        }

        /// <summary>
        ///   设置样式
        /// </summary>
        private void SetStyle()
        {
            // Any missing control or style failure is swallowed, so the form still opens, but the
            // colours set after the failing line are skipped.
            try
            {
                //收款
                panel_pay_moneyinput.BackColor = ContantColor.COLOR_240_240_240;
                // The pay input area and panel2 get two fixed grey shades. Everything else in this
                // method uses the theme colours from CustomStyle.
                panel2.BackColor = ContantColor.COLOR_246_246_246;

                //往来明细
                label_flow_pay_data_1_5.ForeColor = CustomStyle.GetFontColor();
                // All six pay list rows get the theme font colour on their label_flow_pay_data_N_5
                // label, with N from 1 to 6.
                label_flow_pay_data_2_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_pay_data_3_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_pay_data_4_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_pay_data_5_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_pay_data_6_5.ForeColor = CustomStyle.GetFontColor();

                //退款明细
                label_flow_refund_data_1_5.ForeColor = CustomStyle.GetFontColor();
                // The refund list rows use the same pattern as the pay rows, again for rows 1 to
                // 6.
                label_flow_refund_data_2_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_refund_data_3_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_refund_data_4_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_refund_data_5_5.ForeColor = CustomStyle.GetFontColor();
                label_flow_refund_data_6_5.ForeColor = CustomStyle.GetFontColor();

                //订单查询2
                label_pay_show_1.ForeColor = CustomStyle.GetFontColor();
                // The order and refund detail labels, the list count and money totals, and
                // label_fixcode_12 share the theme font colour.
                label_nopay_show_1.ForeColor = CustomStyle.GetFontColor();
                label_refund_detail_show_2.ForeColor = CustomStyle.GetFontColor();
                label_flow_pay_count.ForeColor = CustomStyle.GetFontColor();
                label_flow_pay_money.ForeColor = CustomStyle.GetFontColor();
                label_flow_refund_count.ForeColor = CustomStyle.GetFontColor();
                label_flow_refund_money.ForeColor = CustomStyle.GetFontColor();
                label_fixcode_12.ForeColor = CustomStyle.GetFontColor();

                //员工管理
                label_cashier_mgr_data_1_5.ForeColor = CustomStyle.GetFontColor();
                // All eight cashier management rows get the theme colour on their _5 label.
                label_cashier_mgr_data_2_5.ForeColor = CustomStyle.GetFontColor();
                label_cashier_mgr_data_3_5.ForeColor = CustomStyle.GetFontColor();
                label_cashier_mgr_data_4_5.ForeColor = CustomStyle.GetFontColor();
                label_cashier_mgr_data_5_5.ForeColor = CustomStyle.GetFontColor();
                label_cashier_mgr_data_6_5.ForeColor = CustomStyle.GetFontColor();
                label_cashier_mgr_data_7_5.ForeColor = CustomStyle.GetFontColor();
                label_cashier_mgr_data_8_5.ForeColor = CustomStyle.GetFontColor();

                //更多
                label_fixcode_1.ForeColor = CustomStyle.GetFontColor();
                // label63, label64 and label65 are the channel labels, whose text LanguageShow
                // sets.
                label_fixcode_7.ForeColor = CustomStyle.GetFontColor();
                label63.ForeColor = CustomStyle.GetFontColor();
                label64.ForeColor = CustomStyle.GetFontColor();
                label65.ForeColor = CustomStyle.GetFontColor();

                //查询按钮
                button_flow_pay_search.BackColor = CustomStyle.GetButtonColor();
                // The button theme colour is applied to all action buttons. SelectTabPage later
                // makes the pay pager buttons white with grey text when no pay list is cached,
                // which overrides this colour.
                button_flow_pay_pgup.BackColor = CustomStyle.GetButtonColor();
                button_flow_pay_pgdn.BackColor = CustomStyle.GetButtonColor();
                button_flow_refund_search.BackColor = CustomStyle.GetButtonColor();
                button_flow_refund_pgup.BackColor = CustomStyle.GetButtonColor();
                button_flow_refund_pgdn.BackColor = CustomStyle.GetButtonColor();
                button_searchorder_search.BackColor = CustomStyle.GetButtonColor();
                button_order_success_affirm.BackColor = CustomStyle.GetButtonColor();
                button_order_success_print.BackColor = CustomStyle.GetButtonColor();
                button_order_success_back.BackColor = CustomStyle.GetButtonColor();
                button_order_nopay_tongbu.BackColor = CustomStyle.GetButtonColor();
                button_order_nopay_back.BackColor = CustomStyle.GetButtonColor();
                button_refund_search.BackColor = CustomStyle.GetButtonColor();
                button_refund_detail_print.BackColor = CustomStyle.GetButtonColor();
                button_refund_detail_back.BackColor = CustomStyle.GetButtonColor();
                button_banlance_search.BackColor = CustomStyle.GetButtonColor();
                button_banlance_print.BackColor = CustomStyle.GetButtonColor();
                button_jump_Cashiermgr.BackColor = CustomStyle.GetButtonColor();
                button_jump_addCashier.BackColor = CustomStyle.GetButtonColor();
                button_jump_fixcode.BackColor = CustomStyle.GetButtonColor();
                button_save_fixdcode_money.BackColor = CustomStyle.GetButtonColor();
                button_clear_money.BackColor = CustomStyle.GetButtonColor();
                button_searchcontent.BackColor = CustomStyle.GetButtonColor();
                button_cashier_pgup.BackColor = CustomStyle.GetButtonColor();
                button_cashier_pgdn.BackColor = CustomStyle.GetButtonColor();
                button_save_fixdcode.BackColor = CustomStyle.GetButtonColor();
                button_to_saomalijian.BackColor = CustomStyle.GetButtonColor();
                button_setup_money.BackColor = CustomStyle.GetButtonColor();
                button_back_more_1.BackColor = CustomStyle.GetButtonColor();
                button_save_fixdcode_smlj.BackColor = CustomStyle.GetButtonColor();
                button_to_fixdcode.BackColor = CustomStyle.GetButtonColor();
                button_back_more_2.BackColor = CustomStyle.GetButtonColor();
            }
            catch
            {
            }
        }

        /// <summary>
        ///   多语言显示
        /// </summary>
        private void LanguageShow()
        {
            // The tab indexes are fixed and count from the full page list, so this must run before
            // Load removes the refund page. Run after it, TabPages[7] would throw, and the empty
            // catch would skip every text below.
            try
            {
                //菜单语言显示
                tabControl.TabPages[2].Text = ResourceCulture.GetString("TORDARIA000043");//往来账目
                // Pages 2 to 7 get localized titles. Pages 0 and 1 keep their designer text.
                tabControl.TabPages[3].Text = ResourceCulture.GetString("TORDARIA000044");//订单查询
                tabControl.TabPages[4].Text = ResourceCulture.GetString("TORDARIA000045");//收款
                tabControl.TabPages[5].Text = ResourceCulture.GetString("TORDARIA000046");//退款
                tabControl.TabPages[6].Text = ResourceCulture.GetString("TORDARIA000047");//结算统计
                tabControl.TabPages[7].Text = ResourceCulture.GetString("TORDARIA000048");//更多

                //往来账目
                tabcontrol_flow.TabPages[0].Text = ResourceCulture.GetString("TORDARIA000045");// 收款
                tabcontrol_flow.TabPages[1].Text = ResourceCulture.GetString("TORDARIA000046");// 退款
                label15.Text = ResourceCulture.GetString("TORDARIA000051");// 支付方式  
                label16.Text = ResourceCulture.GetString("TORDARIA000052");//支付状态   
                label129.Text = ResourceCulture.GetString("TORDARIA000053");//支付时间
                label128.Text = ResourceCulture.GetString("TORDARIA000054");//门店
                label127.Text = ResourceCulture.GetString("TORDARIA000055");//操作员
                label125.Text = ResourceCulture.GetString("TORDARIA000056");//支付方式
                label126.Text = ResourceCulture.GetString("TORDARIA000057");//订单金额
                // The pay and refund lists share the paging label, the previous and next button
                // texts and the search text.
                label_text_page.Text = ResourceCulture.GetString("TORDARIA000059");// 翻页
                button_flow_pay_pgup.Text = ResourceCulture.GetString("TORDARIA000060");//上一页
                button_flow_pay_pgdn.Text = ResourceCulture.GetString("TORDARIA000061");//下一页
                button_flow_pay_search.Text = ResourceCulture.GetString("TORDARIA000058");// 查询
                // This tip is replaced by SetPageTips, which Load calls afterwards and
                // SelectTabPage calls on each switch, so the quick-key tip is what stays shown.
                label_tips_flow_pay.Text = ResourceCulture.GetString("TORDARIA000062");// 支持条码号、商户订单号进行搜索查询

                label118.Text = ResourceCulture.GetString("TORDARIA000065");// 退款状态  
                label116.Text = ResourceCulture.GetString("TORDARIA000066");// 退款单号 
                label110.Text = ResourceCulture.GetString("TORDARIA000053");//支付时间
                label109.Text = ResourceCulture.GetString("TORDARIA000067");//门店
                label108.Text = ResourceCulture.GetString("TORDARIA000068");//操作员
                label106.Text = ResourceCulture.GetString("TORDARIA000056");//支付方式
                label107.Text = ResourceCulture.GetString("TORDARIA000069");//退款金额
                label_text_page_1.Text = ResourceCulture.GetString("TORDARIA000059");// 翻页
                button_flow_refund_pgup.Text = ResourceCulture.GetString("TORDARIA000060");//上一页
                button_flow_refund_pgdn.Text = ResourceCulture.GetString("TORDARIA000061");//下一页
                button_flow_refund_search.Text = ResourceCulture.GetString("TORDARIA000058");// 查询
                // The refund list tip is likewise overwritten by SetPageTips, which puts the same
                // flow-page tip on both lists.
                label_tips_flow_refund.Text = ResourceCulture.GetString("TORDARIA000062");// 支持条码号、商户订单号进行搜索查询

                //查询订单
                label1.Text = ResourceCulture.GetString("TORDARIA000070");
                // BackGroupText is the placeholder text of the custom search box, not its value.
                textBox_searchorder.BackGroupText = ResourceCulture.GetString("TORDARIA000071");
                button_searchorder_search.Text = ResourceCulture.GetString("TORDARIA000058");
                label2.Text = ResourceCulture.GetString("TORDARIA000072");// 快捷方式
                label3.Text = ResourceCulture.GetString("TORDARIA000073");// 持续按空格键，可切换快捷方式：  
                button_pay_saoyisao.Text = ResourceCulture.GetString("TORDARIA000075");// 聚合扫一扫
                button_pay_fixdcode.Text = ResourceCulture.GetString("TORDARIA000076");// 固定条码

                //退款
                label9.Text = ResourceCulture.GetString("TORDARIA000078");
                // The refund box gets its own placeholder, which differs from the order search
                // placeholder.
                textBox_refund.BackGroupText = ResourceCulture.GetString("TORDARIA000387");
                button_refund_search.Text = ResourceCulture.GetString("TORDARIA000058");
                label5.Text = ResourceCulture.GetString("TORDARIA000079");
                label6.Text = ResourceCulture.GetString("TORDARIA000388");
                label_tips_refund_1.Text = ResourceCulture.GetString("TORDARIA000080");

                //结算统计
                label19.Text = ResourceCulture.GetString("TORDARIA000082");
                label20.Text = ResourceCulture.GetString("TORDARIA000083");
                // This string is reused by label12 on the cashier management page.
                label_balance_cashier.Text = ResourceCulture.GetString("TORDARIA000084");// 按收银员统计
                label37.Text = ResourceCulture.GetString("TORDARIA000085");// 按支付方式统计
                label22.Text = ResourceCulture.GetString("TORDARIA000086");// 总计
                label27.Text = ResourceCulture.GetString("TORDARIA000087");// 总计
                // The two statistics columns use the same caption strings, with a colon added here
                // after the text.
                label23.Text = ResourceCulture.GetString("TORDARIA000088") + ":";// 交易总额
                label28.Text = ResourceCulture.GetString("TORDARIA000088") + ":";// 交易总额
                label25.Text = ResourceCulture.GetString("TORDARIA000089") + ":";// 交易总笔数
                label30.Text = ResourceCulture.GetString("TORDARIA000089") + ":";// 交易总笔数
                label10.Text = ResourceCulture.GetString("TORDARIA000090");
                label11.Text = ResourceCulture.GetString("TORDARIA000091");
                label14.Text = ResourceCulture.GetString("TORDARIA000092");
                button_banlance_print.Text = ResourceCulture.GetString("TORDARIA000093");
                label_tips_balance_1.Text = ResourceCulture.GetString("TORDARIA000094");
                button_banlance_search.Text = ResourceCulture.GetString("TORDARIA000058");
                // The balance search box shares its placeholder with the cashier search box on the
                // More page.
                textBox_balance_searchcontent.BackGroupText = ResourceCulture.GetString("TORDARIA000147");

                //更多
                button_jump_Cashiermgr.Text = ResourceCulture.GetString("TORDARIA000096");
                button_jump_addCashier.Text = ResourceCulture.GetString("TORDARIA000097");
                // The three jump buttons on the More page are localized whether or not Load later
                // hides them for non-admins.
                button_jump_fixcode.Text = ResourceCulture.GetString("TORDARIA000098");

                //订单编辑
                label_nopay_detail.Text = ResourceCulture.GetString("TORDARIA000389");
                button_order_nopay_tongbu.Text = ResourceCulture.GetString("TORDARIA000390");
                // All back buttons on the detail and fixed-code panels use one string.
                button_order_nopay_back.Text = ResourceCulture.GetString("TORDARIA000104");
                button_order_success_affirm.Text = ResourceCulture.GetString("TORDARIA000391");
                button_order_success_print.Text = ResourceCulture.GetString("TORDARIA000093");
                button_order_success_back.Text = ResourceCulture.GetString("TORDARIA000104");

                //退款编辑
                label_refund_detail_title_1.Text = ResourceCulture.GetString("TORDARIA000057");
                label_refund_detail_title_2.Text = ResourceCulture.GetString("TORDARIA000069");
                label_refund_detail_title_3.Text = ResourceCulture.GetString("TORDARIA000109");
                label_refund_detail_title_4.Text = ResourceCulture.GetString("TORDARIA000053");
                label_refund_detail_title_5.Text = ResourceCulture.GetString("TORDARIA000054");
                label_refund_detail_title_6.Text = ResourceCulture.GetString("TORDARIA000101");
                label_refund_detail_title_7.Text = ResourceCulture.GetString("TORDARIA000068");
                label_refund_detail_title_8.Text = ResourceCulture.GetString("TORDARIA000113");
                label_refund_detail_title_9.Text = ResourceCulture.GetString("TORDARIA000114");
                button_refund_detail_print.Text = ResourceCulture.GetString("TORDARIA000093");
                button_refund_detail_back.Text = ResourceCulture.GetString("TORDARIA000104");

                //商户固定码
                label_fixcode_15.Text = ResourceCulture.GetString("TORDARIA000166");
                // The three fixed-code panels share their title string.
                label_fixcode_3.Text = ResourceCulture.GetString("TORDARIA000166");
                label_fixcode_9.Text = ResourceCulture.GetString("TORDARIA000166");

                // They also share the pay-type hint.
                label_fixcode_4.Text = ResourceCulture.GetString("TORDARIA000167");// 你可根据需要设置指定开通支付类型
                label_fixcode_10.Text = ResourceCulture.GetString("TORDARIA000167");// 你可根据需要设置指定开通支付类型
                label_fixcode_16.Text = ResourceCulture.GetString("TORDARIA000167");// 你可根据需要设置指定开通支付类型

                // Each of the three save buttons uses the same save text.
                button_save_fixdcode_money.Text = ResourceCulture.GetString("TORDARIA000169");// 保存
                button_save_fixdcode.Text = ResourceCulture.GetString("TORDARIA000169");
                button_save_fixdcode_smlj.Text = ResourceCulture.GetString("TORDARIA000169");

                // Both switch buttons use one string to move between the fixed-code and scan-link
                // views.
                button_to_saomalijian.Text = ResourceCulture.GetString("TORDARIA000170");// 切换扫码收款链接
                button_to_fixdcode.Text = ResourceCulture.GetString("TORDARIA000170");

                button_clear_money.Text = ResourceCulture.GetString("TORDARIA000392");
                button_setup_money.Text = ResourceCulture.GetString("TORDARIA000171");// 设置默认金额
                button_back_more_1.Text = ResourceCulture.GetString("TORDARIA000104");// 返回
                button_back_more_2.Text = ResourceCulture.GetString("TORDARIA000104");// 返回


                // These are the channel labels that SetStyle colours.
                label63.Text = ResourceCulture.GetString("TORDARIA000175");// 微信渠道
                label64.Text = ResourceCulture.GetString("TORDARIA000176");// 支付宝渠道
                label65.Text = ResourceCulture.GetString("TORDARIA000177");// 银联渠道

                // Two fixed-code variants get their own description strings.
                label_fixcode_1.Text = ResourceCulture.GetString("TORDARIA000165");// 通过扫码收款的方式（可进行更换收款金额）
                label_fixcode_7.Text = ResourceCulture.GetString("TORDARIA000174");

                //员工管理
                label12.Text = ResourceCulture.GetString("TORDARIA000084");// 按收银员统计
                // The cashier search box and its button reuse the common placeholder and search
                // texts.
                textBox_searchcontent.BackGroupText = ResourceCulture.GetString("TORDARIA000147");
                button_searchcontent.Text = ResourceCulture.GetString("TORDARIA000058");

                // These are the column headers of the cashier management list.
                label56.Text = ResourceCulture.GetString("TORDARIA000144");// 操作
                label57.Text = ResourceCulture.GetString("TORDARIA000148");// 员工账号  
                label55.Text = ResourceCulture.GetString("TORDARIA000146");// 员工姓名
                label13.Text = ResourceCulture.GetString("TORDARIA000149");// 电话号码

                // This rule text is shown as a static label.
                label54.Text = ResourceCulture.GetString("TORDARIA000150");// 1 员工账号只允许输入数字和字母，长度在5-16之间！
                label_cashier_firstpage.Text = ResourceCulture.GetString("TORDARIA000152");
                label_cashier_lastpage.Text = ResourceCulture.GetString("TORDARIA000153");
                // The cashier pager buttons reuse the flow list previous and next texts.
                button_cashier_pgup.Text = ResourceCulture.GetString("TORDARIA000060");
                button_cashier_pgdn.Text = ResourceCulture.GetString("TORDARIA000061");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tip labels are refreshed on every page switch, so changed quick-key settings show up
        /// without a restart.
        /// </summary>
        private void SetPageTips()
        {
            // Both flow lists show the same flow-page quick-key tip.
            label_tips_flow_pay.Text = QuickKeyUtil.GetTipsInFlowPage();
            label_tips_flow_refund.Text = QuickKeyUtil.GetTipsInFlowPage();
            // The order search page and the refund page share the search tip, because both start
            // from a scanned or typed order number.
            label_tips_searchorder.Text = QuickKeyUtil.GetTipsSearch();
            // The pay page and the balance page each have their own tip.
            label_tips_pay.Text = QuickKeyUtil.GetTipsInPayPage();
            label_tips_refund_2.Text = QuickKeyUtil.GetTipsSearch();
            label_tips_balance_2.Text = QuickKeyUtil.GetTipsInBalancePage();
            // The unpaid detail panel has its own tip, while the paid and refund detail panels
            // share one.
            label_tips_detail_nopay.Text = QuickKeyUtil.GetTipsInFlowNoPayPage();
            label_tips_detail_success.Text = QuickKeyUtil.GetTipsInFlowDetailPage();
            label_tips_detail_refund.Text = QuickKeyUtil.GetTipsInFlowDetailPage();
        }

        /// <summary>
        /// 禁止tab页跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Pages whose Tag is boxed true can never be picked by the user; this form marks
            // tabPagePic and tabPageKong that way at load. A Tag that is not a bool would throw an
            // InvalidCastException here, so only put bool values in a TabPage.Tag.
            if (e.TabPage.Tag != null && ((bool)e.TabPage.Tag))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        ///   设置面板
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="MouseEventArgs" /> instance containing the event data. </param>
        private void MainForm_MouseClick(object sender, MouseEventArgs e)
        {
            // Form-relative pixel box for the settings entry, 90 by 25 pixels at (20..110,
            // 450..475). If the layout moves, this box must be moved with it.
            if (e.X >= 20 && e.X <= 110 && e.Y >= 450 && e.Y <= 475)
            {
                // The settings dialog gets this form and formLogin. ShowDialog is modal, so this
                // handler waits until the dialog closes.
                var setupsForm = new SetupsForm(this, formLogin);
                setupsForm.ShowDialog();
            }
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void pictureBox_main_mini_Click(object sender, EventArgs e)
        {
            // The minimize picture box and the tray menu item both go through CommonUtil.MiniForm.
            CommonUtil.MiniForm(this);
        }

        /// <summary>
        /// 退出程序：托盘图标和悬浮窗随之关闭
        /// </summary>
        private void pictureBox_main_close_Click(object sender, EventArgs e)
        {
            // The tray icon is hidden first so it leaves the notification area at once instead of
            // lingering after exit.
            notifyIcon2.Visible = false;
            // The floating dialog is closed before Application.Exit.
            CommonUtil.CloseSuspensionDialog();
            // Application.Exit ends the message loop for all forms, not just this one.
            Application.Exit();
        }

        /// <summary>
        /// 托盘图标：左键显示或最小化主界面
        /// </summary>
        private void notifyIcon2_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click toggles the main form. Other buttons do nothing in this handler.
            if (e.Button == MouseButtons.Left)
            {
                CommonUtil.OperateMainForm(this);
            }
        }

        /// <summary>
        /// 托盘菜单-最小化
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This does the same as the minimize picture box.
            CommonUtil.MiniForm(this);
        }

        /// <summary>
        /// 托盘菜单-退出
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The tray exit calls the close handler directly, so both ways out run the same
            // shutdown steps.
            pictureBox_main_close_Click(sender, e);
        }

        /// <summary>
        ///   选中其中一个TabPage时触发
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every index change, including one set from code, goes through SelectTabPage.
            SelectTabPage();
        }
        /// <summary>
        /// choose page
        /// </summary>
        private void SelectTabPage() {
            // The decorative pages do no work, and the cancelled-selection path must not reset the
            // page state below.
            if (tabControl.SelectedTab == tabPagePic || tabControl.SelectedTab == tabPageKong) return;
            //设置提示
            SetPageTips();
            //此时不是进入流水分页
            IS_ENTER_FLOWPAGE = false;

            // Flow page: this marks that the user is on the searchable list and may refresh the
            // pay-type filters.
            if (tabControl.SelectedTab == tabPage_Left_Flow)
            {
                //是进入搜索流水页面
                IsEnterSearchList = true;

                //如果是第二次进入，应该先把之前的支付方式清除掉
                if (DynamicDataUtil.APIPAY_ALL_LIST != null && DynamicDataUtil.APIPAY_ALL_LIST.Count > 0 &&
                    !IS_GET_PAYTYPE_COMBOBOX)
                {
                    // A failure while rebinding is ignored, and the combos keep whatever state
                    // they reached.
                    try
                    {
                        // The flag is set before the refresh starts, so it stays true even if the
                        // refresh throws. For example, the first visit with a non-empty
                        // APIPAY_ALL_LIST rebinds both combos, and later visits skip this block
                        // while the flag stays true.
                        IS_GET_PAYTYPE_COMBOBOX = true;
                        ComboboxModel.ClearPayTypeCombobox();
                        // DataSource is reset to null first so the combo rebinds to the new list
                        // instead of keeping the old binding.
                        comboBox_paytype.DataSource = null;
                        // The pay-type combo is rebound to the fresh list and goes back to its
                        // first item.
                        comboBox_paytype.DataSource = ComboboxModel.GetFlowPayTypeList();
                        comboBox_paytype.ValueMember = "id";
                        comboBox_paytype.DisplayMember = "name";
                        comboBox_paytype.SelectedIndex = 0;

                        // The refund type combo gets the same rebind so both lists offer the same
                        // pay types.
                        comboBox_refundlisttype.DataSource = null;
                        comboBox_refundlisttype.DataSource = ComboboxModel.GetFlowPayTypeList();
                        comboBox_refundlisttype.ValueMember = "id";
                        comboBox_refundlisttype.DisplayMember = "name";
                        comboBox_refundlisttype.SelectedIndex = 0;
                    }
                    catch (Exception) { }
                }

                // One shared header panel is moved between pages. Controls.Add takes it off its
                // previous parent, so every page branch must add it again.
                tabPage_Left_Flow.Controls.Add(panel_common_head);
                // The list panel is shown and the sub-tab returns to the pay list on every visit.
                panel_flowlist.Visible = true;
                tabcontrol_flow.SelectedIndex = 0;

                //添加样式
                TabPageFlowModule.RestorePayRowDataColorEffect(this);

                //如果无收款数据
                if (CacheUtil.GetCache(CacheUtil.CACHEKEY_FLOWLIST_PAY) == null)
                {
                    // With no cached pay list, the rows are cleared, the totals are zeroed, and
                    // both pager buttons are disabled and drawn grey before the first page is
                    // fetched. When a cache exists, the rows already shown are kept as they are.
                    TabPageFlowModule.ClearFlowPayData(this);
                    label_flow_pay_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
                    label_flow_pay_count.Text = "0";
                    button_flow_pay_pgup.Enabled = false;
                    button_flow_pay_pgdn.Enabled = false;
                    button_flow_pay_pgup.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_pay_pgup.ForeColor = ContantColor.COLOR_102_102_102;
                    button_flow_pay_pgdn.BackColor = ContantColor.COLOR_255_255_255;
                    button_flow_pay_pgdn.ForeColor = ContantColor.COLOR_102_102_102;
                    // Page numbers start at 1.
                    ToSearchList(1, OrderUtil.FLOW_LIST_PAY);
                }
            }
            else if (tabControl.SelectedTab == tabPage_Left_Pay)
            {
                // Entering the pay page resets the typed amount and its counter to zero, so a
                // half-typed amount never carries over between visits.
                NUM_COUNT = 0;
                // Pay page: the header moves here and the amount labels return to their zero
                // values.
                tabPage_Left_Pay.Controls.Add(panel_common_head);
                label_pay_input_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
                label_show_money.Text = MoneyUtil.FormatSymbolShowMoney("0.00");
                // The scan button is selected again on each visit, as at load.
                TabPagePayModule.SelectScanBtn(this);
            }
            else if (tabControl.SelectedTab == tabPage_Left_SearchOrder)
            {
                // Order search page: the search panel is shown and both detail panels are hidden,
                // so a return visit never opens on an old order.
                tabPage_Left_SearchOrder.Controls.Add(panel_common_head);
                panel_searchorder.Visible = true;
                panel_order_success.Visible = false;
                panel_order_nopay.Visible = false;
                textBox_searchorder.Text = "";
                // The search box is cleared and focused, so a scanner's input lands in it straight
                // away.
                textBox_searchorder.Focus();
            }
            else if (tabControl.SelectedTab == tabPage_Left_Refund)
            {
                // Refund page: the search panel is shown and the refund detail is hidden. The box
                // is then cleared and focused, as on the order search page.
                tabPage_Left_Refund.Controls.Add(panel_common_head);
                panel_refund.Visible = true;
                panel_refund_detail.Visible = false;
                textBox_refund.Text = "";
                textBox_refund.Focus();
            }
            else if (tabControl.SelectedTab == tabPage_Left_Banlance)
            {
                // Balance page: focus goes to the search box on each visit.
                tabPage_Left_Banlance.Controls.Add(panel_common_head);
                textBox_balance_searchcontent.Focus();

                //之前没有核对此次统计的交易额和交易笔数时触发
                if (CacheUtil.GetCache(CacheUtil.CACHEKEY_BANLANCE_TOTAL) == null)
                {
                    // Print stays disabled until the background search has produced totals.
                    button_banlance_print.Enabled = false;

                    // The page is reset before the thread starts, so stale figures are not shown
                    // during the query.
                    TabPageBanlanceModule.InitBanlancePage(this, true);

                    // The statistics query runs off the UI thread, so the form stays responsive.
                    // It runs only when no total is cached, which means a cached total makes this
                    // visit reuse the earlier result.
                    var thread = new Thread(TabPageBanlanceModule.ThreadSearchBanlance);
                    // The form is passed as the thread argument; any update to controls from that
                    // thread has to go back through the UI thread.
                    thread.Start(this);
                }
            }
            else if (tabControl.SelectedTab == tabPage_Left_More)
            {
                // More page: the fixed-code view is switched with the argument 1, and the cashier
                // search text is cleared on each visit.
                tabPage_Left_More.Controls.Add(panel_common_head);
                TabPageMoreModule.SetFixdCodeVisible(1, this);

                textBox_searchcontent.Text = "";
            }
        }
        /// <summary>
        /// 查询订单
        /// </summary>
        private void button_searchorder_search_Click(object sender, EventArgs e)
        {
            // The search logic and its results live in TabPageSearchOrderModule, which gets the
            // whole form.
            TabPageSearchOrderModule.DoButtonSearchorderSearch(this);
        }
       #region print

        /// <summary>
        /// This prints the paid order currently shown on the detail panel.
        /// </summary>
        private void button_order_success_print_Click(object sender, EventArgs e)
        {
            // PrintSuccessOrder receives the form and reads the order from it.
            TabPageSearchOrderModule.PrintSuccessOrder(this);
            // Focus goes back to the tab control so that hotkeys keep working after printing.
            this.tabControl.Focus();
        }
        #endregion  
    }
}
