/*
 * Event handlers for the settings window. Most write each change straight into the stored config
 * through ConfigUtil.setValue as soon as the control changes, without waiting for a save button.
 * Combo box handlers write only once isNotStartCombobox is set, and the pay assistant radio
 * buttons react to Click, so filling the form at load writes nothing back. Some settings also act
 * at once on the running program: the main window's TopMost, the 8801 and 8802 hotkeys, the
 * floating window and the monitor flag. GetSetUpInfo fetches the description, terminal number and
 * notices from TordariaService.
 */
namespace DalneVia.page
{
    using DalneVia.contant;
    using DalneVia.dialog;
    using DalneVia.feie;
    using DalneVia.form;
    using DalneVia.inter;
    using DalneVia.model;
    using DalneVia.print;
    using DalneVia.result;
    using DalneVia.tools;
    using DalneVia.widget;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;

    public partial class SetupsForm : Widget_Form
    {
        /// <summary>
        /// Applies translated captions from ResourceCulture to tabs, labels and buttons, looking
        /// each caption up by its key every time it runs.
        /// </summary>
        private void LanguageShow()
        {
                // Tab page 0 keeps its designer text, and pages 1 to 7 are labelled by position.
                // Reordering the tabs changes which caption lands on which page. Any exception
                // leaves the remaining labels untranslated, because the catch below swallows it.
                try
                {
                    tabControl_setup.TabPages[1].Text = ResourceCulture.GetString("TORDARIA000180");
                    tabControl_setup.TabPages[2].Text = ResourceCulture.GetString("TORDARIA000181");
                    tabControl_setup.TabPages[3].Text = ResourceCulture.GetString("TORDARIA000182");
                    tabControl_setup.TabPages[4].Text = ResourceCulture.GetString("TORDARIA000183");
                    tabControl_setup.TabPages[5].Text = ResourceCulture.GetString("TORDARIA000184");
                    tabControl_setup.TabPages[6].Text = ResourceCulture.GetString("TORDARIA000185");
                    tabControl_setup.TabPages[7].Text = ResourceCulture.GetString("TORDARIA000186");
                    //账户
                    label_account_title_mchId.Text = ResourceCulture.GetString("TORDARIA000187") + ":";
                    button_account_modifypwd.Text = ResourceCulture.GetString("TORDARIA000188");
                    button_account_outlogin.Text = ResourceCulture.GetString("TORDARIA000189");
                    //打印
                    label_title_printnames.Text = ResourceCulture.GetString("TORDARIA000181");
                    label_title_printpages.Text = ResourceCulture.GetString("TORDARIA000197");
                    label_title_autoprint.Text = ResourceCulture.GetString("TORDARIA000200");
                    label_title_printfontsize.Text = ResourceCulture.GetString("TORDARIA000203");
                    label_title_printleft.Text = ResourceCulture.GetString("TORDARIA000204");
                    label_title_printtop.Text = ResourceCulture.GetString("TORDARIA000205");
                    label_title_printpic.Text = ResourceCulture.GetString("TORDARIA000206");
                    label_title_widthheigth.Text = ResourceCulture.GetString("TORDARIA000210");
                    label_title_pixel.Text = ResourceCulture.GetString("TORDARIA000213");
                    //高级打印机功能
                    label_title_printptl.Text = ResourceCulture.GetString("TORDARIA000214");
                    label_title_ethernet_ip.Text = ResourceCulture.GetString("TORDARIA000216");
                    label4.Text = ResourceCulture.GetString("TORDARIA000211");
                    label5.Text = ResourceCulture.GetString("TORDARIA000212");
                    label_title_com_code.Text = ResourceCulture.GetString("TORDARIA000215");
                    label_title_ethernet_port.Text = ResourceCulture.GetString("TORDARIA000217");
                    button_print_save.Text = ResourceCulture.GetString("TORDARIA000018");
                    //打印机延伸功能
                    label_title_returnpage.Text = ResourceCulture.GetString("TORDARIA000418");
                    label_title_printtimeinterval.Text = ResourceCulture.GetString("TORDARIA000419");
                    label_printtimeinterval.Text = ResourceCulture.GetString("TORDARIA000023");
                    label_title_printgopage.Text = ResourceCulture.GetString("TORDARIA000420");
                    label_title_qrcodewidth.Text = ResourceCulture.GetString("TORDARIA000421");
                    //辅助功能
                    label_title_operate.Text = ResourceCulture.GetString("TORDARIA000218");
                    label_title_assistant.Text = ResourceCulture.GetString("TORDARIA000224");
                    label_title_payquickkey.Text = ResourceCulture.GetString("TORDARIA000228");
                    label_title_getmoneytype.Text = ResourceCulture.GetString("TORDARIA000230");
                    label_title_getpoint.Text = ResourceCulture.GetString("TORDARIA000234");
                    label_title_whitefont.Text = ResourceCulture.GetString("TORDARIA000238");
                    label_title_clarity.Text = ResourceCulture.GetString("TORDARIA000239");
                    label_title_hidetime.Text = ResourceCulture.GetString("TORDARIA000240");
                    label_title_moneyunit.Text = ResourceCulture.GetString("TORDARIA000241");

                    label33.Text = ResourceCulture.GetString("TORDARIA000219");
                    label34.Text = ResourceCulture.GetString("TORDARIA000220");
                    label35.Text = ResourceCulture.GetString("TORDARIA000221");
                    label36.Text = ResourceCulture.GetString("TORDARIA000222");
                    label37.Text = ResourceCulture.GetString("TORDARIA000223");
                    radioButton_assistant_used.Text = ResourceCulture.GetString("TORDARIA000225");
                    radioButton_assistant_noused.Text = ResourceCulture.GetString("TORDARIA000226");
                    label_assistant_tips.Text = ResourceCulture.GetString("TORDARIA000227");
                    label_payquickkey_tip.Text = ResourceCulture.GetString("TORDARIA000229");
                    radioButton_getmoney_hand.Text = ResourceCulture.GetString("TORDARIA000231");
                    radioButton_getmoney_text.Text = ResourceCulture.GetString("TORDARIA000232");
                    radioButton_getmoney_screen.Text = ResourceCulture.GetString("TORDARIA000233");
                    label_getpoint_tips.Text = ResourceCulture.GetString("TORDARIA000235");
                    // The white-font on/off pair reuses the two caption keys of the assistant
                    // on/off pair.
                    radioButton_whitefont_used.Text = ResourceCulture.GetString("TORDARIA000225");
                    radioButton_whitefont_noused.Text = ResourceCulture.GetString("TORDARIA000226");
                    label_whitefont_tips.Text = ResourceCulture.GetString("TORDARIA000406");
                    // Shares its caption key with label_printtimeinterval.
                    label_hidetime_tips.Text = ResourceCulture.GetString("TORDARIA000023");
                    radioButton_moneyunit_yuan.Text = ResourceCulture.GetString("TORDARIA000242");
                    radioButton_moneyunit_fen.Text = ResourceCulture.GetString("TORDARIA000243");
                    label_moneyunit_tips.Text = ResourceCulture.GetString("TORDARIA000244");
                    //快捷键
                    label_title_miniopen.Text = ResourceCulture.GetString("TORDARIA000246");
                    label_title_outlogin.Text = ResourceCulture.GetString("TORDARIA000247");
                    label_title_sure.Text = ResourceCulture.GetString("TORDARIA000248");
                    label_title_change.Text = ResourceCulture.GetString("TORDARIA000249");
                    label_title_close.Text = ResourceCulture.GetString("TORDARIA000250");
                    label_title_repayback.Text = ResourceCulture.GetString("TORDARIA000251");
                    label_title_searchorder.Text = ResourceCulture.GetString("TORDARIA000252");
                    label_title_print.Text = ResourceCulture.GetString("TORDARIA000093");
                    //通用
                    label_title_body.Text = ResourceCulture.GetString("TORDARIA000254");
                    label_title_terminal.Text = ResourceCulture.GetString("TORDARIA000255");
                    label_title_isshowWindow.Text = ResourceCulture.GetString("TORDARIA000256");
                    label_title_isTop.Text = ResourceCulture.GetString("TORDARIA000257");
                    label_title_searchcount.Text = ResourceCulture.GetString("TORDARIA000258");
                    label_title_interval.Text = ResourceCulture.GetString("TORDARIA000259");
                    //版本
                    label16.Text = ResourceCulture.GetString("TORDARIA000262");
                    button_checkversion.Text = ResourceCulture.GetString("TORDARIA000263");
                    label2.Text = ResourceCulture.GetString("TORDARIA000265");
            }
            catch
            {
                    
            }
        }

