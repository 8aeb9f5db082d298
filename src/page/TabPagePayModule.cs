/*
 * Turns the amount typed on the pay tab into a payment: PayInputMoney edits the amount label one
 * key at a time and keeps a grouped copy for display, and ToPay checks that amount, converts it
 * and opens the dialog for the chosen pay type. label_select_paytype.Text holds the current type,
 * PayUtil.MICROPAY or PayUtil.NATIVE. SelectScanBtn and SelectQrCodeBtn set it together with the
 * two buttons' images and colours, ChangePayType toggles between them, and SelectToPay reads it
 * before calling ToPay. Once a dialog has been opened or the native tip shown, both amount labels
 * go back to zero.
 */
using System;
using System.Text;
using DalneVia.tools;
using DalneVia.model;
using DalneVia.dialog;

namespace DalneVia.page
{
    public class TabPagePayModule
    {

        /// <summary>
        /// 去收款
        /// </summary>
        public static void ToPay(String type, MainForm mainForm)
        {
            try
            {
                String moneySymbol = mainForm.label_pay_input_money.Text;
                // The label holds a symbol prefix before the digits; empty or length 1 means
                // nothing was typed, so it returns without a tip.
                if (StringsUtil.IsNullOrEmptyStr(moneySymbol) || 1 == moneySymbol.Length)
                {
                    return;
                }

                // Drops the first MONEY_FEEFH_LENGTH characters, leaving only the typed number.
                String payMoney = moneySymbol.Substring(DynamicDataUtil.MONEY_FEEFH_LENGTH);
                // Zero-valued forms that typing can produce are rejected with a tip before any
                // conversion.
                if (StringsUtil.IsNullOrEmptyStr(payMoney) || "0.00".Equals(payMoney) || "0.0".Equals(payMoney) || "0.".Equals(payMoney) || "0".Equals(payMoney))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000178"));
                    return;
                }

                long money = 0L;
                // A trailing dot is padded before conversion, e.g. "12." becomes "12.00"; other
                // strings, with or without decimals, are converted as they are.
                if (!payMoney.Contains("."))
                {
                    money = MoneyUtil.formatMoneyYuanZhFen(payMoney);
                }
                else if (payMoney.Contains(".") && payMoney.IndexOf(".") + 1 == payMoney.Length)
                {
                    money = MoneyUtil.formatMoneyYuanZhFen(payMoney + "00");
                }
                else
                {
                    money = MoneyUtil.formatMoneyYuanZhFen(payMoney);
                }

                // A converted value below 1 is rejected with the same tip as a zero amount.
                if (1L > money)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000178"));
                    return;
                }

                // Values above 5000000 get a separate tip; the limit is inclusive, so 5000000
                // itself is accepted.
                if (5000000L < money)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000294"));
                    return;
                }

                PayMoneyModel payMoneyModel = new PayMoneyModel();
                payMoneyModel.moneySymbol = moneySymbol;
                payMoneyModel.moneyFen = money;

                // A type matching neither constant reaches the final else and returns without
                // resetting the amount.
                if (PayUtil.MICROPAY.Equals(type))
                {
                    new MicropayDialog(mainForm, payMoneyModel).ShowDialog();
                }
                else if (PayUtil.NATIVE.Equals(type))
                {
                    //生成二维码
                    if (1 == DynamicDataUtil.APIPAY_NATIVE_LIST.Count)
                    {
                        // With exactly one native API configured the QR dialog is opened directly
                        // with that API's code and the converted amount.
                        result.ApiShowListClass apiShowListClass = DynamicDataUtil.APIPAY_NATIVE_LIST[0];
                        form.NativePayForm nativePayForm = new form.NativePayForm();
                        nativePayForm.apiCode = apiShowListClass.apiCode;
                        nativePayForm.money = Convert.ToString(money);
                        payMoneyModel.isDirectShow = true;
                        PayUtil.ToShowDialogNativePay(nativePayForm, payMoneyModel);
                    }
                    else if (1 < DynamicDataUtil.APIPAY_NATIVE_LIST.Count)
                    {
                        // With several APIs, NativeBeforeDialog opens 220 pixels right of and 50
                        // pixels above the main form's top-left corner.
                        payMoneyModel.isDirectShow = false;
                        payMoneyModel.locationX = mainForm.Location.X + 220;
                        payMoneyModel.locationY = mainForm.Location.Y - 50;
                        new NativeBeforeDialog(payMoneyModel).ShowDialog();
                    }
                    else
                    {
                        // No API configured only shows a tip, yet execution still goes on to clear
                        // the amount below.
                        DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000295"));
                    }
                }
                else
                {
                    return;
                }

