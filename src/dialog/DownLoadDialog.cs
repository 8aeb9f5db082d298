/*
 * Offers an update that has already been downloaded. It shows the new version name and its
 * description from CheckVersionClass. On the update button it unpacks the package and hands over
 * to an external updater. The package path is rebuilt from UpdateUtil.UPDATE_TEMP_PATH and the
 * name derived from verCode, so it must match the name the package was saved under. The updater
 * receives the unpacked folder, the program folder and the executable name. Once it has started,
 * this process ends at once.
 */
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
    public class DownLoadDialog : Widget_BorderForm
    {
        private readonly CheckVersionClass checkVersionClass;

        private readonly Label label_version = new Label();
        private readonly TextBox textBox_desc = new TextBox();
        private readonly Label label_tips = new Label();
        private readonly Widget_Button button_update = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        /// <summary>
        /// Cancelling or closing only dismisses the dialog. Nothing is unpacked until the update
        /// button is pressed.
        /// </summary>
        public DownLoadDialog(CheckVersionClass checkVersionClass)
        {
            this.checkVersionClass = checkVersionClass;

            SuspendLayout();
            InitFrame(420, 270, ResourceCulture.GetString("TORDARIA000345"), new EventHandler(Close_Click));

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
            // The box is read-only, multiline and scrolls, so a long change list fits the fixed
            // 90-pixel box and cannot be edited. TabStop false keeps keyboard focus off it.
            textBox_desc.Multiline = true;
            textBox_desc.ReadOnly = true;
            textBox_desc.TabStop = false;
            textBox_desc.ScrollBars = ScrollBars.Vertical;
            textBox_desc.Location = new Point(30, 78);
            textBox_desc.Size = new Size(360, 90);

            SetText(label_tips, ResourceCulture.GetString("TORDARIA000346"), ContantFont.Font_PLAIN_10, ContentAlignment.MiddleLeft, 30, 175, 360, 28);

            Controls.Add(label_version);
            Controls.Add(textBox_desc);
            Controls.Add(label_tips);
            AddOkCancel(button_update, ResourceCulture.GetString("TORDARIA000395"), new EventHandler(button_update_Click), button_cancel, 75, 225, 218, 120, 36);
            UseCloseKey();
            ResumeLayout(false);
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            // Joins the temp folder with the file name GetDownloadFileName gives for verCode.
            string rarPath = QrCodeUtil.CreateFileName(UpdateUtil.UPDATE_TEMP_PATH, UpdateUtil.GetDownloadFileName(checkVersionClass.verCode));
            // The package is unpacked into the same temp folder. If that fails, a tip is shown and
            // the program carries on with its current version.
            if (!FileUtil.unRAR(UpdateUtil.UPDATE_TEMP_PATH, rarPath))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000311"));
                return;
            }
            // Both folders are wrapped in quotes so that paths with spaces stay single arguments;
            // the executable name after them is not quoted. For example, folders T and P give "T"
            // "P" followed by a space and the exe name.
            string processArgs = "\"" + UpdateUtil.UPDATE_TEMP_PATH + "\" \"" + CommonUtil.getAppcationStartupPath() + "\" " + UpdateUtil.DALNEVIA_EXE;
            // If the updater cannot be started, a tip is shown and the program does not exit.
            if (!UpdateUtil.StartUpdate(processArgs))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000407"));
                return;
            }
            LogHelper.WriteLog("DownLoadDialog===========升级程序已启动，退出 " + processArgs);
            // Environment.Exit ends the whole process at once, without returning from
            // Application.Run or closing the other windows, so the updater runs with this program
            // gone.
            Environment.Exit(0);
        }
    }
}
