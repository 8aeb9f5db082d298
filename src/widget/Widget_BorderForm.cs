using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.result;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Borderless dialog window: white, a one-pixel border and a grey title bar, with an optional
    /// "×" and close-dialog key. The helpers build the parts the dialogs share (grey texts, bordered
    /// input boxes, the OK and cancel buttons) and give the tips of refused input and failed calls.
    /// </summary>
    public class Widget_BorderForm : Widget_Form
    {
        protected readonly Label label_title = new Label();
        /// <summary>
        /// The "×" of the title bar, null in windows without one
        /// </summary>
        protected Label label_close;
        /// <summary>
        /// Control focused once the window is shown; null leaves the focus where it is
        /// </summary>
        protected Control focusControl;

        /// <summary>
        /// Centred, top-most window of width x height, out of the taskbar. With close, a "×" at the
        /// right of the title bar calls it; it is added first so it lies over the title.
        /// </summary>
        protected void InitFrame(int width, int height, string title, EventHandler close)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(width, height);

            label_title.Text = title;
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(width - 2, 34);

            if (close != null)
            {
                label_close = new Label();
                label_close.Text = "×";
                label_close.Font = new Font("宋体", 14F);
                label_close.ForeColor = ContantColor.COLOR_102_102_102;
                label_close.BackColor = ContantColor.COLOR_246_246_246;
                label_close.TextAlign = ContentAlignment.MiddleCenter;
                label_close.Cursor = Cursors.Hand;
                label_close.Location = new Point(width - 35, 1);
                label_close.Size = new Size(34, 34);
                label_close.Click += close;
                Controls.Add(label_close);
            }
            Controls.Add(label_title);
        }

        /// <summary>
        /// The close-dialog key (QUICKCLOSEDIALOG) closes the window.
        /// </summary>
        protected void UseCloseKey()
        {
            KeyPreview = true;
            KeyDown += new KeyEventHandler(CloseKey_KeyDown);
        }

        private void CloseKey_KeyDown(object sender, KeyEventArgs e)
        {
            CloseByKey(e);
        }

        /// <summary>
        /// Closes the window when e is the close-dialog key; true if it was.
        /// </summary>
        protected bool CloseByKey(KeyEventArgs e)
        {
            if (!ConfigConstantUtil.IsCloseDialog(e))
            {
                return false;
            }
            ConfigConstantUtil.CloseDialog(this);
            return true;
        }

        /// <summary>
        /// Click of the "×" and of the cancel buttons
        /// </summary>
        protected void Close_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        /// <summary>
        /// Grey text in font at (left, top), width x height.
        /// </summary>
        protected static void SetText(Label label, string text, Font font, ContentAlignment align, int left, int top, int width, int height)
        {
            label.Text = text;
            label.Font = font;
            label.ForeColor = ContantColor.COLOR_102_102_102;
            label.TextAlign = align;
            label.Location = new Point(left, top);
            label.Size = new Size(width, height);
        }

        /// <summary>
        /// Bordered input box at (left, top), width wide: a borderless text box showing tips while empty.
        /// </summary>
        protected static void SetInput(Widget_Panel panel, Widget_TextBox textBox, string tips, int left, int top, int width)
        {
            panel.BackColor = ContantColor.COLOR_255_255_255;
            panel.Location = new Point(left, top);
            panel.Size = new Size(width, 34);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Font = ContantFont.Font_PLAIN_10;
            textBox.BackGroupText = tips;
            textBox.Location = new Point(8, 7);
            textBox.Size = new Size(width - 16, 20);
            panel.Controls.Add(textBox);
        }

        /// <summary>
        /// Caption at the left and the input box (up to 32 characters) after it, both added to the window.
        /// </summary>
        protected void AddCaptionInput(Label label, string caption, Widget_Panel panel, Widget_TextBox textBox, string tips, int top, int captionWidth, int width)
        {
            SetText(label, caption, ContantFont.Font_PLAIN_10, ContentAlignment.MiddleLeft, 30, top, captionWidth, 34);
            SetInput(panel, textBox, tips, 30 + captionWidth, top, width);
            textBox.Custom_MaxLength = 32;
            Controls.Add(label);
            Controls.Add(panel);
        }

        /// <summary>
        /// Button in the theme colour and the dialog font at (left, top).
        /// </summary>
        protected static void SetButton(Widget_Button button, string text, int left, int top, int width, int height)
        {
            button.Text = text;
            button.Font = new Font("宋体", 11F);
            button.Size = new Size(width, height);
            button.Location = new Point(left, top);
        }

        /// <summary>
        /// Grey cancel button; a click closes the window.
        /// </summary>
        protected void SetCancel(Widget_Button button, int left, int top, int width, int height)
        {
            SetButton(button, ResourceCulture.GetString("TORDARIA000393"), left, top, width, height);
            button.BackColor = ContantColor.COLOR_240_240_240;
            button.ForeColor = ContantColor.COLOR_102_102_102;
            button.Click += new EventHandler(Close_Click);
        }

        /// <summary>
        /// The accept button ok and the cancel button on one line, both added to the window.
        /// </summary>
        protected void AddOkCancel(Widget_Button ok, string okText, EventHandler okClick, Widget_Button cancel, int okLeft, int cancelLeft, int top, int width, int height)
        {
            SetButton(ok, okText, okLeft, top, width, height);
            ok.Click += okClick;
            SetCancel(cancel, cancelLeft, top, width, height);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
        }

        /// <summary>
        /// When isWrong, shows the tip of key and puts the focus in box; returns isWrong.
        /// </summary>
        protected static bool IsRefused(bool isWrong, string key, Control box)
        {
            if (isWrong)
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString(key));
                box.Focus();
            }
            return isWrong;
        }

        /// <summary>
        /// True when the server call succeeded; else shows the server's message, or the tip of
        /// failKey when it sent none.
        /// </summary>
        protected static bool IsSuccess(BaseResult result, string failKey)
        {
            if (result != null && Contant.RESULT_SUCCESS == result.result)
            {
                return true;
            }
            DialogsUtil.ShowMessageBoxTips(result != null && !StringsUtil.IsNullOrEmptyStr(result.message) ? result.message : ResourceCulture.GetString(failKey));
            return false;
        }

        /// <summary>
        /// Runs method on the window's thread, from a background thread; nothing once the window is gone.
        /// </summary>
        protected void RunOnUi(MethodInvoker method)
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    BeginInvoke(method);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Widget_BorderForm.RunOnUi============" + ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (focusControl != null)
            {
                focusControl.Focus();
            }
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
