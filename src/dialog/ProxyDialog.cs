using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 网络代理设置：不使用代理或HTTP代理，连接测试成功后保存
    /// </summary>
    public class ProxyDialog : Form
    {
        private Widget_ComboBox comboBox_proxy;
        private Widget_TextBox textBox_ip;
        private Widget_TextBox textBox_port;
        private Widget_TextBox textBox_username;
        private Widget_TextBox textBox_pwd;
        private Widget_Button button_save;
        private Widget_Button button_back;

        public ProxyDialog()
        {
            InitializeComponent();
            Icon = CustomPic.GetCustomPic_Logo();
            Text = ResourceCulture.GetString("TORDARIA000008");

            comboBox_proxy.DisplayMember = "name";
            comboBox_proxy.ValueMember = "id";
            comboBox_proxy.DataSource = ComboboxModel.GetProxyList();

            ConfigModel configModel = ConfigUtil.getConfigModel();
            textBox_ip.Text = configModel.ProxyIp ?? "";
            textBox_port.Text = configModel.ProxyPort ?? "";
            textBox_username.Text = configModel.ProxyUserName ?? "";
            textBox_pwd.Text = configModel.ProxyPwd ?? "";
            comboBox_proxy.SelectedIndex = "1".Equals(configModel.IsProxy) ? 1 : 0;
            SetProxyEnabled();
        }

        private void InitializeComponent()
        {
            comboBox_proxy = new Widget_ComboBox();
            textBox_ip = new Widget_TextBox();
            textBox_port = new Widget_TextBox();
            textBox_username = new Widget_TextBox();
            textBox_pwd = new Widget_TextBox();
            button_save = new Widget_Button();
            button_back = new Widget_Button();
            SuspendLayout();

            comboBox_proxy.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_proxy.Font = ContantFont.Font_PLAIN_10;
            comboBox_proxy.Location = new Point(30, 26);
            comboBox_proxy.Size = new Size(280, 26);
            comboBox_proxy.SelectedIndexChanged += new EventHandler(comboBox_proxy_SelectedIndexChanged);

            textBox_ip.Font = ContantFont.Font_PLAIN_10;
            textBox_ip.BackGroupText = ResourceCulture.GetString("TORDARIA000030");
            textBox_ip.Location = new Point(30, 68);
            textBox_ip.Size = new Size(180, 26);

            textBox_port.Font = ContantFont.Font_PLAIN_10;
            textBox_port.BackGroupText = ResourceCulture.GetString("TORDARIA000031");
            textBox_port.MaxLength = 5;
            textBox_port.Location = new Point(220, 68);
            textBox_port.Size = new Size(90, 26);
            textBox_port.Custom_LabelLeft = 2;

            textBox_username.Font = ContantFont.Font_PLAIN_10;
            textBox_username.BackGroupText = ResourceCulture.GetString("TORDARIA000032");
            textBox_username.Location = new Point(30, 110);
            textBox_username.Size = new Size(280, 26);

            textBox_pwd.Font = ContantFont.Font_PLAIN_10;
            textBox_pwd.BackGroupText = ResourceCulture.GetString("TORDARIA000033");
            textBox_pwd.PasswordChar = '*';
            textBox_pwd.Location = new Point(30, 152);
            textBox_pwd.Size = new Size(280, 26);

            button_save.Text = ResourceCulture.GetString("TORDARIA000018");
            button_save.Font = ContantFont.Font_PLAIN_10;
            button_save.Location = new Point(30, 200);
            button_save.Size = new Size(130, 34);
            button_save.Click += new EventHandler(button_save_Click);

            button_back.Text = ResourceCulture.GetString("TORDARIA000019");
            button_back.Font = ContantFont.Font_PLAIN_10;
            button_back.BackColor = ContantColor.COLOR_217_218_220;
            button_back.ForeColor = ContantColor.COLOR_102_102_102;
            button_back.Location = new Point(180, 200);
            button_back.Size = new Size(130, 34);
            button_back.DialogResult = DialogResult.Cancel;

            AcceptButton = button_save;
            CancelButton = button_back;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(340, 256);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(comboBox_proxy);
            Controls.Add(textBox_ip);
            Controls.Add(textBox_port);
            Controls.Add(textBox_username);
            Controls.Add(textBox_pwd);
            Controls.Add(button_save);
            Controls.Add(button_back);
            ResumeLayout(false);
            PerformLayout();
        }

        private bool IsHttpProxy()
        {
            return "1".Equals(comboBox_proxy.SelectedValue as string);
        }

        private void SetProxyEnabled()
        {
            bool isHttpProxy = IsHttpProxy();
            textBox_ip.Enabled = isHttpProxy;
            textBox_port.Enabled = isHttpProxy;
            textBox_username.Enabled = isHttpProxy;
            textBox_pwd.Enabled = isHttpProxy;
        }

        private void comboBox_proxy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetProxyEnabled();
        }

        /// <summary>
        /// 保存代理设置
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> kvs = new Dictionary<string, string>();
            if (!IsHttpProxy())
            {
                //取消代理
                kvs.Add("IS_PROXY", "0");
                ConfigUtil.setValue(kvs);
                ConfigUtil.getAgainClearConfigModel();
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000034"), this);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            string ip = textBox_ip.Text.Trim();
            if (StringsUtil.IsNullOrEmptyStr(ip))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000030"), this);
                return;
            }
            string port = textBox_port.Text.Trim();
            if (StringsUtil.IsNullOrEmptyStr(port) || !StringsUtil.IsNumericOnly(port))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000031"), this);
                return;
            }

            ProxyForm proxyForm = new ProxyForm();
            proxyForm.ProxyIp = ip;
            proxyForm.ProxyPort = port;
            proxyForm.ProxyUserName = textBox_username.Text.Trim();
            proxyForm.ProxyPwd = textBox_pwd.Text;

            //通过代理连接服务器测试
            BaseResult result = TordariaService.getInstance().proxy(proxyForm);
            if (result == null || Contant.RESULT_SUCCESS != result.result)
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000035"), this);
                return;
            }

            kvs.Add("IS_PROXY", "1");
            kvs.Add("PROXY_IP", proxyForm.ProxyIp);
            kvs.Add("PROXY_PORT", proxyForm.ProxyPort);
            kvs.Add("PROXY_USERNAME", proxyForm.ProxyUserName);
            kvs.Add("PROXY_PWD", proxyForm.ProxyPwd);
            ConfigUtil.setValue(kvs);
            ConfigUtil.getAgainClearConfigModel();
            DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000036"), this);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
