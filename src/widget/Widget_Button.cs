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

        /// <summary>
        /// White text suits the theme fill only: on a transparent or white button the text is grey.
        /// A ForeColor the designer sets afterwards still wins.
        /// </summary>
        protected override void OnBackColorChanged(System.EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (BackColor.A == 0 || BackColor.ToArgb() == ContantColor.COLOR_255_255_255.ToArgb())
            {
                ForeColor = ContantColor.COLOR_102_102_102;
            }
        }
    }
}
