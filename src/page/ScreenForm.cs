/*
 * Lets the user drag a box over a frozen picture of the primary screen, then reports that box,
 * with the text OCR reads there, to a SetupsForm. init captures the desktop, shows this borderless
 * topmost form modally over the whole primary screen, and disposes the capture once the form
 * closes. Mouse down starts a box and moves resize it. Mouse up converts the box to screen pixels,
 * hides the form, runs OCR and calls setOcrResult before closing.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DalneVia.tools;

namespace DalneVia.page
{
    /// <summary>
    /// 抓屏坐标选择：a full-screen picture of the desktop under a dark veil; the cashier drags a
    /// box around the till's amount. The box is given back as "x:y:w:h" in screen pixels together
    /// with what OcrUtil reads there, through SetupsForm.setOcrResult. Esc or a right click
    /// cancels.
    /// </summary>
    public class ScreenForm : Form
    {
        private SetupsForm setupsForm;
        private Bitmap screenImg;
        private Point startPoint;
        /// <summary>
        /// Holds client coordinates of the drag. Empty means no box, and OnPaint then draws the
        /// whole screen veiled.
        /// </summary>
        private Rectangle selectRect = Rectangle.Empty;
        private bool isDraw = false;

        public ScreenForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // Only the primary screen is covered, so a box can only be picked there. Because the
            // form has no border, client pixels line up with the capture.
            Bounds = Screen.PrimaryScreen.Bounds;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            Cursor = Cursors.Cross;
            DoubleBuffered = true;
            MouseDown += new MouseEventHandler(ScreenForm_MouseDown);
            MouseMove += new MouseEventHandler(ScreenForm_MouseMove);
            MouseUp += new MouseEventHandler(ScreenForm_MouseUp);
            KeyDown += new KeyEventHandler(ScreenForm_KeyDown);
        }

        public void init(SetupsForm setupsForm)
        {
            this.setupsForm = setupsForm;
            // The capture is taken before ShowDialog, so this form is not in the picture.
            screenImg = OcrUtil.getDesktopScreenImg();
            ShowDialog();
            // ShowDialog returns only after the form has closed, so nothing paints the bitmap once
            // it is disposed.
            screenImg.Dispose();
        }

        /// <summary>
        /// OnPaint draws over the whole client area, so no background is painted first.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(screenImg, 0, 0);
            using (SolidBrush veil = new SolidBrush(Color.FromArgb(120, 0, 0, 0)))
            {
                e.Graphics.FillRectangle(veil, ClientRectangle);
            }
            if (selectRect.Width > 0 && selectRect.Height > 0)
            {
                //选中区域不加遮罩
                e.Graphics.DrawImage(screenImg, selectRect, selectRect, GraphicsUnit.Pixel);
                e.Graphics.DrawRectangle(Pens.Red, selectRect);
            }
        }

        private void ScreenForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click cancels; any other button starts a new box.
            if (e.Button == MouseButtons.Right)
            {
                Close();
                return;
            }
            isDraw = true;
            startPoint = e.Location;
            selectRect = Rectangle.Empty;
            Invalidate();
        }

        private void ScreenForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDraw)
            {
                return;
            }
            // Any drag direction is normalised. For example, a drag from (300,200) to (100,50)
            // gives left 100, top 50, width 200 and height 150.
            selectRect = Rectangle.FromLTRB(Math.Min(startPoint.X, e.X), Math.Min(startPoint.Y, e.Y), Math.Max(startPoint.X, e.X), Math.Max(startPoint.Y, e.Y));
            Invalidate();
        }

        private void ScreenForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isDraw)
            {
                return;
            }
            // The release point is applied first, so a drag whose last move was missed still ends
            // at the release point.
            ScreenForm_MouseMove(sender, e);
            isDraw = false;
            // A click without a drag leaves the form open for another try.
            if (selectRect.Width <= 0 || selectRect.Height <= 0)
            {
                return;
            }
            Rectangle rect = RectangleToScreen(selectRect);
            // For the box above on a screen at origin 0,0, this gives "100:50:200:150".
            string point = rect.X + ":" + rect.Y + ":" + rect.Width + ":" + rect.Height;
            //先隐藏遮罩，等屏幕重绘后再识别
            Hide();
            Application.DoEvents();
            Thread.Sleep(200);
            string ocrResult = OcrUtil.GetMoneyOcr(point);
            setupsForm.setOcrResult(point, ocrResult);
            Close();
        }

        private void ScreenForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
