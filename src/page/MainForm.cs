/*
 * Declares the fields and constructor of the application's main window, a partial class built on
 * Widget_Form. Most fields are public controls that any class holding the form can read or change
 * directly. Controls come in numbered groups: six flow-pay rows, six flow-refund rows, eight
 * cashier rows, seven pay-type summary rows, and title/value label pairs for three detail views.
 * Several panels use the widget classes defined alongside it. On a mouse press these widgets
 * either start a window drag or hand focus to their parent. The constructor stores the login form
 * before calling InitializeComponent. Two user32 imports expose foreground-window lookup and
 * switching as public static methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DalneVia.widget;
using DalneVia.result;
using DalneVia.model;
using log4net;
using DalneVia.page;
using ZXing;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace DalneVia.page
{
    public partial class MainForm : DalneVia.widget.Widget_Form
    {
        /// <summary>
        /// Holds the Form_Login passed to the constructor, stored exactly as given. There is no
        /// null check, so a null argument is kept here and fails only when something dereferences
        /// it.
        /// </summary>
        private Form_Login formLogin;
        /// <summary>
        /// Neither this field nor searchRefundListResult below is assigned by the constructor. Each
        /// holds its type's default value until other code of the class stores a result in it.
        /// </summary>
        private SearchPayListResult searchPayListResult;
        private SearchRefundListResult searchRefundListResult;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The top-level Widget_TabControl comes first, followed by six public TabPage fields whose
        /// names carry a Left segment. tabPagePic and the private tabPageKong are declared further
        /// down. Because the field is public, any class with a reference to this form can switch
        /// the selected page.
        /// </summary>
        public DalneVia.widget.Widget_TabControl tabControl;
        public System.Windows.Forms.TabPage tabPage_Left_Flow;
        public System.Windows.Forms.TabPage tabPage_Left_SearchOrder;
        public System.Windows.Forms.TabPage tabPage_Left_Pay;
        public System.Windows.Forms.TabPage tabPage_Left_Refund;
        public System.Windows.Forms.TabPage tabPage_Left_Banlance;
        public System.Windows.Forms.TabPage tabPage_Left_More;
        public DalneVia.widget.Widget_Label label_tips_searchorder;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Label label1;
        public DalneVia.widget.Widget_Button button_searchorder_search;
        public System.Windows.Forms.Label label9;
        /// <summary>
        /// Both refund tips fields are Widget_Label rather than plain Label. In fact every field in
        /// this class whose name starts with label_tips_ is a Widget_Label, while
        /// label_balance_tips is an ordinary Label.
        /// </summary>
        public DalneVia.widget.Widget_Label label_tips_refund_2;
        public DalneVia.widget.Widget_Label label_tips_refund_1;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.PictureBox pictureBox3;
        public DalneVia.widget.Widget_Button button_refund_search;
        /// <summary>
        /// A Widget_Trans_TabControl, declared just before tabPage_flow_pay and
        /// tabPage_flow_refund. The pay and refund lists each get the same set of controls: a
        /// search button, a status and a type combo box, a date picker, and a money label plus a
        /// count label. The refund set is declared further down.
        /// </summary>
        public DalneVia.widget.Widget_Trans_TabControl tabcontrol_flow;
        public System.Windows.Forms.TabPage tabPage_flow_pay;
        public DalneVia.widget.Widget_Button button_flow_pay_search;
        public DalneVia.widget.Widget_ComboBox comboBox_paystatus;
        public DalneVia.widget.Widget_ComboBox comboBox_paytype;
        public DalneVia.widget.Widget_DateTimePicker dtPicker_flow_pay;
        public System.Windows.Forms.Label label_flow_pay_money;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.TabPage tabPage_flow_refund;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ImageList imageList2;
        public DalneVia.widget.Widget_Button button_banlance_print;
        /// <summary>
        /// Typed Widget_BalancePanel. A left-button press that still holds capture releases capture
        /// and sends the form WM_NCLBUTTONDOWN with HTCAPTION, so dragging this panel moves the
        /// whole window. Every press, drag or not, ends by focusing the panel's parent, and a null
        /// Parent there would throw.
        /// </summary>
        public DalneVia.widget.Widget_BalancePanel panel_banlance_total;
        /// <summary>
        /// panel_data_1 to panel_data_7 are all Widget_ShowPanel. They are declared in two places:
        /// 1, 2, 3, 5 and 4 in this block, then 7 and 6 near the end.
        /// </summary>
        public DalneVia.widget.Widget_ShowPanel panel_data_2;
        public DalneVia.widget.Widget_ShowPanel panel_data_1;
        public DalneVia.widget.Widget_Panel panel2;
        public DalneVia.widget.Widget_Button button_banlance_search;
        /// <summary>
        /// The begin and end pickers are independent controls. Nothing in these declarations ties
        /// one value to the other, so any check of their order lives wherever the values are read.
        /// </summary>
        public DalneVia.widget.Widget_DateTimePicker dateTimePicker_banlance_end;
        public DalneVia.widget.Widget_DateTimePicker dateTimePicker_banlance_begin;
        public System.Windows.Forms.Label label_balance_cashier;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label label19;
        public DalneVia.widget.Widget_Label label_tips_balance_2;
        public DalneVia.widget.Widget_Label label_tips_balance_1;
        public DalneVia.widget.Widget_ShowPanel panel_data_3;
        /// <summary>
        /// The totals use five value labels with descriptive names: label_total_refund_count,
        /// label_total_refund_fee, label_total, label_total_count and label_total_fee. They are
        /// mixed in with generically numbered labels such as label30 and label28.
        /// </summary>
        public System.Windows.Forms.Label label_total_refund_count;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label_total_refund_fee;
        public System.Windows.Forms.Label label28;
        public DalneVia.widget.Widget_ShowPanel panel_data_5;
        public System.Windows.Forms.Label label_total;
        public DalneVia.widget.Widget_ShowPanel panel_data_4;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label label_total_count;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label_total_fee;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label22;
        public DalneVia.widget.Widget_Panel panel_searchorder;
        public DalneVia.widget.Widget_Panel panel__pay;
        /// <summary>
        /// Typed Widget_BoardPanel, whose mouse-down override runs the base handler and then
        /// focuses its parent. A press on the bare panel therefore takes focus off any child that
        /// had it. Unlike the balance and flow panels, this one never starts a window drag.
        /// </summary>
        public DalneVia.widget.Widget_BoardPanel panel_pay_moneyinput;
        /// <summary>
        /// Fourteen keypad buttons follow: digits 0 to 9, a 00 key, a _sign key, a single delete
        /// and an all-delete. The display label label_pay_input_money and label_show_money are
        /// separate public fields declared further down.
        /// </summary>
        public DalneVia.widget.Widget_Button button_pay_number_del;
        public DalneVia.widget.Widget_Button button_pay_number_0;
        public DalneVia.widget.Widget_Button button_pay_number_sign;
        public DalneVia.widget.Widget_Button button_pay_number_alldel;
        public DalneVia.widget.Widget_Button button_pay_number_00;
        public DalneVia.widget.Widget_Button button_pay_number_8;
        public DalneVia.widget.Widget_Button button_pay_number_7;
        public DalneVia.widget.Widget_Button button_pay_number_9;
        public DalneVia.widget.Widget_Button button_pay_number_6;
        public DalneVia.widget.Widget_Button button_pay_number_5;
        public DalneVia.widget.Widget_Button button_pay_number_3;
        public DalneVia.widget.Widget_Button button_pay_number_4;
        public DalneVia.widget.Widget_Button button_pay_number_2;
        public DalneVia.widget.Widget_Button button_pay_number_1;
        /// <summary>
        /// Declared as a Widget_Label, like the other label_tips_ fields. It is public, so code
        /// outside this class can also set its text.
        /// </summary>
        public DalneVia.widget.Widget_Label label_tips_pay;
        public DalneVia.widget.Widget_Button button_pay_fixdcode;
        public DalneVia.widget.Widget_Button button_pay_saoyisao;
        public DalneVia.widget.Widget_Label label_tips_flow_pay;
        /// <summary>
        /// The pay list pages through the pgdn and pgup buttons together with label_text_page and
        /// label_flow_pay_currentpage. The refund list has a parallel set: button_flow_refund_pgdn,
        /// button_flow_refund_pgup, label_text_page_1 and label_flow_refund_currentpage.
        /// </summary>
        public DalneVia.widget.Widget_Button button_flow_pay_pgdn;
        public DalneVia.widget.Widget_Button button_flow_pay_pgup;
        public System.Windows.Forms.Label label_text_page;
        public DalneVia.widget.Widget_BasePanel panel_common_head;
        /// <summary>
        /// Each of the three Widget_Panel fields here is immediately followed by a Widget_TextBox
        /// from the same area: search order, refund and balance. panel_searchcontent and
        /// textBox_searchcontent, declared after panel_cashier_mgr, repeat the same
        /// panel-then-textbox pairing.
        /// </summary>
        public DalneVia.widget.Widget_Panel widget_Panel_searchorder;
        public DalneVia.widget.Widget_TextBox textBox_searchorder;
        public DalneVia.widget.Widget_Panel widget_Panel_refund;
        public DalneVia.widget.Widget_TextBox textBox_refund;
        public DalneVia.widget.Widget_Panel widget_Panel_balance;
        public DalneVia.widget.Widget_TextBox textBox_balance_searchcontent;
        /// <summary>
        /// panel_more is followed by three jump panels, each declaring one button and one
        /// PictureBox. The pairs are addcashier with pictureBox8, cashiermgr with pictureBox9, and
        /// fixdcode with pictureBox4. The picture numbers do not follow the panel order.
        /// </summary>
        public DalneVia.widget.Widget_Panel panel_more;
        public DalneVia.widget.Widget_Panel panel_more_jump_addcashier;
        public DalneVia.widget.Widget_Button button_jump_addCashier;
        public System.Windows.Forms.PictureBox pictureBox8;
        public DalneVia.widget.Widget_Panel panel_more_jump_cashiermgr;
        public DalneVia.widget.Widget_Button button_jump_Cashiermgr;
        public System.Windows.Forms.PictureBox pictureBox9;
        public DalneVia.widget.Widget_Panel panel_more_jump_fixdcode;
        public DalneVia.widget.Widget_Button button_jump_fixcode;
        public System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// This is the first of three parallel views: panel_fixdcode, panel_fixdcode_saomalijian
        /// and panel_fixdcode_money. Each has a PictureBox numbered pictureBox_fixdCode_1 to _3 in
        /// that order, its own save button, and a matching Widget_BasePanel from the
        /// panel_copy_fixcode family declared further down. The first two views each carry a back
        /// button plus a button named after the other view. The third view has button_clear_money.
        /// </summary>
        public DalneVia.widget.Widget_Panel panel_fixdcode;
        public System.Windows.Forms.Label label_fixcode_1;
        public DalneVia.widget.Widget_Button button_save_fixdcode;
        public System.Windows.Forms.Label label_fixcode_2;
        public DalneVia.widget.Widget_Button button_to_saomalijian;
        public System.Windows.Forms.PictureBox pictureBox_fixdCode_1;
        public DalneVia.widget.Widget_Button button_setup_money;
        public System.Windows.Forms.Label label_fixcode_3;
        public DalneVia.widget.Widget_Button button_back_more_1;
        public System.Windows.Forms.Label label_fixcode_4;
        public System.Windows.Forms.Label label_fixcode_6;
        public System.Windows.Forms.Label label_fixcode_5;
        public DalneVia.widget.Widget_Panel panel_fixdcode_saomalijian;
        public System.Windows.Forms.PictureBox pictureBox_qr_label3;
        public System.Windows.Forms.PictureBox pictureBox_qr_label2;
        public System.Windows.Forms.PictureBox pictureBox_qr_label1;
        public System.Windows.Forms.Label label_fixcode_7;
        public DalneVia.widget.Widget_Button button_save_fixdcode_smlj;
        public System.Windows.Forms.Label label_fixcode_8;
        public DalneVia.widget.Widget_Button button_to_fixdcode;
        public System.Windows.Forms.PictureBox pictureBox_fixdCode_2;
        public System.Windows.Forms.Label label_fixcode_9;
        public DalneVia.widget.Widget_Button button_back_more_2;
        public System.Windows.Forms.Label label_fixcode_10;
        public System.Windows.Forms.Label label_fixcode_11;
        public DalneVia.widget.Widget_Panel panel_fixdcode_money;
        public System.Windows.Forms.Label label_fixcode_14;
        public System.Windows.Forms.Label label_fixcode_12;
        public DalneVia.widget.Widget_Button button_save_fixdcode_money;
        public System.Windows.Forms.Label label_fixcode_13;
        public System.Windows.Forms.PictureBox pictureBox_fixdCode_3;
        public DalneVia.widget.Widget_Button button_clear_money;
        public System.Windows.Forms.Label label_fixcode_18;
        public System.Windows.Forms.Label label65;
        public System.Windows.Forms.Label label64;
        public System.Windows.Forms.Label label63;
        public System.Windows.Forms.Label label_balance_tips;
        /// <summary>
        /// The refund detail view has title labels numbered 1 to 9 and show labels with the same
        /// numbers, plus an unnumbered label_refund_detail_title. It also has back and print
        /// buttons, a PictureBox, and label_tips_refund_detail_top declared near the end. A title
        /// and a show label share a number in their names, not a type or container.
        /// </summary>
        public DalneVia.widget.Widget_Panel panel_refund_detail;
        public DalneVia.widget.Widget_Label label_tips_detail_refund;
        public DalneVia.widget.Widget_Button button_refund_detail_back;
        public DalneVia.widget.Widget_Button button_refund_detail_print;
        public System.Windows.Forms.PictureBox pictureBox_refund_detail_no;
        public System.Windows.Forms.Label label_refund_detail_show_9;
        public System.Windows.Forms.Label label_refund_detail_show_8;
        public System.Windows.Forms.Label label_refund_detail_show_7;
        public System.Windows.Forms.Label label_refund_detail_show_6;
        public System.Windows.Forms.Label label_refund_detail_show_5;
        public System.Windows.Forms.Label label_refund_detail_show_4;
        public System.Windows.Forms.Label label_refund_detail_show_1;
        public System.Windows.Forms.Label label_refund_detail_title_9;
        public System.Windows.Forms.Label label_refund_detail_title_8;
        public System.Windows.Forms.Label label_refund_detail_title_7;
        public System.Windows.Forms.Label label_refund_detail_title_6;
        public System.Windows.Forms.Label label_refund_detail_title_5;
        public System.Windows.Forms.Label label_refund_detail_title_4;
        public System.Windows.Forms.Label label_refund_detail_title_3;
        public System.Windows.Forms.Label label_refund_detail_show_3;
        public System.Windows.Forms.Label label_refund_detail_show_2;
        public System.Windows.Forms.Label label_refund_detail_title_1;
        public System.Windows.Forms.Label label_refund_detail_title_2;
        public System.Windows.Forms.Label label_refund_detail_title;
        /// <summary>
        /// The success view has label_pay_title_1 to _11 and show fields with the same numbers.
        /// They are declared in two blocks, 1 to 8 here and 9 to 11 further down.
        /// button_order_success_affirm, declared near the end, joins the back and print buttons.
        /// </summary>
        public DalneVia.widget.Widget_Panel panel_order_success;
        public DalneVia.widget.Widget_Label label_tips_detail_success;
        public DalneVia.widget.Widget_Button button_order_success_back;
        public DalneVia.widget.Widget_Button button_order_success_print;
        public System.Windows.Forms.PictureBox pictureBox_success_barcode;
        public System.Windows.Forms.Label label_pay_show_8;
        public System.Windows.Forms.Label label_pay_show_7;
        public System.Windows.Forms.Label label_pay_show_5;
        public System.Windows.Forms.Label label_pay_show_4;
        public System.Windows.Forms.Label label_pay_show_1;
        public System.Windows.Forms.Label label_pay_title_8;
        public System.Windows.Forms.Label label_pay_title_7;
        public System.Windows.Forms.Label label_pay_title_6;
        public System.Windows.Forms.Label label_pay_title_5;
        public System.Windows.Forms.Label label_pay_title_4;
        public System.Windows.Forms.Label label_pay_title_3;
        public System.Windows.Forms.Label label_pay_show_3;
        public System.Windows.Forms.Label label_pay_show_2;
        public System.Windows.Forms.Label label_pay_title_1;
        public System.Windows.Forms.Label label_pay_title_2;
        public System.Windows.Forms.Label label_pay_title;
        /// <summary>
        /// The third detail view has title labels numbered 1 to 7, an unnumbered
        /// label_nopay_titile, a back button and button_order_nopay_tongbu.
        /// label_nopay_noshow_outtradeno and label_nopay_detail belong to the same name family but
        /// are declared apart from this block.
        /// </summary>
        public DalneVia.widget.Widget_Panel panel_order_nopay;
        public DalneVia.widget.Widget_Label label_tips_detail_nopay;
        public DalneVia.widget.Widget_Button button_order_nopay_back;
        public DalneVia.widget.Widget_Button button_order_nopay_tongbu;
        public System.Windows.Forms.Label label_nopay_show_6;
        public System.Windows.Forms.Label label_nopay_show_4;
        public System.Windows.Forms.Label label_nopay_show_3;
        public System.Windows.Forms.Label label_nopay_title_6;
        public System.Windows.Forms.Label label_nopay_title_5;
        public System.Windows.Forms.Label label_nopay_title_4;
        public System.Windows.Forms.Label label_nopay_title_3;
        public System.Windows.Forms.Label label_nopay_show_2;
        public System.Windows.Forms.Label label_nopay_show_1;
        public System.Windows.Forms.Label label_nopay_title_1;
        public System.Windows.Forms.Label label_nopay_title_2;
        public System.Windows.Forms.Label label_nopay_titile;
        /// <summary>
        /// Typed TextBox even though it sits among the label_pay_show_ Labels. Its members are
        /// therefore TextBox ones such as ReadOnly, and code that treats the success view's show
        /// fields as Label cannot include it.
        /// </summary>
        public System.Windows.Forms.TextBox label_pay_show_6;
        public System.Windows.Forms.TabPage tabPagePic;
        public System.Windows.Forms.Label label_nopay_show_7;
        public System.Windows.Forms.Label label_nopay_title_7;
        public System.Windows.Forms.TextBox textBox_nopay_show_1;
        public System.Windows.Forms.Label label_pay_show_11;
        public System.Windows.Forms.Label label_pay_show_10;
        public System.Windows.Forms.Label label_pay_title_11;
        public System.Windows.Forms.Label label_pay_title_10;
        public System.Windows.Forms.Label label_pay_title_9;
        public System.Windows.Forms.Label label_pay_show_9;
        public System.Windows.Forms.Label label_nopay_noshow_outtradeno;
        public DalneVia.widget.Widget_Panel panel_refund;
        public System.Windows.Forms.Label label_fixcode_15;
        public System.Windows.Forms.Label label_fixcode_16;
        public System.Windows.Forms.Label label_fixcode_17;
        public DalneVia.widget.Widget_BasePanel panel_copy_fixcode;
        public DalneVia.widget.Widget_BasePanel panel_copy_fixcode_smlj;
        public DalneVia.widget.Widget_BasePanel panel_copy_fixcode_money;
        /// <summary>
        /// The cashier management view declares panel_cashier_mgr_title, followed by five numbered
        /// labels, and eight row panels panel_cashier_mgr_data_1 to _8. Each row panel has labels
        /// _N_1 to _N_5. The rows are declared in the order 1, 3, 2, 6, 5, 4, 8, 7, so anything
        /// that walks them needs the names, not the declaration order.
        /// </summary>
        public DalneVia.widget.Widget_Panel panel_cashier_mgr;
        public DalneVia.widget.Widget_Panel panel_searchcontent;
        public DalneVia.widget.Widget_TextBox textBox_searchcontent;
        public DalneVia.widget.Widget_Button button_searchcontent;
        public System.Windows.Forms.Label label12;
        public DalneVia.widget.Widget_Panel widget_Panel4;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_title;
        public System.Windows.Forms.Label label56;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label54;
        public System.Windows.Forms.Label label55;
        public System.Windows.Forms.Label label57;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_1;
        public System.Windows.Forms.Label label_cashier_mgr_data_1_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_1_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_1_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_1_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_1_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_3_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_3_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_3_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_3_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_3_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_2_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_2_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_2_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_2_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_2_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_6;
        public System.Windows.Forms.Label label_cashier_mgr_data_6_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_6_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_6_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_6_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_6_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_5_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_5_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_5_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_5_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_5_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_4_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_4_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_4_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_4_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_4_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_8;
        public System.Windows.Forms.Label label_cashier_mgr_data_8_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_8_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_8_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_8_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_8_1;
        public DalneVia.widget.Widget_Panel panel_cashier_mgr_data_7;
        public System.Windows.Forms.Label label_cashier_mgr_data_7_4;
        public System.Windows.Forms.Label label_cashier_mgr_data_7_5;
        public System.Windows.Forms.Label label_cashier_mgr_data_7_3;
        public System.Windows.Forms.Label label_cashier_mgr_data_7_2;
        public System.Windows.Forms.Label label_cashier_mgr_data_7_1;
        /// <summary>
        /// Cashier-list paging uses the pgdn and pgup buttons together with five labels: show_page,
        /// lastpage, firstpage, cashierlist_pagecount and cashierlist_page. The first three carry a
        /// cashier_ prefix and the last two a cashierlist_ prefix.
        /// </summary>
        public System.Windows.Forms.Label label_cashier_show_page;
        public System.Windows.Forms.Label label_cashier_lastpage;
        public System.Windows.Forms.Label label_cashier_firstpage;
        public DalneVia.widget.Widget_Button button_cashier_pgdn;
        public DalneVia.widget.Widget_Button button_cashier_pgup;
        public System.Windows.Forms.Label label_cashierlist_pagecount;
        public System.Windows.Forms.Label label_cashierlist_page;
        public System.Windows.Forms.Label label_pay_input_money;
        public DalneVia.widget.Widget_Panel widget_Panel3;
        /// <summary>
        /// Flow-pay rows are declared from panel_flow_pay_data_6 down to _1. Each row N has Labels
        /// _N_1, _N_2, _N_4 and _N_5, while its column 3 is a TextBox named
        /// textBox_flow_pay_data_N_3 in a later block. Filling one row therefore touches fields in
        /// both places.
        /// </summary>
        public DalneVia.widget.Widget_ShowPanel panel_flow_pay_data_6;
        public System.Windows.Forms.Label label_flow_pay_data_6_4;
        public System.Windows.Forms.Label label_flow_pay_data_6_5;
        public System.Windows.Forms.Label label_flow_pay_data_6_2;
        public System.Windows.Forms.Label label_flow_pay_data_6_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_pay_data_5;
        public System.Windows.Forms.Label label_flow_pay_data_5_4;
        public System.Windows.Forms.Label label_flow_pay_data_5_5;
        public System.Windows.Forms.Label label_flow_pay_data_5_2;
        public System.Windows.Forms.Label label_flow_pay_data_5_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_pay_data_4;
        public System.Windows.Forms.Label label_flow_pay_data_4_4;
        public System.Windows.Forms.Label label_flow_pay_data_4_5;
        public System.Windows.Forms.Label label_flow_pay_data_4_2;
        public System.Windows.Forms.Label label_flow_pay_data_4_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_pay_data_3;
        public System.Windows.Forms.Label label_flow_pay_data_3_4;
        public System.Windows.Forms.Label label_flow_pay_data_3_5;
        public System.Windows.Forms.Label label_flow_pay_data_3_2;
        public System.Windows.Forms.Label label_flow_pay_data_3_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_pay_data_2;
        public System.Windows.Forms.Label label_flow_pay_data_2_4;
        public System.Windows.Forms.Label label_flow_pay_data_2_5;
        public System.Windows.Forms.Label label_flow_pay_data_2_2;
        public System.Windows.Forms.Label label_flow_pay_data_2_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_pay_data_1;
        public System.Windows.Forms.Label label_flow_pay_data_1_4;
        public System.Windows.Forms.Label label_flow_pay_data_1_5;
        public System.Windows.Forms.Label label_flow_pay_data_1_2;
        public System.Windows.Forms.Label label_flow_pay_data_1_1;
        public DalneVia.widget.Widget_Panel widget_Panel13;
        public System.Windows.Forms.Label label125;
        public System.Windows.Forms.Label label126;
        public System.Windows.Forms.Label label127;
        public System.Windows.Forms.Label label128;
        public System.Windows.Forms.Label label129;
        public System.Windows.Forms.Label label_flow_pay_currentpage;
        public System.Windows.Forms.Label label_flow_refund_currentpage;
        public DalneVia.widget.Widget_Panel widget_Panel5;
        /// <summary>
        /// Refund rows follow the pay-row shape, from panel_flow_refund_data_6 down to _1, with
        /// Labels _N_1, _N_2, _N_4 and _N_5. For column 3, both a TextBox
        /// (textBox_flow_refund_data_N_3) and a Label (label_flow_refund_data_N_3) are declared.
        /// Code changing that column has to pick one of the two by name.
        /// </summary>
        public DalneVia.widget.Widget_ShowPanel panel_flow_refund_data_6;
        public System.Windows.Forms.Label label_flow_refund_data_6_4;
        public System.Windows.Forms.Label label_flow_refund_data_6_5;
        public System.Windows.Forms.Label label_flow_refund_data_6_2;
        public System.Windows.Forms.Label label_flow_refund_data_6_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_refund_data_5;
        public System.Windows.Forms.Label label_flow_refund_data_5_4;
        public System.Windows.Forms.Label label_flow_refund_data_5_5;
        public System.Windows.Forms.Label label_flow_refund_data_5_2;
        public System.Windows.Forms.Label label_flow_refund_data_5_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_refund_data_4;
        public System.Windows.Forms.Label label_flow_refund_data_4_4;
        public System.Windows.Forms.Label label_flow_refund_data_4_5;
        public System.Windows.Forms.Label label_flow_refund_data_4_2;
        public System.Windows.Forms.Label label_flow_refund_data_4_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_refund_data_3;
        public System.Windows.Forms.Label label_flow_refund_data_3_4;
        public System.Windows.Forms.Label label_flow_refund_data_3_5;
        public System.Windows.Forms.Label label_flow_refund_data_3_2;
        public System.Windows.Forms.Label label_flow_refund_data_3_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_refund_data_2;
        public System.Windows.Forms.Label label_flow_refund_data_2_4;
        public System.Windows.Forms.Label label_flow_refund_data_2_5;
        public System.Windows.Forms.Label label_flow_refund_data_2_2;
        public System.Windows.Forms.Label label_flow_refund_data_2_1;
        public DalneVia.widget.Widget_ShowPanel panel_flow_refund_data_1;
        public System.Windows.Forms.Label label_flow_refund_data_1_4;
        public System.Windows.Forms.Label label_flow_refund_data_1_5;
        public System.Windows.Forms.Label label_flow_refund_data_1_2;
        public System.Windows.Forms.Label label_flow_refund_data_1_1;
        public DalneVia.widget.Widget_Panel widget_Panel12;
        public System.Windows.Forms.Label label106;
        public System.Windows.Forms.Label label107;
        public System.Windows.Forms.Label label108;
        public System.Windows.Forms.Label label109;
        public System.Windows.Forms.Label label110;
        public DalneVia.widget.Widget_Button button_flow_refund_pgdn;
        public DalneVia.widget.Widget_Button button_flow_refund_pgup;
        public System.Windows.Forms.Label label_text_page_1;
        public DalneVia.widget.Widget_Button button_flow_refund_search;
        public DalneVia.widget.Widget_ComboBox comboBox_refundliststatus;
        public DalneVia.widget.Widget_ComboBox comboBox_refundlisttype;
        public DalneVia.widget.Widget_DateTimePicker dtPicker_flow_refund;
        public System.Windows.Forms.Label label_flow_refund_money;
        public System.Windows.Forms.Label label_flow_refund_count;
        public System.Windows.Forms.Label label116;
        public System.Windows.Forms.Label label118;
        /// <summary>
        /// The column-3 TextBox fields for pay rows 1 to 6 are declared here. The six refund-row
        /// TextBoxes come next, listed from 6 down to 1.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_flow_pay_data_1_3;
        public System.Windows.Forms.TextBox textBox_flow_pay_data_6_3;
        public System.Windows.Forms.TextBox textBox_flow_pay_data_5_3;
        public System.Windows.Forms.TextBox textBox_flow_pay_data_4_3;
        public System.Windows.Forms.TextBox textBox_flow_pay_data_3_3;
        public System.Windows.Forms.TextBox textBox_flow_pay_data_2_3;
        public System.Windows.Forms.TextBox textBox_flow_refund_data_6_3;
        public System.Windows.Forms.TextBox textBox_flow_refund_data_5_3;
        public System.Windows.Forms.TextBox textBox_flow_refund_data_4_3;
        public System.Windows.Forms.TextBox textBox_flow_refund_data_3_3;
        public System.Windows.Forms.TextBox textBox_flow_refund_data_2_3;
        public System.Windows.Forms.TextBox textBox_flow_refund_data_1_3;
        public DalneVia.widget.Widget_Panel panel_flowlist;
        public DalneVia.widget.Widget_Label label_tips_flow_refund;
        public System.Windows.Forms.Label label_flow_refund_data_1_3;
        public System.Windows.Forms.Label label_flow_refund_data_2_3;
        public System.Windows.Forms.Label label_flow_refund_data_3_3;
        public System.Windows.Forms.Label label_flow_refund_data_4_3;
        public System.Windows.Forms.Label label_flow_refund_data_5_3;
        public System.Windows.Forms.Label label_flow_refund_data_6_3;
        public System.Windows.Forms.Label label_select_paytype;
        public System.Windows.Forms.Label label_flow_pay_count;
        /// <summary>
        /// From here on several fields are private, so only this class can reach them. They are
        /// tabPageKong, label_common_mchname, pictureBox_main_mini, pictureBox_main_close,
        /// panel_banlance, contextMenuStrip2 with toolStripMenuItem1 and toolStripMenuItem2,
        /// panel_balance_toptotal, and the two Widget_FlowPanel fields at the end.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageKong;
        private DalneVia.widget.Widget_Label label_common_mchname;
        private System.Windows.Forms.PictureBox pictureBox_main_mini;
        private System.Windows.Forms.PictureBox pictureBox_main_close;
        private DalneVia.widget.Widget_Panel panel_banlance;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private DalneVia.widget.Widget_Panel panel_balance_toptotal;
        public DalneVia.widget.Widget_ShowPanel panel_data_7;
        public DalneVia.widget.Widget_ShowPanel panel_data_6;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label10;
        /// <summary>
        /// Pay-type summary rows 1 to 7 each have a type, a count and a money label. The triples
        /// are declared in the order 1, 7, 6, 5, 3, 4, 2 and share their numbers with panel_data_1
        /// to panel_data_7.
        /// </summary>
        public System.Windows.Forms.Label label_paytype_1;
        public System.Windows.Forms.Label label_paycount_1;
        public System.Windows.Forms.Label label_paymoney_1;
        public System.Windows.Forms.Label label_paymoney_7;
        public System.Windows.Forms.Label label_paycount_7;
        public System.Windows.Forms.Label label_paytype_7;
        public System.Windows.Forms.Label label_paymoney_6;
        public System.Windows.Forms.Label label_paycount_6;
        public System.Windows.Forms.Label label_paytype_6;
        public System.Windows.Forms.Label label_paymoney_5;
        public System.Windows.Forms.Label label_paycount_5;
        public System.Windows.Forms.Label label_paytype_5;
        public System.Windows.Forms.Label label_paymoney_3;
        public System.Windows.Forms.Label label_paycount_3;
        public System.Windows.Forms.Label label_paytype_3;
        public System.Windows.Forms.Label label_paymoney_4;
        public System.Windows.Forms.Label label_paycount_4;
        public System.Windows.Forms.Label label_paytype_4;
        public System.Windows.Forms.Label label_paymoney_2;
        public System.Windows.Forms.Label label_paycount_2;
        public System.Windows.Forms.Label label_paytype_2;
        /// <summary>
        /// A public NotifyIcon. In Windows Forms it appears in the notification area only while its
        /// Visible property is true, independently of ShowInTaskbar and of whether the form is
        /// shown.
        /// </summary>
        public System.Windows.Forms.NotifyIcon notifyIcon2;
        public DalneVia.widget.Widget_Label label_tips_refund_detail_top;
        public System.Windows.Forms.Label label_nopay_detail;
        public DalneVia.widget.Widget_Button button_order_success_affirm;
        public System.Windows.Forms.Label label_show_money;
        /// <summary>
        /// Both panels are typed Widget_FlowPanel even though their names say BasePanel. A
        /// left-button press that still holds capture releases capture and sends the form a caption
        /// click, so dragging either panel moves the window. If those user32 calls throw, the catch
        /// swallows the exception and the press still ends by focusing the parent.
        /// </summary>
        private DalneVia.widget.Widget_FlowPanel widget_BasePanel1;
        private DalneVia.widget.Widget_FlowPanel widget_BasePanel2;
        /// <summary>
        /// A public auto-property with getter and setter, so any holder of the form can read or
        /// replace the value. The constructor never assigns it, so it keeps its type's default
        /// until set; fixdCodeMoneyModel below behaves the same way.
        /// </summary>
        public RefundDetailClass refundDetailClass { get; set; }

        public FixdCodeMoneyModel fixdCodeMoneyModel { get; set; }
        

        /// <summary>
        /// Takes the login form and stores it before anything else runs. InitializeComponent and
        /// every later member of the class can therefore already read formLogin.
        /// </summary>
        public MainForm(Form_Login formLogin)
        {
            this.formLogin = formLogin;
            // Set before InitializeComponent, so any ShowInTaskbar value that InitializeComponent
            // assigns replaces this one. Forms show in the taskbar by default, so this line only
            // changes anything if the Widget_Form constructor had set it to false.
            ShowInTaskbar = true;
            InitializeComponent();
        }

        /// <summary>
        /// GetF is bound to the user32 export GetForegroundWindow. ExactSpelling = true makes the
        /// runtime look up only that exact name, without probing for A or W suffixes, and
        /// CharSet.Auto has no effect because no strings are marshalled. The returned handle can be
        /// IntPtr.Zero, for example while activation is changing, so callers must allow for a zero
        /// handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true, CharSet = CharSet.Auto)]//取得前端窗口
        public static extern IntPtr GetF();

        /// <summary>
        /// SetF maps to SetForegroundWindow and returns false when Windows refuses the switch,
        /// which its foreground-lock rules do for many calling processes. SetLastError is not set,
        /// so Marshal.GetLastWin32Error gives no dependable reason after a false result. Used with
        /// GetF, a caller can record a handle and later try to bring that window forward.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]//将指定窗口带到前台
        public static extern bool SetF(IntPtr hWnd);
    }
}
