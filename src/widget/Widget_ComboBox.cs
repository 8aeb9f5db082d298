using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Drop-down list that draws its own items: grey text on white, and a light blue fill behind
    /// the highlighted item. Items bound through DataSource are shown by DisplayMember.
    /// </summary>
    public class Widget_ComboBox : ComboBox
    {
        private readonly StringFormat sf = new StringFormat();

        public Widget_ComboBox()
        {
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                using (SolidBrush back = new SolidBrush(selected ? ContantColor.COLOR_193_206_232 : ContantColor.COLOR_255_255_255))
                {
                    e.Graphics.FillRectangle(back, e.Bounds);
                }

                // Index is -1 while nothing is selected: only the background is drawn then.
                if (e.Index >= 0 && e.Index < Items.Count)
                {
                    using (SolidBrush fore = new SolidBrush(ContantColor.COLOR_102_102_102))
                    {
                        e.Graphics.DrawString(GetItemText(Items[e.Index]), Font, fore, e.Bounds, sf);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Widget_ComboBox.OnDrawItem======" + ex);
            }
            base.OnDrawItem(e);
        }
    }
}
