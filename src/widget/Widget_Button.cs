using System.Windows.Forms;
using DalneVia.contant;

namespace DalneVia.widget
{
    /// <summary>
    /// Flat button without a border, filled with the theme button colour and white text. The
    /// designer and SetStyle may still assign BackColor and ForeColor afterwards.
    /// </summary>
    public class Widget_Button : Button
    {
        public Widget_Button()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            UseVisualStyleBackColor = false;
            BackColor = CustomStyle.GetButtonColor();
            ForeColor = ContantColor.COLOR_255_255_255;
            Cursor = Cursors.Hand;
        }
    }
}
