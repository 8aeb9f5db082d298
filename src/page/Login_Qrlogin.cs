/*
 * Shows the QR login picture and, once the window is shown, polls the server every two seconds on
 * a background thread. Polling stops when the phone confirms, the code expires or the user leaves.
 * The worker never touches controls itself; it marshals ShowQrInvalid or SuccessQrLogin to the UI
 * thread with BeginInvoke. The worker and the UI share the volatile isStopSearch flag and the
 * loginQrSearchForm reference. A worker quits once the flag is set or the reference no longer
 * matches the one it started with, so a refresh retires older workers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.page
{
    /// <summary>
    /// 扫码登录窗口：显示登录二维码，轮询手机端是否确认
    /// </summary>
    public class Login_Qrlogin : Widget_LoginForm
    {
        /// <summary>
        /// 轮询间隔(毫秒)
        /// </summary>
        private const int SEARCH_INTERVAL = 2000;

        private Form_Login form_Login;
        private LoginQrSearchForm loginQrSearchForm;
        private Thread searchThread;
        private volatile bool isStopSearch = false;
        /// <summary>
        /// Set before every Close made by this code, so FormClosing does not treat that close as
        /// the user quitting.
        /// </summary>
        private bool isLeave = false;

        private Label label_title;
        private PictureBox pictureBox_qrcode;
        private LinkLabel linkLabel_refresh;
        private LinkLabel linkLabel_account;
        private Label label_tips;

        public Login_Qrlogin(Form_Login form_Login, LoginQrSearchForm loginQrSearchForm)
        {
            this.form_Login = form_Login;
            this.loginQrSearchForm = loginQrSearchForm;
            InitializeComponent();
            label_title.Text = ResourceCulture.GetString("TORDARIA000040").Replace("{msg}", CustomStyle.GetTordariaName());
            ShowQrCode();
        }

        private void InitializeComponent()
        {
            label_title = new Label();
            pictureBox_qrcode = new PictureBox();
            linkLabel_refresh = new LinkLabel();
            linkLabel_account = new LinkLabel();
            label_tips = new Label();
            SuspendLayout();

            label_title.Font = ContantFont.Font_PLAIN_10;
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.TextAlign = ContentAlignment.MiddleCenter;
            label_title.Location = new Point(20, 16);
            label_title.Size = new Size(300, 26);

            pictureBox_qrcode.BackColor = ContantColor.COLOR_255_255_255;
            pictureBox_qrcode.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_qrcode.Location = new Point(60, 48);
            pictureBox_qrcode.Size = new Size(220, 220);
            pictureBox_qrcode.Cursor = Cursors.Hand;
            pictureBox_qrcode.Click += new EventHandler(refresh_Click);

            linkLabel_refresh.Text = ResourceCulture.GetString("TORDARIA000039");
            linkLabel_refresh.AutoSize = true;
            linkLabel_refresh.Location = new Point(90, 274);
            linkLabel_refresh.Visible = false;
            linkLabel_refresh.LinkClicked += new LinkLabelLinkClickedEventHandler(refresh_Click);

            linkLabel_account.Text = ResourceCulture.GetString("TORDARIA000041");
            linkLabel_account.AutoSize = true;
            linkLabel_account.Location = new Point(128, 300);
            linkLabel_account.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_account_LinkClicked);

            label_tips.Text = ResourceCulture.GetString("TORDARIA000042");
            label_tips.ForeColor = ContantColor.COLOR_102_102_102;
            label_tips.TextAlign = ContentAlignment.MiddleCenter;
            label_tips.Location = new Point(20, 324);
            label_tips.Size = new Size(300, 22);

            InitFrame(340, 360, CustomStyle.GetTordariaName(), false);
            Controls.Add(label_title);
            Controls.Add(pictureBox_qrcode);
            Controls.Add(linkLabel_refresh);
            Controls.Add(linkLabel_account);
            Controls.Add(label_tips);
            Shown += new EventHandler(Login_Qrlogin_Shown);
            KeyDown += new KeyEventHandler(Login_Qrlogin_KeyDown);
            FormClosing += new FormClosingEventHandler(Login_Qrlogin_FormClosing);
            ResumeLayout(false);
        }

        /// <summary>
        /// 显示二维码图片
        /// </summary>
        private void ShowQrCode()
        {
            try
            {
                Image old = pictureBox_qrcode.Image;
                // The picture box is cleared before the old image is disposed, so it never holds a
                // disposed image. When there is no file, the box stays blank.
                pictureBox_qrcode.Image = null;
                if (old != null)
                {
                    old.Dispose();
                }
                if (!StringsUtil.IsNullOrEmptyStr(loginQrSearchForm.picPath) && File.Exists(loginQrSearchForm.picPath))
                {
                    //复制一份位图，不占用文件，Mono下解码的图片直接显示为空白
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(loginQrSearchForm.picPath)))
                    using (Bitmap bitmap = new Bitmap(stream))
                    {
                        // A GDI+ bitmap built from a stream needs that stream for its whole
                        // lifetime. The copy has no such tie, so both usings can close.
                        pictureBox_qrcode.Image = new Bitmap(bitmap);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Login_Qrlogin.ShowQrCode===========" + ex);
            }
        }

        private void Login_Qrlogin_Shown(object sender, EventArgs e)
        {
            // Polling starts here rather than in the constructor, so the window handle exists when
            // the worker calls BeginInvoke.
            StartSearch();
        }

        private void StartSearch()
        {
            // Reset here because ShowQrInvalid leaves it true before a refresh.
            isStopSearch = false;
            searchThread = new Thread(new ParameterizedThreadStart(SearchQrLogin));
            searchThread.IsBackground = true;
            searchThread.Start(loginQrSearchForm);
        }

        /// <summary>
        /// 定时检测二维码是否已在手机端确认
        /// </summary>
        private void SearchQrLogin(object obj)
        {
            LoginQrSearchForm searchForm = obj as LoginQrSearchForm;
            while (!isStopSearch && searchForm == loginQrSearchForm)
            {
                Thread.Sleep(SEARCH_INTERVAL);
                // Checked again after the sleep, since the user may have left or refreshed during
                // it.
                if (isStopSearch || searchForm != loginQrSearchForm)
                {
                    return;
                }
                LoginQrSearchResult result = TordariaService.getInstance().checkQrLogin(searchForm);
                if (result == null)
                {
                    // A null result is retried on the next tick rather than ending the loop.
                    continue;
                }
                try
                {
                    // Any result other than success ends this worker, and the user must refresh.
                    if (Contant.RESULT_SUCCESS != result.result)
                    {
                        //二维码失效，提示重新获取
                        BeginInvoke(new Action(ShowQrInvalid));
                        return;
                    }
                    // Success without data means the login is not yet confirmed, and the loop goes
                    // on.
                    if (result.loginQrSearchClass != null && result.loginQrSearchClass.data != null)
                    {
                        MchModel mchModel = result.loginQrSearchClass.data;
                        BeginInvoke(new Action<MchModel>(SuccessQrLogin), mchModel);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Login_Qrlogin.SearchQrLogin===========" + ex);
                    // An exception ends polling without showing the refresh link.
                    return;
                }
            }
        }

        private void ShowQrInvalid()
        {
            isStopSearch = true;
            linkLabel_refresh.Visible = true;
        }

        private void SuccessQrLogin(MchModel mchModel)
        {
            // A success that arrives after the user left, or after another success, is dropped, so
            // the login runs only once.
            if (isStopSearch)
            {
                return;
            }
            isStopSearch = true;
            QrCodeModel qrCodeModel = new QrCodeModel();
            qrCodeModel.type = LoginUtil.LOGIN_TYPE_QRCODE;
            // When isAdmin is "0", the phone is recorded as the account. Any other value, null
            // included, records the merchant number.
            qrCodeModel.account = "0".Equals(mchModel.isAdmin) ? mchModel.phone : mchModel.mchId;
            qrCodeModel.isNotAutoLogin = true;
            LoginUtil.successLogin(mchModel, qrCodeModel, form_Login);
            isLeave = true;
            Close();
        }

        /// <summary>
        /// 重新获取二维码
        /// </summary>
        private void refresh_Click(object sender, EventArgs e)
        {
            // Clicks, including clicks on the picture, do nothing until the code has been marked
            // invalid.
            if (!linkLabel_refresh.Visible)
            {
                return;
            }
            LoginQrSearchForm newForm = QrCodeUtil.getQrCodeInfo();
            if (newForm == null)
            {
                // If no new code is obtained, the link stays visible so the user can try again.
                return;
            }
            // Replacing the reference makes any older worker exit at its next check.
            loginQrSearchForm = newForm;
            linkLabel_refresh.Visible = false;
            ShowQrCode();
            StartSearch();
        }

        private void linkLabel_account_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToAccountLogin();
        }

        /// <summary>
        /// 返回账号登录
        /// </summary>
        private void ToAccountLogin()
        {
            // Polling stops before the account window is shown again and this window closes.
            isStopSearch = true;
            form_Login.ShowInTaskbar = true;
            form_Login.WindowState = FormWindowState.Normal;
            form_Login.Show();
            isLeave = true;
            Close();
        }

        /// <summary>
        /// F1切换账号登录
        /// </summary>
        private void Login_Qrlogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                ToAccountLogin();
            }
        }

        /// <summary>
        /// 用户关闭扫码窗口即退出程序
        /// </summary>
        private void Login_Qrlogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set on every close so the worker stops at its next check.
            isStopSearch = true;
            if (!isLeave && e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }
    }
}
