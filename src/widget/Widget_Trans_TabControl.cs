/*
 * Owner-draws a TabControl: OnPaint fills, captions and outlines each tab header, while
 * OnPaintBackground fills the control white and draws one border around the page area.
 * DisplayRectangle is widened so pages cover the default margin, and the background border is
 * sized to sit just outside that widened area. Errors in each paint step are logged, not
 * propagated.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using DalneVia.contant;
using DalneVia.tools;

namespace DalneVia.widget
{
     public class Widget_Trans_TabControl:TabControl
    {
         /// <summary>
         /// Static, so one StringFormat and font set are shared by every instance; each constructor
         /// reassigns the same alignment to sf.
         /// </summary>
         private static StringFormat sf = new StringFormat();
         private static Font font = new System.Drawing.Font("宋体", 11F);
         private static Font font1 = new System.Drawing.Font("宋体", 9F);
        public Widget_Trans_TabControl()
        {
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Near;
            // UserPaint hands all drawing to OnPaint and OnPaintBackground; double buffering
            // avoids flicker, and ResizeRedraw repaints on resize.
            SetStyle(
               ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.SupportsTransparentBackColor |
               ControlStyles.AllPaintingInWmPaint|
               ControlStyles.OptimizedDoubleBuffer
                , true);
            UpdateStyles();
        }


        /// <summary>
        /// 控制绘制
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                // The whole loop sits in one try, so an exception on one tab skips the remaining
                // tabs for that paint.
                for (int i = 0; i < this.TabCount; i++)
                {
                    SolidBrush sb, fontbrush;
                    if (i == this.SelectedIndex)
                    {
                        sb = new SolidBrush(Color.White);
                        fontbrush = new SolidBrush(CustomStyle.GetFontColor());
                    }
                    else
                    {
                        sb = new SolidBrush(Color.FromArgb(249, 249, 249));
                        fontbrush = new SolidBrush(Color.Black);
                    }

                    RectangleF r1 = GetTabRect(i);

                    
                    g.FillRectangle(sb, r1);

                    // The caption starts 127 pixels right of the tab's left edge, keeps the tab
                    // width and gains 5 pixels of height; sf centres it vertically and aligns it
                    // to the near side.
                    r1 = new RectangleF(r1.X + 127, r1.Y, r1.Width, r1.Height + 5); //这里微调标签文本位置

                    g.DrawString(this.TabPages[i].Text, font, fontbrush, r1, sf);
                    sb.Dispose();
                    fontbrush.Dispose();

                    Rectangle r2 = GetTabRect(i);
                    //边框
                    r2 = new Rectangle(r2.X, r2.Y, r2.Width, r2.Height - 1);

                    // The rectangle is one pixel shorter than the tab, which lifts the outline's
                    // bottom line by one pixel.
                    ControlPaint.DrawBorder(g, r2, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid);

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Widget_Trans_TabControl.OnPaint======" + ex);
            }

        }


        /// <summary>
        /// 透明效果，否则界面上按钮会覆盖住tab节点
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rectangle = base.DisplayRectangle;
                // Grows the base area by 3 pixels on each side: a base of (4, 25, 192, 71) becomes
                // (1, 22, 198, 77).
                return new Rectangle(rectangle.Left - 3, rectangle.Top - 3, rectangle.Width + 6, rectangle.Height + 6);
            }
        }


        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                Graphics g = pevent.Graphics;

                PaintTransparentBackground(pevent.Graphics, this.ClientRectangle);


                Rectangle rectangle = base.DisplayRectangle;

                // Against the widened page area this starts one pixel higher and ends one pixel
                // further right and lower, so the top, right and bottom lines fall just outside
                // the pages while the left line shares their first column.
                Rectangle r2 = new Rectangle(rectangle.Left - 3, rectangle.Top - 4, rectangle.Width + 7, rectangle.Height + 8);

               ControlPaint.DrawBorder(g, r2, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid, ContantColor.COLOR_217_218_220, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Widget_Trans_TabControl.OnPaintBackground======" + ex);
            }
        }

        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect)
        {
            try
            {
                // Without a parent nothing is filled here, and only the border from
                // OnPaintBackground is drawn.
                if (Parent != null)
                {
                    clipRect.Offset(Location);
                    PaintEventArgs e = new PaintEventArgs(g, clipRect);
                    GraphicsState state = g.Save();
                    g.SmoothingMode = SmoothingMode.HighSpeed;
                    try
                    {
                        // Bounds is in parent coordinates; translating by -Location maps it onto
                        // the client area, e.g. Location (10, 20) moves Bounds from (10, 20) to
                        // (0, 0).
                        g.TranslateTransform(-Location.X, -Location.Y);
                        using LinearGradientBrush brush = new LinearGradientBrush(Bounds, Color.White, Color.White, LinearGradientMode.Vertical);
                        // The white-to-white gradient fills the area with plain white.
                        g.FillRectangle(brush, Bounds);
                    }
                    finally
                    {
                        // Restoring the saved state removes the translation before
                        // OnPaintBackground draws its border in client coordinates.
                        g.Restore(state);
                        clipRect.Offset(-Location.X, -Location.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Widget_Trans_TabControl.PaintTransparentBackground======" + ex);
            }
        }
    }
}
