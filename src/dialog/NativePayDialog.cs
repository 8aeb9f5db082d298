using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.print;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 二维码收款弹框：显示订单二维码，查询订单状态 COMMON_SEARCHCOUNT 次（间隔 COMMON_SEARCHINTERVAL 秒）
    /// until it is paid or the queries run out (then QUICKGOONSEARCH queries on). The print key prints
    /// the QR-payment slip while the order waits and the payment receipt once it is paid; a paid
    /// order's receipt prints at once when PRINT_AUTOPRINT is "1" (yes).
    /// </summary>
    public class NativePayDialog : Widget_Form
    {
        private const int STATE_PAYING = 1;
        private const int STATE_WAIT = 2;
        private const int STATE_SUCCESS = 3;

        private readonly NativePayClass nativePayClass;
        private readonly NativePayModel nativePayModel;
        private readonly string providerName;

        private int state = STATE_PAYING;
        private volatile int searchNo = 0;
        private string orderNoMch;

        private readonly Label label_title = new Label();
        private readonly Label label_close = new Label();
        private readonly Label label_money_title = new Label();
        private readonly Label label_money = new Label();
        private readonly PictureBox pictureBox_qrcode = new PictureBox();
        private readonly Label label_paytype = new Label();
        private readonly Label label_status = new Label();
        private readonly Widget_Button button_print = new Widget_Button();
        private readonly Widget_Button button_goon = new Widget_Button();
        private readonly Label label_tips = new Label();

        public NativePayDialog(NativePayClass nativePayClass, NativePayModel nativePayModel)
        {
            this.nativePayClass = nativePayClass;
            this.nativePayModel = nativePayModel;
            providerName = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, nativePayModel.apiCode);
            if (StringsUtil.IsNullOrEmptyStr(providerName))
            {
                foreach (ApiShowListClass apiShow in DynamicDataUtil.APIPAY_NATIVE_LIST)
                {
                    if (apiShow.apiCode == nativePayModel.apiCode)
                    {
                        providerName = apiShow.providerName;
                    }
                }
            }
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(420, 540);

            //标题
            label_title.Text = ResourceCulture.GetString("TORDARIA000076");
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(418, 34);

            label_close.Text = "×";
            label_close.Font = new Font("宋体", 14F);
            label_close.ForeColor = ContantColor.COLOR_102_102_102;
            label_close.BackColor = ContantColor.COLOR_246_246_246;
            label_close.TextAlign = ContentAlignment.MiddleCenter;
            label_close.Cursor = Cursors.Hand;
            label_close.Location = new Point(385, 1);
            label_close.Size = new Size(34, 34);
            label_close.Click += new EventHandler(label_close_Click);

            //待支付金额
            label_money_title.Text = ResourceCulture.GetString("TORDARIA000411");
            label_money_title.Font = ContantFont.Font_PLAIN_10;
            label_money_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_money_title.TextAlign = ContentAlignment.MiddleCenter;
            label_money_title.Location = new Point(10, 44);
            label_money_title.Size = new Size(400, 24);

            label_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(nativePayClass.money));
            label_money.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
            label_money.ForeColor = CustomStyle.GetFontColor();
            label_money.TextAlign = ContentAlignment.MiddleCenter;
            label_money.Location = new Point(10, 68);
            label_money.Size = new Size(400, 40);

            //二维码
            pictureBox_qrcode.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_qrcode.Location = new Point(100, 112);
            pictureBox_qrcode.Size = new Size(220, 220);
            pictureBox_qrcode.Image = LoadQrImage();

            label_paytype.Text = ResourceCulture.GetString("TORDARIA000129").Replace("{msg}", providerName);
            label_paytype.Font = new Font("宋体", 9F);
            label_paytype.ForeColor = ContantColor.COLOR_102_102_102;
            label_paytype.TextAlign = ContentAlignment.MiddleCenter;
            label_paytype.Location = new Point(10, 336);
            label_paytype.Size = new Size(400, 22);

            //支付状态
            label_status.Text = ResourceCulture.GetString("TORDARIA000127") + "\n" + ResourceCulture.GetString("TORDARIA000401");
            label_status.Font = ContantFont.Font_PLAIN_10;
            label_status.ForeColor = ContantColor.COLOR_102_102_102;
            label_status.TextAlign = ContentAlignment.MiddleCenter;
            label_status.Location = new Point(10, 362);
            label_status.Size = new Size(400, 52);

            button_print.Text = ResourceCulture.GetString("TORDARIA000093");
            button_print.Font = new Font("宋体", 11F);
            button_print.Size = new Size(300, 36);
            button_print.Location = new Point(60, 420);
            button_print.TabStop = false;
            button_print.Click += new EventHandler(button_print_Click);

            button_goon.Text = ResourceCulture.GetString("TORDARIA000252");
            button_goon.Font = new Font("宋体", 11F);
            button_goon.Size = new Size(140, 36);
            button_goon.Location = new Point(220, 420);
            button_goon.TabStop = false;
            button_goon.Click += new EventHandler(button_goon_Click);

            //快捷键提示
            label_tips.Text = QuickKeyUtil.GetTipsPaySuccessDialog();
            label_tips.Font = new Font("宋体", 9F);
            label_tips.ForeColor = ContantColor.COLOR_102_102_102;
            label_tips.TextAlign = ContentAlignment.TopCenter;
            label_tips.Location = new Point(10, 464);
            label_tips.Size = new Size(400, 70);

            Controls.Add(label_close);
            Controls.Add(label_title);
            Controls.Add(label_money_title);
            Controls.Add(label_money);
            Controls.Add(pictureBox_qrcode);
            Controls.Add(label_paytype);
            Controls.Add(label_status);
            Controls.Add(button_print);
            Controls.Add(button_goon);
            Controls.Add(label_tips);
            KeyDown += new KeyEventHandler(NativePayDialog_KeyDown);
            ResumeLayout(false);
            ShowButtons();
        }

        /// <summary>
        /// 二维码图片读入内存，不占用文件
        /// </summary>
        private Image LoadQrImage()
        {
            try
            {
                if (!StringsUtil.IsNullOrEmptyStr(nativePayModel.qrPath) && File.Exists(nativePayModel.qrPath))
                {
                    return new Bitmap(new MemoryStream(File.ReadAllBytes(nativePayModel.qrPath)));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NativePayDialog.LoadQrImage============" + ex);
            }
            return null;
        }

        private void ShowButtons()
        {
            button_goon.Visible = state == STATE_WAIT;
            button_print.Size = new Size(state == STATE_WAIT ? 140 : 300, 36);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Focus();
            StartSearch();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // 关闭后不再查询
            searchNo++;
            base.OnFormClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void NativePayDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
            else if (state == STATE_WAIT && ConfigConstantUtil.IsGoonSearch(e))
            {
                e.SuppressKeyPress = true;
                StartSearch();
            }
            else if (ConfigConstantUtil.IsToPrint(e))
            {
                e.SuppressKeyPress = true;
                DoPrint();
            }
        }

        private void label_close_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            DoPrint();
        }

        private void button_goon_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void StartSearch()
        {
            state = STATE_PAYING;
            ShowButtons();
            int no = ++searchNo;
            Thread thread = new Thread(delegate () { SearchOrder(no); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void SearchOrder(int no)
        {
            try
            {
                int count = ConfigConstantUtil.GetSearchCountValue();
                int interval = ConfigConstantUtil.GetSearchIntervalValue();
                for (int i = 1; i <= count; i++)
                {
                    string msg = ResourceCulture.GetString("TORDARIA000128").Replace("{msg}", Convert.ToString(i));
                    RunOnUi(delegate
                    {
                        if (no == searchNo)
                        {
                            label_status.Text = ResourceCulture.GetString("TORDARIA000127") + "\n" + msg;
                        }
                    });
                    Thread.Sleep(interval);
                    if (no != searchNo)
                    {
                        return;
                    }
                    QueryOrderStatusResult result = TordariaService.getInstance().payQueryOrder(PayUtil.GetSearchOrderModel(nativePayClass.outTradeNo));
                    if (no != searchNo)
                    {
                        return;
                    }
                    if (result != null && Contant.RESULT_SUCCESS == result.result && result.messageClass != null && 2 == result.messageClass.state)
                    {
                        string paidOrderNo = result.messageClass.orderNoMch;
                        RunOnUi(delegate
                        {
                            if (no == searchNo)
                            {
                                PaySuccess(paidOrderNo);
                            }
                        });
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NativePayDialog.SearchOrder============" + ex);
            }
            RunOnUi(delegate
            {
                if (no == searchNo)
                {
                    state = STATE_WAIT;
                    ShowButtons();
                    label_status.Text = ResourceCulture.GetString("TORDARIA000127") + "\n" + ResourceCulture.GetString("TORDARIA000130");
                }
            });
        }

        private void PaySuccess(string paidOrderNo)
        {
            state = STATE_SUCCESS;
            ShowButtons();
            orderNoMch = StringsUtil.IsNullOrEmptyStr(paidOrderNo) ? nativePayClass.outTradeNo : paidOrderNo;
            label_title.Text = ResourceCulture.GetString("TORDARIA000275");
            label_money_title.Text = ResourceCulture.GetString("TORDARIA000092");
            label_status.Text = ResourceCulture.GetString("TORDARIA000275") + "\n"
                + ResourceCulture.GetString("TORDARIA000055") + "：" + orderNoMch;
            ConfigModel configModel = ConfigUtil.getConfigModel();
            if (configModel != null && "1".Equals(configModel.PRINT_AUTOPRINT))
            {
                DoPrint();
            }
        }

        /// <summary>
        /// 待支付时打印收款二维码小票，支付成功后打印支付小票
        /// </summary>
        private void DoPrint()
        {
            if (state == STATE_SUCCESS)
            {
                string orderNo = orderNoMch;
                Thread thread = new Thread(delegate () { MicropayDialog.PrintOrder(orderNo); });
                thread.IsBackground = true;
                thread.Start();
                return;
            }
            PrintNativePay();
        }

        /// <summary>
        /// 收款二维码小票（PRINT_TYPE_NATIVEPAY）
        /// </summary>
        private void PrintNativePay()
        {
            try
            {
                MchModel mchModel = CommonUtil.mchModel;
                string stateText = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, "1");
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add(PrintHelper.PRINTTYPE, PrintHelper.PRINT_TYPE_NATIVEPAY);
                data.Add(PrintHelper.PRINTDATA_2, MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(nativePayClass.money)));
                data.Add(PrintHelper.PRINTDATA_3, providerName);
                data.Add(PrintHelper.PRINTDATA_4, StringsUtil.IsNullOrEmptyStr(stateText) ? ResourceCulture.GetString("TORDARIA000127") : stateText);
                data.Add(PrintHelper.PRINTDATA_5, providerName);
                data.Add(PrintHelper.PRINTDATA_6, nativePayClass.outTradeNo);
                data.Add(PrintHelper.PRINTDATA_7, StringsUtil.IsNullOrEmptyStr(nativePayClass.addTime) ? DateUtil.GetYmdhhMMss() : nativePayClass.addTime);
                data.Add(PrintHelper.PRINTDATA_8, "0".Equals(mchModel.isAdmin) ? mchModel.realname : mchModel.mchName);
                data.Add(PrintHelper.PRINTDATA_13, nativePayClass.uuid);
                data.Add(PrintHelper.PRINTPIC, pictureBox_qrcode.Image == null ? null : new Bitmap(pictureBox_qrcode.Image));
                PrintUtil.Print(data);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NativePayDialog.PrintNativePay============" + ex);
            }
        }

        private void RunOnUi(MethodInvoker method)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    BeginInvoke(method);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NativePayDialog.RunOnUi============" + ex);
            }
        }
    }
}
