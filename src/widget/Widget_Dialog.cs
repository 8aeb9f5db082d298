using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Small modal message box: a title bar, the message and an OK button. OK, Enter and Esc all
    /// close it. Callers may set StartPosition and Location before ShowDialog.
    /// </summary>
    public class Widget_Dialog : Widget_Form
    {
        private readonly Label label_title = new Label();
        private readonly Label label_msg = new Label();
        private readonly Widget_Button button_ok = new Widget_Button();

        public Widget_Dialog(string msg)
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(320, 170);

            //标题
            label_title.Text = ResourceCulture.GetString("TORDARIA000400");
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(318, 34);

            //提示内容
            label_msg.Text = msg;
            label_msg.Font = new Font("宋体", 11F);
            label_msg.ForeColor = ContantColor.COLOR_102_102_102;
            label_msg.TextAlign = ContentAlignment.MiddleCenter;
            label_msg.Location = new Point(15, 42);
            label_msg.Size = new Size(290, 72);

            //确定
            button_ok.Text = ResourceCulture.GetString("TORDARIA000081");
            button_ok.Font = new Font("宋体", 11F);
            button_ok.Size = new Size(100, 34);
            button_ok.Location = new Point(110, 124);
            button_ok.DialogResult = DialogResult.OK;

            Controls.Add(label_title);
            Controls.Add(label_msg);
            Controls.Add(button_ok);
            AcceptButton = button_ok;
            CancelButton = button_ok;
            ResumeLayout(false);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            button_ok.Focus();
        }

        /// <summary>
        /// The window has no frame, so a one-pixel border is drawn around it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }
    }
}
