using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Framed window of the login: white, the logo, a fixed size and no maximize box. The helpers
    /// build the hint text boxes and the save and back buttons of the dialogs it opens.
    /// </summary>
    public class Widget_LoginForm : Form
    {
        /// <summary>
        /// A login window stands centred on the screen and sees the keys first; a dialog stands over
        /// its parent, out of the taskbar, without a minimize box.
        /// </summary>
        protected void InitFrame(int width, int height, string title, bool isDialog)
        {
            Icon = CustomPic.GetCustomPic_Logo();
            Text = title;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(width, height);
            FormBorderStyle = isDialog ? FormBorderStyle.FixedDialog : FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            if (isDialog)
            {
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                KeyPreview = true;
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// Text box at (left, top), width wide, showing tips while empty.
        /// </summary>
        protected static void SetHintBox(Widget_TextBox textBox, string tips, int left, int top, int width)
        {
            textBox.Font = ContantFont.Font_PLAIN_10;
            textBox.BackGroupText = tips;
            textBox.Location = new Point(left, top);
            textBox.Size = new Size(width, 26);
        }

        /// <summary>
        /// Save (the accept button) and back (the cancel button, which closes the dialog) at top,
        /// both added to the window.
        /// </summary>
        protected void AddSaveBack(Widget_Button save, Widget_Button back, int top, EventHandler saveClick)
        {
            save.Text = ResourceCulture.GetString("TORDARIA000018");
            save.Font = ContantFont.Font_PLAIN_10;
            save.Location = new Point(30, top);
            save.Size = new Size(130, 34);
            save.Click += saveClick;

            back.Text = ResourceCulture.GetString("TORDARIA000019");
            back.Font = ContantFont.Font_PLAIN_10;
            back.BackColor = ContantColor.COLOR_217_218_220;
            back.ForeColor = ContantColor.COLOR_102_102_102;
            back.Location = new Point(180, top);
            back.Size = new Size(130, 34);
            back.DialogResult = DialogResult.Cancel;

            AcceptButton = save;
            CancelButton = back;
            Controls.Add(save);
            Controls.Add(back);
        }
    }
}
