/*
 * Fills the settings window from the saved configuration and the current account when the form
 * loads, and colours its action buttons. The constructor only stores the main and login forms and
 * builds the controls; all data work waits for the Load handler. Load reads one ConfigModel and
 * pushes its string codes into the combo boxes, numeric boxes, text boxes, radio buttons and
 * quick-key buttons. It then hides or locks tabs and buttons according to the configured type and
 * the account's admin flag, and starts a thread running GetSetUpInfo. The static
 * isNotStartCombobox flag stays false while Load is selecting items and turns true only at the end
 * of Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;
using DalneVia.print;

namespace DalneVia.page
{
    /// <summary>
    /// 软件设置界面
    /// </summary>
    public partial class SetupsForm : Widget_Form
    {
        /// <summary>
        /// Window references handed in by the constructor and kept for the form's lifetime.
        /// </summary>
        private MainForm mainForm;
        private Form_Login loginForm;

        /// <summary>
        /// Static, so every SetupsForm instance shares it. Load sets it false before its first
        /// SelectedIndex assignment and true after its last, so while the combo boxes are being
        /// filled the flag reads false and code that checks it can tell load-time selection changes
        /// from user choices.
        /// </summary>
        private static bool isNotStartCombobox ;//是否可以监听combox的监听事件（一定要等窗体都加载完毕之后才可以）

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control holding one TabPage per settings area. Load may remove the
        /// tabPage_setup_feie page from its Controls, so that page cannot be assumed to be present.
        /// </summary>
        private Widget_SetUpTabControl tabControl_setup;
        private TabPage tabPage_setup_account;
        private TabPage tabPage_setup_print;
        private TabPage tabPage_setup_quickkey;
        private TabPage tabPage_setup_common;
        private TabPage tabPage_setup_version;
        private TabPage tabPage_setup_notice;
        private Widget_Button button_account_outlogin;
        private Widget_Button button_account_modifypwd;
        private Label label_account_title_mchId;
        private Label label_account_mchname;
        private PictureBox pictureBox1;
        private Widget_Button button_outlogin;
        private Widget_Button button_miniopen;
        private Widget_Button button_defaultkey;
        private Widget_Button button_terminal;
        private Widget_Button button_body;
        private TabPage tabPage_setup_kong;
        private TabPage tabPage_setup_assistant;
        public Label label_title_printnames;
        public Label label_title_printptl;
        public Label label_title_printpic;
        public Label label_title_printleft;
        public Label label_title_printfontsize;
        public Label label_title_autoprint;
        public Label label_title_printpages;
        public Widget_ComboBox comboBox_printpages;
        public Widget_ComboBox comboBox_printlist;
        public Widget_ComboBox comboBox_autoprint;
        public Widget_ComboBox comboBox_printpics;
        public Widget_Panel panel_printptl;
        public Widget_TextBox textbox_printptl;
        public Label label_title_print;
        public Label label_title_searchorder;
        public Label label_title_repayback;
        public Label label_title_close;
        public Label label_title_change;
        public Label label_title_sure;
        public Label label_title_outlogin;
        public Label label_title_miniopen;
        private Widget_Button button_print;
        private Widget_Button button_goonsearch;
        private Widget_Button button_repayback;
        private Widget_Button button_closedialog;
        private Widget_Button button_changepay;
        private Widget_Button button_surepay;
        public Label label_title_isTop;
        public Label label_title_isshowWindow;
        public Label label_title_terminal;
        public Label label_title_body;
        public Widget_ComboBox comboBox_isTop;
        public Widget_ComboBox comboBox_showWindow;
        public Label label_version_show;
        private Widget_Button button_checkversion;
        public Label label16;
        public Label label_title_moneyunit;
        public Label label_title_whitefont;
        public Label label_title_clarity;
        public Label label_title_getpoint;
        public Label label_title_getmoneytype;
        public Label label_title_payquickkey;
        public Label label_title_operate;
        public Label label37;
        public Label label36;
        public Label label35;
        public Label label34;
        public Label label33;
        public Label label_getpoint_show;
        public Label label_getpoint_tips;
        private Widget_Button button_getpoint;
        public Label label_payquickkey_tip;
        private Widget_Button button_payquickkey;
        public Label label_title_assistant;
        private GroupBox groupBox_whitefont;
        private RadioButton radioButton_whitefont_noused;
        private RadioButton radioButton_whitefont_used;
        private GroupBox groupBox_getmoney;
        private RadioButton radioButton_getmoney_screen;
        private RadioButton radioButton_getmoney_text;
        public Label label_whitefont_tips;
        private GroupBox groupBox_moneyunit;
        private RadioButton radioButton_moneyunit_fen;
        private RadioButton radioButton_moneyunit_yuan;
        private GroupBox groupBox_assistant;
        private RadioButton radioButton_assistant_noused;
        private RadioButton radioButton_assistant_used;
        public Label label_moneyunit_tips;
        public Label label_assistant_tips;
        public Label label_title_interval;
        public Label label_title_searchcount;
        /// <summary>
        /// Panels laid on the tab pages; the matching TabPage fields above are the pages the tab
        /// control switches between.
        /// </summary>
        private Widget_SetUpPanel panel_setup_account;
        private Widget_SetUpPanel panel_setup_print;
        private Widget_SetUpPanel panel_setup_quickkey;
        private Widget_SetUpPanel panel_setup_common;
        private Widget_SetUpPanel panel_setup_version;
        private Widget_SetUpPanel panel_setup_notice;
        private Widget_SetUpPanel panel_setup_assistant;
        private Label label_account_mchId;
        private PictureBox pictureBox_setup_close;
        public Label label1;
        private Widget_Button button_print_save;
        public Label label_title_hidetime;
        private NumericUpDown numericUpDown_clarity;
        public Label label_clarity_tips;
        public Label label_hidetime_tips;
        private NumericUpDown numericUpDown_hidetime;
        private RadioButton radioButton_getmoney_hand;
        private NumericUpDown numericUpDown_printleft;
        private NumericUpDown numericUpDown_printfontsize;
        private NumericUpDown numericUpDown_searchcount;
        private NumericUpDown numericUpDown_interval;
        private NumericUpDown numericUpDown_printtop;
        public Label label_title_printtop;
        public Label label2;
        /// <summary>
        /// Ten numbered label and line pairs with matching label_data_url_N labels; ClearNoticeList
        /// is called on them during Load.
        /// </summary>
        public Label label_data_1;
        private PictureBox pictureBox_notice_line_1;
        private PictureBox pictureBox_notice_line_3;
        public Label label_data_3;
        private PictureBox pictureBox_notice_line_2;
        public Label label_data_2;
        private PictureBox pictureBox_notice_line_10;
        public Label label_data_10;
        private PictureBox pictureBox_notice_line_9;
        public Label label_data_9;
        private PictureBox pictureBox_notice_line_8;
        public Label label_data_8;
        private PictureBox pictureBox_notice_line_7;
        public Label label_data_7;
        private PictureBox pictureBox_notice_line_6;
        public Label label_data_6;
        private PictureBox pictureBox_notice_line_5;
        public Label label_data_5;
        private PictureBox pictureBox_notice_line_4;
        public Label label_data_4;
        public Label label_data_url_10;
        public Label label_data_url_9;
        public Label label_data_url_8;
        public Label label_data_url_7;
        public Label label_data_url_6;
        public Label label_data_url_5;
        public Label label_data_url_4;
        public Label label_data_url_3;
        public Label label_data_url_2;
        public Label label_data_url_1;
        public Widget_Panel panel_ethernet_ip;
        public Widget_TextBox textbox_ethernet_ip;
        public Label label_title_ethernet_ip;
        public Label label_title_ethernet_port;
        public Widget_Panel panel_ethernet_port;
        public Widget_TextBox textbox_ethernet_port;
        public Label label_title_widthheigth;
        public Widget_Panel panel_print_pic_height;
        public Widget_TextBox textbox_print_pic_height;
        public Widget_Panel panel_print_pic_width;
        public Widget_TextBox textbox_print_pic_width;
        public Label label_title_pixel;
        public Widget_Panel panel_print_pixel_height;
        public Widget_TextBox textbox_print_pixel_height;
        public Widget_Panel panel_print_pixel_width;
        public Widget_TextBox textbox_print_pixel_width;
        public Label label_version;
        public Label label4;
        public Label label5;
        public Widget_Panel panel_com_code;
        public Widget_TextBox textBox_com_code;
        public Label label_title_com_code;
        public Label label_title_returnpage;
        public Label label_title_printtimeinterval;
        private NumericUpDown numericUpDown_printtimeinterval;
        public Label label_printtimeinterval;
        public Widget_ComboBox comboBox_returnpage;
        public Label label_title_printgopage;
        private NumericUpDown numericUpDown_printgopage;
        public Label label_title_qrcodewidth;
        public Widget_Panel panel_print_qrcodewidth;
        public Widget_TextBox textbox_print_qrcodewidth;
        private RadioButton radioButton_getmoney_kexian;
        public Widget_ComboBox comboBox_kexiancom;
        public Label label_title_kexiancom;
        public Widget_ComboBox comboBox_screenlevel;
        public Label label_title_screenlevel;
        private TabPage tabPage_setup_feie;
        public Label label_title_isfeieopen;
        public Widget_ComboBox comboBox_feieisopen;
        public Label label_title_isfeieuser;
        private Widget_Button button_feieuser;
        public Label label_title_isfeiesn;
        private Widget_Button button_feiesn;
        public Label label_title_isfeieukey;
        private Widget_Button button_feieukey;
        private Widget_Button button_feietestprint;
        public Label label_title_isfeieurl;
        private Widget_Button button_feieurl;
        private PictureBox pictureBox_feieclose;
        private Widget_Button button_kexian_setup;

        /**
		 * 构造函数
		 ***/
        public SetupsForm(MainForm mainForm,Form_Login loginForm)
        {
            this.mainForm = mainForm;
            this.loginForm = loginForm;

            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载方法
        /// </summary>
        private void SetupsForm_Load(object sender, EventArgs e)
        {
            // Runs before any control receives data, so text set by the assignments below is
            // applied after it.
            LanguageShow();
            //设置边框颜色
            SetStyle();
            // Reset first because the field is static and may still be true from an earlier
            // instance of this form.
            isNotStartCombobox = false;//重置
            //设置空的为真
            tabPage_setup_kong.Tag = true;
            // Opens the window on the second tab; index 0 is whichever page comes first in the
            // designer order.
            tabControl_setup.SelectedIndex = 1;
            //获取客户信息
            MchModel accountModel = CommonUtil.mchModel;
            
            //客户设置界面大小设置
            this.ClientSize = new Size(637, 450); 

            // Every saved value used below comes from this single model, read once here.
            ConfigModel configModel = ConfigUtil.getAgainClearConfigModel();

            //设置账户界面的数据
            label_account_mchname.Text = accountModel.mchName;
            label_account_mchId.Text = accountModel.mchId;

            //设置打印界面的数据
            //打印机列表选择
            List<ComboboxModel> printNameList = ComboboxModel.GetPrintNamesList();
            // Binding order: DataSource first, then ValueMember and DisplayMember, which must name
            // members of ComboboxModel ("id" and "name"). SelectedIndex 0 then gives a known
            // default before the saved value is matched.
            comboBox_printlist.DataSource = printNameList;
            comboBox_printlist.ValueMember = "id";
            comboBox_printlist.DisplayMember = "name";
            comboBox_printlist.SelectedIndex = 0;
            // Matching is by display name with case-sensitive Equals; if the saved printer is not
            // in the list, the first printer stays selected.
            if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_NAME) && printNameList != null && printNameList.Count > 0)
            {
                // The loop does not stop at the first hit, so duplicates resolve to the last
                // match. Example: names A, B, A with PRINT_NAME "A" end on index 2.
                for (int count = printNameList.Count,k=0; k <count; k++)
                {
                    if (printNameList[k].name.Equals(configModel.PRINT_NAME))
                    {
                        comboBox_printlist.SelectedIndex = k;
                    }
                }
            }

            //打印页数下拉列表设置
            comboBox_printpages.DataSource = ComboboxModel.GetPrintsPageList();
            comboBox_printpages.ValueMember = "id";
            comboBox_printpages.DisplayMember = "name";
            comboBox_printpages.SelectedIndex = 0;
            // Saved codes map to positions, "1" to index 0 and "2" to index 1. Any other or empty
            // value leaves index 0. The same pattern repeats for the combo boxes below.
            if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_PAGE))
            {
                if (configModel.PRINT_PAGE.Equals("1"))
                {
                    comboBox_printpages.SelectedIndex = 0;
                }
                else if (configModel.PRINT_PAGE.Equals("2"))
                {
                    comboBox_printpages.SelectedIndex = 1;
                }
            }

            //自动打印设置
            comboBox_autoprint.DataSource = ComboboxModel.GetAutoPrintList();
            comboBox_autoprint.ValueMember = "id";
            comboBox_autoprint.DisplayMember = "name";
            comboBox_autoprint.SelectedIndex = 0;
            if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_AUTOPRINT))
            {
                if (configModel.PRINT_AUTOPRINT.Equals("1"))
                {
                    comboBox_autoprint.SelectedIndex = 0;
                }
                else if (configModel.PRINT_AUTOPRINT.Equals("2"))
                {
                    comboBox_autoprint.SelectedIndex = 1;
                }
            }

            // Return-page choice uses the same "1"/"2" to index 0/1 mapping, defaulting to index
            // 0.
            comboBox_returnpage.DataSource = ComboboxModel.GetReturnPageList();
            comboBox_returnpage.ValueMember = "id";
            comboBox_returnpage.DisplayMember = "name";
            comboBox_returnpage.SelectedIndex = 0;
            if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_RETURNPAGE))
            {
                if (configModel.PRINT_RETURNPAGE.Equals("1"))
                {
                    comboBox_returnpage.SelectedIndex = 0;
                }
                else if (configModel.PRINT_RETURNPAGE.Equals("2"))
                {
                    comboBox_returnpage.SelectedIndex = 1;
                }
            }

            // Picks the decimal places from the saved string before the text is set, so a value
            // like "1.5" is shown with one decimal while "3" is shown as a whole number.
            if (configModel.PRINT_TIME_INTERVAL.Contains("."))
            {
                numericUpDown_printtimeinterval.DecimalPlaces = 1;
            }
            else
            {
                numericUpDown_printtimeinterval.DecimalPlaces = 0;
            }
            numericUpDown_printtimeinterval.Text = configModel.PRINT_TIME_INTERVAL;//打印间隔

            // Unlike the neighbouring values, this interval and the QR code width below come from
            // ConfigConstantUtil, not from configModel.
            numericUpDown_printgopage.Text =Convert.ToString(ConfigConstantUtil.GetPrintGoPage());//打印返回间隔时间

            //打印图片方式
            comboBox_printpics.DataSource = ComboboxModel.GetPrintPicsList();
            comboBox_printpics.ValueMember = "id";
            comboBox_printpics.DisplayMember = "name";
            comboBox_printpics.SelectedIndex = 0;
            // Three picture modes: "1", "2" and "3" map to indices 0, 1 and 2; anything else keeps
            // index 0.
            if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_PICTYPE))
            {
                if (configModel.PRINT_PICTYPE.Equals("1"))
                {
                    comboBox_printpics.SelectedIndex = 0;
                }
                else if (configModel.PRINT_PICTYPE.Equals("2"))
                {
                    comboBox_printpics.SelectedIndex = 1;
                }
                else if (configModel.PRINT_PICTYPE.Equals("3"))
                {
                    comboBox_printpics.SelectedIndex = 2;
                }
            }



            textbox_print_qrcodewidth.Text = Convert.ToString(ConfigConstantUtil.GetPrintQrcodeWidth());//二维码打印宽度


            // Picture size and pixel size are copied as raw strings, with no parsing or range
            // check here.
            textbox_print_pic_width.Text = configModel.PRINT_PIC_WIDTH;
            textbox_print_pic_height.Text = configModel.PRINT_PIC_HEIGHT;
            textbox_print_pixel_width.Text = configModel.PRINT_PIC_PIXEL_WIDTH;
            textbox_print_pixel_height.Text = configModel.PRINT_PIC_PIXEL_HEIGHT;

            //打印参数设置
            numericUpDown_printfontsize.Text = configModel.PRINT_FONTSIZE;
            numericUpDown_printleft.Text = configModel.PRINT_LEFTNUM;
            numericUpDown_printtop.Text = configModel.PRINT_TOPNUM;
            textbox_printptl.Text = configModel.PRINT_PTL;

            //打印端口参数设置
            textBox_com_code.Text = configModel.PRINT_COMCODE;
            textbox_ethernet_ip.Text = configModel.PRINT_ETHERNET_IP;
            textbox_ethernet_port.Text = configModel.PRINT_ETHERNET_PORT;

            //设置是否是最顶上下拉列表
            comboBox_showWindow.DataSource = ComboboxModel.GetShowWindowList();
            comboBox_showWindow.ValueMember = "id";
            comboBox_showWindow.DisplayMember = "name";
            // This box defaults to index 1, not 0, so an empty or unknown COMMON_ISSHOWWINDOW ends
            // on the second entry.
            comboBox_showWindow.SelectedIndex = 1;
            if (!StringsUtil.IsNullOrEmptyStr(configModel.COMMON_ISSHOWWINDOW))
            {
                if (configModel.COMMON_ISSHOWWINDOW.Equals("1"))
                {
                    comboBox_showWindow.SelectedIndex = 0;
                }
                else if (configModel.COMMON_ISSHOWWINDOW.Equals("2"))
                {
                    comboBox_showWindow.SelectedIndex = 1;
                }
            }

            //是否在最顶上
            comboBox_isTop.DataSource = ComboboxModel.GetIsTopList();
            comboBox_isTop.ValueMember = "id";
            comboBox_isTop.DisplayMember = "name";
            comboBox_isTop.SelectedIndex = 0;
            // Same "1"/"2" mapping as above, but the default here is index 0.
            if (!StringsUtil.IsNullOrEmptyStr(configModel.COMMON_ISTOP))
            {
                if (configModel.COMMON_ISTOP.Equals("1"))
                {
                    comboBox_isTop.SelectedIndex = 0;
                }
                else if (configModel.COMMON_ISTOP.Equals("2"))
                {
                    comboBox_isTop.SelectedIndex = 1;
                }
            }

            //订单查询默认次数
            numericUpDown_searchcount.Text = configModel.COMMON_SEARCHCOUNT;
            //间隔时间默认值
            numericUpDown_interval.Text = configModel.COMMON_SEARCHINTERVAL;

            //加载快捷键方法
            AddQuickKeyMouseClick();
            button_miniopen.Text = QuickKeyUtil.ConversionKeyCode(configModel.QuickMiniOpen);
            button_outlogin.Text = QuickKeyUtil.ConversionKeyCode(configModel.QucikOutLogin);
            button_surepay.Text = QuickKeyUtil.ConversionKeyCode(configModel.QucikSurePay);
            button_changepay.Text = QuickKeyUtil.ConversionKeyCode(configModel.QuickChangePay);
            button_closedialog.Text = QuickKeyUtil.ConversionKeyCode(configModel.QuickCloseDialog);
            button_repayback.Text = QuickKeyUtil.ConversionKeyCode(configModel.QuickRepayBack);
            button_goonsearch.Text = QuickKeyUtil.ConversionKeyCode(configModel.QuickGoonSearch);
            button_print.Text = QuickKeyUtil.ConversionKeyCode(configModel.QuickPrint);

            //自动收款设置界面
            AddPayCheckedEvent();
            //自动收款快捷键
            button_payquickkey.Text = QuickKeyUtil.ConversionKeyCode(configModel.PAY_QUICKKEY);
            //设置图片清晰度
            numericUpDown_clarity.Text = configModel.PAY_CLARITY;
            //灰色图片显示时间
            numericUpDown_hidetime.Text = configModel.PAY_HIDETIME;
            //设置收款设置具体值
            SetSelectGetMoney(configModel);



            //获取坐标值
            label_getpoint_show.Text = "";

            //加载串口信息
            List<ComboboxModel> comList = ComboboxModel.GetComList();
            // The serial port list is bound here, but a saved port is only matched further down
            // when PAY_GETMONEY is "3".
            comboBox_kexiancom.DataSource = comList;
            comboBox_kexiancom.ValueMember = "id";
            comboBox_kexiancom.DisplayMember = "name";
            comboBox_kexiancom.SelectedIndex = 0;
            //设置屏幕等级
            comboBox_screenlevel.DataSource = ComboboxModel.GetScreenLevelList();
            comboBox_screenlevel.ValueMember = "id";
            comboBox_screenlevel.DisplayMember = "name";
            comboBox_screenlevel.SelectedIndex = 0;
            // Screen level uses the "1"/"2" to index 0/1 mapping and defaults to index 0.
            if (!StringsUtil.IsNullOrEmptyStr(configModel.PAY_SCREENLEVEL))
            {
                if (configModel.PAY_SCREENLEVEL.Equals("1"))
                {
                    comboBox_screenlevel.SelectedIndex = 0;
                }
                else if (configModel.PAY_SCREENLEVEL.Equals("2"))
                {
                    comboBox_screenlevel.SelectedIndex = 1;
                }
            }

            // The collection mode decides which of the serial port box, its setup button and the
            // screen-level box can be used. "0" and "1" lock all three. "2" unlocks only the
            // screen level and shows the saved location. "3" unlocks only the port controls. Any
            // other value changes none of them, leaving the designer's Enabled states.
            if ("0".Equals(configModel.PAY_GETMONEY) || "1".Equals(configModel.PAY_GETMONEY))
            {
                button_getpoint.Text = "";
                comboBox_kexiancom.Enabled = false;//屏蔽串口
                button_kexian_setup.Enabled = false;//屏蔽设置
                comboBox_screenlevel.Enabled = false;//屏蔽屏幕等级
            }
            else if ("2".Equals(configModel.PAY_GETMONEY))
            {
                // For mode "2" the point button shows PAY_GETMONEY_LOCATION as stored; every other
                // mode shows an empty caption.
                button_getpoint.Text = configModel.PAY_GETMONEY_LOCATION;
                comboBox_kexiancom.Enabled = false;//屏蔽串口
                button_kexian_setup.Enabled = false;//屏蔽设置
                comboBox_screenlevel.Enabled = true;//开启屏幕等级
            }
            else if ("3".Equals(configModel.PAY_GETMONEY))
            {
                button_getpoint.Text = "";
                comboBox_kexiancom.Enabled = true;//开启串口设置
                button_kexian_setup.Enabled = true;//开启设置
                comboBox_screenlevel.Enabled = false;//屏蔽屏幕等级
                if (!StringsUtil.IsNullOrEmptyStr(configModel.PAY_KEXIANCOM) && comList != null && comList.Count > 0)
                {
                    // Like the printer match, the loop does not break, so the last port with a
                    // matching name is selected; with no match it stays on index 0.
                    for (int count = comList.Count,k=0; k < count; k++)
                    {
                        if (comList[k].name.Equals(configModel.PAY_KEXIANCOM))
                        {
                            comboBox_kexiancom.SelectedIndex =k;
                        }
                    }
                }
            }

            //使用白字
            if ("1".Equals(configModel.PAY_USEDWHITEFONT))
            {
                radioButton_whitefont_used.Checked = true;
            }
            else if ("2".Equals(configModel.PAY_USEDWHITEFONT))
            {
                radioButton_whitefont_noused.Checked = true;
            }
            //单位
            if ("1".Equals(configModel.PAY_MONEYUNIT))
            {
                radioButton_moneyunit_yuan.Checked = true;
            }
            else if ("2".Equals(configModel.PAY_MONEYUNIT))
            {
                radioButton_moneyunit_fen.Checked = true;
            }

            //收款助手
            if ("1".Equals(configModel.PAY_ISOPEN))
            {
                radioButton_assistant_used.Checked = true;
                // IsEnableAssistant runs only for "1" or "2"; with any other PAY_ISOPEN the
                // assistant controls keep their designer state.
                IsEnableAssistant(true);
            }
            else if ("2".Equals(configModel.PAY_ISOPEN))
            {
                radioButton_assistant_noused.Checked = true;
                IsEnableAssistant(false);
            }

            //清空更新内容
            ClearNoticeList();

            ////////关于软件界面/////////
            //设置版本号
            label_version_show.Text = CustomStyle.GetTordariaName() + " v" + ContantVersion.VERSION_SHOW;
            //根据类型进行显示
            if (!StringsUtil.IsNullOrEmptyStr(configModel.Type) && ContantSystem.TORDARIA_TYPE_ALVAVEX.Equals(configModel.Type))
            {
                label_version.Text = "Copyright@PririRo/alvavex All Rights Reserved";
            }

            ////根据stype属性值是否设置飞蛾打印机界面
            if (!StringsUtil.IsNullOrEmptyStr(configModel.Type) && ContantSystem.TORDARIA_TYPE_NORDARA.Equals(configModel.Type))
            {
                //设置是否打开飞蛾打印机下拉列表
                comboBox_feieisopen.DataSource = ComboboxModel.GetFeieIsOpenList();
                comboBox_feieisopen.ValueMember = "id";
                comboBox_feieisopen.DisplayMember = "name";
                // Starts on index 1 with the feie controls locked, and switches to index 0,
                // unlocks them and shows the stored values only when FEIE_ISOPEN is exactly "1".
                comboBox_feieisopen.SelectedIndex = 1;
                IsOpenFeieEnabled(false);
                if (!StringsUtil.IsNullOrEmptyStr(configModel.FEIE_ISOPEN) && configModel.FEIE_ISOPEN.Equals("1"))
                {
                    comboBox_feieisopen.SelectedIndex = 0;
                    IsOpenFeieEnabled(true);
                    button_feieuser.Text = configModel.FEIE_USER;
                    button_feieukey.Text = configModel.FEIE_UKEY;
                    button_feiesn.Text = configModel.FEIE_SN;
                    button_feieurl.Text = configModel.FEIE_URL;
                }
                // Runs whether or not feie is open, so the URL button falls back to PrintFeie.URL
                // whenever no stored URL was shown.
                if (StringsUtil.IsNullOrEmptyStr(button_feieurl.Text))
                {
                    button_feieurl.Text = PrintFeie.URL;
                }
            }
            else
            {
                tabControl_setup.Controls.Remove(tabPage_setup_feie);
            }



            // Only the exact string "0" locks these two buttons; any other isAdmin value,
            // including null, leaves them as designed.
            if ("0".Equals(accountModel.isAdmin))
            {
	            button_body.Enabled = false;
	            button_terminal.Enabled = false;
            }

            //启动线程进行检测版本
            Thread queryThread = new Thread(GetSetUpInfo);
            queryThread.Start();
            // Set right after Start, without waiting for the thread, and after every SelectedIndex
            // assignment above.
            isNotStartCombobox = true;
        }
        /// <summary>
        /// 设置边框颜色
        /// </summary>
        private void SetStyle()
        {
            //设置账户界面按钮
            button_account_modifypwd.BackColor = CustomStyle.GetButtonColor();
            button_account_outlogin.BackColor = CustomStyle.GetButtonColor();

            //打印按钮
            button_print_save.BackColor = CustomStyle.GetButtonColor();

            //快捷键
            button_defaultkey.BackColor = CustomStyle.GetButtonColor();

            //关于软件版本更新
            button_checkversion.BackColor = CustomStyle.GetButtonColor();

            //飞蛾测试打印机
            button_feietestprint.BackColor = CustomStyle.GetButtonColor();

            // The serial port setup button gets the same colour even when Load later disables it.
            button_kexian_setup.BackColor = CustomStyle.GetButtonColor();
        }
    }
}
