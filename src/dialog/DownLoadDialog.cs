using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 软件更新：shown once the new version's package is downloaded into UpdateUtil.UPDATE_TEMP_PATH
    /// and its MD5 checked (LoginUtil.DoCheckVersion). "更新" unpacks the package there, starts the
    /// updater with the unpacked folder, the program folder and the program's file name, and ends
    /// this program so the updater can replace its files.
    /// </summary>
    public class DownLoadDialog : Widget_Form
    {
        private readonly CheckVersionClass checkVersionClass;

        private readonly Label label_title = new Label();
        private readonly Label label_close = new Label();
        private readonly Label label_version = new Label();
        private readonly TextBox textBox_desc = new TextBox();
        private readonly Label label_tips = new Label();
        private readonly Widget_Button button_update = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public DownLoadDialog(CheckVersionClass checkVersionClass)
        {
            this.checkVersionClass = checkVersionClass;

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(420, 270);

            label_title.Text = ResourceCulture.GetString("TORDARIA000345");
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
            label_close.Click += new EventHandler(button_cancel_Click);

            //新版本号
            label_version.Text = CustomStyle.GetTordariaName() + " v" + checkVersionClass.verName;
            label_version.Font = new Font("宋体", 12F, FontStyle.Bold);
            label_version.ForeColor = CustomStyle.GetFontColor();
            label_version.TextAlign = ContentAlignment.MiddleLeft;
            label_version.Location = new Point(30, 45);
            label_version.Size = new Size(360, 28);

            //更新内容
            textBox_desc.Text = checkVersionClass.subDesc ?? "";
            textBox_desc.Font = ContantFont.Font_PLAIN_10;
            textBox_desc.ForeColor = ContantColor.COLOR_102_102_102;
            textBox_desc.BackColor = ContantColor.COLOR_255_255_255;
            textBox_desc.Multiline = true;
            textBox_desc.ReadOnly = true;
            textBox_desc.TabStop = false;
            textBox_desc.ScrollBars = ScrollBars.Vertical;
            textBox_desc.Location = new Point(30, 78);
            textBox_desc.Size = new Size(360, 90);

            label_tips.Text = ResourceCulture.GetString("TORDARIA000346");
            label_tips.Font = ContantFont.Font_PLAIN_10;
            label_tips.ForeColor = ContantColor.COLOR_102_102_102;
            label_tips.TextAlign = ContentAlignment.MiddleLeft;
            label_tips.Location = new Point(30, 175);
            label_tips.Size = new Size(360, 28);

            button_update.Text = ResourceCulture.GetString("TORDARIA000395");
            button_update.Font = new Font("宋体", 11F);
            button_update.Size = new Size(120, 36);
            button_update.Location = new Point(75, 218);
            button_update.Click += new EventHandler(button_update_Click);

            button_cancel.Text = ResourceCulture.GetString("TORDARIA000393");
            button_cancel.Font = new Font("宋体", 11F);
            button_cancel.BackColor = ContantColor.COLOR_240_240_240;
            button_cancel.ForeColor = ContantColor.COLOR_102_102_102;
            button_cancel.Size = new Size(120, 36);
            button_cancel.Location = new Point(225, 218);
            button_cancel.Click += new EventHandler(button_cancel_Click);

            Controls.Add(label_close);
            Controls.Add(label_title);
            Controls.Add(label_version);
            Controls.Add(textBox_desc);
            Controls.Add(label_tips);
            Controls.Add(button_update);
            Controls.Add(button_cancel);
            AcceptButton = button_update;
            KeyDown += new KeyEventHandler(DownLoadDialog_KeyDown);
            ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void DownLoadDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            string rarPath = QrCodeUtil.CreateFileName(UpdateUtil.UPDATE_TEMP_PATH, UpdateUtil.GetDownloadFileName(checkVersionClass.verCode));
            if (!FileUtil.unRAR(UpdateUtil.UPDATE_TEMP_PATH, rarPath))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000311"));
                return;
            }
            string processArgs = "\"" + UpdateUtil.UPDATE_TEMP_PATH + "\" \"" + CommonUtil.getAppcationStartupPath() + "\" " + UpdateUtil.DALNEVIA_EXE;
            if (!UpdateUtil.StartUpdate(processArgs))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000407"));
                return;
            }
            LogHelper.WriteLog("DownLoadDialog===========升级程序已启动，退出 " + processArgs);
            Environment.Exit(0);
        }
    }
}
