/*
 * Lets the user switch between no proxy and an HTTP proxy and keeps the choice in the config. The
 * constructor fills the combo box and the text boxes from the saved ConfigModel. The combo
 * selection, read through IsHttpProxy, decides which boxes are enabled and which path
 * button_save_Click takes. Turning the proxy off writes only IS_PROXY. An HTTP proxy is written
 * only after TordariaService.proxy reports success for the entered settings. On either path the
 * config model is fetched again after the write, and the dialog closes with DialogResult.OK.
 */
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
    public class ProxyDialog : Widget_LoginForm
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

            // DisplayMember and ValueMember are set before DataSource so that SelectedValue
            // returns the item's id, which IsHttpProxy compares with "1".
            comboBox_proxy.DisplayMember = "name";
            comboBox_proxy.ValueMember = "id";
            comboBox_proxy.DataSource = ComboboxModel.GetProxyList();

            ConfigModel configModel = ConfigUtil.getConfigModel();
            // The saved IP, port, user and password are shown even when the proxy is off, because
            // turning it off leaves these config values in place.
            textBox_ip.Text = configModel.ProxyIp ?? "";
            textBox_port.Text = configModel.ProxyPort ?? "";
            textBox_username.Text = configModel.ProxyUserName ?? "";
            textBox_pwd.Text = configModel.ProxyPwd ?? "";
            // "1" in IS_PROXY selects the second entry; any other value, null included, selects
            // the first.
            comboBox_proxy.SelectedIndex = "1".Equals(configModel.IsProxy) ? 1 : 0;
            // This call is needed because assigning an unchanged SelectedIndex raises no
            // SelectedIndexChanged, and the enabled state would then not follow the loaded choice.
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

            SetHintBox(textBox_ip, ResourceCulture.GetString("TORDARIA000030"), 30, 68, 180);
            SetHintBox(textBox_port, ResourceCulture.GetString("TORDARIA000031"), 220, 68, 90);
            textBox_port.MaxLength = 5;
            textBox_port.Custom_LabelLeft = 2;
            SetHintBox(textBox_username, ResourceCulture.GetString("TORDARIA000032"), 30, 110, 280);
            SetHintBox(textBox_pwd, ResourceCulture.GetString("TORDARIA000033"), 30, 152, 280);
            textBox_pwd.PasswordChar = '*';

            InitFrame(340, 256, ResourceCulture.GetString("TORDARIA000008"), true);
            Controls.Add(comboBox_proxy);
            Controls.Add(textBox_ip);
            Controls.Add(textBox_port);
            Controls.Add(textBox_username);
            Controls.Add(textBox_pwd);
            AddSaveBack(button_save, button_back, 200, new EventHandler(button_save_Click));
            ResumeLayout(false);
            PerformLayout();
        }

        private bool IsHttpProxy()
        {
            // SelectedValue is null or not a string before the list is bound; in that case this
            // returns false and the dialog acts as "no proxy".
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
            // No test connection is made when the proxy is turned off, and the other PROXY_ keys
            // keep their old values.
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
            // Each failed check shows the same resource text the box uses as its hint, and the
            // dialog stays open.
            if (StringsUtil.IsNullOrEmptyStr(port) || !StringsUtil.IsNumericOnly(port))
            {
                DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000031"), this);
                return;
            }

            ProxyForm proxyForm = new ProxyForm();
            proxyForm.ProxyIp = ip;
            proxyForm.ProxyPort = port;
            proxyForm.ProxyUserName = textBox_username.Text.Trim();
            // The password is kept as typed, without Trim, unlike the other three fields.
            proxyForm.ProxyPwd = textBox_pwd.Text;

            //通过代理连接服务器测试
            BaseResult result = TordariaService.getInstance().proxy(proxyForm);
            // A null result, or any result other than RESULT_SUCCESS, leaves the config untouched
            // and keeps the dialog open for another try.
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
            // All five keys are written in one setValue call, and only after the test has
            // succeeded.
            ConfigUtil.setValue(kvs);
            ConfigUtil.getAgainClearConfigModel();
            DialogsUtil.ShowMessageBoxTipsByLogin(ResourceCulture.GetString("TORDARIA000036"), this);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
