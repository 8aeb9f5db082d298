using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Tab control drawn by this class as a left menu: white items with grey text, the selected
    /// item filled light blue with a bar and text in the theme colour. Pages whose Tag is true are
    /// decorative and get no highlight; a page's ImageList picture is drawn in its item.
    /// </summary>
    public class Widget_TabControl : TabControl
    {
        private readonly StringFormat sf = new StringFormat();

        public Widget_TabControl()
        {
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            SetStyle(
               ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer
                , true);
            UpdateStyles();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                for (int i = 0; i < this.TabCount; i++)
                {
                    TabPage page = this.TabPages[i];
                    Rectangle r = GetTabRect(i);
                    bool selected = i == this.SelectedIndex && !true.Equals(page.Tag);

                    using (SolidBrush sb = new SolidBrush(selected ? ContantColor.COLOR_237_241_245 : ContantColor.COLOR_255_255_255))
                    {
                        g.FillRectangle(sb, r);
                    }

                    if (this.ImageList != null && page.ImageIndex >= 0 && page.ImageIndex < this.ImageList.Images.Count)
                    {
                        Image img = this.ImageList.Images[page.ImageIndex];
                        g.DrawImage(img, r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                    }

                    Color fontColor = selected ? CustomStyle.GetFontColor() : ContantColor.COLOR_102_102_102;
                    if (selected)
                    {
                        using (SolidBrush bar = new SolidBrush(fontColor))
                        {
                            g.FillRectangle(bar, r.X, r.Y, 3, r.Height);
                        }
                    }
                    using (SolidBrush fontbrush = new SolidBrush(fontColor))
                    {
                        g.DrawString(page.Text, this.Font, fontbrush, r, sf);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(GetType().Name + ".OnPaint======" + ex);
            }
        }

        /// <summary>
        /// Widens the page area by 3 pixels on every side so the page covers the default border.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rectangle = base.DisplayRectangle;
                return new Rectangle(rectangle.Left - 3, rectangle.Top - 3, rectangle.Width + 6, rectangle.Height + 6);
            }
        }

        /// <summary>
        /// White background with a separator line between the menu and the pages.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                Graphics g = pevent.Graphics;
                g.Clear(ContantColor.COLOR_255_255_255);
                int x = this.DisplayRectangle.Left - 1;
                using (Pen pen = new Pen(ContantColor.COLOR_217_218_220))
                {
                    g.DrawLine(pen, x, 0, x, this.Height);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(GetType().Name + ".OnPaintBackground======" + ex);
            }
        }
    }
}
