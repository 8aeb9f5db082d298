/*
 * Handles part of the main window's behaviour: the six-row refund list, the balance tab's buttons
 * and begin-date picker, and global hot key messages. Every refund list cell and row panel shares
 * one click handler and one pair of hover handlers, which pass the sender to TabPageFlowModule to
 * find the row, so the same code serves all six rows. A click looks up that row's refund number,
 * queries the refund detail, keeps the result in refundDetailClass and hands it to
 * TabPageRefundModule for display. WndProc intercepts WM_HOTKEY. One hot key reads a payment
 * amount by the configured capture method, normalises it with JudgeMoneyUnit and opens a
 * PayAssistantForm with it; the other passes the main form to CommonUtil.OperateMainForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.page
{
    public partial class MainForm : Widget_Form
    {
        /// <summary>
        /// Subscribes all thirty row cells and the six row panels to the refund list's click,
        /// mouse-enter and mouse-leave handlers. Each += adds a further subscription, so calling
        /// this more than once would make every handler run several times per event.
        /// </summary>
        private void setFlowRefundListMouseClick()
        {

            // Column 3 of each row is a TextBox rather than a Label, but it is wired the same way
            // so that a click anywhere on the row opens that row's detail.
            this.label_flow_refund_data_1_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_1_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.textBox_flow_refund_data_1_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_1_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_1_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_2_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_2_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.textBox_flow_refund_data_2_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_2_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_2_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_3_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_3_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.textBox_flow_refund_data_3_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_3_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_3_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_4_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_4_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.textBox_flow_refund_data_4_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_4_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_4_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_5_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_5_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.textBox_flow_refund_data_5_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_5_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_5_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_6_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_6_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.textBox_flow_refund_data_6_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_6_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.label_flow_refund_data_6_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);

            // The row panels are subscribed too, so a click on the space between cells also counts
            // as a click on the row.
            this.panel_flow_refund_data_1.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.panel_flow_refund_data_2.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.panel_flow_refund_data_3.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.panel_flow_refund_data_4.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.panel_flow_refund_data_5.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);
            this.panel_flow_refund_data_6.Click += new System.EventHandler(this.SearchRefundOrderDetail_Click);



            //====================================================================================================
            this.label_flow_refund_data_1_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_1_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.textBox_flow_refund_data_1_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_1_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_1_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            // The panel is hooked alongside its five cells so the row is also highlighted while
            // the pointer is over the space between cells.
            this.panel_flow_refund_data_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_2_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_2_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.textBox_flow_refund_data_2_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_2_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_2_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.panel_flow_refund_data_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_3_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_3_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.textBox_flow_refund_data_3_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_3_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_3_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.panel_flow_refund_data_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_4_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_4_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.textBox_flow_refund_data_4_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_4_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_4_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.panel_flow_refund_data_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_5_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_5_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.textBox_flow_refund_data_5_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_5_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_5_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.panel_flow_refund_data_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_6_1.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_6_2.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.textBox_flow_refund_data_6_3.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_6_4.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.label_flow_refund_data_6_5.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);
            this.panel_flow_refund_data_6.MouseEnter += new System.EventHandler(this.label_flow_refund_data_MouseEnter);


            //====================================================================================================
            this.label_flow_refund_data_1_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_1_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.textBox_flow_refund_data_1_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_1_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_1_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            // Every control that can turn a row's highlight on is also hooked here to turn it back
            // to white.
            this.panel_flow_refund_data_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_2_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_2_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.textBox_flow_refund_data_2_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_2_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_2_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.panel_flow_refund_data_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_3_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_3_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.textBox_flow_refund_data_3_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_3_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_3_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.panel_flow_refund_data_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_4_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_4_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.textBox_flow_refund_data_4_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_4_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_4_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.panel_flow_refund_data_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_5_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_5_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.textBox_flow_refund_data_5_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_5_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_5_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.panel_flow_refund_data_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_6_1.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_6_2.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.textBox_flow_refund_data_6_3.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_6_4.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.label_flow_refund_data_6_5.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
            this.panel_flow_refund_data_6.MouseLeave += new System.EventHandler(this.label_flow_refund_data_MouseLeave);
        }



        //=============事件处理函数===========
        private void SearchRefundOrderDetail_Click(object sender, EventArgs e)
        {
            // This is the shared click handler for every cell and panel of the refund list.
            // Anything thrown, including from a missing merchant model or a failed query, is
            // caught and logged, so no exception escapes the UI event.
            try
            {


                // TabPageFlowModule maps the clicked control to its row and returns that row's
                // refund number. An empty result ends the click with no query and no message.
                string outRefundNo = TabPageFlowModule.GetDetailOutRefundNo(sender, this);
                if (StringsUtil.IsNullOrEmptyStr(outRefundNo))
                {
                    return;
                }


                // The query uses the merchant id and signing key held in the shared
                // CommonUtil.mchModel. If that model is null, the resulting exception is caught
                // and logged below.
                MchModel mchModel = CommonUtil.mchModel;
                SearchRefundOrderForm form = new SearchRefundOrderForm();
                form.outRefundNo = outRefundNo;
                form.mchId = mchModel.mchId; //商户号mch_id
                form.signKey = mchModel.signKey; //签名秘钥


                // The previous detail is cleared before the query. If the query fails or throws,
                // refundDetailClass then stays null instead of still pointing at another refund.
                this.refundDetailClass = null;
                RefundDetailResult resultModel = TordariaService.getInstance().queryRefundDetail(form);
                // A null response, a result other than Contant.RESULT_SUCCESS and a missing
                // message body are all treated the same way: a localised tip is shown and nothing
                // is displayed.
                if (resultModel == null || Contant.RESULT_SUCCESS != resultModel.result || resultModel.messageClass == null)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000286"));
                    return;
                }



                // The detail is stored in the form field as well as passed for display, so the
                // field matches the detail that was last shown successfully.
                this.refundDetailClass = resultModel.messageClass;

                TabPageRefundModule.ToShowRefundDetail(resultModel.messageClass, this);//审核退款界面


                // Focus moves to the tab control and away from the clicked cell, which may be a
                // TextBox.
                tabControl.Focus();

            }
            catch (Exception es)
            {
                LogHelper.WriteLog("MainForm.SearchRefundOrderDetail_Click==========" + es);
            }
        }

        private void label_flow_refund_data_MouseEnter(object sender, EventArgs e)
        {
            // Highlights the whole row under the pointer. TabPageFlowModule resolves the sender to
            // its row, so one handler serves all six rows.
            TabPageFlowModule.SetRefundRowDataColorEffect(sender, this, ContantColor.COLOR_237_241_245);
        }

        private void label_flow_refund_data_MouseLeave(object sender, EventArgs e)
        {
            // Restores the row to white when the pointer leaves any of its controls.
            TabPageFlowModule.SetRefundRowDataColorEffect(sender, this, Color.White);
        }

        private void button_banlance_search_Click(object sender, EventArgs e)
        {
            // The cached balance total is dropped first, so the search recomputes it rather than
            // reusing a value from an earlier query.
            CacheUtil.RemoveCache(CacheUtil.CACHEKEY_BANLANCE_TOTAL);
            TabPageBanlanceModule.SearchBanlanceData(this);
        }

        private void button_banlance_print_Click(object sender, EventArgs e)
        {
            // Prints from whatever data the balance tab currently holds and does not re-run the
            // search first.
            TabPageBanlanceModule.PrintBalance(this);
        }

        private void dateTimePicker_banlance_begin_ValueChanged(object sender, EventArgs e)
        {
            // Checks the picked begin time against the end of today (23:59). When
            // DateUtil.DaysDiff rejects it, the picker snaps back to midnight of the picked day.
            string beginTime = this.dateTimePicker_banlance_begin.Text;
            if (!StringsUtil.IsNullOrEmptyStr(beginTime))
            {
                DateTime dateTime = DateTime.Now;
                // Formatting the current time with ToString and parsing it back drops the
                // sub-second part; only the yyyy-MM-dd part is used below.
                dateTime = Convert.ToDateTime(dateTime.ToString());
                bool result = DateUtil.DaysDiff(dateTime.ToString("yyyy-MM-dd") + " 23:59", beginTime, 1);
                if (!result)
                {
                    // For example, a picked value of some day at 14:30 is rewritten as that day at
                    // 00:00. Setting Text can raise ValueChanged again; on that pass the time is
                    // already 00:00, so the same text is written and the handler settles.
                    dateTime = Convert.ToDateTime(beginTime);
                    String begin = dateTime.ToString("yyyy-MM-dd") + " 00:00";
                    this.dateTimePicker_banlance_begin.Text = begin;
                }
            }
        }





        /// <summary>
        /// Watches every window message for WM_HOTKEY and dispatches on the hot key id carried in
        /// WParam. All messages, hot keys included, are then passed on to the base WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msgId = m.Msg;//消息ID

            if (msgId == 0x0312)//WM_HOTKEY
            {
                try
                {

                    // Both sides of the comparison are converted to strings, so it matches when
                    // the numeric id in WParam equals the HotKeyUtil constant.
                    string wParam = m.WParam.ToString();
                    if (wParam.Equals(Convert.ToString(HotKeyUtil.HOTKEY_WPARAM_8801)))
                    {
                        #region

                        // payMoneyText stays empty and focusHandle stays 0 unless a capture mode
                        // below fills them. PayAssistantForm receives both either way.
                        string payMoneyText = string.Empty;
                        int focusHandle = 0;//是否执行了抓取焦点操作

                        // The configuration is fetched on every hot key press rather than held in
                        // a field here.
                        ConfigModel configModel = ConfigUtil.getAgainClearConfigModel();


                        CommonUtil.CloseAllForm();//关闭所有form
                        CommonUtil.MiniForm(this);




                        // PAY_GETMONEY selects how the amount is captured: "0" skips capture, "1"
                        // reads the focused control's text, "2" reads an image at a configured
                        // path and "3" captures nothing. Any other value also leaves the amount
                        // empty.
                        if (!"0".Equals(configModel.PAY_GETMONEY))
                        {
                            if ("1".Equals(configModel.PAY_GETMONEY))//抓取控件实际值判断
                            {
                                // These three handles identify this thread, the foreground window
                                // and the thread that owns that window, which the attachment below
                                // needs.
                                IntPtr cth = Win32Api.GetCurrentThreadId();
                                IntPtr gpt = Win32Api.GetForegroundWindow();
                                IntPtr tptr = Win32Api.GetWindowThreadProcessId(gpt, IntPtr.Zero);

                                // GetFocus only returns a handle for windows on the calling
                                // thread's input queue. Attaching our thread to the foreground
                                // window's thread is what lets it return the till's focused
                                // control instead of zero. PayAssistantForm undoes the attachment
                                // when it closes, after handing the focus back to that control.
                                Win32Api.AttachThreadInput(tptr, cth, 1);
                                IntPtr fptr = Win32Api.GetFocus();
                                StringBuilder sb = new StringBuilder(1024);
                                // The focused control's handle is kept so it can be passed to
                                // PayAssistantForm. It is 0 whenever capture mode 1 did not run.
                                focusHandle = fptr.ToInt32();
                                // The buffer capacity and the maximum length passed in the message
                                // are both 1024, so the copied text fits the StringBuilder.
                                Win32Api.SendMessage(focusHandle, 0x000D, 1024, sb);//WM_GETTEXT
                                payMoneyText = MainForm.JudgeMoneyUnit(configModel.PAY_MONEYUNIT, sb.ToString());

                            }
                            else if ("2".Equals(configModel.PAY_GETMONEY))//截取图片判断
                            {
                                // PAY_GETMONEY_LOCATION gives the image path. When it is empty, no
                                // capture is attempted and the amount stays empty.
                                string monitorPicturePath = configModel.PAY_GETMONEY_LOCATION;
                                if (!StringsUtil.IsNullOrEmptyStr(monitorPicturePath))
                                {

                                    string picLevel = configModel.PAY_SCREENLEVEL;
                                    // PAY_SCREENLEVEL "2" tries OcrUtil first and falls back to
                                    // PointMoneyUtil when OCR yields nothing usable; any other
                                    // level uses the reverse order. Each reading passes through
                                    // JudgeMoneyUnit, so an unusable reading comes back empty and
                                    // triggers the fallback.
                                    if ("2".Equals(picLevel))//最佳通过Tesseract-OCR判断
                                    {
                                        payMoneyText = JudgeMoneyUnit(configModel.PAY_MONEYUNIT,OcrUtil.GetMoneyOcr(monitorPicturePath));
                                        if (StringsUtil.IsNullOrEmptyStr(payMoneyText))
                                        {
                                            payMoneyText = JudgeMoneyUnit(configModel.PAY_MONEYUNIT,PointMoneyUtil.GetPointCenterMoney(monitorPicturePath));
                                        }
                                    }
                                    else//通过取点算法判断
                                    {
                                            payMoneyText = JudgeMoneyUnit(configModel.PAY_MONEYUNIT, PointMoneyUtil.GetPointCenterMoney(monitorPicturePath));
                                        if (StringsUtil.IsNullOrEmptyStr(payMoneyText))
                                        {
                                            payMoneyText = JudgeMoneyUnit(configModel.PAY_MONEYUNIT, OcrUtil.GetMoneyOcr(monitorPicturePath));
                                        }
                                    }


                                }
                            }
                            else if ("3".Equals(configModel.PAY_GETMONEY))//无
                            {
                                payMoneyText = string.Empty;
                            }
                        }


                        // The captured amount and focusHandle go into the assistant form, and an
                        // empty amount is passed through unchanged.
                        PayAssistantForm form = new PayAssistantForm(this, payMoneyText, focusHandle);

                        // PAY_CLARITY is a percentage. Empty or non-numeric values fall back to
                        // "90", so Opacity becomes 90 / 100 = 0.9.
                        if (StringsUtil.IsNullOrEmptyStr(configModel.PAY_CLARITY) || !StringsUtil.IsNumericOnly(configModel.PAY_CLARITY))
                        {
                            configModel.PAY_CLARITY = "90";
                        }
                        form.Opacity = double.Parse(configModel.PAY_CLARITY) / 100;
                        form.TopMost = true;
                        try
                        {
                            // Reading form.Handle creates the assistant's window handle before it
                            // is shown. A failure here is only logged, and the form is still shown
                            // and focused.
                            if (form.Handle != GetF())
                            {
                                SetF(form.Handle);
                            }
                        }
                        catch (Exception es)
                        {
                            LogHelper.WriteLog("WndProc响应热键设置焦点失败============" + es);
                        }
                        // Show is non-modal, so WndProc returns and the main form keeps processing
                        // messages while the assistant is open.
                        form.Show();
                        form.Focus();
                        #endregion
                    }
                    else if (wParam.Equals(Convert.ToString(HotKeyUtil.HOTKEY_WPARAM_8802)))
                    {
                        // The second hot key id passes the main form to CommonUtil.OperateMainForm
                        // instead of opening the assistant.
                        CommonUtil.OperateMainForm(this);
                    }
                }
                catch (Exception es)
                {
                    // Exceptions from either hot key are logged and swallowed, so the message
                    // still reaches base.WndProc below.
                    LogHelper.WriteLog("WndProc响应热键出现异常============" + es);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Cleans a captured amount and checks it against the configured unit. Commas and the ￥
        /// sign are removed and the text is trimmed, so "￥1,234.50 " becomes "1234.50". Unit "1"
        /// keeps the text only if StringsUtil accepts it as a number. Unit "2" requires digits only
        /// and converts the text with MoneyUtil.formatMoneyFenZhYuan. An empty or unrecognised unit
        /// returns the cleaned text unchecked. Empty input, a rejected amount and any exception all
        /// yield an empty string.
        /// </summary>
        public static string JudgeMoneyUnit(string unit,string payMoneyText)
        {
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(payMoneyText))
                {
                    return string.Empty;
                }

                payMoneyText = payMoneyText.Replace(",", "").Replace("￥", "").Trim();
                if (!StringsUtil.IsNullOrEmptyStr(unit))
                {


                    if ("1".Equals(unit))//元
                    {
                        // For this unit either StringsUtil check is enough to accept the value, so
                        // text that passes only IsNumber is kept as well.
                        if (!StringsUtil.IsNumber(payMoneyText) && !StringsUtil.IsNumericOnly(payMoneyText))
                        {
                            LogHelper.WriteLog("HOTKEY_WPARAM_8801抓取文本金额错误===单位[元]：获取金额：============" + payMoneyText);
                            payMoneyText = string.Empty;
                        }
                    }
                    else if ("2".Equals(unit))//分
                    {
                        // For this unit only IsNumericOnly counts, so text that fails it is logged
                        // and dropped even if IsNumber would accept it.
                        if (!StringsUtil.IsNumericOnly(payMoneyText))
                        {
                            LogHelper.WriteLog("HOTKEY_WPARAM_8801抓取文本金额错误===单位[分]：获取金额：============" + payMoneyText);
                            payMoneyText = string.Empty;

                        }
                        else
                        {
                            // The value MoneyUtil returns replaces the digits-only text and is
                            // what the method returns.
                            payMoneyText = MoneyUtil.formatMoneyFenZhYuan(payMoneyText);
                        }
                    }
                }
                return payMoneyText;
            }
            catch(Exception es)
            {
                LogHelper.WriteLog("WndProc响应热键JudgeMoneyUnit:============" + es);
            }
            return string.Empty;
        }
    }
}
