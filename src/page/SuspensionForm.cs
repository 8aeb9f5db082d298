using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.tools;

namespace DalneVia.page
{
    /// <summary>
    /// 悬浮窗：屏幕右侧总在最前的小窗口，点击显示主界面
    /// </summary>
    public class SuspensionForm : Form
    {
        private readonly Label label_show = new Label();

        public SuspensionForm()
        {
            SuspendLayout();
            label_show.Dock = DockStyle.Fill;
            label_show.Font = new Font("宋体", 11F, FontStyle.Bold);
            label_show.ForeColor = ContantColor.COLOR_255_255_255;
            label_show.Text = ResourceCulture.GetString("TORDARIA000045");
            label_show.TextAlign = ContentAlignment.MiddleCenter;
            label_show.Cursor = Cursors.Hand;
            label_show.Click += new EventHandler(label_show_Click);

            BackColor = CustomStyle.GetButtonColor();
            ClientSize = new Size(60, 60);
            Controls.Add(label_show);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            Text = CustomStyle.GetTordariaName();
            StartPosition = FormStartPosition.Manual;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 20, area.Top + area.Height / 3);
            ResumeLayout(false);
        }

        private void label_show_Click(object sender, EventArgs e)
        {
            CommonUtil.ShowMainForm(LoginUtil.mainForm);
        }
    }
}
