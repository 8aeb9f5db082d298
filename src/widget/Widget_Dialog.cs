using System.Drawing;
using System.Windows.Forms;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Small modal message box: a title bar, the message and an OK button. OK, Enter and Esc all
    /// close it. Callers may set StartPosition and Location before ShowDialog.
    /// </summary>
    public class Widget_Dialog : Widget_BorderForm
    {
        private readonly Label label_msg = new Label();
        private readonly Widget_Button button_ok = new Widget_Button();

        public Widget_Dialog(string msg)
        {
            SuspendLayout();
            InitFrame(320, 170, ResourceCulture.GetString("TORDARIA000400"), null);

            //提示内容
            SetText(label_msg, msg, new Font("宋体", 11F), ContentAlignment.MiddleCenter, 15, 42, 290, 72);

            //确定
            SetButton(button_ok, ResourceCulture.GetString("TORDARIA000081"), 110, 124, 100, 34);
            button_ok.DialogResult = DialogResult.OK;

            Controls.Add(label_msg);
            Controls.Add(button_ok);
            AcceptButton = button_ok;
            CancelButton = button_ok;
            focusControl = button_ok;
            ResumeLayout(false);
        }
    }
}
