namespace DalneVia.page
{
    partial class SetupsForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupsForm));
            this.tabControl_setup = new DalneVia.widget.Widget_SetUpTabControl();
            this.tabPage_setup_kong = new System.Windows.Forms.TabPage();
            this.tabPage_setup_account = new System.Windows.Forms.TabPage();
            this.panel_setup_account = new DalneVia.widget.Widget_SetUpPanel();
            this.pictureBox_setup_close = new System.Windows.Forms.PictureBox();
            this.label_account_mchId = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_account_outlogin = new DalneVia.widget.Widget_Button();
            this.label_account_mchname = new System.Windows.Forms.Label();
            this.button_account_modifypwd = new DalneVia.widget.Widget_Button();
            this.label_account_title_mchId = new System.Windows.Forms.Label();
            this.tabPage_setup_print = new System.Windows.Forms.TabPage();
            this.panel_setup_print = new DalneVia.widget.Widget_SetUpPanel();
            this.panel_print_qrcodewidth = new DalneVia.widget.Widget_Panel();
            this.textbox_print_qrcodewidth = new DalneVia.widget.Widget_TextBox();
            this.label_title_qrcodewidth = new System.Windows.Forms.Label();
            this.numericUpDown_printgopage = new System.Windows.Forms.NumericUpDown();
            this.label_title_printgopage = new System.Windows.Forms.Label();
            this.comboBox_returnpage = new DalneVia.widget.Widget_ComboBox();
            this.numericUpDown_printtimeinterval = new System.Windows.Forms.NumericUpDown();
            this.label_printtimeinterval = new System.Windows.Forms.Label();
            this.label_title_printtimeinterval = new System.Windows.Forms.Label();
            this.label_title_returnpage = new System.Windows.Forms.Label();
            this.panel_com_code = new DalneVia.widget.Widget_Panel();
            this.textBox_com_code = new DalneVia.widget.Widget_TextBox();
            this.label_title_com_code = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_print_pixel_height = new DalneVia.widget.Widget_Panel();
            this.textbox_print_pixel_height = new DalneVia.widget.Widget_TextBox();
            this.panel_print_pixel_width = new DalneVia.widget.Widget_Panel();
            this.textbox_print_pixel_width = new DalneVia.widget.Widget_TextBox();
            this.label_title_pixel = new System.Windows.Forms.Label();
            this.label_title_widthheigth = new System.Windows.Forms.Label();
            this.panel_print_pic_height = new DalneVia.widget.Widget_Panel();
            this.textbox_print_pic_height = new DalneVia.widget.Widget_TextBox();
            this.panel_print_pic_width = new DalneVia.widget.Widget_Panel();
            this.textbox_print_pic_width = new DalneVia.widget.Widget_TextBox();
            this.label_title_ethernet_port = new System.Windows.Forms.Label();
            this.panel_ethernet_port = new DalneVia.widget.Widget_Panel();
            this.textbox_ethernet_port = new DalneVia.widget.Widget_TextBox();
            this.panel_ethernet_ip = new DalneVia.widget.Widget_Panel();
            this.textbox_ethernet_ip = new DalneVia.widget.Widget_TextBox();
            this.label_title_ethernet_ip = new System.Windows.Forms.Label();
            this.numericUpDown_printtop = new System.Windows.Forms.NumericUpDown();
            this.label_title_printtop = new System.Windows.Forms.Label();
            this.numericUpDown_printfontsize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_printleft = new System.Windows.Forms.NumericUpDown();
            this.button_print_save = new DalneVia.widget.Widget_Button();
            this.label_title_printnames = new System.Windows.Forms.Label();
            this.panel_printptl = new DalneVia.widget.Widget_Panel();
            this.textbox_printptl = new DalneVia.widget.Widget_TextBox();
            this.label_title_printpages = new System.Windows.Forms.Label();
            this.label_title_autoprint = new System.Windows.Forms.Label();
            this.label_title_printfontsize = new System.Windows.Forms.Label();
            this.comboBox_printpics = new DalneVia.widget.Widget_ComboBox();
            this.label_title_printleft = new System.Windows.Forms.Label();
            this.comboBox_autoprint = new DalneVia.widget.Widget_ComboBox();
            this.label_title_printpic = new System.Windows.Forms.Label();
            this.comboBox_printpages = new DalneVia.widget.Widget_ComboBox();
            this.label_title_printptl = new System.Windows.Forms.Label();
            this.comboBox_printlist = new DalneVia.widget.Widget_ComboBox();
            this.tabPage_setup_assistant = new System.Windows.Forms.TabPage();
            this.panel_setup_assistant = new DalneVia.widget.Widget_SetUpPanel();
            this.button_kexian_setup = new DalneVia.widget.Widget_Button();
            this.comboBox_screenlevel = new DalneVia.widget.Widget_ComboBox();
            this.label_title_screenlevel = new System.Windows.Forms.Label();
            this.label_title_kexiancom = new System.Windows.Forms.Label();
            this.comboBox_kexiancom = new DalneVia.widget.Widget_ComboBox();
            this.numericUpDown_hidetime = new System.Windows.Forms.NumericUpDown();
            this.label_hidetime_tips = new System.Windows.Forms.Label();
            this.label_clarity_tips = new System.Windows.Forms.Label();
            this.numericUpDown_clarity = new System.Windows.Forms.NumericUpDown();
            this.label_title_hidetime = new System.Windows.Forms.Label();
            this.label_title_operate = new System.Windows.Forms.Label();
            this.label_assistant_tips = new System.Windows.Forms.Label();
            this.label_title_payquickkey = new System.Windows.Forms.Label();
            this.groupBox_assistant = new System.Windows.Forms.GroupBox();
            this.radioButton_assistant_noused = new System.Windows.Forms.RadioButton();
            this.radioButton_assistant_used = new System.Windows.Forms.RadioButton();
            this.label_title_getmoneytype = new System.Windows.Forms.Label();
            this.label_moneyunit_tips = new System.Windows.Forms.Label();
            this.label_title_getpoint = new System.Windows.Forms.Label();
            this.groupBox_moneyunit = new System.Windows.Forms.GroupBox();
            this.radioButton_moneyunit_fen = new System.Windows.Forms.RadioButton();
            this.radioButton_moneyunit_yuan = new System.Windows.Forms.RadioButton();
            this.label_title_clarity = new System.Windows.Forms.Label();
            this.label_whitefont_tips = new System.Windows.Forms.Label();
            this.label_title_whitefont = new System.Windows.Forms.Label();
            this.groupBox_getmoney = new System.Windows.Forms.GroupBox();
            this.radioButton_getmoney_kexian = new System.Windows.Forms.RadioButton();
            this.radioButton_getmoney_hand = new System.Windows.Forms.RadioButton();
            this.radioButton_getmoney_screen = new System.Windows.Forms.RadioButton();
            this.radioButton_getmoney_text = new System.Windows.Forms.RadioButton();
            this.label_title_moneyunit = new System.Windows.Forms.Label();
            this.groupBox_whitefont = new System.Windows.Forms.GroupBox();
            this.radioButton_whitefont_noused = new System.Windows.Forms.RadioButton();
            this.radioButton_whitefont_used = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.label_title_assistant = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label_getpoint_show = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label_getpoint_tips = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.button_getpoint = new DalneVia.widget.Widget_Button();
            this.button_payquickkey = new DalneVia.widget.Widget_Button();
            this.label_payquickkey_tip = new System.Windows.Forms.Label();
            this.tabPage_setup_quickkey = new System.Windows.Forms.TabPage();
            this.panel_setup_quickkey = new DalneVia.widget.Widget_SetUpPanel();
            this.label_title_miniopen = new System.Windows.Forms.Label();
            this.button_print = new DalneVia.widget.Widget_Button();
            this.button_defaultkey = new DalneVia.widget.Widget_Button();
            this.button_goonsearch = new DalneVia.widget.Widget_Button();
            this.button_miniopen = new DalneVia.widget.Widget_Button();
            this.button_repayback = new DalneVia.widget.Widget_Button();
            this.button_outlogin = new DalneVia.widget.Widget_Button();
            this.button_closedialog = new DalneVia.widget.Widget_Button();
            this.label_title_outlogin = new System.Windows.Forms.Label();
            this.button_changepay = new DalneVia.widget.Widget_Button();
            this.label_title_sure = new System.Windows.Forms.Label();
            this.button_surepay = new DalneVia.widget.Widget_Button();
            this.label_title_change = new System.Windows.Forms.Label();
            this.label_title_print = new System.Windows.Forms.Label();
            this.label_title_close = new System.Windows.Forms.Label();
            this.label_title_searchorder = new System.Windows.Forms.Label();
            this.label_title_repayback = new System.Windows.Forms.Label();
            this.tabPage_setup_common = new System.Windows.Forms.TabPage();
            this.panel_setup_common = new DalneVia.widget.Widget_SetUpPanel();
            this.numericUpDown_interval = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_searchcount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label_title_body = new System.Windows.Forms.Label();
            this.button_body = new DalneVia.widget.Widget_Button();
            this.button_terminal = new DalneVia.widget.Widget_Button();
            this.label_title_interval = new System.Windows.Forms.Label();
            this.label_title_terminal = new System.Windows.Forms.Label();
            this.label_title_searchcount = new System.Windows.Forms.Label();
            this.label_title_isshowWindow = new System.Windows.Forms.Label();
            this.comboBox_isTop = new DalneVia.widget.Widget_ComboBox();
            this.label_title_isTop = new System.Windows.Forms.Label();
            this.comboBox_showWindow = new DalneVia.widget.Widget_ComboBox();
            this.tabPage_setup_version = new System.Windows.Forms.TabPage();
            this.panel_setup_version = new DalneVia.widget.Widget_SetUpPanel();
            this.label_version = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label_version_show = new System.Windows.Forms.Label();
            this.button_checkversion = new DalneVia.widget.Widget_Button();
            this.tabPage_setup_notice = new System.Windows.Forms.TabPage();
            this.panel_setup_notice = new DalneVia.widget.Widget_SetUpPanel();
            this.label_data_url_10 = new System.Windows.Forms.Label();
            this.label_data_url_9 = new System.Windows.Forms.Label();
            this.label_data_url_8 = new System.Windows.Forms.Label();
            this.label_data_url_7 = new System.Windows.Forms.Label();
            this.label_data_url_6 = new System.Windows.Forms.Label();
            this.label_data_url_5 = new System.Windows.Forms.Label();
            this.label_data_url_4 = new System.Windows.Forms.Label();
            this.label_data_url_3 = new System.Windows.Forms.Label();
            this.label_data_url_2 = new System.Windows.Forms.Label();
            this.label_data_url_1 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_10 = new System.Windows.Forms.PictureBox();
            this.label_data_10 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_9 = new System.Windows.Forms.PictureBox();
            this.label_data_9 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_8 = new System.Windows.Forms.PictureBox();
            this.label_data_8 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_7 = new System.Windows.Forms.PictureBox();
            this.label_data_7 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_6 = new System.Windows.Forms.PictureBox();
            this.label_data_6 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_5 = new System.Windows.Forms.PictureBox();
            this.label_data_5 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_4 = new System.Windows.Forms.PictureBox();
            this.label_data_4 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_3 = new System.Windows.Forms.PictureBox();
            this.label_data_3 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_2 = new System.Windows.Forms.PictureBox();
            this.label_data_2 = new System.Windows.Forms.Label();
            this.pictureBox_notice_line_1 = new System.Windows.Forms.PictureBox();
            this.label_data_1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage_setup_feie = new System.Windows.Forms.TabPage();
            this.pictureBox_feieclose = new System.Windows.Forms.PictureBox();
            this.label_title_isfeieurl = new System.Windows.Forms.Label();
            this.button_feieurl = new DalneVia.widget.Widget_Button();
            this.button_feietestprint = new DalneVia.widget.Widget_Button();
            this.label_title_isfeiesn = new System.Windows.Forms.Label();
            this.button_feiesn = new DalneVia.widget.Widget_Button();
            this.label_title_isfeieukey = new System.Windows.Forms.Label();
            this.button_feieukey = new DalneVia.widget.Widget_Button();
            this.label_title_isfeieuser = new System.Windows.Forms.Label();
            this.button_feieuser = new DalneVia.widget.Widget_Button();
            this.label_title_isfeieopen = new System.Windows.Forms.Label();
            this.comboBox_feieisopen = new DalneVia.widget.Widget_ComboBox();
            this.tabControl_setup.SuspendLayout();
            this.tabPage_setup_account.SuspendLayout();
            this.panel_setup_account.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_setup_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage_setup_print.SuspendLayout();
            this.panel_setup_print.SuspendLayout();
            this.panel_print_qrcodewidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printgopage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printtimeinterval)).BeginInit();
            this.panel_com_code.SuspendLayout();
            this.panel_print_pixel_height.SuspendLayout();
            this.panel_print_pixel_width.SuspendLayout();
            this.panel_print_pic_height.SuspendLayout();
            this.panel_print_pic_width.SuspendLayout();
            this.panel_ethernet_port.SuspendLayout();
            this.panel_ethernet_ip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printtop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printfontsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printleft)).BeginInit();
            this.panel_printptl.SuspendLayout();
            this.tabPage_setup_assistant.SuspendLayout();
            this.panel_setup_assistant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hidetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_clarity)).BeginInit();
            this.groupBox_assistant.SuspendLayout();
            this.groupBox_moneyunit.SuspendLayout();
            this.groupBox_getmoney.SuspendLayout();
            this.groupBox_whitefont.SuspendLayout();
            this.tabPage_setup_quickkey.SuspendLayout();
            this.panel_setup_quickkey.SuspendLayout();
            this.tabPage_setup_common.SuspendLayout();
            this.panel_setup_common.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_searchcount)).BeginInit();
            this.tabPage_setup_version.SuspendLayout();
            this.panel_setup_version.SuspendLayout();
            this.tabPage_setup_notice.SuspendLayout();
            this.panel_setup_notice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_1)).BeginInit();
            this.tabPage_setup_feie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_feieclose)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_setup
            // 
            this.tabControl_setup.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl_setup.Controls.Add(this.tabPage_setup_kong);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_account);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_print);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_assistant);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_quickkey);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_common);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_version);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_notice);
            this.tabControl_setup.Controls.Add(this.tabPage_setup_feie);
            this.tabControl_setup.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_setup.Font = new System.Drawing.Font("宋体", 13F);
            this.tabControl_setup.ItemSize = new System.Drawing.Size(45, 115);
            this.tabControl_setup.Location = new System.Drawing.Point(1, 1);
            this.tabControl_setup.Multiline = true;
            this.tabControl_setup.Name = "tabControl_setup";
            this.tabControl_setup.SelectedIndex = 0;
            this.tabControl_setup.Size = new System.Drawing.Size(630, 578);
            this.tabControl_setup.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl_setup.TabIndex = 0;
            this.tabControl_setup.SelectedIndexChanged += new System.EventHandler(this.tabControl_setup_SelectedIndexChanged);
            this.tabControl_setup.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_setup_Selecting);
            // 
            // tabPage_setup_kong
            // 
            this.tabPage_setup_kong.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_kong.Name = "tabPage_setup_kong";
            this.tabPage_setup_kong.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_kong.TabIndex = 6;
            this.tabPage_setup_kong.UseVisualStyleBackColor = true;
            // 
            // tabPage_setup_account
            // 
            this.tabPage_setup_account.BackColor = System.Drawing.Color.White;
            this.tabPage_setup_account.Controls.Add(this.panel_setup_account);
            this.tabPage_setup_account.Font = new System.Drawing.Font("宋体", 13F);
            this.tabPage_setup_account.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_account.Name = "tabPage_setup_account";
            this.tabPage_setup_account.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_setup_account.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_account.TabIndex = 0;
            this.tabPage_setup_account.Text = "账号";
            // 
            // panel_setup_account
            // 
            this.panel_setup_account.Controls.Add(this.pictureBox_setup_close);
            this.panel_setup_account.Controls.Add(this.label_account_mchId);
            this.panel_setup_account.Controls.Add(this.pictureBox1);
            this.panel_setup_account.Controls.Add(this.button_account_outlogin);
            this.panel_setup_account.Controls.Add(this.label_account_mchname);
            this.panel_setup_account.Controls.Add(this.button_account_modifypwd);
            this.panel_setup_account.Controls.Add(this.label_account_title_mchId);
            this.panel_setup_account.Location = new System.Drawing.Point(-1, 0);
            this.panel_setup_account.Name = "panel_setup_account";
            this.panel_setup_account.Size = new System.Drawing.Size(515, 450);
            this.panel_setup_account.TabIndex = 6;
            // 
            // pictureBox_setup_close
            // 
            this.pictureBox_setup_close.Image = global::DalneVia.Properties.Resources.close;
            this.pictureBox_setup_close.Location = new System.Drawing.Point(478, 17);
            this.pictureBox_setup_close.Name = "pictureBox_setup_close";
            this.pictureBox_setup_close.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_setup_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_setup_close.TabIndex = 26;
            this.pictureBox_setup_close.TabStop = false;
            this.pictureBox_setup_close.Click += new System.EventHandler(this.pictureBox_setup_close_Click);
            // 
            // label_account_mchId
            // 
            this.label_account_mchId.Font = new System.Drawing.Font("宋体", 11F);
            this.label_account_mchId.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_account_mchId.Location = new System.Drawing.Point(238, 183);
            this.label_account_mchId.Name = "label_account_mchId";
            this.label_account_mchId.Size = new System.Drawing.Size(236, 20);
            this.label_account_mchId.TabIndex = 5;
            this.label_account_mchId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DalneVia.Properties.Resources.phone;
            this.pictureBox1.Location = new System.Drawing.Point(225, 78);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // button_account_outlogin
            // 
            this.button_account_outlogin.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_account_outlogin.FlatAppearance.BorderSize = 0;
            this.button_account_outlogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_account_outlogin.Font = new System.Drawing.Font("宋体", 11F);
            this.button_account_outlogin.ForeColor = System.Drawing.Color.White;
            this.button_account_outlogin.Location = new System.Drawing.Point(262, 252);
            this.button_account_outlogin.Name = "button_account_outlogin";
            this.button_account_outlogin.Size = new System.Drawing.Size(100, 35);
            this.button_account_outlogin.TabIndex = 4;
            this.button_account_outlogin.Text = "退出登录";
            this.button_account_outlogin.UseVisualStyleBackColor = false;
            this.button_account_outlogin.Click += new System.EventHandler(this.button_account_outlogin_Click);
            // 
            // label_account_mchname
            // 
            this.label_account_mchname.Font = new System.Drawing.Font("宋体", 11F);
            this.label_account_mchname.Location = new System.Drawing.Point(1, 151);
            this.label_account_mchname.Name = "label_account_mchname";
            this.label_account_mchname.Size = new System.Drawing.Size(510, 20);
            this.label_account_mchname.TabIndex = 1;
            this.label_account_mchname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_account_modifypwd
            // 
            this.button_account_modifypwd.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_account_modifypwd.FlatAppearance.BorderSize = 0;
            this.button_account_modifypwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_account_modifypwd.Font = new System.Drawing.Font("宋体", 11F);
            this.button_account_modifypwd.ForeColor = System.Drawing.Color.White;
            this.button_account_modifypwd.Location = new System.Drawing.Point(146, 252);
            this.button_account_modifypwd.Name = "button_account_modifypwd";
            this.button_account_modifypwd.Size = new System.Drawing.Size(100, 35);
            this.button_account_modifypwd.TabIndex = 3;
            this.button_account_modifypwd.Text = "修改密码";
            this.button_account_modifypwd.UseVisualStyleBackColor = false;
            this.button_account_modifypwd.Click += new System.EventHandler(this.button_account_modifypwd_Click);
            // 
            // label_account_title_mchId
            // 
            this.label_account_title_mchId.Font = new System.Drawing.Font("宋体", 11F);
            this.label_account_title_mchId.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_account_title_mchId.Location = new System.Drawing.Point(1, 183);
            this.label_account_title_mchId.Name = "label_account_title_mchId";
            this.label_account_title_mchId.Size = new System.Drawing.Size(231, 20);
            this.label_account_title_mchId.TabIndex = 2;
            this.label_account_title_mchId.Text = "商户号：";
            this.label_account_title_mchId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage_setup_print
            // 
            this.tabPage_setup_print.Controls.Add(this.panel_setup_print);
            this.tabPage_setup_print.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_print.Name = "tabPage_setup_print";
            this.tabPage_setup_print.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_setup_print.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_print.TabIndex = 1;
            this.tabPage_setup_print.Text = "打印机";
            this.tabPage_setup_print.UseVisualStyleBackColor = true;
            // 
            // panel_setup_print
            // 
            this.panel_setup_print.Controls.Add(this.panel_print_qrcodewidth);
            this.panel_setup_print.Controls.Add(this.label_title_qrcodewidth);
            this.panel_setup_print.Controls.Add(this.numericUpDown_printgopage);
            this.panel_setup_print.Controls.Add(this.label_title_printgopage);
            this.panel_setup_print.Controls.Add(this.comboBox_returnpage);
            this.panel_setup_print.Controls.Add(this.numericUpDown_printtimeinterval);
            this.panel_setup_print.Controls.Add(this.label_printtimeinterval);
            this.panel_setup_print.Controls.Add(this.label_title_printtimeinterval);
            this.panel_setup_print.Controls.Add(this.label_title_returnpage);
            this.panel_setup_print.Controls.Add(this.panel_com_code);
            this.panel_setup_print.Controls.Add(this.label_title_com_code);
            this.panel_setup_print.Controls.Add(this.label5);
            this.panel_setup_print.Controls.Add(this.label4);
            this.panel_setup_print.Controls.Add(this.panel_print_pixel_height);
            this.panel_setup_print.Controls.Add(this.panel_print_pixel_width);
            this.panel_setup_print.Controls.Add(this.label_title_pixel);
            this.panel_setup_print.Controls.Add(this.label_title_widthheigth);
            this.panel_setup_print.Controls.Add(this.panel_print_pic_height);
            this.panel_setup_print.Controls.Add(this.panel_print_pic_width);
            this.panel_setup_print.Controls.Add(this.label_title_ethernet_port);
            this.panel_setup_print.Controls.Add(this.panel_ethernet_port);
            this.panel_setup_print.Controls.Add(this.panel_ethernet_ip);
            this.panel_setup_print.Controls.Add(this.label_title_ethernet_ip);
            this.panel_setup_print.Controls.Add(this.numericUpDown_printtop);
            this.panel_setup_print.Controls.Add(this.label_title_printtop);
            this.panel_setup_print.Controls.Add(this.numericUpDown_printfontsize);
            this.panel_setup_print.Controls.Add(this.numericUpDown_printleft);
            this.panel_setup_print.Controls.Add(this.button_print_save);
            this.panel_setup_print.Controls.Add(this.label_title_printnames);
            this.panel_setup_print.Controls.Add(this.panel_printptl);
            this.panel_setup_print.Controls.Add(this.label_title_printpages);
            this.panel_setup_print.Controls.Add(this.label_title_autoprint);
            this.panel_setup_print.Controls.Add(this.label_title_printfontsize);
            this.panel_setup_print.Controls.Add(this.comboBox_printpics);
            this.panel_setup_print.Controls.Add(this.label_title_printleft);
            this.panel_setup_print.Controls.Add(this.comboBox_autoprint);
            this.panel_setup_print.Controls.Add(this.label_title_printpic);
            this.panel_setup_print.Controls.Add(this.comboBox_printpages);
            this.panel_setup_print.Controls.Add(this.label_title_printptl);
            this.panel_setup_print.Controls.Add(this.comboBox_printlist);
            this.panel_setup_print.Location = new System.Drawing.Point(-1, 0);
            this.panel_setup_print.Name = "panel_setup_print";
            this.panel_setup_print.Size = new System.Drawing.Size(515, 560);
            this.panel_setup_print.TabIndex = 18;
            // 
            // panel_print_qrcodewidth
            // 
            this.panel_print_qrcodewidth.Controls.Add(this.textbox_print_qrcodewidth);
            this.panel_print_qrcodewidth.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_print_qrcodewidth.Location = new System.Drawing.Point(356, 246);
            this.panel_print_qrcodewidth.Name = "panel_print_qrcodewidth";
            this.panel_print_qrcodewidth.Size = new System.Drawing.Size(62, 30);
            this.panel_print_qrcodewidth.TabIndex = 66;
            // 
            // textbox_print_qrcodewidth
            // 
            this.textbox_print_qrcodewidth.BackGroupText = "";
            this.textbox_print_qrcodewidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_print_qrcodewidth.Custom_AutoSize = true;
            this.textbox_print_qrcodewidth.Custom_Height = 19;
            this.textbox_print_qrcodewidth.Custom_LabelLeft = 5;
            this.textbox_print_qrcodewidth.Custom_LabelTop = 3;
            this.textbox_print_qrcodewidth.Custom_MaxLength = 3;
            this.textbox_print_qrcodewidth.Custom_Width = 49;
            this.textbox_print_qrcodewidth.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_print_qrcodewidth.Location = new System.Drawing.Point(10, 8);
            this.textbox_print_qrcodewidth.MaxLength = 3;
            this.textbox_print_qrcodewidth.Name = "textbox_print_qrcodewidth";
            this.textbox_print_qrcodewidth.Size = new System.Drawing.Size(49, 19);
            this.textbox_print_qrcodewidth.TabIndex = 0;
            this.textbox_print_qrcodewidth.Text = "150";
            // 
            // label_title_qrcodewidth
            // 
            this.label_title_qrcodewidth.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_qrcodewidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_qrcodewidth.Location = new System.Drawing.Point(240, 247);
            this.label_title_qrcodewidth.Name = "label_title_qrcodewidth";
            this.label_title_qrcodewidth.Size = new System.Drawing.Size(106, 26);
            this.label_title_qrcodewidth.TabIndex = 65;
            this.label_title_qrcodewidth.Text = "二维码尺寸";
            this.label_title_qrcodewidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_printgopage
            // 
            this.numericUpDown_printgopage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_printgopage.InterceptArrowKeys = false;
            this.numericUpDown_printgopage.Location = new System.Drawing.Point(155, 120);
            this.numericUpDown_printgopage.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_printgopage.Name = "numericUpDown_printgopage";
            this.numericUpDown_printgopage.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_printgopage.TabIndex = 64;
            this.numericUpDown_printgopage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_printgopage.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDown_printgopage.ValueChanged += new System.EventHandler(this.numericUpDown_printgopage_ValueChanged);
            // 
            // label_title_printgopage
            // 
            this.label_title_printgopage.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printgopage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printgopage.Location = new System.Drawing.Point(29, 119);
            this.label_title_printgopage.Name = "label_title_printgopage";
            this.label_title_printgopage.Size = new System.Drawing.Size(103, 26);
            this.label_title_printgopage.TabIndex = 63;
            this.label_title_printgopage.Text = "走纸距离";
            this.label_title_printgopage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_returnpage
            // 
            this.comboBox_returnpage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_returnpage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_returnpage.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_returnpage.FormattingEnabled = true;
            this.comboBox_returnpage.ItemHeight = 25;
            this.comboBox_returnpage.Location = new System.Drawing.Point(356, 119);
            this.comboBox_returnpage.MaxDropDownItems = 12;
            this.comboBox_returnpage.Name = "comboBox_returnpage";
            this.comboBox_returnpage.Size = new System.Drawing.Size(78, 31);
            this.comboBox_returnpage.TabIndex = 62;
            this.comboBox_returnpage.TabStop = false;
            this.comboBox_returnpage.SelectedIndexChanged += new System.EventHandler(this.comboBox_returnpage_SelectedIndexChanged);
            // 
            // numericUpDown_printtimeinterval
            // 
            this.numericUpDown_printtimeinterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_printtimeinterval.DecimalPlaces = 1;
            this.numericUpDown_printtimeinterval.InterceptArrowKeys = false;
            this.numericUpDown_printtimeinterval.Location = new System.Drawing.Point(357, 162);
            this.numericUpDown_printtimeinterval.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_printtimeinterval.Name = "numericUpDown_printtimeinterval";
            this.numericUpDown_printtimeinterval.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_printtimeinterval.TabIndex = 61;
            this.numericUpDown_printtimeinterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_printtimeinterval.ValueChanged += new System.EventHandler(this.numericUpDown_printtimeinterval_ValueChanged);
            // 
            // label_printtimeinterval
            // 
            this.label_printtimeinterval.Font = new System.Drawing.Font("宋体", 13F);
            this.label_printtimeinterval.ForeColor = System.Drawing.Color.Black;
            this.label_printtimeinterval.Location = new System.Drawing.Point(444, 162);
            this.label_printtimeinterval.Name = "label_printtimeinterval";
            this.label_printtimeinterval.Size = new System.Drawing.Size(56, 26);
            this.label_printtimeinterval.TabIndex = 60;
            this.label_printtimeinterval.Text = "秒";
            this.label_printtimeinterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_title_printtimeinterval
            // 
            this.label_title_printtimeinterval.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printtimeinterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printtimeinterval.Location = new System.Drawing.Point(233, 161);
            this.label_title_printtimeinterval.Name = "label_title_printtimeinterval";
            this.label_title_printtimeinterval.Size = new System.Drawing.Size(112, 26);
            this.label_title_printtimeinterval.TabIndex = 59;
            this.label_title_printtimeinterval.Text = "打印时间间隔";
            this.label_title_printtimeinterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_returnpage
            // 
            this.label_title_returnpage.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_returnpage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_returnpage.Location = new System.Drawing.Point(263, 122);
            this.label_title_returnpage.Name = "label_title_returnpage";
            this.label_title_returnpage.Size = new System.Drawing.Size(82, 26);
            this.label_title_returnpage.TabIndex = 58;
            this.label_title_returnpage.Text = "是否回纸";
            this.label_title_returnpage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_com_code
            // 
            this.panel_com_code.Controls.Add(this.textBox_com_code);
            this.panel_com_code.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_com_code.Location = new System.Drawing.Point(357, 394);
            this.panel_com_code.Name = "panel_com_code";
            this.panel_com_code.Size = new System.Drawing.Size(125, 30);
            this.panel_com_code.TabIndex = 57;
            // 
            // textBox_com_code
            // 
            this.textBox_com_code.BackGroupText = "";
            this.textBox_com_code.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_com_code.Custom_AutoSize = true;
            this.textBox_com_code.Custom_Height = 19;
            this.textBox_com_code.Custom_LabelLeft = 5;
            this.textBox_com_code.Custom_LabelTop = 3;
            this.textBox_com_code.Custom_MaxLength = 10;
            this.textBox_com_code.Custom_Width = 97;
            this.textBox_com_code.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox_com_code.Location = new System.Drawing.Point(10, 6);
            this.textBox_com_code.MaxLength = 10;
            this.textBox_com_code.Name = "textBox_com_code";
            this.textBox_com_code.Size = new System.Drawing.Size(97, 19);
            this.textBox_com_code.TabIndex = 0;
            // 
            // label_title_com_code
            // 
            this.label_title_com_code.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_com_code.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_com_code.Location = new System.Drawing.Point(300, 395);
            this.label_title_com_code.Name = "label_title_com_code";
            this.label_title_com_code.Size = new System.Drawing.Size(50, 26);
            this.label_title_com_code.TabIndex = 56;
            this.label_title_com_code.Text = "编码";
            this.label_title_com_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label5.Location = new System.Drawing.Point(158, 370);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(278, 16);
            this.label5.TabIndex = 55;
            this.label5.Text = "默认：条形码198*70，二维码150*150";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label4.Location = new System.Drawing.Point(160, 320);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(278, 16);
            this.label4.TabIndex = 54;
            this.label4.Text = "默认：条形码220*70，二维码200*200";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_print_pixel_height
            // 
            this.panel_print_pixel_height.Controls.Add(this.textbox_print_pixel_height);
            this.panel_print_pixel_height.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_print_pixel_height.Location = new System.Drawing.Point(229, 337);
            this.panel_print_pixel_height.Name = "panel_print_pixel_height";
            this.panel_print_pixel_height.Size = new System.Drawing.Size(62, 30);
            this.panel_print_pixel_height.TabIndex = 53;
            // 
            // textbox_print_pixel_height
            // 
            this.textbox_print_pixel_height.BackGroupText = "";
            this.textbox_print_pixel_height.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_print_pixel_height.Custom_AutoSize = true;
            this.textbox_print_pixel_height.Custom_Height = 19;
            this.textbox_print_pixel_height.Custom_LabelLeft = 5;
            this.textbox_print_pixel_height.Custom_LabelTop = 3;
            this.textbox_print_pixel_height.Custom_MaxLength = 5;
            this.textbox_print_pixel_height.Custom_Width = 49;
            this.textbox_print_pixel_height.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_print_pixel_height.Location = new System.Drawing.Point(10, 8);
            this.textbox_print_pixel_height.MaxLength = 5;
            this.textbox_print_pixel_height.Name = "textbox_print_pixel_height";
            this.textbox_print_pixel_height.Size = new System.Drawing.Size(49, 19);
            this.textbox_print_pixel_height.TabIndex = 0;
            this.textbox_print_pixel_height.Text = "70";
            // 
            // panel_print_pixel_width
            // 
            this.panel_print_pixel_width.Controls.Add(this.textbox_print_pixel_width);
            this.panel_print_pixel_width.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_print_pixel_width.Location = new System.Drawing.Point(154, 337);
            this.panel_print_pixel_width.Name = "panel_print_pixel_width";
            this.panel_print_pixel_width.Size = new System.Drawing.Size(62, 30);
            this.panel_print_pixel_width.TabIndex = 52;
            // 
            // textbox_print_pixel_width
            // 
            this.textbox_print_pixel_width.BackGroupText = "";
            this.textbox_print_pixel_width.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_print_pixel_width.Custom_AutoSize = true;
            this.textbox_print_pixel_width.Custom_Height = 19;
            this.textbox_print_pixel_width.Custom_LabelLeft = 5;
            this.textbox_print_pixel_width.Custom_LabelTop = 3;
            this.textbox_print_pixel_width.Custom_MaxLength = 5;
            this.textbox_print_pixel_width.Custom_Width = 49;
            this.textbox_print_pixel_width.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_print_pixel_width.Location = new System.Drawing.Point(10, 7);
            this.textbox_print_pixel_width.MaxLength = 5;
            this.textbox_print_pixel_width.Name = "textbox_print_pixel_width";
            this.textbox_print_pixel_width.Size = new System.Drawing.Size(49, 19);
            this.textbox_print_pixel_width.TabIndex = 0;
            this.textbox_print_pixel_width.Text = "198";
            // 
            // label_title_pixel
            // 
            this.label_title_pixel.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_pixel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_pixel.Location = new System.Drawing.Point(15, 339);
            this.label_title_pixel.Name = "label_title_pixel";
            this.label_title_pixel.Size = new System.Drawing.Size(115, 26);
            this.label_title_pixel.TabIndex = 51;
            this.label_title_pixel.Text = "打印图片像素";
            this.label_title_pixel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_widthheigth
            // 
            this.label_title_widthheigth.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_widthheigth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_widthheigth.Location = new System.Drawing.Point(21, 287);
            this.label_title_widthheigth.Name = "label_title_widthheigth";
            this.label_title_widthheigth.Size = new System.Drawing.Size(110, 26);
            this.label_title_widthheigth.TabIndex = 50;
            this.label_title_widthheigth.Text = "图片宽高";
            this.label_title_widthheigth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_print_pic_height
            // 
            this.panel_print_pic_height.Controls.Add(this.textbox_print_pic_height);
            this.panel_print_pic_height.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_print_pic_height.Location = new System.Drawing.Point(230, 286);
            this.panel_print_pic_height.Name = "panel_print_pic_height";
            this.panel_print_pic_height.Size = new System.Drawing.Size(62, 30);
            this.panel_print_pic_height.TabIndex = 49;
            // 
            // textbox_print_pic_height
            // 
            this.textbox_print_pic_height.BackGroupText = "";
            this.textbox_print_pic_height.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_print_pic_height.Custom_AutoSize = true;
            this.textbox_print_pic_height.Custom_Height = 19;
            this.textbox_print_pic_height.Custom_LabelLeft = 5;
            this.textbox_print_pic_height.Custom_LabelTop = 3;
            this.textbox_print_pic_height.Custom_MaxLength = 5;
            this.textbox_print_pic_height.Custom_Width = 49;
            this.textbox_print_pic_height.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_print_pic_height.Location = new System.Drawing.Point(10, 8);
            this.textbox_print_pic_height.MaxLength = 5;
            this.textbox_print_pic_height.Name = "textbox_print_pic_height";
            this.textbox_print_pic_height.Size = new System.Drawing.Size(49, 19);
            this.textbox_print_pic_height.TabIndex = 0;
            this.textbox_print_pic_height.Text = "70";
            // 
            // panel_print_pic_width
            // 
            this.panel_print_pic_width.Controls.Add(this.textbox_print_pic_width);
            this.panel_print_pic_width.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_print_pic_width.Location = new System.Drawing.Point(155, 286);
            this.panel_print_pic_width.Name = "panel_print_pic_width";
            this.panel_print_pic_width.Size = new System.Drawing.Size(62, 30);
            this.panel_print_pic_width.TabIndex = 48;
            // 
            // textbox_print_pic_width
            // 
            this.textbox_print_pic_width.BackGroupText = "";
            this.textbox_print_pic_width.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_print_pic_width.Custom_AutoSize = true;
            this.textbox_print_pic_width.Custom_Height = 19;
            this.textbox_print_pic_width.Custom_LabelLeft = 5;
            this.textbox_print_pic_width.Custom_LabelTop = 3;
            this.textbox_print_pic_width.Custom_MaxLength = 5;
            this.textbox_print_pic_width.Custom_Width = 49;
            this.textbox_print_pic_width.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_print_pic_width.Location = new System.Drawing.Point(10, 8);
            this.textbox_print_pic_width.MaxLength = 5;
            this.textbox_print_pic_width.Name = "textbox_print_pic_width";
            this.textbox_print_pic_width.Size = new System.Drawing.Size(49, 19);
            this.textbox_print_pic_width.TabIndex = 0;
            this.textbox_print_pic_width.Text = "220";
            // 
            // label_title_ethernet_port
            // 
            this.label_title_ethernet_port.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_ethernet_port.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_ethernet_port.Location = new System.Drawing.Point(299, 437);
            this.label_title_ethernet_port.Name = "label_title_ethernet_port";
            this.label_title_ethernet_port.Size = new System.Drawing.Size(51, 26);
            this.label_title_ethernet_port.TabIndex = 47;
            this.label_title_ethernet_port.Text = "端口";
            this.label_title_ethernet_port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_ethernet_port
            // 
            this.panel_ethernet_port.Controls.Add(this.textbox_ethernet_port);
            this.panel_ethernet_port.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_ethernet_port.Location = new System.Drawing.Point(356, 437);
            this.panel_ethernet_port.Name = "panel_ethernet_port";
            this.panel_ethernet_port.Size = new System.Drawing.Size(125, 30);
            this.panel_ethernet_port.TabIndex = 46;
            // 
            // textbox_ethernet_port
            // 
            this.textbox_ethernet_port.BackGroupText = "";
            this.textbox_ethernet_port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_ethernet_port.Custom_AutoSize = true;
            this.textbox_ethernet_port.Custom_Height = 19;
            this.textbox_ethernet_port.Custom_LabelLeft = 5;
            this.textbox_ethernet_port.Custom_LabelTop = 3;
            this.textbox_ethernet_port.Custom_MaxLength = 6;
            this.textbox_ethernet_port.Custom_Width = 97;
            this.textbox_ethernet_port.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_ethernet_port.Location = new System.Drawing.Point(10, 6);
            this.textbox_ethernet_port.MaxLength = 6;
            this.textbox_ethernet_port.Name = "textbox_ethernet_port";
            this.textbox_ethernet_port.Size = new System.Drawing.Size(97, 19);
            this.textbox_ethernet_port.TabIndex = 0;
            // 
            // panel_ethernet_ip
            // 
            this.panel_ethernet_ip.Controls.Add(this.textbox_ethernet_ip);
            this.panel_ethernet_ip.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_ethernet_ip.Location = new System.Drawing.Point(153, 437);
            this.panel_ethernet_ip.Name = "panel_ethernet_ip";
            this.panel_ethernet_ip.Size = new System.Drawing.Size(140, 30);
            this.panel_ethernet_ip.TabIndex = 45;
            // 
            // textbox_ethernet_ip
            // 
            this.textbox_ethernet_ip.BackGroupText = "";
            this.textbox_ethernet_ip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_ethernet_ip.Custom_AutoSize = true;
            this.textbox_ethernet_ip.Custom_Height = 19;
            this.textbox_ethernet_ip.Custom_LabelLeft = 5;
            this.textbox_ethernet_ip.Custom_LabelTop = 3;
            this.textbox_ethernet_ip.Custom_MaxLength = 20;
            this.textbox_ethernet_ip.Custom_Width = 125;
            this.textbox_ethernet_ip.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_ethernet_ip.Location = new System.Drawing.Point(10, 6);
            this.textbox_ethernet_ip.MaxLength = 20;
            this.textbox_ethernet_ip.Name = "textbox_ethernet_ip";
            this.textbox_ethernet_ip.Size = new System.Drawing.Size(125, 19);
            this.textbox_ethernet_ip.TabIndex = 0;
            // 
            // label_title_ethernet_ip
            // 
            this.label_title_ethernet_ip.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_ethernet_ip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_ethernet_ip.Location = new System.Drawing.Point(28, 438);
            this.label_title_ethernet_ip.Name = "label_title_ethernet_ip";
            this.label_title_ethernet_ip.Size = new System.Drawing.Size(102, 26);
            this.label_title_ethernet_ip.TabIndex = 44;
            this.label_title_ethernet_ip.Text = "网口打印机IP";
            this.label_title_ethernet_ip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_printtop
            // 
            this.numericUpDown_printtop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_printtop.InterceptArrowKeys = false;
            this.numericUpDown_printtop.Location = new System.Drawing.Point(356, 205);
            this.numericUpDown_printtop.Name = "numericUpDown_printtop";
            this.numericUpDown_printtop.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_printtop.TabIndex = 43;
            this.numericUpDown_printtop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_printtop.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_printtop.ValueChanged += new System.EventHandler(this.numericUpDown_printtop_ValueChanged);
            // 
            // label_title_printtop
            // 
            this.label_title_printtop.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printtop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printtop.Location = new System.Drawing.Point(240, 205);
            this.label_title_printtop.Name = "label_title_printtop";
            this.label_title_printtop.Size = new System.Drawing.Size(106, 26);
            this.label_title_printtop.TabIndex = 42;
            this.label_title_printtop.Text = "顶端对齐距离";
            this.label_title_printtop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_printfontsize
            // 
            this.numericUpDown_printfontsize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_printfontsize.InterceptArrowKeys = false;
            this.numericUpDown_printfontsize.Location = new System.Drawing.Point(155, 161);
            this.numericUpDown_printfontsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_printfontsize.Name = "numericUpDown_printfontsize";
            this.numericUpDown_printfontsize.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_printfontsize.TabIndex = 41;
            this.numericUpDown_printfontsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_printfontsize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_printfontsize.ValueChanged += new System.EventHandler(this.numericUpDown_printfontsize_ValueChanged);
            // 
            // numericUpDown_printleft
            // 
            this.numericUpDown_printleft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_printleft.InterceptArrowKeys = false;
            this.numericUpDown_printleft.Location = new System.Drawing.Point(154, 205);
            this.numericUpDown_printleft.Name = "numericUpDown_printleft";
            this.numericUpDown_printleft.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_printleft.TabIndex = 40;
            this.numericUpDown_printleft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_printleft.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_printleft.ValueChanged += new System.EventHandler(this.numericUpDown_printleft_ValueChanged);
            // 
            // button_print_save
            // 
            this.button_print_save.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_print_save.FlatAppearance.BorderSize = 0;
            this.button_print_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_print_save.Font = new System.Drawing.Font("宋体", 10F);
            this.button_print_save.ForeColor = System.Drawing.Color.White;
            this.button_print_save.Location = new System.Drawing.Point(152, 491);
            this.button_print_save.Name = "button_print_save";
            this.button_print_save.Size = new System.Drawing.Size(125, 35);
            this.button_print_save.TabIndex = 18;
            this.button_print_save.Text = "保存";
            this.button_print_save.UseVisualStyleBackColor = false;
            this.button_print_save.Click += new System.EventHandler(this.button_print_save_Click);
            // 
            // label_title_printnames
            // 
            this.label_title_printnames.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printnames.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printnames.Location = new System.Drawing.Point(22, 40);
            this.label_title_printnames.Name = "label_title_printnames";
            this.label_title_printnames.Size = new System.Drawing.Size(110, 26);
            this.label_title_printnames.TabIndex = 1;
            this.label_title_printnames.Text = "打印机";
            this.label_title_printnames.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_printptl
            // 
            this.panel_printptl.Controls.Add(this.textbox_printptl);
            this.panel_printptl.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.panel_printptl.Location = new System.Drawing.Point(154, 394);
            this.panel_printptl.Name = "panel_printptl";
            this.panel_printptl.Size = new System.Drawing.Size(140, 30);
            this.panel_printptl.TabIndex = 17;
            // 
            // textbox_printptl
            // 
            this.textbox_printptl.BackGroupText = "";
            this.textbox_printptl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_printptl.Custom_AutoSize = true;
            this.textbox_printptl.Custom_Height = 19;
            this.textbox_printptl.Custom_LabelLeft = 5;
            this.textbox_printptl.Custom_LabelTop = 3;
            this.textbox_printptl.Custom_MaxLength = 8;
            this.textbox_printptl.Custom_Width = 107;
            this.textbox_printptl.Font = new System.Drawing.Font("宋体", 12F);
            this.textbox_printptl.Location = new System.Drawing.Point(10, 6);
            this.textbox_printptl.MaxLength = 8;
            this.textbox_printptl.Name = "textbox_printptl";
            this.textbox_printptl.Size = new System.Drawing.Size(107, 19);
            this.textbox_printptl.TabIndex = 0;
            this.textbox_printptl.Text = "9600";
            // 
            // label_title_printpages
            // 
            this.label_title_printpages.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printpages.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printpages.Location = new System.Drawing.Point(19, 80);
            this.label_title_printpages.Name = "label_title_printpages";
            this.label_title_printpages.Size = new System.Drawing.Size(113, 26);
            this.label_title_printpages.TabIndex = 2;
            this.label_title_printpages.Text = "热敏纸";
            this.label_title_printpages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_autoprint
            // 
            this.label_title_autoprint.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_autoprint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_autoprint.Location = new System.Drawing.Point(249, 81);
            this.label_title_autoprint.Name = "label_title_autoprint";
            this.label_title_autoprint.Size = new System.Drawing.Size(93, 26);
            this.label_title_autoprint.TabIndex = 3;
            this.label_title_autoprint.Text = "自动打印";
            this.label_title_autoprint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_printfontsize
            // 
            this.label_title_printfontsize.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printfontsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printfontsize.Location = new System.Drawing.Point(21, 160);
            this.label_title_printfontsize.Name = "label_title_printfontsize";
            this.label_title_printfontsize.Size = new System.Drawing.Size(113, 26);
            this.label_title_printfontsize.TabIndex = 4;
            this.label_title_printfontsize.Text = "打印字体大小";
            this.label_title_printfontsize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_printpics
            // 
            this.comboBox_printpics.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_printpics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printpics.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_printpics.FormattingEnabled = true;
            this.comboBox_printpics.ItemHeight = 25;
            this.comboBox_printpics.Location = new System.Drawing.Point(154, 245);
            this.comboBox_printpics.MaxDropDownItems = 12;
            this.comboBox_printpics.Name = "comboBox_printpics";
            this.comboBox_printpics.Size = new System.Drawing.Size(79, 31);
            this.comboBox_printpics.TabIndex = 14;
            this.comboBox_printpics.TabStop = false;
            this.comboBox_printpics.SelectedIndexChanged += new System.EventHandler(this.comboBox_printpics_SelectedIndexChanged);
            // 
            // label_title_printleft
            // 
            this.label_title_printleft.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printleft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printleft.Location = new System.Drawing.Point(21, 204);
            this.label_title_printleft.Name = "label_title_printleft";
            this.label_title_printleft.Size = new System.Drawing.Size(110, 26);
            this.label_title_printleft.TabIndex = 5;
            this.label_title_printleft.Text = "左对齐距离";
            this.label_title_printleft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_autoprint
            // 
            this.comboBox_autoprint.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_autoprint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_autoprint.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_autoprint.FormattingEnabled = true;
            this.comboBox_autoprint.ItemHeight = 25;
            this.comboBox_autoprint.Location = new System.Drawing.Point(355, 78);
            this.comboBox_autoprint.MaxDropDownItems = 12;
            this.comboBox_autoprint.Name = "comboBox_autoprint";
            this.comboBox_autoprint.Size = new System.Drawing.Size(78, 31);
            this.comboBox_autoprint.TabIndex = 10;
            this.comboBox_autoprint.TabStop = false;
            this.comboBox_autoprint.SelectedIndexChanged += new System.EventHandler(this.comboBox_autoprint_SelectedIndexChanged);
            // 
            // label_title_printpic
            // 
            this.label_title_printpic.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printpic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printpic.Location = new System.Drawing.Point(25, 247);
            this.label_title_printpic.Name = "label_title_printpic";
            this.label_title_printpic.Size = new System.Drawing.Size(107, 26);
            this.label_title_printpic.TabIndex = 6;
            this.label_title_printpic.Text = "小票图片打印";
            this.label_title_printpic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_printpages
            // 
            this.comboBox_printpages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_printpages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printpages.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_printpages.FormattingEnabled = true;
            this.comboBox_printpages.ItemHeight = 25;
            this.comboBox_printpages.Location = new System.Drawing.Point(155, 78);
            this.comboBox_printpages.MaxDropDownItems = 12;
            this.comboBox_printpages.Name = "comboBox_printpages";
            this.comboBox_printpages.Size = new System.Drawing.Size(78, 31);
            this.comboBox_printpages.TabIndex = 9;
            this.comboBox_printpages.TabStop = false;
            this.comboBox_printpages.SelectedIndexChanged += new System.EventHandler(this.comboBox_printpages_SelectedIndexChanged);
            // 
            // label_title_printptl
            // 
            this.label_title_printptl.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_printptl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_printptl.Location = new System.Drawing.Point(-4, 395);
            this.label_title_printptl.Name = "label_title_printptl";
            this.label_title_printptl.Size = new System.Drawing.Size(134, 26);
            this.label_title_printptl.TabIndex = 7;
            this.label_title_printptl.Text = "串口打印机波特率";
            this.label_title_printptl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_printlist
            // 
            this.comboBox_printlist.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_printlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printlist.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_printlist.FormattingEnabled = true;
            this.comboBox_printlist.ItemHeight = 25;
            this.comboBox_printlist.Location = new System.Drawing.Point(155, 36);
            this.comboBox_printlist.MaxDropDownItems = 12;
            this.comboBox_printlist.Name = "comboBox_printlist";
            this.comboBox_printlist.Size = new System.Drawing.Size(255, 31);
            this.comboBox_printlist.TabIndex = 8;
            this.comboBox_printlist.TabStop = false;
            this.comboBox_printlist.SelectedIndexChanged += new System.EventHandler(this.comboBox_printlist_SelectedIndexChanged);
            // 
            // tabPage_setup_assistant
            // 
            this.tabPage_setup_assistant.Controls.Add(this.panel_setup_assistant);
            this.tabPage_setup_assistant.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_assistant.Name = "tabPage_setup_assistant";
            this.tabPage_setup_assistant.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_assistant.TabIndex = 7;
            this.tabPage_setup_assistant.Text = "支付助手";
            this.tabPage_setup_assistant.UseVisualStyleBackColor = true;
            // 
            // panel_setup_assistant
            // 
            this.panel_setup_assistant.Controls.Add(this.button_kexian_setup);
            this.panel_setup_assistant.Controls.Add(this.comboBox_screenlevel);
            this.panel_setup_assistant.Controls.Add(this.label_title_screenlevel);
            this.panel_setup_assistant.Controls.Add(this.label_title_kexiancom);
            this.panel_setup_assistant.Controls.Add(this.comboBox_kexiancom);
            this.panel_setup_assistant.Controls.Add(this.numericUpDown_hidetime);
            this.panel_setup_assistant.Controls.Add(this.label_hidetime_tips);
            this.panel_setup_assistant.Controls.Add(this.label_clarity_tips);
            this.panel_setup_assistant.Controls.Add(this.numericUpDown_clarity);
            this.panel_setup_assistant.Controls.Add(this.label_title_hidetime);
            this.panel_setup_assistant.Controls.Add(this.label_title_operate);
            this.panel_setup_assistant.Controls.Add(this.label_assistant_tips);
            this.panel_setup_assistant.Controls.Add(this.label_title_payquickkey);
            this.panel_setup_assistant.Controls.Add(this.groupBox_assistant);
            this.panel_setup_assistant.Controls.Add(this.label_title_getmoneytype);
            this.panel_setup_assistant.Controls.Add(this.label_moneyunit_tips);
            this.panel_setup_assistant.Controls.Add(this.label_title_getpoint);
            this.panel_setup_assistant.Controls.Add(this.groupBox_moneyunit);
            this.panel_setup_assistant.Controls.Add(this.label_title_clarity);
            this.panel_setup_assistant.Controls.Add(this.label_whitefont_tips);
            this.panel_setup_assistant.Controls.Add(this.label_title_whitefont);
            this.panel_setup_assistant.Controls.Add(this.groupBox_getmoney);
            this.panel_setup_assistant.Controls.Add(this.label_title_moneyunit);
            this.panel_setup_assistant.Controls.Add(this.groupBox_whitefont);
            this.panel_setup_assistant.Controls.Add(this.label33);
            this.panel_setup_assistant.Controls.Add(this.label_title_assistant);
            this.panel_setup_assistant.Controls.Add(this.label34);
            this.panel_setup_assistant.Controls.Add(this.label35);
            this.panel_setup_assistant.Controls.Add(this.label_getpoint_show);
            this.panel_setup_assistant.Controls.Add(this.label36);
            this.panel_setup_assistant.Controls.Add(this.label_getpoint_tips);
            this.panel_setup_assistant.Controls.Add(this.label37);
            this.panel_setup_assistant.Controls.Add(this.button_getpoint);
            this.panel_setup_assistant.Controls.Add(this.button_payquickkey);
            this.panel_setup_assistant.Controls.Add(this.label_payquickkey_tip);
            this.panel_setup_assistant.Location = new System.Drawing.Point(0, 0);
            this.panel_setup_assistant.Name = "panel_setup_assistant";
            this.panel_setup_assistant.Size = new System.Drawing.Size(515, 560);
            this.panel_setup_assistant.TabIndex = 34;
            // 
            // button_kexian_setup
            // 
            this.button_kexian_setup.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_kexian_setup.FlatAppearance.BorderSize = 0;
            this.button_kexian_setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_kexian_setup.Font = new System.Drawing.Font("宋体", 11F);
            this.button_kexian_setup.ForeColor = System.Drawing.Color.White;
            this.button_kexian_setup.Location = new System.Drawing.Point(420, 260);
            this.button_kexian_setup.Name = "button_kexian_setup";
            this.button_kexian_setup.Size = new System.Drawing.Size(68, 35);
            this.button_kexian_setup.TabIndex = 45;
            this.button_kexian_setup.Text = "高级";
            this.button_kexian_setup.UseVisualStyleBackColor = false;
            this.button_kexian_setup.Visible = false;
            this.button_kexian_setup.Click += new System.EventHandler(this.button_kexian_setup_Click);
            // 
            // comboBox_screenlevel
            // 
            this.comboBox_screenlevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_screenlevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_screenlevel.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_screenlevel.FormattingEnabled = true;
            this.comboBox_screenlevel.ItemHeight = 25;
            this.comboBox_screenlevel.Location = new System.Drawing.Point(149, 262);
            this.comboBox_screenlevel.MaxDropDownItems = 12;
            this.comboBox_screenlevel.Name = "comboBox_screenlevel";
            this.comboBox_screenlevel.Size = new System.Drawing.Size(90, 31);
            this.comboBox_screenlevel.TabIndex = 44;
            this.comboBox_screenlevel.TabStop = false;
            this.comboBox_screenlevel.SelectedIndexChanged += new System.EventHandler(this.comboBox_screenlevel_SelectedIndexChanged);
            // 
            // label_title_screenlevel
            // 
            this.label_title_screenlevel.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_screenlevel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_screenlevel.Location = new System.Drawing.Point(20, 262);
            this.label_title_screenlevel.Name = "label_title_screenlevel";
            this.label_title_screenlevel.Size = new System.Drawing.Size(105, 26);
            this.label_title_screenlevel.TabIndex = 43;
            this.label_title_screenlevel.Text = "屏幕优先级";
            this.label_title_screenlevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_kexiancom
            // 
            this.label_title_kexiancom.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_kexiancom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_kexiancom.Location = new System.Drawing.Point(244, 264);
            this.label_title_kexiancom.Name = "label_title_kexiancom";
            this.label_title_kexiancom.Size = new System.Drawing.Size(71, 26);
            this.label_title_kexiancom.TabIndex = 42;
            this.label_title_kexiancom.Text = "客显端口";
            this.label_title_kexiancom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_title_kexiancom.Visible = false;
            // 
            // comboBox_kexiancom
            // 
            this.comboBox_kexiancom.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_kexiancom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_kexiancom.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_kexiancom.FormattingEnabled = true;
            this.comboBox_kexiancom.ItemHeight = 25;
            this.comboBox_kexiancom.Location = new System.Drawing.Point(320, 262);
            this.comboBox_kexiancom.MaxDropDownItems = 12;
            this.comboBox_kexiancom.Name = "comboBox_kexiancom";
            this.comboBox_kexiancom.Size = new System.Drawing.Size(90, 31);
            this.comboBox_kexiancom.TabIndex = 41;
            this.comboBox_kexiancom.TabStop = false;
            this.comboBox_kexiancom.Visible = false;
            this.comboBox_kexiancom.SelectedIndexChanged += new System.EventHandler(this.comboBox_kexianport_SelectedIndexChanged);
            // 
            // numericUpDown_hidetime
            // 
            this.numericUpDown_hidetime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_hidetime.InterceptArrowKeys = false;
            this.numericUpDown_hidetime.Location = new System.Drawing.Point(388, 429);
            this.numericUpDown_hidetime.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_hidetime.Name = "numericUpDown_hidetime";
            this.numericUpDown_hidetime.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_hidetime.TabIndex = 39;
            this.numericUpDown_hidetime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_hidetime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_hidetime.ValueChanged += new System.EventHandler(this.numericUpDown_hidetime_ValueChanged);
            // 
            // label_hidetime_tips
            // 
            this.label_hidetime_tips.Font = new System.Drawing.Font("宋体", 13F);
            this.label_hidetime_tips.ForeColor = System.Drawing.Color.Black;
            this.label_hidetime_tips.Location = new System.Drawing.Point(472, 431);
            this.label_hidetime_tips.Name = "label_hidetime_tips";
            this.label_hidetime_tips.Size = new System.Drawing.Size(36, 26);
            this.label_hidetime_tips.TabIndex = 38;
            this.label_hidetime_tips.Text = "秒";
            this.label_hidetime_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_clarity_tips
            // 
            this.label_clarity_tips.Font = new System.Drawing.Font("宋体", 13F);
            this.label_clarity_tips.ForeColor = System.Drawing.Color.Black;
            this.label_clarity_tips.Location = new System.Drawing.Point(234, 431);
            this.label_clarity_tips.Name = "label_clarity_tips";
            this.label_clarity_tips.Size = new System.Drawing.Size(19, 26);
            this.label_clarity_tips.TabIndex = 37;
            this.label_clarity_tips.Text = "%";
            this.label_clarity_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_clarity
            // 
            this.numericUpDown_clarity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_clarity.InterceptArrowKeys = false;
            this.numericUpDown_clarity.Location = new System.Drawing.Point(147, 430);
            this.numericUpDown_clarity.Name = "numericUpDown_clarity";
            this.numericUpDown_clarity.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_clarity.TabIndex = 36;
            this.numericUpDown_clarity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_clarity.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_clarity.ValueChanged += new System.EventHandler(this.numericUpDown_clarity_ValueChanged);
            // 
            // label_title_hidetime
            // 
            this.label_title_hidetime.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_hidetime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_hidetime.Location = new System.Drawing.Point(259, 429);
            this.label_title_hidetime.Name = "label_title_hidetime";
            this.label_title_hidetime.Size = new System.Drawing.Size(121, 26);
            this.label_title_hidetime.TabIndex = 34;
            this.label_title_hidetime.Text = "支付窗口消失时间";
            this.label_title_hidetime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_operate
            // 
            this.label_title_operate.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_operate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_operate.Location = new System.Drawing.Point(20, 44);
            this.label_title_operate.Name = "label_title_operate";
            this.label_title_operate.Size = new System.Drawing.Size(105, 26);
            this.label_title_operate.TabIndex = 8;
            this.label_title_operate.Text = "支付助手操作";
            this.label_title_operate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_assistant_tips
            // 
            this.label_assistant_tips.Font = new System.Drawing.Font("宋体", 9F);
            this.label_assistant_tips.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_assistant_tips.Location = new System.Drawing.Point(150, 129);
            this.label_assistant_tips.Name = "label_assistant_tips";
            this.label_assistant_tips.Size = new System.Drawing.Size(315, 16);
            this.label_assistant_tips.TabIndex = 33;
            this.label_assistant_tips.Text = "启用支付助手模式，系统登录成功最小化至任务栏";
            this.label_assistant_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_title_payquickkey
            // 
            this.label_title_payquickkey.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_payquickkey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_payquickkey.Location = new System.Drawing.Point(20, 157);
            this.label_title_payquickkey.Name = "label_title_payquickkey";
            this.label_title_payquickkey.Size = new System.Drawing.Size(105, 26);
            this.label_title_payquickkey.TabIndex = 9;
            this.label_title_payquickkey.Text = "支付快捷键";
            this.label_title_payquickkey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_assistant
            // 
            this.groupBox_assistant.Controls.Add(this.radioButton_assistant_noused);
            this.groupBox_assistant.Controls.Add(this.radioButton_assistant_used);
            this.groupBox_assistant.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox_assistant.Location = new System.Drawing.Point(148, 85);
            this.groupBox_assistant.Name = "groupBox_assistant";
            this.groupBox_assistant.Size = new System.Drawing.Size(232, 42);
            this.groupBox_assistant.TabIndex = 32;
            this.groupBox_assistant.TabStop = false;
            // 
            // radioButton_assistant_noused
            // 
            this.radioButton_assistant_noused.Checked = true;
            this.radioButton_assistant_noused.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_assistant_noused.Location = new System.Drawing.Point(130, 15);
            this.radioButton_assistant_noused.Name = "radioButton_assistant_noused";
            this.radioButton_assistant_noused.Size = new System.Drawing.Size(93, 18);
            this.radioButton_assistant_noused.TabIndex = 1;
            this.radioButton_assistant_noused.TabStop = true;
            this.radioButton_assistant_noused.Text = "不启用";
            this.radioButton_assistant_noused.UseVisualStyleBackColor = true;
            // 
            // radioButton_assistant_used
            // 
            this.radioButton_assistant_used.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_assistant_used.Location = new System.Drawing.Point(22, 15);
            this.radioButton_assistant_used.Name = "radioButton_assistant_used";
            this.radioButton_assistant_used.Size = new System.Drawing.Size(97, 18);
            this.radioButton_assistant_used.TabIndex = 0;
            this.radioButton_assistant_used.Text = "启用";
            this.radioButton_assistant_used.UseVisualStyleBackColor = true;
            // 
            // label_title_getmoneytype
            // 
            this.label_title_getmoneytype.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_getmoneytype.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_getmoneytype.Location = new System.Drawing.Point(20, 220);
            this.label_title_getmoneytype.Name = "label_title_getmoneytype";
            this.label_title_getmoneytype.Size = new System.Drawing.Size(105, 26);
            this.label_title_getmoneytype.TabIndex = 10;
            this.label_title_getmoneytype.Text = "提取金额方式";
            this.label_title_getmoneytype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_moneyunit_tips
            // 
            this.label_moneyunit_tips.Font = new System.Drawing.Font("宋体", 9F);
            this.label_moneyunit_tips.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_moneyunit_tips.Location = new System.Drawing.Point(145, 504);
            this.label_moneyunit_tips.Name = "label_moneyunit_tips";
            this.label_moneyunit_tips.Size = new System.Drawing.Size(318, 25);
            this.label_moneyunit_tips.TabIndex = 31;
            this.label_moneyunit_tips.Text = "设置金额单位为元，输入1则为1.00元，反之则为0.01元。";
            this.label_moneyunit_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_title_getpoint
            // 
            this.label_title_getpoint.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_getpoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_getpoint.Location = new System.Drawing.Point(20, 304);
            this.label_title_getpoint.Name = "label_title_getpoint";
            this.label_title_getpoint.Size = new System.Drawing.Size(105, 26);
            this.label_title_getpoint.TabIndex = 11;
            this.label_title_getpoint.Text = "抓屏坐标";
            this.label_title_getpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_moneyunit
            // 
            this.groupBox_moneyunit.Controls.Add(this.radioButton_moneyunit_fen);
            this.groupBox_moneyunit.Controls.Add(this.radioButton_moneyunit_yuan);
            this.groupBox_moneyunit.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox_moneyunit.Location = new System.Drawing.Point(146, 462);
            this.groupBox_moneyunit.Name = "groupBox_moneyunit";
            this.groupBox_moneyunit.Size = new System.Drawing.Size(232, 42);
            this.groupBox_moneyunit.TabIndex = 30;
            this.groupBox_moneyunit.TabStop = false;
            // 
            // radioButton_moneyunit_fen
            // 
            this.radioButton_moneyunit_fen.Checked = true;
            this.radioButton_moneyunit_fen.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_moneyunit_fen.Location = new System.Drawing.Point(133, 15);
            this.radioButton_moneyunit_fen.Name = "radioButton_moneyunit_fen";
            this.radioButton_moneyunit_fen.Size = new System.Drawing.Size(78, 18);
            this.radioButton_moneyunit_fen.TabIndex = 1;
            this.radioButton_moneyunit_fen.TabStop = true;
            this.radioButton_moneyunit_fen.Text = "分";
            this.radioButton_moneyunit_fen.UseVisualStyleBackColor = true;
            // 
            // radioButton_moneyunit_yuan
            // 
            this.radioButton_moneyunit_yuan.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_moneyunit_yuan.Location = new System.Drawing.Point(22, 15);
            this.radioButton_moneyunit_yuan.Name = "radioButton_moneyunit_yuan";
            this.radioButton_moneyunit_yuan.Size = new System.Drawing.Size(78, 18);
            this.radioButton_moneyunit_yuan.TabIndex = 0;
            this.radioButton_moneyunit_yuan.Text = "元";
            this.radioButton_moneyunit_yuan.UseVisualStyleBackColor = true;
            // 
            // label_title_clarity
            // 
            this.label_title_clarity.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_clarity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_clarity.Location = new System.Drawing.Point(3, 429);
            this.label_title_clarity.Name = "label_title_clarity";
            this.label_title_clarity.Size = new System.Drawing.Size(122, 26);
            this.label_title_clarity.TabIndex = 12;
            this.label_title_clarity.Text = "支付窗口透明度";
            this.label_title_clarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_whitefont_tips
            // 
            this.label_whitefont_tips.Font = new System.Drawing.Font("宋体", 9F);
            this.label_whitefont_tips.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_whitefont_tips.Location = new System.Drawing.Point(145, 399);
            this.label_whitefont_tips.Name = "label_whitefont_tips";
            this.label_whitefont_tips.Size = new System.Drawing.Size(269, 20);
            this.label_whitefont_tips.TabIndex = 29;
            this.label_whitefont_tips.Text = "启用该项，将增加识别率。";
            this.label_whitefont_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_title_whitefont
            // 
            this.label_title_whitefont.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_whitefont.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_whitefont.Location = new System.Drawing.Point(20, 368);
            this.label_title_whitefont.Name = "label_title_whitefont";
            this.label_title_whitefont.Size = new System.Drawing.Size(105, 26);
            this.label_title_whitefont.TabIndex = 13;
            this.label_title_whitefont.Text = "白色数字启用";
            this.label_title_whitefont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_getmoney
            // 
            this.groupBox_getmoney.Controls.Add(this.radioButton_getmoney_kexian);
            this.groupBox_getmoney.Controls.Add(this.radioButton_getmoney_hand);
            this.groupBox_getmoney.Controls.Add(this.radioButton_getmoney_screen);
            this.groupBox_getmoney.Controls.Add(this.radioButton_getmoney_text);
            this.groupBox_getmoney.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox_getmoney.Location = new System.Drawing.Point(147, 210);
            this.groupBox_getmoney.Name = "groupBox_getmoney";
            this.groupBox_getmoney.Size = new System.Drawing.Size(286, 42);
            this.groupBox_getmoney.TabIndex = 28;
            this.groupBox_getmoney.TabStop = false;
            // 
            // radioButton_getmoney_kexian
            // 
            this.radioButton_getmoney_kexian.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_getmoney_kexian.Location = new System.Drawing.Point(265, 15);
            this.radioButton_getmoney_kexian.Name = "radioButton_getmoney_kexian";
            this.radioButton_getmoney_kexian.Size = new System.Drawing.Size(82, 18);
            this.radioButton_getmoney_kexian.TabIndex = 3;
            this.radioButton_getmoney_kexian.Text = "客显抓取";
            this.radioButton_getmoney_kexian.UseVisualStyleBackColor = true;
            this.radioButton_getmoney_kexian.Visible = false;
            // 
            // radioButton_getmoney_hand
            // 
            this.radioButton_getmoney_hand.Checked = true;
            this.radioButton_getmoney_hand.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_getmoney_hand.Location = new System.Drawing.Point(5, 15);
            this.radioButton_getmoney_hand.Name = "radioButton_getmoney_hand";
            this.radioButton_getmoney_hand.Size = new System.Drawing.Size(83, 18);
            this.radioButton_getmoney_hand.TabIndex = 2;
            this.radioButton_getmoney_hand.TabStop = true;
            this.radioButton_getmoney_hand.Text = "手动输入";
            this.radioButton_getmoney_hand.UseVisualStyleBackColor = true;
            // 
            // radioButton_getmoney_screen
            // 
            this.radioButton_getmoney_screen.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_getmoney_screen.Location = new System.Drawing.Point(178, 15);
            this.radioButton_getmoney_screen.Name = "radioButton_getmoney_screen";
            this.radioButton_getmoney_screen.Size = new System.Drawing.Size(83, 18);
            this.radioButton_getmoney_screen.TabIndex = 1;
            this.radioButton_getmoney_screen.Text = "屏幕抓取";
            this.radioButton_getmoney_screen.UseVisualStyleBackColor = true;
            // 
            // radioButton_getmoney_text
            // 
            this.radioButton_getmoney_text.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_getmoney_text.Location = new System.Drawing.Point(89, 15);
            this.radioButton_getmoney_text.Name = "radioButton_getmoney_text";
            this.radioButton_getmoney_text.Size = new System.Drawing.Size(83, 18);
            this.radioButton_getmoney_text.TabIndex = 0;
            this.radioButton_getmoney_text.Text = "文本识别";
            this.radioButton_getmoney_text.UseVisualStyleBackColor = true;
            // 
            // label_title_moneyunit
            // 
            this.label_title_moneyunit.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_moneyunit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_moneyunit.Location = new System.Drawing.Point(20, 471);
            this.label_title_moneyunit.Name = "label_title_moneyunit";
            this.label_title_moneyunit.Size = new System.Drawing.Size(105, 26);
            this.label_title_moneyunit.TabIndex = 14;
            this.label_title_moneyunit.Text = "金额单位";
            this.label_title_moneyunit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_whitefont
            // 
            this.groupBox_whitefont.Controls.Add(this.radioButton_whitefont_noused);
            this.groupBox_whitefont.Controls.Add(this.radioButton_whitefont_used);
            this.groupBox_whitefont.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox_whitefont.Location = new System.Drawing.Point(149, 357);
            this.groupBox_whitefont.Name = "groupBox_whitefont";
            this.groupBox_whitefont.Size = new System.Drawing.Size(232, 42);
            this.groupBox_whitefont.TabIndex = 27;
            this.groupBox_whitefont.TabStop = false;
            // 
            // radioButton_whitefont_noused
            // 
            this.radioButton_whitefont_noused.Checked = true;
            this.radioButton_whitefont_noused.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_whitefont_noused.Location = new System.Drawing.Point(133, 15);
            this.radioButton_whitefont_noused.Name = "radioButton_whitefont_noused";
            this.radioButton_whitefont_noused.Size = new System.Drawing.Size(93, 18);
            this.radioButton_whitefont_noused.TabIndex = 1;
            this.radioButton_whitefont_noused.TabStop = true;
            this.radioButton_whitefont_noused.Text = "不启用";
            this.radioButton_whitefont_noused.UseVisualStyleBackColor = true;
            // 
            // radioButton_whitefont_used
            // 
            this.radioButton_whitefont_used.Font = new System.Drawing.Font("宋体", 10F);
            this.radioButton_whitefont_used.Location = new System.Drawing.Point(22, 15);
            this.radioButton_whitefont_used.Name = "radioButton_whitefont_used";
            this.radioButton_whitefont_used.Size = new System.Drawing.Size(96, 18);
            this.radioButton_whitefont_used.TabIndex = 0;
            this.radioButton_whitefont_used.Text = "启用";
            this.radioButton_whitefont_used.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("宋体", 10F);
            this.label33.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label33.Location = new System.Drawing.Point(141, 31);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(133, 26);
            this.label33.TabIndex = 15;
            this.label33.Text = "①设置支付快捷键";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_title_assistant
            // 
            this.label_title_assistant.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_assistant.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_assistant.Location = new System.Drawing.Point(20, 96);
            this.label_title_assistant.Name = "label_title_assistant";
            this.label_title_assistant.Size = new System.Drawing.Size(105, 26);
            this.label_title_assistant.TabIndex = 26;
            this.label_title_assistant.Text = "支付助手模式";
            this.label_title_assistant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("宋体", 10F);
            this.label34.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label34.Location = new System.Drawing.Point(275, 31);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(124, 26);
            this.label34.TabIndex = 16;
            this.label34.Text = "②扫商品条形码";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("宋体", 10F);
            this.label35.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label35.Location = new System.Drawing.Point(395, 31);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(109, 26);
            this.label35.TabIndex = 17;
            this.label35.Text = "③扫码收款";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_getpoint_show
            // 
            this.label_getpoint_show.Font = new System.Drawing.Font("宋体", 10F);
            this.label_getpoint_show.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_getpoint_show.Location = new System.Drawing.Point(323, 304);
            this.label_getpoint_show.Name = "label_getpoint_show";
            this.label_getpoint_show.Size = new System.Drawing.Size(157, 26);
            this.label_getpoint_show.TabIndex = 24;
            this.label_getpoint_show.Text = "识别结果 ";
            this.label_getpoint_show.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("宋体", 10F);
            this.label36.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label36.Location = new System.Drawing.Point(141, 58);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(117, 26);
            this.label36.TabIndex = 18;
            this.label36.Text = "④收款成功";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_getpoint_tips
            // 
            this.label_getpoint_tips.Font = new System.Drawing.Font("宋体", 9F);
            this.label_getpoint_tips.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_getpoint_tips.Location = new System.Drawing.Point(145, 334);
            this.label_getpoint_tips.Name = "label_getpoint_tips";
            this.label_getpoint_tips.Size = new System.Drawing.Size(269, 16);
            this.label_getpoint_tips.TabIndex = 23;
            this.label_getpoint_tips.Text = "设置收银台收款金额的坐标位置，默认不生效";
            this.label_getpoint_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("宋体", 10F);
            this.label37.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label37.Location = new System.Drawing.Point(275, 58);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(105, 26);
            this.label37.TabIndex = 19;
            this.label37.Text = "⑤打印小票";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_getpoint
            // 
            this.button_getpoint.BackColor = System.Drawing.Color.Transparent;
            this.button_getpoint.FlatAppearance.BorderSize = 0;
            this.button_getpoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_getpoint.Font = new System.Drawing.Font("宋体", 11F);
            this.button_getpoint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_getpoint.Location = new System.Drawing.Point(148, 302);
            this.button_getpoint.Name = "button_getpoint";
            this.button_getpoint.Size = new System.Drawing.Size(170, 30);
            this.button_getpoint.TabIndex = 22;
            this.button_getpoint.UseVisualStyleBackColor = false;
            this.button_getpoint.Click += new System.EventHandler(this.button_getpoint_Click);
            // 
            // button_payquickkey
            // 
            this.button_payquickkey.BackColor = System.Drawing.Color.Transparent;
            this.button_payquickkey.FlatAppearance.BorderSize = 0;
            this.button_payquickkey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_payquickkey.Font = new System.Drawing.Font("宋体", 11F);
            this.button_payquickkey.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_payquickkey.Location = new System.Drawing.Point(149, 156);
            this.button_payquickkey.Name = "button_payquickkey";
            this.button_payquickkey.Size = new System.Drawing.Size(231, 30);
            this.button_payquickkey.TabIndex = 20;
            this.button_payquickkey.Text = "F11";
            this.button_payquickkey.UseVisualStyleBackColor = false;
            this.button_payquickkey.Click += new System.EventHandler(this.button_payquickkey_Click);
            // 
            // label_payquickkey_tip
            // 
            this.label_payquickkey_tip.Font = new System.Drawing.Font("宋体", 9F);
            this.label_payquickkey_tip.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_payquickkey_tip.Location = new System.Drawing.Point(146, 187);
            this.label_payquickkey_tip.Name = "label_payquickkey_tip";
            this.label_payquickkey_tip.Size = new System.Drawing.Size(269, 20);
            this.label_payquickkey_tip.TabIndex = 21;
            this.label_payquickkey_tip.Text = "设置支付快捷键，直接唤起支付。";
            this.label_payquickkey_tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_setup_quickkey
            // 
            this.tabPage_setup_quickkey.Controls.Add(this.panel_setup_quickkey);
            this.tabPage_setup_quickkey.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_quickkey.Name = "tabPage_setup_quickkey";
            this.tabPage_setup_quickkey.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_quickkey.TabIndex = 2;
            this.tabPage_setup_quickkey.Text = "快捷键";
            this.tabPage_setup_quickkey.UseVisualStyleBackColor = true;
            // 
            // panel_setup_quickkey
            // 
            this.panel_setup_quickkey.Controls.Add(this.label_title_miniopen);
            this.panel_setup_quickkey.Controls.Add(this.button_print);
            this.panel_setup_quickkey.Controls.Add(this.button_defaultkey);
            this.panel_setup_quickkey.Controls.Add(this.button_goonsearch);
            this.panel_setup_quickkey.Controls.Add(this.button_miniopen);
            this.panel_setup_quickkey.Controls.Add(this.button_repayback);
            this.panel_setup_quickkey.Controls.Add(this.button_outlogin);
            this.panel_setup_quickkey.Controls.Add(this.button_closedialog);
            this.panel_setup_quickkey.Controls.Add(this.label_title_outlogin);
            this.panel_setup_quickkey.Controls.Add(this.button_changepay);
            this.panel_setup_quickkey.Controls.Add(this.label_title_sure);
            this.panel_setup_quickkey.Controls.Add(this.button_surepay);
            this.panel_setup_quickkey.Controls.Add(this.label_title_change);
            this.panel_setup_quickkey.Controls.Add(this.label_title_print);
            this.panel_setup_quickkey.Controls.Add(this.label_title_close);
            this.panel_setup_quickkey.Controls.Add(this.label_title_searchorder);
            this.panel_setup_quickkey.Controls.Add(this.label_title_repayback);
            this.panel_setup_quickkey.Location = new System.Drawing.Point(0, 0);
            this.panel_setup_quickkey.Name = "panel_setup_quickkey";
            this.panel_setup_quickkey.Size = new System.Drawing.Size(515, 450);
            this.panel_setup_quickkey.TabIndex = 34;
            // 
            // label_title_miniopen
            // 
            this.label_title_miniopen.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_miniopen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_miniopen.Location = new System.Drawing.Point(34, 55);
            this.label_title_miniopen.Name = "label_title_miniopen";
            this.label_title_miniopen.Size = new System.Drawing.Size(122, 26);
            this.label_title_miniopen.TabIndex = 20;
            this.label_title_miniopen.Text = "最小化/打开窗口";
            this.label_title_miniopen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_print
            // 
            this.button_print.BackColor = System.Drawing.Color.Transparent;
            this.button_print.FlatAppearance.BorderSize = 0;
            this.button_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_print.Font = new System.Drawing.Font("宋体", 11F);
            this.button_print.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_print.Location = new System.Drawing.Point(188, 333);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(266, 30);
            this.button_print.TabIndex = 33;
            this.button_print.UseVisualStyleBackColor = false;
            // 
            // button_defaultkey
            // 
            this.button_defaultkey.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_defaultkey.FlatAppearance.BorderSize = 0;
            this.button_defaultkey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_defaultkey.Font = new System.Drawing.Font("宋体", 10F);
            this.button_defaultkey.ForeColor = System.Drawing.Color.White;
            this.button_defaultkey.Location = new System.Drawing.Point(232, 388);
            this.button_defaultkey.Name = "button_defaultkey";
            this.button_defaultkey.Size = new System.Drawing.Size(125, 35);
            this.button_defaultkey.TabIndex = 5;
            this.button_defaultkey.Text = "恢复默认设置";
            this.button_defaultkey.UseVisualStyleBackColor = false;
            this.button_defaultkey.Click += new System.EventHandler(this.button_defaultkey_Click);
            // 
            // button_goonsearch
            // 
            this.button_goonsearch.BackColor = System.Drawing.Color.Transparent;
            this.button_goonsearch.FlatAppearance.BorderSize = 0;
            this.button_goonsearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_goonsearch.Font = new System.Drawing.Font("宋体", 11F);
            this.button_goonsearch.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_goonsearch.Location = new System.Drawing.Point(188, 293);
            this.button_goonsearch.Name = "button_goonsearch";
            this.button_goonsearch.Size = new System.Drawing.Size(266, 30);
            this.button_goonsearch.TabIndex = 32;
            this.button_goonsearch.UseVisualStyleBackColor = false;
            // 
            // button_miniopen
            // 
            this.button_miniopen.BackColor = System.Drawing.Color.Transparent;
            this.button_miniopen.FlatAppearance.BorderSize = 0;
            this.button_miniopen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_miniopen.Font = new System.Drawing.Font("宋体", 11F);
            this.button_miniopen.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_miniopen.Location = new System.Drawing.Point(188, 53);
            this.button_miniopen.Name = "button_miniopen";
            this.button_miniopen.Size = new System.Drawing.Size(266, 30);
            this.button_miniopen.TabIndex = 17;
            this.button_miniopen.UseVisualStyleBackColor = false;
            // 
            // button_repayback
            // 
            this.button_repayback.BackColor = System.Drawing.Color.Transparent;
            this.button_repayback.FlatAppearance.BorderSize = 0;
            this.button_repayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_repayback.Font = new System.Drawing.Font("宋体", 11F);
            this.button_repayback.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_repayback.Location = new System.Drawing.Point(188, 253);
            this.button_repayback.Name = "button_repayback";
            this.button_repayback.Size = new System.Drawing.Size(266, 30);
            this.button_repayback.TabIndex = 31;
            this.button_repayback.UseVisualStyleBackColor = false;
            // 
            // button_outlogin
            // 
            this.button_outlogin.BackColor = System.Drawing.Color.Transparent;
            this.button_outlogin.FlatAppearance.BorderSize = 0;
            this.button_outlogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_outlogin.Font = new System.Drawing.Font("宋体", 11F);
            this.button_outlogin.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_outlogin.Location = new System.Drawing.Point(188, 93);
            this.button_outlogin.Name = "button_outlogin";
            this.button_outlogin.Size = new System.Drawing.Size(266, 30);
            this.button_outlogin.TabIndex = 18;
            this.button_outlogin.UseVisualStyleBackColor = false;
            // 
            // button_closedialog
            // 
            this.button_closedialog.BackColor = System.Drawing.Color.Transparent;
            this.button_closedialog.FlatAppearance.BorderSize = 0;
            this.button_closedialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_closedialog.Font = new System.Drawing.Font("宋体", 11F);
            this.button_closedialog.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_closedialog.Location = new System.Drawing.Point(188, 213);
            this.button_closedialog.Name = "button_closedialog";
            this.button_closedialog.Size = new System.Drawing.Size(266, 30);
            this.button_closedialog.TabIndex = 30;
            this.button_closedialog.UseVisualStyleBackColor = false;
            // 
            // label_title_outlogin
            // 
            this.label_title_outlogin.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_outlogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_outlogin.Location = new System.Drawing.Point(51, 95);
            this.label_title_outlogin.Name = "label_title_outlogin";
            this.label_title_outlogin.Size = new System.Drawing.Size(105, 26);
            this.label_title_outlogin.TabIndex = 21;
            this.label_title_outlogin.Text = "退出登录";
            this.label_title_outlogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_changepay
            // 
            this.button_changepay.BackColor = System.Drawing.Color.Transparent;
            this.button_changepay.FlatAppearance.BorderSize = 0;
            this.button_changepay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_changepay.Font = new System.Drawing.Font("宋体", 11F);
            this.button_changepay.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_changepay.Location = new System.Drawing.Point(188, 173);
            this.button_changepay.Name = "button_changepay";
            this.button_changepay.Size = new System.Drawing.Size(266, 30);
            this.button_changepay.TabIndex = 29;
            this.button_changepay.UseVisualStyleBackColor = false;
            // 
            // label_title_sure
            // 
            this.label_title_sure.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_sure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_sure.Location = new System.Drawing.Point(51, 135);
            this.label_title_sure.Name = "label_title_sure";
            this.label_title_sure.Size = new System.Drawing.Size(105, 26);
            this.label_title_sure.TabIndex = 22;
            this.label_title_sure.Text = "收款确认";
            this.label_title_sure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_surepay
            // 
            this.button_surepay.BackColor = System.Drawing.Color.Transparent;
            this.button_surepay.FlatAppearance.BorderSize = 0;
            this.button_surepay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_surepay.Font = new System.Drawing.Font("宋体", 11F);
            this.button_surepay.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_surepay.Location = new System.Drawing.Point(188, 133);
            this.button_surepay.Name = "button_surepay";
            this.button_surepay.Size = new System.Drawing.Size(266, 30);
            this.button_surepay.TabIndex = 28;
            this.button_surepay.UseVisualStyleBackColor = false;
            // 
            // label_title_change
            // 
            this.label_title_change.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_change.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_change.Location = new System.Drawing.Point(51, 175);
            this.label_title_change.Name = "label_title_change";
            this.label_title_change.Size = new System.Drawing.Size(105, 26);
            this.label_title_change.TabIndex = 23;
            this.label_title_change.Text = "收款方式切换";
            this.label_title_change.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_print
            // 
            this.label_title_print.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_print.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_print.Location = new System.Drawing.Point(51, 335);
            this.label_title_print.Name = "label_title_print";
            this.label_title_print.Size = new System.Drawing.Size(105, 26);
            this.label_title_print.TabIndex = 27;
            this.label_title_print.Text = "打印小票";
            this.label_title_print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_close
            // 
            this.label_title_close.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_close.Location = new System.Drawing.Point(51, 215);
            this.label_title_close.Name = "label_title_close";
            this.label_title_close.Size = new System.Drawing.Size(105, 26);
            this.label_title_close.TabIndex = 24;
            this.label_title_close.Text = "关闭弹出框";
            this.label_title_close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_searchorder
            // 
            this.label_title_searchorder.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_searchorder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_searchorder.Location = new System.Drawing.Point(51, 295);
            this.label_title_searchorder.Name = "label_title_searchorder";
            this.label_title_searchorder.Size = new System.Drawing.Size(105, 26);
            this.label_title_searchorder.TabIndex = 26;
            this.label_title_searchorder.Text = "继续查询";
            this.label_title_searchorder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_repayback
            // 
            this.label_title_repayback.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_repayback.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_repayback.Location = new System.Drawing.Point(51, 255);
            this.label_title_repayback.Name = "label_title_repayback";
            this.label_title_repayback.Size = new System.Drawing.Size(105, 26);
            this.label_title_repayback.TabIndex = 25;
            this.label_title_repayback.Text = "订单撤销";
            this.label_title_repayback.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage_setup_common
            // 
            this.tabPage_setup_common.Controls.Add(this.panel_setup_common);
            this.tabPage_setup_common.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_common.Name = "tabPage_setup_common";
            this.tabPage_setup_common.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_common.TabIndex = 3;
            this.tabPage_setup_common.Text = "通用";
            this.tabPage_setup_common.UseVisualStyleBackColor = true;
            // 
            // panel_setup_common
            // 
            this.panel_setup_common.Controls.Add(this.numericUpDown_interval);
            this.panel_setup_common.Controls.Add(this.numericUpDown_searchcount);
            this.panel_setup_common.Controls.Add(this.label1);
            this.panel_setup_common.Controls.Add(this.label_title_body);
            this.panel_setup_common.Controls.Add(this.button_body);
            this.panel_setup_common.Controls.Add(this.button_terminal);
            this.panel_setup_common.Controls.Add(this.label_title_interval);
            this.panel_setup_common.Controls.Add(this.label_title_terminal);
            this.panel_setup_common.Controls.Add(this.label_title_searchcount);
            this.panel_setup_common.Controls.Add(this.label_title_isshowWindow);
            this.panel_setup_common.Controls.Add(this.comboBox_isTop);
            this.panel_setup_common.Controls.Add(this.label_title_isTop);
            this.panel_setup_common.Controls.Add(this.comboBox_showWindow);
            this.panel_setup_common.Location = new System.Drawing.Point(0, 0);
            this.panel_setup_common.Name = "panel_setup_common";
            this.panel_setup_common.Size = new System.Drawing.Size(515, 450);
            this.panel_setup_common.TabIndex = 42;
            // 
            // numericUpDown_interval
            // 
            this.numericUpDown_interval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_interval.InterceptArrowKeys = false;
            this.numericUpDown_interval.Location = new System.Drawing.Point(220, 269);
            this.numericUpDown_interval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_interval.Name = "numericUpDown_interval";
            this.numericUpDown_interval.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_interval.TabIndex = 45;
            this.numericUpDown_interval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_interval.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_interval.ValueChanged += new System.EventHandler(this.numericUpDown_interval_ValueChanged);
            // 
            // numericUpDown_searchcount
            // 
            this.numericUpDown_searchcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_searchcount.InterceptArrowKeys = false;
            this.numericUpDown_searchcount.Location = new System.Drawing.Point(220, 231);
            this.numericUpDown_searchcount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_searchcount.Name = "numericUpDown_searchcount";
            this.numericUpDown_searchcount.Size = new System.Drawing.Size(78, 27);
            this.numericUpDown_searchcount.TabIndex = 44;
            this.numericUpDown_searchcount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_searchcount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_searchcount.ValueChanged += new System.EventHandler(this.numericUpDown_searchcount_ValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(312, 272);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 26);
            this.label1.TabIndex = 42;
            this.label1.Text = "秒";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_title_body
            // 
            this.label_title_body.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_body.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_body.Location = new System.Drawing.Point(67, 70);
            this.label_title_body.Name = "label_title_body";
            this.label_title_body.Size = new System.Drawing.Size(121, 26);
            this.label_title_body.TabIndex = 32;
            this.label_title_body.Text = "商品名称";
            this.label_title_body.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_body
            // 
            this.button_body.BackColor = System.Drawing.Color.Transparent;
            this.button_body.FlatAppearance.BorderSize = 0;
            this.button_body.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_body.Location = new System.Drawing.Point(220, 68);
            this.button_body.Name = "button_body";
            this.button_body.Size = new System.Drawing.Size(249, 34);
            this.button_body.TabIndex = 23;
            this.button_body.TabStop = false;
            this.button_body.Text = "Ctrl+0";
            this.button_body.UseVisualStyleBackColor = false;
            this.button_body.Click += new System.EventHandler(this.button_body_Click);
            // 
            // button_terminal
            // 
            this.button_terminal.BackColor = System.Drawing.Color.Transparent;
            this.button_terminal.FlatAppearance.BorderSize = 0;
            this.button_terminal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_terminal.Location = new System.Drawing.Point(220, 108);
            this.button_terminal.Name = "button_terminal";
            this.button_terminal.Size = new System.Drawing.Size(249, 34);
            this.button_terminal.TabIndex = 24;
            this.button_terminal.TabStop = false;
            this.button_terminal.Text = "F2";
            this.button_terminal.UseVisualStyleBackColor = false;
            this.button_terminal.Click += new System.EventHandler(this.button_terminal_Click);
            // 
            // label_title_interval
            // 
            this.label_title_interval.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_interval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_interval.Location = new System.Drawing.Point(3, 270);
            this.label_title_interval.Name = "label_title_interval";
            this.label_title_interval.Size = new System.Drawing.Size(185, 26);
            this.label_title_interval.TabIndex = 39;
            this.label_title_interval.Text = "查询支付结果时间间隔";
            this.label_title_interval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_terminal
            // 
            this.label_title_terminal.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_terminal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_terminal.Location = new System.Drawing.Point(67, 110);
            this.label_title_terminal.Name = "label_title_terminal";
            this.label_title_terminal.Size = new System.Drawing.Size(121, 26);
            this.label_title_terminal.TabIndex = 33;
            this.label_title_terminal.Text = "终端号";
            this.label_title_terminal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_searchcount
            // 
            this.label_title_searchcount.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_searchcount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_searchcount.Location = new System.Drawing.Point(39, 230);
            this.label_title_searchcount.Name = "label_title_searchcount";
            this.label_title_searchcount.Size = new System.Drawing.Size(149, 26);
            this.label_title_searchcount.TabIndex = 38;
            this.label_title_searchcount.Text = "查询支付结果次数";
            this.label_title_searchcount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_title_isshowWindow
            // 
            this.label_title_isshowWindow.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isshowWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isshowWindow.Location = new System.Drawing.Point(67, 150);
            this.label_title_isshowWindow.Name = "label_title_isshowWindow";
            this.label_title_isshowWindow.Size = new System.Drawing.Size(121, 26);
            this.label_title_isshowWindow.TabIndex = 34;
            this.label_title_isshowWindow.Text = "悬浮窗";
            this.label_title_isshowWindow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_isTop
            // 
            this.comboBox_isTop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_isTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_isTop.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_isTop.FormattingEnabled = true;
            this.comboBox_isTop.ItemHeight = 25;
            this.comboBox_isTop.Location = new System.Drawing.Point(220, 188);
            this.comboBox_isTop.MaxDropDownItems = 12;
            this.comboBox_isTop.Name = "comboBox_isTop";
            this.comboBox_isTop.Size = new System.Drawing.Size(112, 31);
            this.comboBox_isTop.TabIndex = 37;
            this.comboBox_isTop.TabStop = false;
            this.comboBox_isTop.SelectedIndexChanged += new System.EventHandler(this.comboBox_isTop_SelectedIndexChanged);
            // 
            // label_title_isTop
            // 
            this.label_title_isTop.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isTop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isTop.Location = new System.Drawing.Point(67, 190);
            this.label_title_isTop.Name = "label_title_isTop";
            this.label_title_isTop.Size = new System.Drawing.Size(121, 26);
            this.label_title_isTop.TabIndex = 35;
            this.label_title_isTop.Text = "窗口置顶";
            this.label_title_isTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_showWindow
            // 
            this.comboBox_showWindow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_showWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_showWindow.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_showWindow.FormattingEnabled = true;
            this.comboBox_showWindow.ItemHeight = 25;
            this.comboBox_showWindow.Location = new System.Drawing.Point(220, 148);
            this.comboBox_showWindow.MaxDropDownItems = 12;
            this.comboBox_showWindow.Name = "comboBox_showWindow";
            this.comboBox_showWindow.Size = new System.Drawing.Size(112, 31);
            this.comboBox_showWindow.TabIndex = 36;
            this.comboBox_showWindow.TabStop = false;
            this.comboBox_showWindow.SelectedIndexChanged += new System.EventHandler(this.comboBox_showWindow_SelectedIndexChanged);
            // 
            // tabPage_setup_version
            // 
            this.tabPage_setup_version.Controls.Add(this.panel_setup_version);
            this.tabPage_setup_version.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_version.Name = "tabPage_setup_version";
            this.tabPage_setup_version.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_version.TabIndex = 4;
            this.tabPage_setup_version.Text = "版本";
            this.tabPage_setup_version.UseVisualStyleBackColor = true;
            // 
            // panel_setup_version
            // 
            this.panel_setup_version.Controls.Add(this.label_version);
            this.panel_setup_version.Controls.Add(this.label16);
            this.panel_setup_version.Controls.Add(this.label_version_show);
            this.panel_setup_version.Controls.Add(this.button_checkversion);
            this.panel_setup_version.Location = new System.Drawing.Point(0, 0);
            this.panel_setup_version.Name = "panel_setup_version";
            this.panel_setup_version.Size = new System.Drawing.Size(515, 450);
            this.panel_setup_version.TabIndex = 39;
            // 
            // label_version
            // 
            this.label_version.Font = new System.Drawing.Font("宋体", 10F);
            this.label_version.ForeColor = System.Drawing.Color.Black;
            this.label_version.Location = new System.Drawing.Point(18, 389);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(482, 25);
            this.label_version.TabIndex = 38;
            this.label_version.Text = "Copyright@PririRo All Rights Reserved";
            this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("宋体", 10F);
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(52, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 26);
            this.label16.TabIndex = 34;
            this.label16.Text = "当前版本";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_version_show
            // 
            this.label_version_show.Font = new System.Drawing.Font("宋体", 12F);
            this.label_version_show.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_version_show.Location = new System.Drawing.Point(183, 89);
            this.label_version_show.Name = "label_version_show";
            this.label_version_show.Size = new System.Drawing.Size(223, 26);
            this.label_version_show.TabIndex = 37;
            this.label_version_show.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_checkversion
            // 
            this.button_checkversion.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_checkversion.FlatAppearance.BorderSize = 0;
            this.button_checkversion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_checkversion.Font = new System.Drawing.Font("宋体", 11F);
            this.button_checkversion.ForeColor = System.Drawing.Color.White;
            this.button_checkversion.Location = new System.Drawing.Point(181, 152);
            this.button_checkversion.Name = "button_checkversion";
            this.button_checkversion.Size = new System.Drawing.Size(125, 35);
            this.button_checkversion.TabIndex = 36;
            this.button_checkversion.Text = "检测新版本";
            this.button_checkversion.UseVisualStyleBackColor = false;
            this.button_checkversion.Click += new System.EventHandler(this.button_checkversion_Click);
            // 
            // tabPage_setup_notice
            // 
            this.tabPage_setup_notice.Controls.Add(this.panel_setup_notice);
            this.tabPage_setup_notice.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_notice.Name = "tabPage_setup_notice";
            this.tabPage_setup_notice.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_notice.TabIndex = 5;
            this.tabPage_setup_notice.Text = "公告";
            this.tabPage_setup_notice.UseVisualStyleBackColor = true;
            // 
            // panel_setup_notice
            // 
            this.panel_setup_notice.Controls.Add(this.label_data_url_10);
            this.panel_setup_notice.Controls.Add(this.label_data_url_9);
            this.panel_setup_notice.Controls.Add(this.label_data_url_8);
            this.panel_setup_notice.Controls.Add(this.label_data_url_7);
            this.panel_setup_notice.Controls.Add(this.label_data_url_6);
            this.panel_setup_notice.Controls.Add(this.label_data_url_5);
            this.panel_setup_notice.Controls.Add(this.label_data_url_4);
            this.panel_setup_notice.Controls.Add(this.label_data_url_3);
            this.panel_setup_notice.Controls.Add(this.label_data_url_2);
            this.panel_setup_notice.Controls.Add(this.label_data_url_1);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_10);
            this.panel_setup_notice.Controls.Add(this.label_data_10);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_9);
            this.panel_setup_notice.Controls.Add(this.label_data_9);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_8);
            this.panel_setup_notice.Controls.Add(this.label_data_8);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_7);
            this.panel_setup_notice.Controls.Add(this.label_data_7);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_6);
            this.panel_setup_notice.Controls.Add(this.label_data_6);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_5);
            this.panel_setup_notice.Controls.Add(this.label_data_5);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_4);
            this.panel_setup_notice.Controls.Add(this.label_data_4);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_3);
            this.panel_setup_notice.Controls.Add(this.label_data_3);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_2);
            this.panel_setup_notice.Controls.Add(this.label_data_2);
            this.panel_setup_notice.Controls.Add(this.pictureBox_notice_line_1);
            this.panel_setup_notice.Controls.Add(this.label_data_1);
            this.panel_setup_notice.Controls.Add(this.label2);
            this.panel_setup_notice.Location = new System.Drawing.Point(0, 0);
            this.panel_setup_notice.Name = "panel_setup_notice";
            this.panel_setup_notice.Size = new System.Drawing.Size(515, 450);
            this.panel_setup_notice.TabIndex = 0;
            // 
            // label_data_url_10
            // 
            this.label_data_url_10.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_10.Location = new System.Drawing.Point(478, 404);
            this.label_data_url_10.Name = "label_data_url_10";
            this.label_data_url_10.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_10.TabIndex = 45;
            this.label_data_url_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_10.Visible = false;
            // 
            // label_data_url_9
            // 
            this.label_data_url_9.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_9.Location = new System.Drawing.Point(478, 369);
            this.label_data_url_9.Name = "label_data_url_9";
            this.label_data_url_9.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_9.TabIndex = 44;
            this.label_data_url_9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_9.Visible = false;
            // 
            // label_data_url_8
            // 
            this.label_data_url_8.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_8.Location = new System.Drawing.Point(478, 334);
            this.label_data_url_8.Name = "label_data_url_8";
            this.label_data_url_8.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_8.TabIndex = 43;
            this.label_data_url_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_8.Visible = false;
            // 
            // label_data_url_7
            // 
            this.label_data_url_7.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_7.Location = new System.Drawing.Point(478, 299);
            this.label_data_url_7.Name = "label_data_url_7";
            this.label_data_url_7.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_7.TabIndex = 42;
            this.label_data_url_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_7.Visible = false;
            // 
            // label_data_url_6
            // 
            this.label_data_url_6.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_6.Location = new System.Drawing.Point(478, 264);
            this.label_data_url_6.Name = "label_data_url_6";
            this.label_data_url_6.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_6.TabIndex = 41;
            this.label_data_url_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_6.Visible = false;
            // 
            // label_data_url_5
            // 
            this.label_data_url_5.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_5.Location = new System.Drawing.Point(478, 229);
            this.label_data_url_5.Name = "label_data_url_5";
            this.label_data_url_5.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_5.TabIndex = 40;
            this.label_data_url_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_5.Visible = false;
            // 
            // label_data_url_4
            // 
            this.label_data_url_4.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_4.Location = new System.Drawing.Point(478, 194);
            this.label_data_url_4.Name = "label_data_url_4";
            this.label_data_url_4.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_4.TabIndex = 39;
            this.label_data_url_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_4.Visible = false;
            // 
            // label_data_url_3
            // 
            this.label_data_url_3.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_3.Location = new System.Drawing.Point(478, 159);
            this.label_data_url_3.Name = "label_data_url_3";
            this.label_data_url_3.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_3.TabIndex = 38;
            this.label_data_url_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_3.Visible = false;
            // 
            // label_data_url_2
            // 
            this.label_data_url_2.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_2.Location = new System.Drawing.Point(478, 124);
            this.label_data_url_2.Name = "label_data_url_2";
            this.label_data_url_2.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_2.TabIndex = 37;
            this.label_data_url_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_2.Visible = false;
            // 
            // label_data_url_1
            // 
            this.label_data_url_1.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_url_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_url_1.Location = new System.Drawing.Point(478, 89);
            this.label_data_url_1.Name = "label_data_url_1";
            this.label_data_url_1.Size = new System.Drawing.Size(410, 26);
            this.label_data_url_1.TabIndex = 36;
            this.label_data_url_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_data_url_1.Visible = false;
            // 
            // pictureBox_notice_line_10
            // 
            this.pictureBox_notice_line_10.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_10.Location = new System.Drawing.Point(50, 404);
            this.pictureBox_notice_line_10.Name = "pictureBox_notice_line_10";
            this.pictureBox_notice_line_10.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_10.TabIndex = 35;
            this.pictureBox_notice_line_10.TabStop = false;
            this.pictureBox_notice_line_10.Visible = false;
            // 
            // label_data_10
            // 
            this.label_data_10.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_10.Location = new System.Drawing.Point(64, 380);
            this.label_data_10.Name = "label_data_10";
            this.label_data_10.Size = new System.Drawing.Size(410, 26);
            this.label_data_10.TabIndex = 34;
            this.label_data_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_9
            // 
            this.pictureBox_notice_line_9.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_9.Location = new System.Drawing.Point(50, 369);
            this.pictureBox_notice_line_9.Name = "pictureBox_notice_line_9";
            this.pictureBox_notice_line_9.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_9.TabIndex = 33;
            this.pictureBox_notice_line_9.TabStop = false;
            this.pictureBox_notice_line_9.Visible = false;
            // 
            // label_data_9
            // 
            this.label_data_9.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_9.Location = new System.Drawing.Point(64, 345);
            this.label_data_9.Name = "label_data_9";
            this.label_data_9.Size = new System.Drawing.Size(410, 26);
            this.label_data_9.TabIndex = 32;
            this.label_data_9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_8
            // 
            this.pictureBox_notice_line_8.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_8.Location = new System.Drawing.Point(50, 334);
            this.pictureBox_notice_line_8.Name = "pictureBox_notice_line_8";
            this.pictureBox_notice_line_8.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_8.TabIndex = 31;
            this.pictureBox_notice_line_8.TabStop = false;
            this.pictureBox_notice_line_8.Visible = false;
            // 
            // label_data_8
            // 
            this.label_data_8.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_8.Location = new System.Drawing.Point(64, 310);
            this.label_data_8.Name = "label_data_8";
            this.label_data_8.Size = new System.Drawing.Size(410, 26);
            this.label_data_8.TabIndex = 30;
            this.label_data_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_7
            // 
            this.pictureBox_notice_line_7.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_7.Location = new System.Drawing.Point(50, 299);
            this.pictureBox_notice_line_7.Name = "pictureBox_notice_line_7";
            this.pictureBox_notice_line_7.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_7.TabIndex = 29;
            this.pictureBox_notice_line_7.TabStop = false;
            this.pictureBox_notice_line_7.Visible = false;
            // 
            // label_data_7
            // 
            this.label_data_7.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_7.Location = new System.Drawing.Point(64, 275);
            this.label_data_7.Name = "label_data_7";
            this.label_data_7.Size = new System.Drawing.Size(410, 26);
            this.label_data_7.TabIndex = 28;
            this.label_data_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_6
            // 
            this.pictureBox_notice_line_6.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_6.Location = new System.Drawing.Point(50, 264);
            this.pictureBox_notice_line_6.Name = "pictureBox_notice_line_6";
            this.pictureBox_notice_line_6.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_6.TabIndex = 27;
            this.pictureBox_notice_line_6.TabStop = false;
            this.pictureBox_notice_line_6.Visible = false;
            // 
            // label_data_6
            // 
            this.label_data_6.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_6.Location = new System.Drawing.Point(64, 240);
            this.label_data_6.Name = "label_data_6";
            this.label_data_6.Size = new System.Drawing.Size(410, 26);
            this.label_data_6.TabIndex = 26;
            this.label_data_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_5
            // 
            this.pictureBox_notice_line_5.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_5.Location = new System.Drawing.Point(50, 229);
            this.pictureBox_notice_line_5.Name = "pictureBox_notice_line_5";
            this.pictureBox_notice_line_5.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_5.TabIndex = 25;
            this.pictureBox_notice_line_5.TabStop = false;
            this.pictureBox_notice_line_5.Visible = false;
            // 
            // label_data_5
            // 
            this.label_data_5.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_5.Location = new System.Drawing.Point(64, 205);
            this.label_data_5.Name = "label_data_5";
            this.label_data_5.Size = new System.Drawing.Size(410, 26);
            this.label_data_5.TabIndex = 24;
            this.label_data_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_4
            // 
            this.pictureBox_notice_line_4.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_4.Location = new System.Drawing.Point(50, 194);
            this.pictureBox_notice_line_4.Name = "pictureBox_notice_line_4";
            this.pictureBox_notice_line_4.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_4.TabIndex = 23;
            this.pictureBox_notice_line_4.TabStop = false;
            this.pictureBox_notice_line_4.Visible = false;
            // 
            // label_data_4
            // 
            this.label_data_4.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_4.Location = new System.Drawing.Point(64, 170);
            this.label_data_4.Name = "label_data_4";
            this.label_data_4.Size = new System.Drawing.Size(410, 26);
            this.label_data_4.TabIndex = 22;
            this.label_data_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_3
            // 
            this.pictureBox_notice_line_3.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_3.Location = new System.Drawing.Point(50, 159);
            this.pictureBox_notice_line_3.Name = "pictureBox_notice_line_3";
            this.pictureBox_notice_line_3.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_3.TabIndex = 21;
            this.pictureBox_notice_line_3.TabStop = false;
            this.pictureBox_notice_line_3.Visible = false;
            // 
            // label_data_3
            // 
            this.label_data_3.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_3.Location = new System.Drawing.Point(64, 135);
            this.label_data_3.Name = "label_data_3";
            this.label_data_3.Size = new System.Drawing.Size(410, 26);
            this.label_data_3.TabIndex = 20;
            this.label_data_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_2
            // 
            this.pictureBox_notice_line_2.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_2.Location = new System.Drawing.Point(50, 124);
            this.pictureBox_notice_line_2.Name = "pictureBox_notice_line_2";
            this.pictureBox_notice_line_2.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_2.TabIndex = 19;
            this.pictureBox_notice_line_2.TabStop = false;
            this.pictureBox_notice_line_2.Visible = false;
            // 
            // label_data_2
            // 
            this.label_data_2.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_2.Location = new System.Drawing.Point(64, 100);
            this.label_data_2.Name = "label_data_2";
            this.label_data_2.Size = new System.Drawing.Size(410, 26);
            this.label_data_2.TabIndex = 18;
            this.label_data_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_notice_line_1
            // 
            this.pictureBox_notice_line_1.Image = global::DalneVia.Properties.Resources.line;
            this.pictureBox_notice_line_1.Location = new System.Drawing.Point(50, 89);
            this.pictureBox_notice_line_1.Name = "pictureBox_notice_line_1";
            this.pictureBox_notice_line_1.Size = new System.Drawing.Size(424, 10);
            this.pictureBox_notice_line_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_notice_line_1.TabIndex = 11;
            this.pictureBox_notice_line_1.TabStop = false;
            // 
            // label_data_1
            // 
            this.label_data_1.Font = new System.Drawing.Font("宋体", 11F);
            this.label_data_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_data_1.Location = new System.Drawing.Point(64, 65);
            this.label_data_1.Name = "label_data_1";
            this.label_data_1.Size = new System.Drawing.Size(410, 26);
            this.label_data_1.TabIndex = 10;
            this.label_data_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 13F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(181, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 26);
            this.label2.TabIndex = 9;
            this.label2.Text = "公告";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage_setup_feie
            // 
            this.tabPage_setup_feie.Controls.Add(this.pictureBox_feieclose);
            this.tabPage_setup_feie.Controls.Add(this.label_title_isfeieurl);
            this.tabPage_setup_feie.Controls.Add(this.button_feieurl);
            this.tabPage_setup_feie.Controls.Add(this.button_feietestprint);
            this.tabPage_setup_feie.Controls.Add(this.label_title_isfeiesn);
            this.tabPage_setup_feie.Controls.Add(this.button_feiesn);
            this.tabPage_setup_feie.Controls.Add(this.label_title_isfeieukey);
            this.tabPage_setup_feie.Controls.Add(this.button_feieukey);
            this.tabPage_setup_feie.Controls.Add(this.label_title_isfeieuser);
            this.tabPage_setup_feie.Controls.Add(this.button_feieuser);
            this.tabPage_setup_feie.Controls.Add(this.label_title_isfeieopen);
            this.tabPage_setup_feie.Controls.Add(this.comboBox_feieisopen);
            this.tabPage_setup_feie.Location = new System.Drawing.Point(119, -1);
            this.tabPage_setup_feie.Name = "tabPage_setup_feie";
            this.tabPage_setup_feie.Size = new System.Drawing.Size(511, 575);
            this.tabPage_setup_feie.TabIndex = 8;
            this.tabPage_setup_feie.Text = "飞鹅打印";
            this.tabPage_setup_feie.UseVisualStyleBackColor = true;
            // 
            // pictureBox_feieclose
            // 
            this.pictureBox_feieclose.Image = global::DalneVia.Properties.Resources.close;
            this.pictureBox_feieclose.Location = new System.Drawing.Point(475, 16);
            this.pictureBox_feieclose.Name = "pictureBox_feieclose";
            this.pictureBox_feieclose.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_feieclose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_feieclose.TabIndex = 48;
            this.pictureBox_feieclose.TabStop = false;
            this.pictureBox_feieclose.Click += new System.EventHandler(this.pictureBox_feieclose_Click);
            // 
            // label_title_isfeieurl
            // 
            this.label_title_isfeieurl.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isfeieurl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isfeieurl.Location = new System.Drawing.Point(7, 246);
            this.label_title_isfeieurl.Name = "label_title_isfeieurl";
            this.label_title_isfeieurl.Size = new System.Drawing.Size(146, 26);
            this.label_title_isfeieurl.TabIndex = 46;
            this.label_title_isfeieurl.Text = "服务器请求地址";
            this.label_title_isfeieurl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_feieurl
            // 
            this.button_feieurl.BackColor = System.Drawing.Color.Transparent;
            this.button_feieurl.FlatAppearance.BorderSize = 0;
            this.button_feieurl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_feieurl.Font = new System.Drawing.Font("宋体", 11F);
            this.button_feieurl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_feieurl.Location = new System.Drawing.Point(173, 245);
            this.button_feieurl.Name = "button_feieurl";
            this.button_feieurl.Size = new System.Drawing.Size(300, 30);
            this.button_feieurl.TabIndex = 47;
            this.button_feieurl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_feieurl.UseVisualStyleBackColor = false;
            this.button_feieurl.Click += new System.EventHandler(this.button_feieurl_Click);
            // 
            // button_feietestprint
            // 
            this.button_feietestprint.BackColor = System.Drawing.Color.RoyalBlue;
            this.button_feietestprint.FlatAppearance.BorderSize = 0;
            this.button_feietestprint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_feietestprint.Font = new System.Drawing.Font("宋体", 11F);
            this.button_feietestprint.ForeColor = System.Drawing.Color.White;
            this.button_feietestprint.Location = new System.Drawing.Point(178, 296);
            this.button_feietestprint.Name = "button_feietestprint";
            this.button_feietestprint.Size = new System.Drawing.Size(151, 35);
            this.button_feietestprint.TabIndex = 45;
            this.button_feietestprint.Text = "测试连接并保存";
            this.button_feietestprint.UseVisualStyleBackColor = false;
            this.button_feietestprint.Click += new System.EventHandler(this.button_feietestprint_Click);
            // 
            // label_title_isfeiesn
            // 
            this.label_title_isfeiesn.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isfeiesn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isfeiesn.Location = new System.Drawing.Point(9, 199);
            this.label_title_isfeiesn.Name = "label_title_isfeiesn";
            this.label_title_isfeiesn.Size = new System.Drawing.Size(146, 26);
            this.label_title_isfeiesn.TabIndex = 43;
            this.label_title_isfeiesn.Text = "打印机编号SN";
            this.label_title_isfeiesn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_feiesn
            // 
            this.button_feiesn.BackColor = System.Drawing.Color.Transparent;
            this.button_feiesn.FlatAppearance.BorderSize = 0;
            this.button_feiesn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_feiesn.Font = new System.Drawing.Font("宋体", 11F);
            this.button_feiesn.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_feiesn.Location = new System.Drawing.Point(173, 198);
            this.button_feiesn.Name = "button_feiesn";
            this.button_feiesn.Size = new System.Drawing.Size(300, 30);
            this.button_feiesn.TabIndex = 44;
            this.button_feiesn.UseVisualStyleBackColor = false;
            this.button_feiesn.Click += new System.EventHandler(this.button_feiesn_Click);
            // 
            // label_title_isfeieukey
            // 
            this.label_title_isfeieukey.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isfeieukey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isfeieukey.Location = new System.Drawing.Point(50, 152);
            this.label_title_isfeieukey.Name = "label_title_isfeieukey";
            this.label_title_isfeieukey.Size = new System.Drawing.Size(105, 26);
            this.label_title_isfeieukey.TabIndex = 41;
            this.label_title_isfeieukey.Text = "开发者UKEY";
            this.label_title_isfeieukey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_feieukey
            // 
            this.button_feieukey.BackColor = System.Drawing.Color.Transparent;
            this.button_feieukey.FlatAppearance.BorderSize = 0;
            this.button_feieukey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_feieukey.Font = new System.Drawing.Font("宋体", 11F);
            this.button_feieukey.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_feieukey.Location = new System.Drawing.Point(173, 151);
            this.button_feieukey.Name = "button_feieukey";
            this.button_feieukey.Size = new System.Drawing.Size(300, 30);
            this.button_feieukey.TabIndex = 42;
            this.button_feieukey.UseVisualStyleBackColor = false;
            this.button_feieukey.Click += new System.EventHandler(this.button_feieukey_Click);
            // 
            // label_title_isfeieuser
            // 
            this.label_title_isfeieuser.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isfeieuser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isfeieuser.Location = new System.Drawing.Point(51, 106);
            this.label_title_isfeieuser.Name = "label_title_isfeieuser";
            this.label_title_isfeieuser.Size = new System.Drawing.Size(105, 26);
            this.label_title_isfeieuser.TabIndex = 39;
            this.label_title_isfeieuser.Text = "开发者USER";
            this.label_title_isfeieuser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_feieuser
            // 
            this.button_feieuser.BackColor = System.Drawing.Color.Transparent;
            this.button_feieuser.FlatAppearance.BorderSize = 0;
            this.button_feieuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_feieuser.Font = new System.Drawing.Font("宋体", 11F);
            this.button_feieuser.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_feieuser.Location = new System.Drawing.Point(173, 105);
            this.button_feieuser.Name = "button_feieuser";
            this.button_feieuser.Size = new System.Drawing.Size(300, 30);
            this.button_feieuser.TabIndex = 40;
            this.button_feieuser.UseVisualStyleBackColor = false;
            this.button_feieuser.Click += new System.EventHandler(this.button_feieuser_Click);
            // 
            // label_title_isfeieopen
            // 
            this.label_title_isfeieopen.Font = new System.Drawing.Font("宋体", 10F);
            this.label_title_isfeieopen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_title_isfeieopen.Location = new System.Drawing.Point(36, 62);
            this.label_title_isfeieopen.Name = "label_title_isfeieopen";
            this.label_title_isfeieopen.Size = new System.Drawing.Size(121, 26);
            this.label_title_isfeieopen.TabIndex = 38;
            this.label_title_isfeieopen.Text = "是否开启";
            this.label_title_isfeieopen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_feieisopen
            // 
            this.comboBox_feieisopen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_feieisopen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_feieisopen.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_feieisopen.FormattingEnabled = true;
            this.comboBox_feieisopen.ItemHeight = 25;
            this.comboBox_feieisopen.Location = new System.Drawing.Point(173, 59);
            this.comboBox_feieisopen.MaxDropDownItems = 12;
            this.comboBox_feieisopen.Name = "comboBox_feieisopen";
            this.comboBox_feieisopen.Size = new System.Drawing.Size(112, 31);
            this.comboBox_feieisopen.TabIndex = 37;
            this.comboBox_feieisopen.TabStop = false;
            this.comboBox_feieisopen.SelectedIndexChanged += new System.EventHandler(this.comboBox_feieisopen_SelectedIndexChanged);
            // 
            // SetupsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(632, 565);
            this.Controls.Add(this.tabControl_setup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SetupsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetupsForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupsForm_FormClosing);
            this.Load += new System.EventHandler(this.SetupsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetupsForm_KeyDown);
            this.tabControl_setup.ResumeLayout(false);
            this.tabPage_setup_account.ResumeLayout(false);
            this.panel_setup_account.ResumeLayout(false);
            this.panel_setup_account.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_setup_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage_setup_print.ResumeLayout(false);
            this.panel_setup_print.ResumeLayout(false);
            this.panel_print_qrcodewidth.ResumeLayout(false);
            this.panel_print_qrcodewidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printgopage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printtimeinterval)).EndInit();
            this.panel_com_code.ResumeLayout(false);
            this.panel_com_code.PerformLayout();
            this.panel_print_pixel_height.ResumeLayout(false);
            this.panel_print_pixel_height.PerformLayout();
            this.panel_print_pixel_width.ResumeLayout(false);
            this.panel_print_pixel_width.PerformLayout();
            this.panel_print_pic_height.ResumeLayout(false);
            this.panel_print_pic_height.PerformLayout();
            this.panel_print_pic_width.ResumeLayout(false);
            this.panel_print_pic_width.PerformLayout();
            this.panel_ethernet_port.ResumeLayout(false);
            this.panel_ethernet_port.PerformLayout();
            this.panel_ethernet_ip.ResumeLayout(false);
            this.panel_ethernet_ip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printtop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printfontsize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_printleft)).EndInit();
            this.panel_printptl.ResumeLayout(false);
            this.panel_printptl.PerformLayout();
            this.tabPage_setup_assistant.ResumeLayout(false);
            this.panel_setup_assistant.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hidetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_clarity)).EndInit();
            this.groupBox_assistant.ResumeLayout(false);
            this.groupBox_moneyunit.ResumeLayout(false);
            this.groupBox_getmoney.ResumeLayout(false);
            this.groupBox_whitefont.ResumeLayout(false);
            this.tabPage_setup_quickkey.ResumeLayout(false);
            this.panel_setup_quickkey.ResumeLayout(false);
            this.tabPage_setup_common.ResumeLayout(false);
            this.panel_setup_common.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_searchcount)).EndInit();
            this.tabPage_setup_version.ResumeLayout(false);
            this.panel_setup_version.ResumeLayout(false);
            this.tabPage_setup_notice.ResumeLayout(false);
            this.panel_setup_notice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_notice_line_1)).EndInit();
            this.tabPage_setup_feie.ResumeLayout(false);
            this.tabPage_setup_feie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_feieclose)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
