/*
 * Turns keypad presses into an amount string and builds request forms for payments and order
 * queries, filling merchant fields from the shared CommonUtil.mchModel, which must be loaded
 * first. operateInputSymbol works only on the displayed amount and returns the next amount text,
 * or an empty string for a refused press. CreatNativePay fills a NativePayForm and sends it
 * through TordariaService. ToShowDialogNativePay calls it, renders the returned uuid as a QR image
 * through QrCodeUtil and opens NativePayDialog modally. The other methods only assemble forms.
 */
using log4net;
using System;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.result;
using DalneVia.form;
using DalneVia.dialog;
using DalneVia.inter;
using DalneVia.model;


namespace DalneVia.tools
{
    public class PayUtil
    {
        /// <summary>
        /// 账单中的返回符号
        /// </summary>
        public static readonly string PAY_INPUT_DEL = "DEL";
        /// <summary>
        /// 账单中的小数点符号
        /// </summary>
        public static readonly string PAY_INPUT_POINT = "POINT";
        /// <summary>
        /// 账单中的清空符号
        /// </summary>
        public static readonly string PAY_INPUT_CLEAR = "CLEAR";
        /// <summary>
        /// 账单中的双零
        /// </summary>
        public static readonly string PAY_INPUT_DOUBLEZORE = "DOUBLEZORE";
        /// <summary>
        /// 支付描述
        /// </summary>
        public static readonly string PAY_BODY = "移动支付";
        /// <summary>
        /// 支付类型：条码支付
        /// </summary>
        public static readonly string MICROPAY = "MICROPAY";
        /// <summary>
        /// 支付类型：扫码支付
        /// </summary>
        public static readonly string NATIVE = "NATIVE";