                // Reached after a dialog closes or after the no-API tip, so the amount entered so
                // far is lost on both paths.
                mainForm.label_pay_input_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan("0");
                mainForm.label_show_money.Text = MoneyUtil.FormatSymbolShowMoney("0.00");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("TabPagePayModule.ToPay==================" + e);
            }
        }

        /// <summary>
        /// 根据支付方式设置去支付
        /// </summary>
        public static void SelectToPay(MainForm mainForm)
        {
            try
            {
                // An empty type falls back to MICROPAY. An unknown type shows the scan button,
                // which sets the label to MICROPAY, but ToPay still gets the unknown local value
                // and returns without paying.
                String selectPayType = mainForm.label_select_paytype.Text;
                if (StringsUtil.IsNullOrEmptyStr(selectPayType))
                {
                    selectPayType = PayUtil.MICROPAY;
                }
                if (PayUtil.MICROPAY.Equals(selectPayType))
                {
                    SelectScanBtn(mainForm);
                }
                else if (PayUtil.NATIVE.Equals(selectPayType))
                {
                    SelectQrCodeBtn(mainForm);
                }
                else
                {
                    SelectScanBtn(mainForm);
                }
                ToPay(selectPayType, mainForm);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("TabPagePayModule.SelectToPay==================" + e);
            }
        }
        /// <summary>
        /// 切换支付方式
        /// </summary>
        public static void ChangePayType(MainForm mainForm)
        {
            // An empty or unknown type leaves the selection unchanged; only the two known types
            // toggle.
            String selectPayType = mainForm.label_select_paytype.Text;
            if (StringsUtil.IsNullOrEmptyStr(selectPayType))
            {
                return;
            }
            if (PayUtil.MICROPAY.Equals(selectPayType))
            {
                SelectQrCodeBtn(mainForm);
            }
            else if (PayUtil.NATIVE.Equals(selectPayType))
            {
                SelectScanBtn(mainForm);
            }
        }

        /// <summary>
        /// 选择扫码支付
        /// </summary>
        public static void SelectScanBtn(MainForm mainForm)
        {
            try
            {
                // Errors here are swallowed silently; the type label is set last, so if an image
                // or colour call throws, the type is left unchanged.
                mainForm.button_pay_saoyisao.BackgroundImage = DalneVia.contant.CustomPic.GetPicScanSelect();
                mainForm.button_pay_fixdcode.BackgroundImage = DalneVia.contant.CustomPic.GetPicQrCodeNoSelect();
                mainForm.button_pay_saoyisao.ForeColor = DalneVia.contant.ContantColor.COLOR_255_255_255;
                mainForm.button_pay_fixdcode.ForeColor = DalneVia.contant.CustomStyle.GetFontColor();
                mainForm.label_select_paytype.Text = PayUtil.MICROPAY;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选择二维码支付
        /// </summary>
        public static void SelectQrCodeBtn(MainForm mainForm)
        {
            try
            {
                // Unlike SelectScanBtn, the type label is set before the colour calls, so it
                // changes even if one of those throws.
                mainForm.button_pay_saoyisao.BackgroundImage = DalneVia.contant.CustomPic.GetPicScanNoSelect();
                mainForm.button_pay_fixdcode.BackgroundImage = DalneVia.contant.CustomPic.GetPicQrCodeSelect();
                mainForm.label_select_paytype.Text = PayUtil.NATIVE;
                mainForm.button_pay_saoyisao.ForeColor = DalneVia.contant.CustomStyle.GetFontColor();
                mainForm.button_pay_fixdcode.ForeColor = DalneVia.contant.ContantColor.COLOR_255_255_255;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 缓存数字符号
        /// </summary>
        /// <param name="inputSymbol"></param>
        /// <param name="isNumber"></param>
        public static void PayInputMoney(String inputSymbol, bool isNumber, MainForm mainForm)
        {
            try
            {
                // Same prefix guard as ToPay: with only the symbol present, key input is ignored.
                String moneySymbol = mainForm.label_pay_input_money.Text;
                if (StringsUtil.IsNullOrEmptyStr(moneySymbol) || 1 == moneySymbol.Length)
                {
                    return;
                }

                // An empty result from operateInputSymbol means the key is not applied and both
                // labels stay as they were.
                String money = PayUtil.operateInputSymbol(moneySymbol, inputSymbol, isNumber);
                if (StringsUtil.IsNullOrEmptyStr(money))
                {
                    return;
                }
                mainForm.label_pay_input_money.Text = MoneyUtil.formatSymbolMoney(money);

                // The display keeps as many decimals as were typed, using the current culture's
                // grouping: "1234." shows "1,234.", "1234.5" shows "1,234.5", "1234.56" shows
                // "1,234.56".
                if (money.Contains("."))
                {
                    // Index 1 always exists because the string contains a dot; more than two
                    // decimals leaves the display label unchanged.
                    String moneysplit = money.Split('.')[1];
                    if (StringsUtil.IsNullOrEmptyStr(moneysplit) || 0 == moneysplit.Length)
                    {
                        mainForm.label_show_money.Text = MoneyUtil.FormatSymbolShowMoney(string.Format("{0:N0}", Convert.ToDecimal(money)) + ".");
                    }
                    else if (1 == moneysplit.Length)
                    {
                        mainForm.label_show_money.Text = MoneyUtil.FormatSymbolShowMoney(string.Format("{0:N1}", Convert.ToDecimal(money)));
                    }
                    else if (2 == moneysplit.Length)
                    {
                        mainForm.label_show_money.Text = MoneyUtil.FormatSymbolShowMoney(string.Format("{0:N2}", Convert.ToDecimal(money)));
                    }
                }
                else
                {
                    // A whole number is grouped with no decimals, e.g. "1234" shows "1,234".
                    mainForm.label_show_money.Text = MoneyUtil.FormatSymbolShowMoney(string.Format("{0:N0}", Convert.ToDecimal(money)));
                }
                // Focus goes back to tabControl after each key.
                mainForm.tabControl.Focus();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("TabPagePayModule.PayInputMoney==================" + e);
            }
        }
    }
}
