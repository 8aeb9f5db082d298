/*
 * A TextBox with a disabled child Label laid over it as hint text, shown while the box is empty
 * and hidden once the user clicks or types. The Text setter, OnTextChanged and OnMouseLeave each
 * derive the label's visibility from whether Text is empty, while OnMouseDown hides it whatever
 * the text. The remaining properties pass straight through to the box's size and length or to the
 * label's position.
 */
using System;
using System.Windows.Forms;
using DalneVia.contant;
using System.Drawing;

namespace DalneVia.widget
{
    public class Widget_TextBox : TextBox
    {
        /// <summary>
        /// Hint label, fixed at 200 by 20 pixels by the constructor, so longer hint text is
        /// clipped.
        /// </summary>
        private readonly Label lblwaterText = new Label();
        public Widget_TextBox()
        {
            lblwaterText.BorderStyle = BorderStyle.None;
            lblwaterText.Enabled = false;
            lblwaterText.BackColor = Color.White;
            lblwaterText.Top = 0;
            lblwaterText.Left = 2;
            lblwaterText.Width = 200;
            lblwaterText.Height = 20;
            lblwaterText.Font = ContantFont.Font_PLAIN_10;
            lblwaterText.FlatStyle = FlatStyle.System;
            // Added as a child control, so its Top and Left are relative to the text box, not the
            // form.
            Controls.Add(lblwaterText);
        }

        [System.ComponentModel.Category("扩展属性"), System.ComponentModel.Description("显示的提示信息")]
        public string BackGroupText
        {
            get { return lblwaterText.Text; }
            set { lblwaterText.Text = value; }
        }
        /// <summary>
        /// 是否自动调整大小
        /// </summary>
        public bool Custom_AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // With AutoSize on, a single-line TextBox keeps a font-derived height, so
                // Custom_Height may not take effect.
                base.AutoSize = value;
            }
        }
        /// <summary>
        /// 控件高格
        /// </summary>
        public int Custom_Height
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }
        /// <summary>
        /// 文本框可输入最大长度
        /// </summary>
        public int Custom_MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                base.MaxLength = value;
            }
        }
        /// <summary>
        /// 控件宽格
        /// </summary>
        public int Custom_Width
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        /// <summary>
        /// 唯一标签top
        /// </summary>
        public int Custom_LabelTop
        {
            get
            {
                return lblwaterText.Top;
            }
            set
            {
                lblwaterText.Top = value;
            }
        }
        /// <summary>
        /// 唯一标签Left
        /// </summary>
        public int Custom_LabelLeft
        {
            get
            {
                return lblwaterText.Left;
            }
            set
            {
                lblwaterText.Left = value;
            }
        }

        /// <summary>
        /// 当前文本框的值property Text
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // Set here as well as in OnTextChanged because that event is not raised when the
                // new value equals the current text; assigning an empty string after a mouse-down
                // hid the label shows it again.
                lblwaterText.Visible = value == string.Empty;
                base.Text = value;
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            lblwaterText.Visible = Text == string.Empty;
            base.OnTextChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Hides the hint on any click, even while the box is still empty; OnMouseLeave shows
            // it again in that case.
            this.lblwaterText.Visible = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.lblwaterText.Visible = Text == string.Empty;
            base.OnMouseLeave(e);
        }
    }
}