        /// <summary>
        /// 支付输入框，对输入的数据进行操作
        /// </summary>
        /// <param name="payInputMoney">支付金额</param>
        /// <param name="inputSymbol">操作指令</param>
        /// <param name="isNumber">是否数值型</param>
        /// <returns></returns>
        public static string operateInputSymbol(string payInputMoney, string inputSymbol, bool isNumber)
        {
            // An empty result marks a refused press or an error; an accepted press returns the
            // whole new amount text built in buffer, never just the changed part.
            try
            {
                // The first MONEY_FEEFH_LENGTH characters are cut off and never put back, so the
                // returned text holds only the number; a shorter or null payInputMoney throws
                // inside the try and ends in the catch.
                string moneyStr = payInputMoney.Substring(DynamicDataUtil.MONEY_FEEFH_LENGTH); //获取显示的值
                System.Text.StringBuilder buffer = new System.Text.StringBuilder("");
                if (isNumber)
                {
                    // With the display at 0, a further 0 is refused and any other digit replaces
                    // it, so 0 then 5 gives 5 rather than 05.
                    if ("0".Equals(moneyStr))
                    {
                        if ("0".Equals(inputSymbol))
                        {
                            return string.Empty;
                        }
                        buffer.Append(inputSymbol);
                    }
                    else if ("0.00".Equals(moneyStr))
                    {
                        // 0.00 is the cleared state, so the first digit replaces it outright: 0.00
                        // then 7 gives 7.
                        buffer.Append(inputSymbol);
                    }
                    else if (moneyStr.Contains("."))
                    {
                        // True when two or more digits already follow the point: for 12.3, 4 - 2 =
                        // 2 is less than 2 + 1 = 3, so 12.34 is built; for 12.34, 3 >= 3 and the
                        // digit is refused.
                        if ((moneyStr.Length - 2) >= (moneyStr.IndexOf(".") + 1)) //如果大于等于最大有效位数则不让再输入
                        {
                            return string.Empty;
                        }
                        buffer.Append(moneyStr + inputSymbol);
                    }
                    else
                    {
                        // Without a point the integer part is capped at five digits, so 12345
                        // refuses another digit.
                        if (moneyStr.Length == 5)
                        {
                            return string.Empty;
                        }
                        buffer.Append(moneyStr + inputSymbol);
                    }
                }
                else if (PAY_INPUT_DEL.Equals(inputSymbol))
                {
                    if ("0.00".Equals(moneyStr))
                    {
                        return string.Empty;
                    }
                    // Deleting the last remaining character falls back to 0.00 instead of an empty
                    // display; otherwise one character is dropped, so 12.3 becomes 12. with the
                    // point kept.
                    if (moneyStr.Length == 1)
                    {
                        buffer.Append("0.00");
                    }
                    else
                    {
                        buffer.Append(moneyStr.Substring(0, moneyStr.Length - 1));
                    }
                }
                else if (PAY_INPUT_POINT.Equals(inputSymbol))
                {
                    // A point is refused on the cleared state, on empty text and when one is
                    // already present; otherwise 12 becomes 12. and a bare 0 becomes the text 0.
                    // with a trailing point.
                    if ("0.00".Equals(moneyStr) || moneyStr.Length == 0)
                    {
                        return string.Empty;
                    }
                    if (moneyStr.Contains("."))
                    {
                        return string.Empty;
                    }
                    buffer.Append(moneyStr + ".");
                }
                else if (PAY_INPUT_CLEAR.Equals(inputSymbol))
                {
                    buffer.Append("0.00");
                }
                else if (PAY_INPUT_DOUBLEZORE.Equals(inputSymbol))
                {
                    if ("0".Equals(moneyStr) || "0.00".Equals(moneyStr))
                    {
                        return string.Empty;
                    }
                    // 0. and 0.0 jump straight to 0.00, which the digit branch treats as the
                    // cleared state again.
                    if ("0.0".Equals(moneyStr) || "0.".Equals(moneyStr))
                    {
                        buffer.Append("0.00");
                    }
                    else if (moneyStr.Contains("."))
                    {
                        // Same two-decimal limit as for digits; below it the zeros fill what is
                        // left of the two places, so 12. gets 00 and 12.3 gets one 0.
                        if ((moneyStr.Length - 2) >= (moneyStr.IndexOf(".") + 1)) //如果大于等于最大有效位数则不让再输入
                        {
                            return string.Empty;
                        }
                        string decimalpart = moneyStr.Substring(moneyStr.IndexOf(".") + 1); //小数点后有效值
                        if (decimalpart.Length == 0)
                        {
                            buffer.Append(moneyStr + "00");
                        }
                        else if (decimalpart.Length == 1)
                        {
                            buffer.Append(moneyStr + "0");
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        // Same five-digit cap on the integer part: 12345 refuses, 1234 takes only
                        // one zero to become 12340, and shorter values such as 12 take both to
                        // become 1200.
                        if (moneyStr.Length == 5)
                        {
                            return string.Empty;
                        }
                        if (moneyStr.Length == 4)
                        {
                            buffer.Append(moneyStr + "0");
                        }
                        else
                        {
                            buffer.Append(moneyStr + "00");
                        }
                    }
                }
                return Convert.ToString(buffer);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PayUtil.operateInputSymbol============" + e);
            }
            return string.Empty;
        }

        /// <summary>
        /// 生成下单二维码
        /// </summary>
        /// <param name="nativePayForm">NativePayForm</param>
        /// <returns>二维码地址</returns>
        public static NativePayResult CreatNativePay(NativePayForm nativePayForm)
        {
            // A null form or a blank money field is logged and yields null without calling the
            // service.
            if (nativePayForm == null || nativePayForm.money.IsNullOrEmptyStr())
            {
                LogHelper.WriteLog("PayUtil.CreatNativePay============参数不能为空");
                return null;
            }
            // There is no try here, so an exception from reading CommonUtil.mchModel or from the
            // service call reaches the caller. The fields are written into the caller's own form
            // object.
            MchModel mchModel = CommonUtil.mchModel;
            nativePayForm.mchId = mchModel.mchId;
            nativePayForm.signKey = mchModel.signKey;
            nativePayForm.client = CommonUtil.DEVICE_TORDARIA_TYPE_PC;
            // A blank trade name or the literal text null falls back to PAY_BODY; GetMicroPayModel
            // applies the same rule.
            if (mchModel.tradeName.IsNullOrEmptyStr() || "null".Equals(mchModel.tradeName))
            {
                nativePayForm.body = PAY_BODY;
            }
            else
            {
                nativePayForm.body = mchModel.tradeName;
            }
            if (!CommonUtil.DEVICES_NUM.IsNullOrEmptyStr())
            {
                nativePayForm.deviceInfo = CommonUtil.DEVICES_NUM; //设备编号
            }
            // Only when isAdmin is the string 0 are the operator id and real name attached to the
            // order.
            if ("0".Equals(mchModel.isAdmin))
            {
                nativePayForm.uId = mchModel.id;
                nativePayForm.userName = mchModel.realname;
            }
            return TordariaService.getInstance().unifiedNativePay(nativePayForm);
        }

        /// <summary>
        /// 下单二维码
        /// </summary>
        /// <param name="nativePayForm"></param>
        /// <param name="payMoneyModel"></param>
        public static void ToShowDialogNativePay(NativePayForm nativePayForm, PayMoneyModel payMoneyModel)
        {
            // CreatNativePay writes merchant data into nativePayForm, and apiCode is read back
            // from that same object below. Any exception, including one from the dialog, is logged
            // and swallowed.
            try
            {
                NativePayResult nativePayResult = CreatNativePay(nativePayForm);
                // A null result, a non-success code or a missing nativePayClass each counts as
                // failure, and exactly one message box is shown before returning.
                if (nativePayResult == null || Contant.RESULT_SUCCESS != nativePayResult.result || nativePayResult.nativePayClass == null)
                {
                    // Message priority: HAS_NO_PRIVILEGE maps to resource TORDARIA000364, any
                    // other non-blank server message is shown as sent, and only a result with no
                    // message gets the generic TORDARIA000365.
                    if (nativePayResult != null && !nativePayResult.message.IsNullOrEmptyStr() && "HAS_NO_PRIVILEGE".Equals(nativePayResult.message))
                    {
                        DialogsUtil.ShowMessageBoxTipsByParent(ResourceCulture.GetString("TORDARIA000364"), LoginUtil.mainForm);
                        return;
                    }
                    if (nativePayResult != null && !nativePayResult.message.IsNullOrEmptyStr())
                    {
                        DialogsUtil.ShowMessageBoxTipsByParent(nativePayResult.message, LoginUtil.mainForm);
                        return;
                    }
                    DialogsUtil.ShowMessageBoxTipsByParent(ResourceCulture.GetString("TORDARIA000365"), LoginUtil.mainForm);
                    return;
                }

                NativePayClass nativePayClass = nativePayResult.nativePayClass;

                // The uuid becomes the QR content and outTradeNo is passed as the picture type, so
                // the file name is a hex GUID, an underscore, outTradeNo and .png; an empty path
                // means drawing or saving failed.
                string qrPath = QrCodeUtil.getQrCode(nativePayClass.uuid, CommonUtil.PIC_PATH_QRCODE, nativePayClass.outTradeNo);
                if (qrPath.IsNullOrEmptyStr())
                {
                    DialogsUtil.ShowMessageBoxTipsByParent(ResourceCulture.GetString("TORDARIA000365"), LoginUtil.mainForm);
                    return;
                }
                // 生成原生的二维码响应状态，查询订单状态用
                NativePayModel nativePayModel = new NativePayModel();
                nativePayModel.apiCode = nativePayForm.apiCode;
                nativePayModel.qrPath = qrPath;
                // isDirectShow leaves the dialog at its default position; otherwise it opens at
                // payMoneyModel.locationX and locationY.
                if (payMoneyModel.isDirectShow)
                {
                    NativePayDialog nativePayDialog = new NativePayDialog(nativePayClass, nativePayModel);
                    nativePayDialog.ShowDialog();
                    // A form shown with ShowDialog is hidden, not disposed, when it closes, so it
                    // is disposed here explicitly.
                    nativePayDialog.Dispose();
                }
                else
                {
                    // StartPosition must be Manual for the Location set here to take effect.
                    NativePayDialog nativePayDialog = new NativePayDialog(nativePayClass, nativePayModel)
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = new System.Drawing.Point(payMoneyModel.locationX, payMoneyModel.locationY),
                    };
                    nativePayDialog.ShowDialog();
                    nativePayDialog.Dispose();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PayUtil.ToShowDialogNativePay===========" + e);
            }
        }

        /// <summary>
        /// 获取微信付款码 传人参数
        /// </summary>
        /// <param name="code">付款码</param>
        /// <param name="moneyFen">金额（小写分）</param>
        /// <returns></returns>
        public static MicroPayForm GetMicroPayModel(string code, string moneyFen)
        {
            // Applies the same body, deviceInfo and operator rules as CreatNativePay, so a change
            // to one should be mirrored in the other; an exception, such as one from a missing
            // merchant model, returns null.
            try
            {
                MicroPayForm microPayForm = new MicroPayForm();
                MchModel mchModel = CommonUtil.mchModel;
                microPayForm.authCode = code;
                microPayForm.mchId = mchModel.mchId;
                microPayForm.money = moneyFen; //分
                microPayForm.signKey = mchModel.signKey;
                microPayForm.client = CommonUtil.DEVICE_TORDARIA_TYPE_PC;
                if (mchModel.tradeName.IsNullOrEmptyStr() || "null".Equals(mchModel.tradeName))
                {
                    microPayForm.body = PAY_BODY;
                }
                else
                {
                    microPayForm.body = mchModel.tradeName;
                }

                if (!CommonUtil.DEVICES_NUM.IsNullOrEmptyStr())
                {
                    microPayForm.deviceInfo = CommonUtil.DEVICES_NUM; //设备编号
                }
                if ("0".Equals(mchModel.isAdmin))
                {
                    microPayForm.uId = mchModel.id;
                    microPayForm.userName = mchModel.realname;
                }
                return microPayForm;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PayUtil.GetMicroPayModel============" + e);
            }
            return null;
        }

        /// <summary>
        /// 查询订单状态
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <returns></returns>
        public static QueryOrderStatusForm GetSearchOrderModel(string outTradeNo)
        {
            // Unlike the payment forms, userId is always set whatever isAdmin holds, and the
            // service is fixed to Contant.UNIFIED_SEARCH_ORDER; with no try, a failure reading
            // CommonUtil.mchModel reaches the caller.
            MchModel mchModel = CommonUtil.mchModel;
            return new QueryOrderStatusForm()
            {
                mchId = mchModel.mchId,
                outTradeNo = outTradeNo,
                service = Contant.UNIFIED_SEARCH_ORDER,
                signKey = mchModel.signKey,
                userId = mchModel.id
            };
        }

        /// <summary>
        /// 关闭订单
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <returns></returns>
        public static ReverseForm GetReverseModel(string outTradeNo)
        {
            // Carries only order number, sign key, user id and merchant id, with userId filled for
            // every account type as in GetSearchOrderModel.
            MchModel mchModel = CommonUtil.mchModel;
            return new ReverseForm()
            {
                outTradeNo = outTradeNo,
                signKey = mchModel.signKey,
                userId = mchModel.id,
                mchId = mchModel.mchId
            };
        }
    }
}
