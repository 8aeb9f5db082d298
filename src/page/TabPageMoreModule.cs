/*
 * Runs the "more" tab of MainForm: a fixed payment code page, a paged table of cashier rows, and
 * switching between their panels. SetFixdCodeVisible hides every panel it handles and then shows
 * one chosen by an integer, so each move between pages goes through it. GetCachierList clears the
 * eight label rows and the shared MainForm.CASHIER_DICTIONARY, asks TordariaService for one page
 * of cashiers, then refills both in list order through SetCashierListData. GetIdByName and
 * SetCashierListValue map a label's control name back to its row, where column 1 holds the id used
 * as the dictionary key. The two loading methods log and swallow exceptions, so the form stays as
 * far as it had got.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalneVia.tools;
using DalneVia.result;
using DalneVia.form;

namespace DalneVia.page
{
    /// <summary>
    /// Holds no state of its own; every method acts on the MainForm passed in.
    /// </summary>
    public class TabPageMoreModule
    {
        /// <summary>
        /// 页面-更多-定码收款
        /// </summary>
        /// <param name="mainForm"></param>
        public static void JumpFixCode(MainForm mainForm)
        {
            // Any exception, including one from building the code, is logged below and the current
            // panel stays shown.
            try
            {
                //根据支付码生成二维码
                String codeUrl = QrCodeUtil.getFixdCode();
                // The returned string is used as the picture box's image location, so an empty one
                // shows a tip and leaves the page unchanged.
                if (StringsUtil.IsNullOrEmptyStr(codeUrl))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000285"));
                    return;
                }
                // The image is set before the panel is shown, so the fixed code page never appears
                // without its location.
                mainForm.pictureBox_fixdCode_1.ImageLocation = codeUrl;
                // Index 2 selects panel_fixdcode in SetFixdCodeVisible.
                SetFixdCodeVisible(2, mainForm);
            }
            catch (Exception e)
            {
                // Swallowed after logging; the caller gets no signal that the page did not open.
                LogHelper.WriteLog("TabPageMoreModule.JumpFixCode==================" + e);
            }
        }

        /// <summary>
        /// 设置定码页面
        /// </summary>
        /// <param name="i"></param>
        public static void SetFixdCodeVisible(int i, MainForm mainForm)
        {
            // All five panels are hidden first, so at most one is visible afterwards; an index
            // outside 1 to 5 leaves every panel hidden.
            mainForm.panel_more.Visible = false;

            mainForm.panel_fixdcode.Visible = false;
            mainForm.panel_fixdcode_money.Visible = false;
            mainForm.panel_fixdcode_saomalijian.Visible = false;

            mainForm.panel_cashier_mgr.Visible = false;

            // Index mapping: 1 panel_more, 2 panel_fixdcode, 3 panel_fixdcode_money, 4
            // panel_fixdcode_saomalijian, 5 panel_cashier_mgr.
            if (1 == i)
            {
                // Going back to panel_more also resets the three entry panels' backgrounds to
                // white before the menu is shown.
                mainForm.panel_more_jump_cashiermgr.BackColor = System.Drawing.Color.White;
                mainForm.panel_more_jump_addcashier.BackColor = System.Drawing.Color.White;
                mainForm.panel_more_jump_fixdcode.BackColor = System.Drawing.Color.White;

                mainForm.panel_more.Visible = true;
            }
            else if (2 == i)
            {
                mainForm.panel_fixdcode.Visible = true;
            }
            else if (3 == i)
            {
                mainForm.panel_fixdcode_money.Visible = true;
            }
            else if (4 == i)
            {
                mainForm.panel_fixdcode_saomalijian.Visible = true;
            }
            else if (5 == i)
            {
                mainForm.panel_cashier_mgr.Visible = true;
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="mainForm"></param>
        public static void SearchCachierList(MainForm mainForm)
        {
            // Starts from page 0, the first page, because the page numbers sent to the service are
            // zero based (the display adds 1); true also switches to the cashier panel.
            GetCachierList(0, true, mainForm);
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="mainForm"></param>
        public static void GetCachierList(int page, bool isNotInPage, MainForm mainForm)
        {
            try
            {
                // Focus goes to the search box at the start and again on both exit paths, so
                // typing can continue after any reload.
                mainForm.textBox_searchcontent.Focus();
                // The rows and the shared dictionary are emptied before the request, so a failed
                // or empty result never leaves ids or rows from an earlier page.
                ClearCashierList(mainForm);
                MainForm.CASHIER_DICTIONARY.Clear();

                // Only true switches to panel 5; false reloads the table without touching which
                // panel is shown.
                if (isNotInPage)
                {
                    SetFixdCodeVisible(5, mainForm);
                }

                // Both page labels read "0" until a successful result overwrites them, so they
                // also read "0" after a failure.
                mainForm.label_cashierlist_pagecount.Text = "0";
                mainForm.label_cashierlist_page.Text = "0";
                MchModel mch = CommonUtil.mchModel;
                QueryCashierForm queryCashierForm = new QueryCashierForm();
                queryCashierForm.mchId = mch.mchId;
                queryCashierForm.signKey = mch.signKey;
                // Page number and size go to the service as strings; the size of 8 matches the
                // eight row panels that SetCashierListData can fill.
                queryCashierForm.page = Convert.ToString(page);
                queryCashierForm.pageSize = "8";
                // The search box text is sent as typed, including an empty string.
                queryCashierForm.searchContent = mainForm.textBox_searchcontent.Text;

                QueryCashierResult queryCashierResult = DalneVia.inter.TordariaService.getInstance().queryPageCashier(queryCashierForm);
                // A null result, a result code other than RESULT_SUCCESS, or a null or empty list
                // are all treated as no data: row 1 is made visible with a tip in its third column
                // and the indicator reads "1/1".
                if (null == queryCashierResult || !DalneVia.contant.Contant.RESULT_SUCCESS.Equals(queryCashierResult.result)
                    || null == queryCashierResult.list || 0 == queryCashierResult.list.Count)
                {
                    mainForm.label_cashier_mgr_data_1_3.Text = ResourceCulture.GetString("TORDARIA000293");
                    mainForm.panel_cashier_mgr_data_1.Visible = true;
                    mainForm.label_cashier_show_page.Text = ResourceCulture.GetString("TORDARIA000059") + "1/1";
                    mainForm.textBox_searchcontent.Focus();
                    return;
                }

                // These labels keep the service's raw values, so the page label holds the
                // zero-based current page.
                mainForm.label_cashierlist_pagecount.Text = Convert.ToString(queryCashierResult.pageCount);
                mainForm.label_cashierlist_page.Text = Convert.ToString(queryCashierResult.currentPage);

                // The indicator shows a one-based page, e.g. currentPage 0 and pageCount 3 give
                // the prefix text followed by "1/3".
                mainForm.label_cashier_show_page.Text = ResourceCulture.GetString("TORDARIA000059") + (queryCashierResult.currentPage + 1) + "/" + queryCashierResult.pageCount;

                List<MchModel> tempListData = queryCashierResult.list;
                // Every list entry goes into the dictionary, but SetCashierListData only draws
                // indexes 0 to 7, so entries beyond the eighth are stored without a row.
                for (int i = 0; i < tempListData.Count; i++)
                {
                    MchModel temp = tempListData[i];
                    // Dictionary.Add throws on a repeated id; the catch below then logs it, and
                    // that row and the rows after it are not drawn.
                    MainForm.CASHIER_DICTIONARY.Add(temp.id, temp);
                    SetCashierListData(i, temp, mainForm);
                }
                mainForm.textBox_searchcontent.Focus();
            }
            catch (Exception e)
            {
                // Logged and swallowed; rows drawn before the exception stay on screen.
                LogHelper.WriteLog("TabPageMoreModule.GetCachierList==================" + e);
            }
        }

        /// <summary>
        /// 清空用户列表
        /// </summary>
        /// <param name="mainForm"></param>
        public static void ClearCashierList(MainForm mainForm)
        {
            // Empties all 8 rows by 5 columns, including column 1, which GetIdByName reads as the
            // row's id.
            mainForm.label_cashier_mgr_data_1_1.Text = "";
            mainForm.label_cashier_mgr_data_1_2.Text = "";
            mainForm.label_cashier_mgr_data_1_3.Text = "";
            mainForm.label_cashier_mgr_data_1_4.Text = "";
            mainForm.label_cashier_mgr_data_1_5.Text = "";

            mainForm.label_cashier_mgr_data_2_1.Text = "";
            mainForm.label_cashier_mgr_data_2_2.Text = "";
            mainForm.label_cashier_mgr_data_2_3.Text = "";
            mainForm.label_cashier_mgr_data_2_4.Text = "";
            mainForm.label_cashier_mgr_data_2_5.Text = "";

            mainForm.label_cashier_mgr_data_3_1.Text = "";
            mainForm.label_cashier_mgr_data_3_2.Text = "";
            mainForm.label_cashier_mgr_data_3_3.Text = "";
            mainForm.label_cashier_mgr_data_3_4.Text = "";
            mainForm.label_cashier_mgr_data_3_5.Text = "";

            mainForm.label_cashier_mgr_data_4_1.Text = "";
            mainForm.label_cashier_mgr_data_4_2.Text = "";
            mainForm.label_cashier_mgr_data_4_3.Text = "";
            mainForm.label_cashier_mgr_data_4_4.Text = "";
            mainForm.label_cashier_mgr_data_4_5.Text = "";

            mainForm.label_cashier_mgr_data_5_1.Text = "";
            mainForm.label_cashier_mgr_data_5_2.Text = "";
            mainForm.label_cashier_mgr_data_5_3.Text = "";
            mainForm.label_cashier_mgr_data_5_4.Text = "";
            mainForm.label_cashier_mgr_data_5_5.Text = "";

            mainForm.label_cashier_mgr_data_6_1.Text = "";
            mainForm.label_cashier_mgr_data_6_2.Text = "";
            mainForm.label_cashier_mgr_data_6_3.Text = "";
            mainForm.label_cashier_mgr_data_6_4.Text = "";
            mainForm.label_cashier_mgr_data_6_5.Text = "";

            mainForm.label_cashier_mgr_data_7_1.Text = "";
            mainForm.label_cashier_mgr_data_7_2.Text = "";
            mainForm.label_cashier_mgr_data_7_3.Text = "";
            mainForm.label_cashier_mgr_data_7_4.Text = "";
            mainForm.label_cashier_mgr_data_7_5.Text = "";

            mainForm.label_cashier_mgr_data_8_1.Text = "";
            mainForm.label_cashier_mgr_data_8_2.Text = "";
            mainForm.label_cashier_mgr_data_8_3.Text = "";
            mainForm.label_cashier_mgr_data_8_4.Text = "";
            mainForm.label_cashier_mgr_data_8_5.Text = "";

            // Hiding the row panels means only rows refilled by SetCashierListData, or the no-data
            // row, show after a reload.
            mainForm.panel_cashier_mgr_data_1.Visible = false;
            mainForm.panel_cashier_mgr_data_2.Visible = false;
            mainForm.panel_cashier_mgr_data_3.Visible = false;
            mainForm.panel_cashier_mgr_data_4.Visible = false;
            mainForm.panel_cashier_mgr_data_5.Visible = false;
            mainForm.panel_cashier_mgr_data_6.Visible = false;
            mainForm.panel_cashier_mgr_data_7.Visible = false;
            mainForm.panel_cashier_mgr_data_8.Visible = false;
        }

        /// <summary>
        /// 设置用户列表 
        /// </summary>
        /// <param name="i"></param>
        /// <param name="temp"></param>
        /// <param name="mainForm"></param>
        public static void SetCashierListData(int i, MchModel temp, MainForm mainForm)
        {
            // Index i fills row i+1: column 1 id, 2 realname, 3 phone, 4 deptname, and 5 a fixed
            // resource text; an index outside 0 to 7 changes nothing.
            if (0 == i)
            {
                mainForm.panel_cashier_mgr_data_1.Visible = true;
                mainForm.label_cashier_mgr_data_1_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_1_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_1_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_1_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_1_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (1 == i)
            {
                mainForm.panel_cashier_mgr_data_2.Visible = true;
                mainForm.label_cashier_mgr_data_2_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_2_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_2_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_2_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_2_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (2 == i)
            {
                mainForm.panel_cashier_mgr_data_3.Visible = true;
                mainForm.label_cashier_mgr_data_3_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_3_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_3_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_3_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_3_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (3 == i)
            {
                mainForm.panel_cashier_mgr_data_4.Visible = true;
                mainForm.label_cashier_mgr_data_4_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_4_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_4_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_4_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_4_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (4 == i)
            {
                mainForm.panel_cashier_mgr_data_5.Visible = true;
                mainForm.label_cashier_mgr_data_5_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_5_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_5_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_5_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_5_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (5 == i)
            {
                mainForm.panel_cashier_mgr_data_6.Visible = true;
                mainForm.label_cashier_mgr_data_6_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_6_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_6_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_6_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_6_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (6 == i)
            {
                mainForm.panel_cashier_mgr_data_7.Visible = true;
                mainForm.label_cashier_mgr_data_7_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_7_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_7_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_7_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_7_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
            else if (7 == i)
            {
                mainForm.panel_cashier_mgr_data_8.Visible = true;
                mainForm.label_cashier_mgr_data_8_1.Text = temp.id;
                mainForm.label_cashier_mgr_data_8_2.Text = temp.realname;
                mainForm.label_cashier_mgr_data_8_3.Text = temp.phone;
                mainForm.label_cashier_mgr_data_8_4.Text = temp.deptname;
                mainForm.label_cashier_mgr_data_8_5.Text = ResourceCulture.GetString("TORDARIA000151");
            }
        }

        /// <summary>
        /// 获取该行的id
        /// </summary>
        /// <param name="labelName"></param>
        /// <param name="mainForm"></param>
        /// <returns></returns>
        public static String GetIdByName(String labelName, MainForm mainForm)
        {
            // Stays empty when the name matches no row, so callers get "" rather than null.
            String idCode = "";
            // Tests run from row 1 to row 8 and the first match wins; e.g.
            // "label_cashier_mgr_data_3_5" reaches the third test and returns the text of
            // label_cashier_mgr_data_3_1.
            if (labelName.Contains("label_cashier_mgr_data_1_"))
            {
                idCode = mainForm.label_cashier_mgr_data_1_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_2_"))
            {
                idCode = mainForm.label_cashier_mgr_data_2_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_3_"))
            {
                idCode = mainForm.label_cashier_mgr_data_3_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_4_"))
            {
                idCode = mainForm.label_cashier_mgr_data_4_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_5_"))
            {
                idCode = mainForm.label_cashier_mgr_data_5_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_6_"))
            {
                idCode = mainForm.label_cashier_mgr_data_6_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_7_"))
            {
                idCode = mainForm.label_cashier_mgr_data_7_1.Text;
            }
            else if (labelName.Contains("label_cashier_mgr_data_8_"))
            {
                idCode = mainForm.label_cashier_mgr_data_8_1.Text;
            }
            return idCode;
        }

        /// <summary>
        /// 植入收款员到页面
        /// </summary>
        /// <param name="mchModel"></param>
        /// <param name="labelName"></param>
        /// <param name="mainForm"></param>
        public static void SetCashierListValue(MchModel mchModel, String labelName, MainForm mainForm)
        {
            // Only columns 2 to 4 are rewritten; the id in column 1 and the text in column 5 stay,
            // so GetIdByName still finds the same id. CASHIER_DICTIONARY is not touched, and a
            // name matching no row changes nothing.
            if (labelName.Contains("label_cashier_mgr_data_1_"))
            {
                mainForm.label_cashier_mgr_data_1_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_1_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_1_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_2_"))
            {
                mainForm.label_cashier_mgr_data_2_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_2_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_2_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_3_"))
            {
                mainForm.label_cashier_mgr_data_3_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_3_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_3_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_4_"))
            {
                mainForm.label_cashier_mgr_data_4_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_4_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_4_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_5_"))
            {
                mainForm.label_cashier_mgr_data_5_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_5_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_5_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_6_"))
            {
                mainForm.label_cashier_mgr_data_6_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_6_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_6_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_7_"))
            {
                mainForm.label_cashier_mgr_data_7_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_7_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_7_4.Text = mchModel.deptname;
            }
            else if (labelName.Contains("label_cashier_mgr_data_8_"))
            {
                mainForm.label_cashier_mgr_data_8_2.Text = mchModel.realname;
                mainForm.label_cashier_mgr_data_8_3.Text = mchModel.phone;
                mainForm.label_cashier_mgr_data_8_4.Text = mchModel.deptname;
            }
        }
    }
}