        /// <summary>
        /// The model that getAgainClearConfigModel returns is not used here; only the clearing
        /// matters. It runs whichever path closes the form, logout and the close picture boxes
        /// included.
        /// </summary>
        private void SetupsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //去掉已缓存的各种数据
            ConfigUtil.getAgainClearConfigModel();
        }

        /// <summary>
        /// Any key that ConfigConstantUtil.IsCloseDialog accepts closes the form through the same
        /// call the close picture boxes use.
        /// </summary>
        private void SetupsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
        }

        private void pictureBox_setup_close_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        /// <summary>
        /// Makes three service requests in turn with the current merchant id and sign key, each
        /// waiting for its reply. Each reply updates only its own shared value. An exception
        /// anywhere, including one from a null CommonUtil.mchModel, ends the method silently and
        /// skips the steps after it.
        /// </summary>
        private void GetSetUpInfo()
        {
            try
            {
                MchModel mchModel = CommonUtil.mchModel;
                //取得商品描述信息
                BaseForm baseForm = new BaseForm();
                baseForm.mchId = mchModel.mchId;
                baseForm.signKey = mchModel.signKey;
                TradeRemarkResult tradeRemarkResult = TordariaService.getInstance().findTradeRemark(baseForm);
                // The cached description is replaced only on a successful reply with a body. On
                // any failure the previous CommonUtil.BODY stays.
                if (tradeRemarkResult != null && Contant.RESULT_SUCCESS == tradeRemarkResult.result && tradeRemarkResult.tradeRemarkClass != null)
                {
                    CommonUtil.BODY = tradeRemarkResult.tradeRemarkClass.commodityName;
                }

                //取得终端号
                EquipmentNumberForm form = new EquipmentNumberForm();
                form.mchId = mchModel.mchId;
                form.signKey = mchModel.signKey;
                // The cashier address sent to the service is MAC_SIGN followed by this machine's
                // MAC address. The terminal number is looked up by that key.
                form.cashierAddress = CommonUtil.MAC_SIGN + CommonUtil.GetMacAddress();
                EquipmentResult equipmentResult = TordariaService.getInstance().findEquipmentNumber(form);
                // As above, DEVICES_NUM changes only on a successful reply that carries equipment
                // data.
                if (equipmentResult != null && Contant.RESULT_SUCCESS == equipmentResult.result && equipmentResult.equipmentClass != null)
                {
                    CommonUtil.DEVICES_NUM = equipmentResult.equipmentClass.equipmentCode;
                }

                //取得公告列表
                NoticeForm noticeForm = new NoticeForm();
                // Unlike the other two requests, the notice request sets no merchant id, only the
                // method value and the sign key.
                noticeForm.mehtod = "2";
                noticeForm.signKey = mchModel.signKey;
                NoticeResult noticeResult = TordariaService.getInstance().getNoticeList(noticeForm);
                if (noticeResult != null && Contant.RESULT_SUCCESS == noticeResult.result && noticeResult.list != null && noticeResult.list.Count > 0)
                {
                    MethodInvoker method = delegate
                    {
                        SetNoticeList(noticeResult);
                    };
                    // The service calls above run off the UI thread, so the notice list is handed
                    // to the UI thread with Invoke. Only a successful, non-empty result reaches
                    // SetNoticeList.
                    this.Invoke(method);
                }
            }
            catch
            {
            }
        }

        private void tabControl_setup_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Tabs whose Tag is boolean true can never be selected. The cast assumes any non-null
            // Tag is a Boolean; any other Tag type throws here.
            if (e.TabPage.Tag != null && (Boolean)e.TabPage.Tag == true)
            {
                // Cancelling keeps the previously selected tab on screen.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after each switch to a real tab. A tab that none of the branches below names still
        /// gets the window size, but the close picture box stays where it was.
        /// </summary>
        private void tabControl_setup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder tab is ignored: the window is not resized and the close picture box
            // stays where it is.
            if (tabControl_setup.SelectedTab == tabPage_setup_kong)
            {
                return;
            }

            if (tabControl_setup.SelectedTab == tabPage_setup_assistant || tabControl_setup.SelectedTab == tabPage_setup_print)
            {
                // The assistant and print tabs need the taller 560 height; every other tab uses
                // 450.
                this.ClientSize = new System.Drawing.Size(637, 560);
            }
            else
            {
                this.ClientSize = new System.Drawing.Size(637, 450);
            }

            if (tabControl_setup.SelectedTab == tabPage_setup_account)
            {
                // A control has only one parent, so adding the single close picture box to a panel
                // moves it off whichever panel held it before. That is how it follows the selected
                // tab. The account tab checks first; the other tabs add it every time.
                if (!panel_setup_account.Contains(pictureBox_setup_close))
                {
                    panel_setup_account.Controls.Add(pictureBox_setup_close);
                }
            }
            else if (tabControl_setup.SelectedTab == tabPage_setup_print)
            {
                panel_setup_print.Controls.Add(pictureBox_setup_close);
            }
            else if (tabControl_setup.SelectedTab == tabPage_setup_quickkey)
            {
                panel_setup_quickkey.Controls.Add(pictureBox_setup_close);
            }
            else if (tabControl_setup.SelectedTab == tabPage_setup_common)
            {
                // The description and terminal number are read from the shared statics each time
                // this tab opens. GetSetUpInfo may fill them in later than the form was built.
                button_body.Text = CommonUtil.BODY;
                button_terminal.Text = CommonUtil.DEVICES_NUM;
                panel_setup_common.Controls.Add(pictureBox_setup_close);
            }
            else if (tabControl_setup.SelectedTab == tabPage_setup_assistant)
            {
                panel_setup_assistant.Controls.Add(pictureBox_setup_close);
            }
            else if (tabControl_setup.SelectedTab == tabPage_setup_version)
            {
                panel_setup_version.Controls.Add(pictureBox_setup_close);
            }
            else if (tabControl_setup.SelectedTab == tabPage_setup_notice)
            {
                panel_setup_notice.Controls.Add(pictureBox_setup_close);
            }
        }

        private void button_account_modifypwd_Click(object sender, EventArgs e)
        {
            // Only an OK result goes on to the logout path, which restarts the login flow; closing
            // the dialog any other way changes nothing here.
            ModifyPwdDialog pwdDialog = new ModifyPwdDialog();
            if (pwdDialog.ShowDialog() == DialogResult.OK)
            {
                // The same sender and arguments are passed on; the logout handler does not read
                // them.
                button_account_outlogin_Click(sender, e);
            }
        }

        private void button_account_outlogin_Click(object sender, EventArgs e)
        {
            // The form is closed first, which runs FormClosing and clears the cached config,
            // before the login flow restarts.
            this.Close();
            LoginUtil.AgainLogin(this.mainForm, this.loginForm);
        }

        /// <summary>
        /// Serves the eight hotkey buttons wired in AddQuickKeyMouseClick. The current caption goes
        /// in as the key to edit, and isModify starts false so that only SetQuickKeyDialog can set
        /// it.
        /// </summary>
        private void button_Quickkey_Click(object sender, EventArgs e)
        {
            // The button's Name goes to the dialog as the hotkey type, so renaming these buttons
            // changes which setting the dialog edits.
            Button button = sender as Button;
            QuickKeyModel key = new QuickKeyModel();
            key.quickkey = button.Text;
            key.quickkeyType = button.Name;
            key.isModify = false;
            SetQuickKeyDialog dialog = new SetQuickKeyDialog(key, this.mainForm);
            dialog.ShowDialog();
            // The dialog writes the result back into the same model object. The caption changes
            // only when it reports a change.
            if (key.isModify)
            {
                button.Text = key.quickkey;
            }
        }

        /// <summary>
        /// Each call adds one more subscription, so this must run once per form; a second call
        /// would open the dialog twice per click.
        /// </summary>
        private void AddQuickKeyMouseClick()
        {
            // Every hotkey button shares one handler; the sender tells them apart.
            button_miniopen.Click += new EventHandler(button_Quickkey_Click);
            button_outlogin.Click += new EventHandler(button_Quickkey_Click);
            button_surepay.Click += new EventHandler(button_Quickkey_Click);
            button_changepay.Click += new EventHandler(button_Quickkey_Click);
            button_closedialog.Click += new EventHandler(button_Quickkey_Click);
            button_repayback.Click += new EventHandler(button_Quickkey_Click);
            button_goonsearch.Click += new EventHandler(button_Quickkey_Click);
            button_print.Click += new EventHandler(button_Quickkey_Click);
        }

        private void button_defaultkey_Click(object sender, EventArgs e)
        {
            Dictionary<String, String> dic = new Dictionary<string, string>();
            // These are the stored default key codes. Some keys share a code: change pay and repay
            // back use one, and sure pay, go on search and print use another.
            dic.Add("QUICKMINIOPEN", "17@79");
            dic.Add("QUICKOUTLOGIN", "113");
            dic.Add("QUICKSUREPAY", "13");
            dic.Add("QUICKCHANGEPAY", "32");
            dic.Add("QUICKCLOSEDIALOG", "114");
            dic.Add("QUICKREPAYBACK", "32");
            dic.Add("QUICKGOONSEARCH", "13");
            dic.Add("QUICKPRINT", "13");
            // All eight keys are written in one setValue call before anything is reloaded.
            ConfigUtil.setValue(dic);
            // The cache is cleared and reloaded after writing, so the buttons show the stored
            // values and not stale cached ones.
            ConfigModel cmodel = ConfigUtil.getAgainClearConfigModel();
            button_miniopen.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QuickMiniOpen);
            button_outlogin.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QucikOutLogin);
            button_surepay.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QucikSurePay);
            button_changepay.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QuickChangePay);
            button_closedialog.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QuickCloseDialog);
            button_repayback.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QuickRepayBack);
            button_goonsearch.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QuickGoonSearch);
            button_print.Text = QuickKeyUtil.ConversionKeyCode(cmodel.QuickPrint);
            //重新绑定快捷键
            HotKeyUtil.UnRegisterCommonHotKey(this.mainForm, HotKeyUtil.HOTKEY_WPARAM_8802);
            HotKeyUtil.RegisterCommonHotKey(this.mainForm, HotKeyUtil.HOTKEY_WPARAM_8802, cmodel.QuickMiniOpen);
        }


        private void comboBox_printlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This flag stays false while the combo boxes are being filled at start-up. Without
            // it, loading the lists would write their initial selections back to the config.
            if (isNotStartCombobox)
            {
                // The cast requires every item in the list to be a ComboboxModel.
                ComboboxModel model = (ComboboxModel)comboBox_printlist.SelectedItem;
                // An item with an empty id stands for "no printer" and stores an empty printer
                // name.
                if (StringsUtil.IsNullOrEmptyStr(model.id))
                {
                    ConfigUtil.setValue("PRINT_NAME", "");
                }
                else
                {
                    // The printer's display name is stored, not its id.
                    ConfigUtil.setValue("PRINT_NAME", model.name);
                }
            }
        }

        private void comboBox_printpages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_printpages.SelectedItem;
                // The selected item's id is stored, not its caption.
                ConfigUtil.setValue("PRINT_PAGE", model.id);
            }
        }

        private void comboBox_autoprint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_autoprint.SelectedItem;
                // As with page count, the auto print choice is stored as the item's id.
                ConfigUtil.setValue("PRINT_AUTOPRINT", model.id);
            }
        }


        private void comboBox_returnpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_returnpage.SelectedItem;
                // Stored as the item's id.
                ConfigUtil.setValue("PRINT_RETURNPAGE", model.id);
            }
        }

        private void comboBox_printpics_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_printpics.SelectedItem;
                // Stored as the item's id.
                ConfigUtil.setValue("PRINT_PICTYPE", model.id);
            }
        }

        private void button_print_save_Click(object sender, EventArgs e)
        {
            String printptl = textbox_printptl.Text;
            // Every field may be left empty; only non-empty, non-numeric text is rejected. The
            // first bad field shows its message and returns, so nothing is saved unless every
            // check passes.
            if (!StringsUtil.IsNullOrEmptyStr(printptl) && !StringsUtil.IsNumericOnly(printptl))
            {
                // Each rejection shows its own tip, and nothing has been written yet when it
                // returns.
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000276"));
                return;
            }
            String ip = textbox_ethernet_ip.Text;
            String port = textbox_ethernet_port.Text;
            // The port is checked here, while the IP beside it is not.
            if (!StringsUtil.IsNullOrEmptyStr(port) && !StringsUtil.IsNumericOnly(port))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000277"));
                return;
            }
            String pic_width = textbox_print_pic_width.Text;
            if (!StringsUtil.IsNullOrEmptyStr(pic_width) && !StringsUtil.IsNumericOnly(pic_width))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000278"));
                return;
            }
            String pic_height = textbox_print_pic_height.Text;
            if (!StringsUtil.IsNullOrEmptyStr(pic_height) && !StringsUtil.IsNumericOnly(pic_height))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000279"));
                return;
            }
            String pixel_width = textbox_print_pixel_width.Text;
            if (!StringsUtil.IsNullOrEmptyStr(pixel_width) && !StringsUtil.IsNumericOnly(pixel_width))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000280"));
                return;
            }
            String pixel_height = textbox_print_pixel_height.Text;
            if (!StringsUtil.IsNullOrEmptyStr(pixel_height) && !StringsUtil.IsNumericOnly(pixel_height))
            {
                // Pixel width and pixel height share the same error message.
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000280"));
                return;
            }
            String qrcode_width = this.textbox_print_qrcodewidth.Text;
            if (!StringsUtil.IsNullOrEmptyStr(qrcode_width) && !StringsUtil.IsNumericOnly(qrcode_width))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000281"));
                return;
            }
            String com_code = textBox_com_code.Text;
            // The IP and COM code are saved exactly as typed, with no check. All values are
            // written together in one call.
            Dictionary<String, String> dic = new Dictionary<string, string>();
            dic.Add("PRINT_PTL", printptl);
            dic.Add("PRINT_COM_CODE", com_code);
            dic.Add("PRINT_ETHERNET_IP", ip);
            dic.Add("PRINT_ETHERNET_PORT", port);
            dic.Add("PRINT_PIC_WIDTH", pic_width);
            dic.Add("PRINT_PIC_HEIGHT", pic_height);
            dic.Add("PRINT_PIC_PIXEL_WIDTH", pixel_width);
            dic.Add("PRINT_PIC_PIXEL_HEIGHT", pixel_height);
            dic.Add("PRINT_QRCODEWIDTH", qrcode_width);
            ConfigUtil.setValue(dic);
            // The success tip shows only after every value has been written.
            DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000282"));
        }

        private void numericUpDown_printleft_ValueChanged(object sender, EventArgs e)
        {
            // Only values whose text passes the numeric check are stored; anything else is skipped
            // and the previous value is kept.
            if (!StringsUtil.IsNumericOnly(Convert.ToString(numericUpDown_printleft.Value)))
            {
                return;
            }
            ConfigUtil.setValue("PRINT_LEFTNUM", Convert.ToString(numericUpDown_printleft.Value));
        }

        /// <summary>
        /// Same rule as the left margin: every change is written unless its text fails the numeric
        /// check.
        /// </summary>
        private void numericUpDown_printgopage_ValueChanged(object sender, EventArgs e)
        {
            if (!StringsUtil.IsNumericOnly(Convert.ToString(numericUpDown_printgopage.Value)))
            {
                return;
            }
            ConfigUtil.setValue("PRINT_GOPAGE", Convert.ToString(numericUpDown_printgopage.Value));
        }

        private void numericUpDown_printtimeinterval_ValueChanged(object sender, EventArgs e)
        {
            // The control shows one decimal only when it is needed. For example, 3.0 sets zero
            // decimal places and stores "3", while 2.5 keeps one place and stores "2.5".
            String interval = Convert.ToString(numericUpDown_printtimeinterval.Value);
            if (interval.Contains("."))
            {
                String[] dot = interval.Split('.');
                if (dot != null && dot.Length == 2 && "0".Equals(dot[1]))
                {
                    numericUpDown_printtimeinterval.DecimalPlaces = 0;
                    interval = dot[0];
                }
                else
                {
                    numericUpDown_printtimeinterval.DecimalPlaces = 1;
                }
            }
            else
            {
                numericUpDown_printtimeinterval.DecimalPlaces = 0;
            }
            // Unlike the margin handlers, the interval text is stored without a numeric check.
            ConfigUtil.setValue("PRINT_TIME_INTERVAL", interval);
        }

        private void numericUpDown_printtop_ValueChanged(object sender, EventArgs e)
        {
            if (!StringsUtil.IsNumericOnly(Convert.ToString(numericUpDown_printtop.Value)))
            {
                return;
            }
            // Same rule as the left margin.
            ConfigUtil.setValue("PRINT_TOPNUM", Convert.ToString(numericUpDown_printtop.Value));
        }

        private void numericUpDown_printfontsize_ValueChanged(object sender, EventArgs e)
        {
            if (!StringsUtil.IsNumericOnly(Convert.ToString(numericUpDown_printfontsize.Value)))
            {
                return;
            }
            // Same rule as the left margin.
            ConfigUtil.setValue("PRINT_FONTSIZE", Convert.ToString(numericUpDown_printfontsize.Value));
        }

        private void comboBox_showWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_showWindow.SelectedItem;
                // The id is written before the window is shown or hidden, so it is stored even if
                // that call throws.
                ConfigUtil.setValue("COMMON_ISSHOWWINDOW", model.id);
                // Id "1" shows the floating window at once; any other id hides it.
                if ("1".Equals(model.id))
                {
                    CommonUtil.ShowSuspensionDialog();
                }
                else
                {
                    CommonUtil.HideSuspensionDialog();
                }
            }
        }

        private void comboBox_isTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_isTop.SelectedItem;
                // The id is written before TopMost is changed.
                ConfigUtil.setValue("COMMON_ISTOP", model.id);
                // Id "1" pins the main window on top and "2" unpins it. Any other id is saved but
                // leaves TopMost unchanged.
                if ("1".Equals(model.id))
                {
                    this.mainForm.TopMost = true;
                }
                else if ("2".Equals(model.id))
                {
                    this.mainForm.TopMost = false;
                }
            }
        }

        private void numericUpDown_interval_ValueChanged(object sender, EventArgs e)
        {
            // Written on every change as the control's value in text, with no numeric check.
            ConfigUtil.setValue("COMMON_SEARCHINTERVAL", Convert.ToString(numericUpDown_interval.Value));
        }

        private void numericUpDown_searchcount_ValueChanged(object sender, EventArgs e)
        {
            // Written on every change with no numeric check.
            ConfigUtil.setValue("COMMON_SEARCHCOUNT", Convert.ToString(numericUpDown_searchcount.Value));
        }

        private void button_body_Click(object sender, EventArgs e)
        {
            CommonModel model = new CommonModel();
            model.text = ResourceCulture.GetString("TORDARIA000254");
            // The button is refreshed from CommonUtil.BODY and not from model.value, so a change
            // shows only if the dialog also updated that shared value.
            model.type = CommonUtil.TYPE_BODY;
            model.value = CommonUtil.BODY;
            model.isSuccess = false;
            // The dialog reports success through the same model object. The button is refreshed
            // from the shared static only then.
            new SetMsgDialog(model).ShowDialog();
            if (model.isSuccess)
            {
                button_body.Text = CommonUtil.BODY;
            }
        }

        private void button_terminal_Click(object sender, EventArgs e)
        {
            CommonModel model = new CommonModel();
            model.text = ResourceCulture.GetString("TORDARIA000255");
            // Same flow as the description button, keyed to the terminal type and
            // CommonUtil.DEVICES_NUM.
            model.type = CommonUtil.TYPE_TERMINAL;
            model.value = CommonUtil.DEVICES_NUM;
            model.isSuccess = false;
            new SetMsgDialog(model).ShowDialog();
            if (model.isSuccess)
            {
                button_terminal.Text = CommonUtil.DEVICES_NUM;
            }
        }

        /// <summary>
        /// Same flow as button_Quickkey_Click, used for the assistant hotkey button: the button's
        /// Name is the type handed to the dialog.
        /// </summary>
        private void button_payquickkey_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            QuickKeyModel key = new QuickKeyModel();
            key.quickkey = button.Text;
            key.quickkeyType = button.Name;
            key.isModify = false;
            SetQuickKeyDialog dialog = new SetQuickKeyDialog(key, this.mainForm);
            dialog.ShowDialog();
            if (key.isModify)
            {
                button.Text = key.quickkey;
            }
        }

        /// <summary>
        /// When init returns, the picker has closed, so setOcrResult has already run or, if the
        /// pick was cancelled, never will.
        /// </summary>
        private void button_getpoint_Click(object sender, EventArgs e)
        {
            ScreenForm screen = new ScreenForm();
            // The screen picker reports back through setOcrResult on this form.
            screen.init(this);
        }

        /// <summary>
        /// point arrives as "x:y:w:h" in screen pixels, and the button shows it as it is.
        /// </summary>
        public void setOcrResult(String point, String ocrResult)
        {
            button_getpoint.Text = point;
            label_getpoint_show.Text = ResourceCulture.GetString("TORDARIA000236") + "：" + ocrResult;
            // Only the picked point is persisted; the recognised text is just shown for checking.
            ConfigUtil.setValue("PAY_MONEY_LOCATION", point);
        }

        private void numericUpDown_clarity_ValueChanged(object sender, EventArgs e)
        {
            // The value is stored as the control's text, with no check.
            ConfigUtil.setValue("PAY_CLARITY", Convert.ToString(numericUpDown_clarity.Value));
        }

        private void numericUpDown_hidetime_ValueChanged(object sender, EventArgs e)
        {
            // PayAssistantForm uses this value only when it is digits only; anything else falls
            // back to 5 there.
            ConfigUtil.setValue("PAY_HIDETIME", Convert.ToString(numericUpDown_hidetime.Value));
        }
        private void radioButton_assistant_Click(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // The amount source is stored as "0" manual, "1" text, "2" screen reading or "3"
            // customer display. Only screen reading enables the screen controls, and only the
            // customer display enables the COM port settings and the monitor.
            if ("radioButton_getmoney_hand".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_GETMONEY", "0");
                // Each of the four amount sources sets the screen controls, the COM controls and
                // the monitor flag together, so picking one resets the other two groups as well.
                IsEnableScreen(false);
                this.comboBox_kexiancom.Enabled = false;
                this.button_kexian_setup.Enabled = false;
                OperateMonitor(false);
            }
            else if ("radioButton_getmoney_text".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_GETMONEY", "1");
                IsEnableScreen(false);
                this.comboBox_kexiancom.Enabled = false;
                this.button_kexian_setup.Enabled = false;
                OperateMonitor(false);
            }
            else if ("radioButton_getmoney_screen".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_GETMONEY", "2");
                // Screen reading is the only source that enables the point button and the level
                // box.
                IsEnableScreen(true);
                this.comboBox_kexiancom.Enabled = false;
                this.button_kexian_setup.Enabled = false;
                OperateMonitor(false);
            }
            else if ("radioButton_getmoney_kexian".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_GETMONEY", "3");
                IsEnableScreen(false);
                this.comboBox_kexiancom.Enabled = true;
                this.button_kexian_setup.Enabled = true;
                OperateMonitor(true);
            }
            else if ("radioButton_whitefont_used".Equals(radioButton.Name))
            {
                // White font uses "1" for on and "2" for off; the money unit uses "1" for yuan and
                // "2" for fen.
                ConfigUtil.setValue("PAY_USEDWHITEFONT", "1");
            }
            else if ("radioButton_whitefont_noused".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_USEDWHITEFONT", "2");
            }
            else if ("radioButton_moneyunit_yuan".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_MONEYUNIT", "1");
            }
            else if ("radioButton_moneyunit_fen".Equals(radioButton.Name))
            {
                ConfigUtil.setValue("PAY_MONEYUNIT", "2");
            }
            else if ("radioButton_assistant_used".Equals(radioButton.Name))
            {
                // The old assistant hotkey is released before PAY_ISOPEN is written. The config is
                // then reloaded so registration uses the stored PAY_QUICKKEY, not a cached value.
                HotKeyUtil.UnRegisterCommonHotKey(this.mainForm, HotKeyUtil.HOTKEY_WPARAM_8801);
                ConfigUtil.setValue("PAY_ISOPEN", "1");
                // IsEnableAssistant reapplies the screen and COM enablement from the radio
                // buttons' current state.
                IsEnableAssistant(true);
                ConfigModel conf = ConfigUtil.getAgainClearConfigModel();
                HotKeyUtil.RegisterCommonHotKey(this.mainForm, HotKeyUtil.HOTKEY_WPARAM_8801, conf.PAY_QUICKKEY);
                // The monitor flag is set true whatever amount source is selected.
                OperateMonitor(true);
            }
            else if ("radioButton_assistant_noused".Equals(radioButton.Name))
            {
                // Turning the assistant off releases its hotkey and stops the monitor, mirroring
                // the "used" branch.
                ConfigUtil.setValue("PAY_ISOPEN", "2");
                IsEnableAssistant(false);
                // No config reload is needed here because nothing is registered afterwards.
                HotKeyUtil.UnRegisterCommonHotKey(this.mainForm, HotKeyUtil.HOTKEY_WPARAM_8801);
                OperateMonitor(false);
            }
        }
            /// <summary>
        /// 给支付助手的单选按钮加上点击事件（用Click，加载时设置Checked不会写配置）
        /// </summary>
        private void AddPayCheckedEvent()
        {
            // The ten buttons share one handler that tells them apart by Name, so a renamed button
            // stops writing its setting.
            RadioButton[] radioButtons = { radioButton_assistant_used, radioButton_assistant_noused,
                radioButton_getmoney_hand, radioButton_getmoney_text, radioButton_getmoney_screen, radioButton_getmoney_kexian,
                radioButton_whitefont_used, radioButton_whitefont_noused, radioButton_moneyunit_yuan, radioButton_moneyunit_fen };
            foreach (RadioButton radioButton in radioButtons)
            {
                radioButton.Click += new EventHandler(radioButton_assistant_Click);
            }
        }

        /// <summary>
        /// 根据PAY_GETMONEY选中提取金额方式
        /// </summary>
        private void SetSelectGetMoney(ConfigModel configModel)
        {
            // Only Checked changes here, so loading writes nothing. A value outside "0" to "3"
            // leaves all four buttons as they were. The screen controls are enabled only for "2",
            // and the COM controls are not touched.
            if ("0".Equals(configModel.PAY_GETMONEY))
            {
                radioButton_getmoney_hand.Checked = true;
            }
            else if ("1".Equals(configModel.PAY_GETMONEY))
            {
                radioButton_getmoney_text.Checked = true;
            }
            else if ("2".Equals(configModel.PAY_GETMONEY))
            {
                radioButton_getmoney_screen.Checked = true;
            }
            else if ("3".Equals(configModel.PAY_GETMONEY))
            {
                radioButton_getmoney_kexian.Checked = true;
            }
            IsEnableScreen("2".Equals(configModel.PAY_GETMONEY));
        }

        /// <summary>
        /// 支付助手开启时其设置项才可用
        /// </summary>
        private void IsEnableAssistant(bool isEnable)
        {
            button_payquickkey.Enabled = isEnable;
            groupBox_getmoney.Enabled = isEnable;
            groupBox_whitefont.Enabled = isEnable;
            groupBox_moneyunit.Enabled = isEnable;
            numericUpDown_clarity.Enabled = isEnable;
            numericUpDown_hidetime.Enabled = isEnable;
            // The screen and COM controls need both the assistant switch and their own radio
            // button. For example, with the assistant on and screen reading selected, the point
            // button and level box are enabled, and the COM box and its setup button are disabled.
            IsEnableScreen(isEnable && radioButton_getmoney_screen.Checked);
            comboBox_kexiancom.Enabled = isEnable && radioButton_getmoney_kexian.Checked;
            button_kexian_setup.Enabled = isEnable && radioButton_getmoney_kexian.Checked;
        }

        /// <summary>
        /// 屏幕抓取时坐标和屏幕等级才可用
        /// </summary>
        private void IsEnableScreen(bool isEnable)
        {
            button_getpoint.Enabled = isEnable;
            comboBox_screenlevel.Enabled = isEnable;
        }

        /// <summary>
        /// 打开或关闭剪切板监控
        /// </summary>
        private void OperateMonitor(bool isOpen)
        {
            // Only the static flag on MonitorUtil changes here.
            MonitorUtil.IS_MONITOR_ACTIVE = isOpen;
        }

        private Label[] GetNoticeLabels()
        {
            // The three arrays are parallel: index i in each is notice row i+1. All three must
            // keep ten entries, because the loops index urls and lines by the labels' count.
            return new Label[] { label_data_1, label_data_2, label_data_3, label_data_4, label_data_5, label_data_6, label_data_7, label_data_8, label_data_9, label_data_10 };
        }

        private Label[] GetNoticeUrlLabels()
        {
            return new Label[] { label_data_url_1, label_data_url_2, label_data_url_3, label_data_url_4, label_data_url_5, label_data_url_6, label_data_url_7, label_data_url_8, label_data_url_9, label_data_url_10 };
        }

        private PictureBox[] GetNoticeLines()
        {
            return new PictureBox[] { pictureBox_notice_line_1, pictureBox_notice_line_2, pictureBox_notice_line_3, pictureBox_notice_line_4, pictureBox_notice_line_5, pictureBox_notice_line_6, pictureBox_notice_line_7, pictureBox_notice_line_8, pictureBox_notice_line_9, pictureBox_notice_line_10 };
        }

        /// <summary>
        /// 清空公告，第一行显示暂无公告
        /// </summary>
        private void ClearNoticeList()
        {
            Label[] labels = GetNoticeLabels();
            Label[] urls = GetNoticeUrlLabels();
            PictureBox[] lines = GetNoticeLines();
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = "";
                urls[i].Text = "";
                // Only the first row's line stays visible, under the placeholder text.
                lines[i].Visible = i == 0;
            }
            label_data_1.Text = ResourceCulture.GetString("TORDARIA000266");
        }

        /// <summary>
        /// 显示公告列表（最多10条）
        /// </summary>
        private void SetNoticeList(NoticeResult noticeResult)
        {
            // Runs on the UI thread through Invoke from GetSetUpInfo. The rows are cleared first
            // so that entries from an earlier, longer list disappear. With three notices, rows 1
            // to 3 are filled and shown and rows 4 to 10 stay blank and hidden; notices past the
            // tenth are dropped.
            ClearNoticeList();
            Label[] labels = GetNoticeLabels();
            Label[] urls = GetNoticeUrlLabels();
            PictureBox[] lines = GetNoticeLines();
            for (int i = 0; i < labels.Length && i < noticeResult.list.Count; i++)
            {
                // The first notice overwrites the placeholder that ClearNoticeList put in row 1.
                labels[i].Text = noticeResult.list[i].title;
                urls[i].Text = noticeResult.list[i].noticeContentUrl;
                lines[i].Visible = true;
            }
        }

        private void comboBox_screenlevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_screenlevel.SelectedItem;
                // Stored as the item's id.
                ConfigUtil.setValue("PAY_SCREENLEVEL", model.id);
            }
        }

        private void comboBox_kexianport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                // The box read here is comboBox_kexiancom, and its value goes under the
                // PRINT_KEXIANCOM key.
                ComboboxModel model = (ComboboxModel)comboBox_kexiancom.SelectedItem;
                // 加载时按名称匹配端口，"请选择"的id为空，存空值
                ConfigUtil.setValue("PRINT_KEXIANCOM", StringsUtil.IsNullOrEmptyStr(model.id) ? "" : model.name);
            }
        }

        /// <summary>
        /// 客显高级设置：金额截取的起止位置，格式"起始:结束"
        /// </summary>
        private void button_kexian_setup_Click(object sender, EventArgs e)
        {
            // The config is reloaded so the default in the box is the stored start and end, for
            // example "3:10".
            ConfigModel configModel = ConfigUtil.getAgainClearConfigModel();
            string value = Interaction.InputBox(label_title_kexiancom.Text, button_kexian_setup.Text, configModel.PAY_KEXIAN_STARTNUM + ":" + configModel.PAY_KEXIAN_ENDNUM, -1, -1);
            // For "3:10", both parts are digits and are saved as 3 and 10. Cancelling the InputBox
            // returns an empty string, which splits into one part, so nothing is saved. Text like
            // "3-10" is also ignored, with no message.
            string[] nums = value.Split(':');
            if (nums.Length == 2 && StringsUtil.IsNumericOnly(nums[0]) && StringsUtil.IsNumericOnly(nums[1]))
            {
                Dictionary<String, String> dic = new Dictionary<string, string>();
                dic.Add("PAY_KEXIAN_STARTNUM", nums[0]);
                dic.Add("PAY_KEXIAN_ENDNUM", nums[1]);
                // Both values are written together in one call.
                ConfigUtil.setValue(dic);
            }
        }

        private void button_checkversion_Click(object sender, EventArgs e)
        {
            // 有新版本时下载并弹出下载框，IsNewVersion随之置为false
            LoginUtil.DoCheckVersion();
            if (UpdateUtil.IsNewVersion)
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000264"));
            }
        }

        /// <summary>
        /// 飞鹅打印机设置项是否可用
        /// </summary>
        private void IsOpenFeieEnabled(bool isEnable)
        {
            button_feieuser.Enabled = isEnable;
            button_feieukey.Enabled = isEnable;
            button_feiesn.Enabled = isEnable;
            button_feieurl.Enabled = isEnable;
            // The test print button is switched along with the four parameter buttons.
            button_feietestprint.Enabled = isEnable;
        }

        private void comboBox_feieisopen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isNotStartCombobox)
            {
                ComboboxModel model = (ComboboxModel)comboBox_feieisopen.SelectedItem;
                ConfigUtil.setValue("FEIE_ISOPEN", model.id);
                // Only id "1" enables the Feie buttons; any other id disables them.
                IsOpenFeieEnabled("1".Equals(model.id));
            }
        }

        /// <summary>
        /// 输入飞鹅打印机参数，测试连接成功后才保存
        /// </summary>
        private void SetFeieValue(Button button, Label label)
        {
            // The current caption is the default. An empty result, including cancel, keeps the
            // caption; otherwise the trimmed text replaces it. Nothing is written to config here,
            // because button_feietestprint_Click saves the captions.
            string value = Interaction.InputBox(label.Text, label.Text, button.Text, -1, -1);
            if (!StringsUtil.IsNullOrEmptyStr(value))
            {
                button.Text = value.Trim();
            }
        }

        private void button_feieuser_Click(object sender, EventArgs e)
        {
            // Each wrapper passes its own button and the label whose text becomes the prompt and
            // title.
            SetFeieValue(button_feieuser, label_title_isfeieuser);
        }

        private void button_feiesn_Click(object sender, EventArgs e)
        {
            SetFeieValue(button_feiesn, label_title_isfeiesn);
        }

        private void button_feieukey_Click(object sender, EventArgs e)
        {
            SetFeieValue(button_feieukey, label_title_isfeieukey);
        }

        private void button_feieurl_Click(object sender, EventArgs e)
        {
            SetFeieValue(button_feieurl, label_title_isfeieurl);
        }

        private void button_feietestprint_Click(object sender, EventArgs e)
        {
            PrintFeieModel model = new PrintFeieModel();
            model.feie_user = button_feieuser.Text;
            model.feie_ukey = button_feieukey.Text;
            model.feie_sn = button_feiesn.Text;
            model.feie_url = button_feieurl.Text;
            // The status query uses the four current captions, not the stored config values.
            string response = PrintFeie.queryPrinterStatus(model);
            // 飞鹅接口返回 {"msg":..,"ret":0,"data":打印机状态}，ret为0才保存
            Dictionary<string, object> map = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<Dictionary<string, object>>(response);
            // Convert.ToString turns a numeric ret of 0 into "0", so a number and a string both
            // match.
            if (map != null && map.ContainsKey("ret") && "0".Equals(Convert.ToString(map["ret"])))
            {
                Dictionary<String, String> dic = new Dictionary<string, string>();
                dic.Add("FEIE_USER", model.feie_user);
                dic.Add("FEIE_UKEY", model.feie_ukey);
                dic.Add("FEIE_SN", model.feie_sn);
                dic.Add("FEIE_URL", model.feie_url);
                ConfigUtil.setValue(dic);
                // On success, all four values are written in one call. The tip then shows the data
                // field, or nothing after the colon when data is absent.
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000282") + "：" + Convert.ToString(map.ContainsKey("data") ? map["data"] : ""));
            }
            else if (map != null && map.ContainsKey("msg"))
            {
                // A reply that has msg but not ret 0 shows the service's msg text.
                DialogsUtil.ShowMessageBoxTips(Convert.ToString(map["msg"]));
            }
            else
            {
                // A reply that did not parse to a map with msg shows the raw response, or a fixed
                // tip when the response is empty.
                DialogsUtil.ShowMessageBoxTips(StringsUtil.IsNullOrEmptyStr(response) ? ResourceCulture.GetString("TORDARIA000366") : response);
            }
        }

        private void pictureBox_feieclose_Click(object sender, EventArgs e)
        {
            // Closes through the same call as the other close picture box.
            ConfigConstantUtil.CloseDialog(this);
        }
    }
}
