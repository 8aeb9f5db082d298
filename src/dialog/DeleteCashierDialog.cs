using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 删除收银员确认框。On success form.isDelete is set to Contant.RESULT_SUCCESS_BUFFER, which
    /// the caller reads to reload the list.
    /// </summary>
    public class DeleteCashierDialog : Widget_Form
    {
        private readonly DelCashierForm form;

        private readonly Label label_title = new Label();
        private readonly Label label_msg = new Label();
        private readonly Widget_Button button_ok = new Widget_Button();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public DeleteCashierDialog(DelCashierForm form)
        {
            this.form = form;

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            BackColor = ContantColor.COLOR_255_255_255;
            ClientSize = new Size(320, 170);

            label_title.Text = ResourceCulture.GetString("TORDARIA000151");
            label_title.Font = new Font("宋体", 11F);
            label_title.ForeColor = ContantColor.COLOR_102_102_102;
            label_title.BackColor = ContantColor.COLOR_246_246_246;
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.Location = new Point(1, 1);
            label_title.Size = new Size(318, 34);

            label_msg.Text = ResourceCulture.GetString("TORDARIA000394");
            label_msg.Font = new Font("宋体", 11F);
            label_msg.ForeColor = ContantColor.COLOR_102_102_102;
            label_msg.TextAlign = ContentAlignment.MiddleCenter;
            label_msg.Location = new Point(15, 42);
            label_msg.Size = new Size(290, 72);

            button_ok.Text = ResourceCulture.GetString("TORDARIA000081");
            button_ok.Font = new Font("宋体", 11F);
            button_ok.Size = new Size(100, 34);
            button_ok.Location = new Point(50, 124);
            button_ok.Click += new EventHandler(button_ok_Click);

            button_cancel.Text = ResourceCulture.GetString("TORDARIA000393");
            button_cancel.Font = new Font("宋体", 11F);
            button_cancel.BackColor = ContantColor.COLOR_240_240_240;
            button_cancel.ForeColor = ContantColor.COLOR_102_102_102;
            button_cancel.Size = new Size(100, 34);
            button_cancel.Location = new Point(170, 124);
            button_cancel.Click += new EventHandler(button_cancel_Click);

            Controls.Add(label_title);
            Controls.Add(label_msg);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            AcceptButton = button_ok;
            KeyDown += new KeyEventHandler(DeleteCashierDialog_KeyDown);
            ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ContantColor.COLOR_217_218_220, ButtonBorderStyle.Solid);
        }

        private void DeleteCashierDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (ConfigConstantUtil.IsCloseDialog(e))
            {
                ConfigConstantUtil.CloseDialog(this);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            ConfigConstantUtil.CloseDialog(this);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                BaseResult result = TordariaService.getInstance().deleteTordariaUser(form);
                if (result == null || Contant.RESULT_SUCCESS != result.result)
                {
                    if (result != null && !StringsUtil.IsNullOrEmptyStr(result.message))
                    {
                        DialogsUtil.ShowMessageBoxTips(result.message);
                    }
                    else
                    {
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000308"));
                    }
                    ConfigConstantUtil.CloseDialog(this);
                    return;
                }
                form.isDelete = Contant.RESULT_SUCCESS_BUFFER;
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000309"));
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DeleteCashierDialog.button_ok_Click============" + ex);
            }
        }
    }
}
