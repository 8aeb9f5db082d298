/*
 * Builds request forms and printable payloads for orders, using the shared merchant model in
 * CommonUtil.mchModel for the merchant id and sign key. searchOrderByOrderNoMch sends a detail
 * query through TordariaService and reduces every failure to null. The three Get...Form methods
 * fill a caller-supplied OrderCountForm in place and return that same instance, so calling one
 * twice on a form appends the time suffixes twice. The two Assemble methods fill a key/value
 * dictionary, optionally attach a barcode or QR bitmap chosen by the PRINT_PICTYPE config value,
 * and pass the dictionary to PrintUtil.Print.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalneVia.result;
using DalneVia.inter;
using DalneVia.contant;
using DalneVia.model;
using log4net;
using DalneVia.print;
using System.Drawing;
using DalneVia.form;

namespace DalneVia.tools
{
    /// <summary>
    /// 订单工具类
    /// </summary>
    public class OrderUtil
    {
        /// <summary>
        /// 返回列表的类型(支付流水)
        /// </summary>
        public static readonly string FLOW_LIST_PAY = "FLOW_LIST_PAY";

        /// <summary>
        /// 返回列表的类型(退款流水)
        /// </summary>
        public static readonly string FLOW_LIST_REFUND = "FLOW_LIST_REFUND";

        /// <summary>
        /// 返回列表的类型(卡券核销明细)
        /// </summary>
        public static readonly string FLOW_LIST_CARD = "FLOW_LIST_CARD";

        /// <summary>
        /// 返回列表的类型(支付结算账单)
        /// </summary>
        public static readonly string DETAIL_ORDER_PAY_LIST = "DETAIL_ORDER_PAY_LIST";

        /// <summary>
        /// 返回列表的类型(接口订单查询)
        /// </summary>
        public static readonly string DETAIL_SEARCH_ORDER = "DETAIL_SEARCH_ORDER";

        /// <summary>
        /// 根据订单号【商户侧订单号或路由侧订单号】查询订单详情
        /// @param orderNoMch
        /// @return
        /// </summary>
        public static SearchOrderResult searchOrderByOrderNoMch(String orderNoMch)
        {
            try
            {
                // The merchant id and sign key come from the shared static model, so it must be
                // populated before this is called.
                MchModel mchModel = CommonUtil.mchModel;
                SearchOrderForm searchOrderForm = new SearchOrderForm();
                searchOrderForm.mchId = mchModel.mchId;
                searchOrderForm.signKey = mchModel.signKey;
                searchOrderForm.orderNoMch = orderNoMch;
                SearchOrderResult searchOrderResult = TordariaService.getInstance().queryOrderDetail(searchOrderForm);
                // A null response, a result other than Contant.RESULT_SUCCESS, or a missing
                // searchOrderClass all become null, so callers only need one null check.
                if (searchOrderResult == null || !Contant.RESULT_SUCCESS.Equals(searchOrderResult.result) || searchOrderResult.searchOrderClass == null)
                {
                    return null;
                }

                return searchOrderResult;
            }
            catch (Exception e)
            {
                // Exceptions are logged rather than rethrown, and the method then falls through to
                // return null.
                LogHelper.WriteLog("OrderUtil.searchOrderByOrderNoMch===========" + e);
            }

            return null;
        }

        /// <summary>
        /// 返回支付流水请求的表单
        /// </summary>
        /// <param name="orderCountForm"></param>
        /// <returns></returns>
        public static OrderCountForm GetFlowPayTotalForm(OrderCountForm orderCountForm)
        {
            MchModel mchModel = CommonUtil.mchModel;
            // The form is expected to hold bare dates, for example "yyyy-MM-dd" becomes
            // "yyyy-MM-dd 00:00:00" and the end becomes "yyyy-MM-dd 23:59:59", covering whole
            // days. A null form would throw here, and the exception is not caught.
            orderCountForm.startTime = orderCountForm.startTime + " 00:00:00";
            orderCountForm.endTime = orderCountForm.endTime + " 23:59:59";
            // freeQueryTime "0" and countMethod "7" are fixed request codes. This form differs
            // from the refund form only in countMethod.
            orderCountForm.freeQueryTime = "0";
            orderCountForm.mchId = mchModel.mchId;
            orderCountForm.signKey = mchModel.signKey;
            orderCountForm.countMethod = "7";
            // userId is always overwritten here, unlike GetBanlanceTotalForm, which keeps a
            // caller-supplied value.
            orderCountForm.userId = CommonUtil.GetId();
            return orderCountForm;
        }

        /// <summary>
        /// 返回退款流水请求的表单
        /// </summary>
        /// <param name="orderCountForm"></param>
        /// <returns></returns>
        public static OrderCountForm GetFlowRefundTotalForm(OrderCountForm orderCountForm)
        {
            MchModel mchModel = CommonUtil.mchModel;
            orderCountForm.startTime = orderCountForm.startTime + " 00:00:00";
            orderCountForm.endTime = orderCountForm.endTime + " 23:59:59";
            orderCountForm.freeQueryTime = "0";
            orderCountForm.mchId = mchModel.mchId;
            orderCountForm.signKey = mchModel.signKey;
            // The only difference from GetFlowPayTotalForm is countMethod "6" instead of "7".
            orderCountForm.countMethod = "6";
            orderCountForm.userId = CommonUtil.GetId();
            return orderCountForm;
        }

        /// <summary>
        /// 返回支付结算请求的表单
        /// </summary>
        /// <param name="orderCountForm"></param>
        public static OrderCountForm GetBanlanceTotalForm(OrderCountForm orderCountForm)
        {
            // A null argument is accepted and replaced with a new form, so this overload can build
            // a default request on its own.
            if (orderCountForm == null)
            {
                orderCountForm = new OrderCountForm();
            }

            MchModel mchModel = CommonUtil.mchModel;
            if (!StringsUtil.IsNullOrEmptyStr(orderCountForm.startTime))
            {
                // The given times are expected to carry minute precision, so "yyyy-MM-dd HH:mm"
                // becomes "yyyy-MM-dd HH:mm:00". The end time gets ":59", which makes the end
                // minute inclusive.
                orderCountForm.startTime = orderCountForm.startTime + ":00";
            }
            else
            {
                // Missing bounds default to the whole of the date returned by DateUtil.GetYmd().
                orderCountForm.startTime = DateUtil.GetYmd() + " 00:00:00";
            }

            if (!StringsUtil.IsNullOrEmptyStr(orderCountForm.endTime))
            {
                orderCountForm.endTime = orderCountForm.endTime + ":59";
            }
            else
            {
                orderCountForm.endTime = DateUtil.GetYmd() + " 23:59:59";
            }

            // Unlike the flow forms, freeQueryTime is "1" here, which matches the free-form time
            // bounds built above.
            orderCountForm.freeQueryTime = "1";
            orderCountForm.mchId = mchModel.mchId;
            orderCountForm.signKey = mchModel.signKey;
            orderCountForm.countMethod = "2";
            // A userId already on the form is kept, and only an empty one falls back to
            // CommonUtil.GetId().
            if (StringsUtil.IsNullOrEmptyStr(orderCountForm.userId))
            {
                orderCountForm.userId = CommonUtil.GetId();
            }

            return orderCountForm;
        }

        /// <summary>
        /// 装配支付成功订单打印数据
        /// </summary>
        /// <param name="printDataModel"></param>
        public static void AssembleSuccessOrderPrintData(SuccessOrderPrintDataModel printDataModel)
        {
            // The dictionary is created outside the try block, so whatever was added before an
            // exception still reaches PrintUtil.Print.
            Dictionary<string, object> data = new Dictionary<string, object>();
            try
            {
                MchModel mchModel = CommonUtil.mchModel;
                data.Add("PRINTTYPE", "PRINT_TYPE_PAYSUCCESS");
                data.Add("PRINTDATA_0", ResourceCulture.GetString("TORDARIA000363"));
                data.Add("PRINTDATA_1", LoginUtil.GetMerchantName());
                data.Add("PRINTDATA_2", mchModel.mchId);
                data.Add("PRINTDATA_3", printDataModel.cachier);
                data.Add("PRINTDATA_4", printDataModel.transactionId);
                data.Add("PRINTDATA_5", printDataModel.orderNoMch);
                data.Add("PRINTDATA_6", printDataModel.tradeStatus);
                data.Add("PRINTDATA_7", printDataModel.tradeName);
                data.Add("PRINTDATA_8", printDataModel.tradeTime);
                data.Add("PRINTDATA_9", printDataModel.money);
                //根据打印二维码类型生成二维码图片
                ConfigModel configModel = ConfigUtil.getConfigModel();
                // PRINT_PICTYPE "2" encodes orderNoMch with GetBarCodeBitmap and "3" with
                // GetQrBitmap. Any other value adds no PRINTPIC entry at all.
                if ("2".Equals(configModel.PRINT_PICTYPE))
                {
                    Bitmap barCodeBitmap = QrCodeUtil.GetBarCodeBitmap(printDataModel.orderNoMch, ConfigConstantUtil.GetPrintPicWidth(), ConfigConstantUtil.GetPrintPicHeight());
                    data.Add("PRINTPIC", barCodeBitmap);
                }
                else if ("3".Equals(configModel.PRINT_PICTYPE))
                {
                    // GetQrBitmap also receives the QR picture folder and uses the order number a
                    // second time, which it uses as its file name argument.
                    Bitmap qrCodeBitmap = QrCodeUtil.GetQrBitmap(printDataModel.orderNoMch, CommonUtil.PIC_PATH_QRCODE, printDataModel.orderNoMch, ConfigConstantUtil.GetPrintPicWidth(), ConfigConstantUtil.GetPrintPicHeight());
                    data.Add("PRINTPIC", qrCodeBitmap);
                }
            }
            catch (Exception e)
            {
                // PRINTPIC is the last key added in the try block, so an exception always happens
                // before it exists, and this Add cannot collide with an existing key.
                data.Add("PRINTPIC", null);
                LogHelper.WriteLog("OrderUtil.AssembleSuccessOrderPrintData============" + e);
            }
            // Printing runs even after a failure, so a receipt is still produced with whatever
            // fields were assembled.
            PrintUtil.Print(data);
        }

        /// <summary>
        /// 装配退款成功订单打印数据
        /// </summary>
        /// <param name="printDataModel"></param>
        public static void AssembleRefundOrderPrintData(RefundPrintDataModel printDataModel)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            try
            {
                MchModel mchModel = CommonUtil.mchModel;
                // The refund payload reuses the header slots 0 to 2 from the payment receipt. From
                // slot 3 on it carries refund-specific fields under a different PRINTTYPE.
                data.Add("PRINTTYPE", "PRINT_TYPE_REFUND");
                data.Add("PRINTDATA_0", ResourceCulture.GetString("TORDARIA000363"));
                data.Add("PRINTDATA_1", LoginUtil.GetMerchantName());
                data.Add("PRINTDATA_2", mchModel.mchId);
                data.Add("PRINTDATA_3", printDataModel.transactionId);
                data.Add("PRINTDATA_5", printDataModel.tradeName);
                data.Add("PRINTDATA_6", printDataModel.tradeTime);
                data.Add("PRINTDATA_7", printDataModel.refundNo);
                data.Add("PRINTDATA_8", printDataModel.refundAddTime);
                data.Add("PRINTDATA_9", printDataModel.refundStatus);
                data.Add("PRINTDATA_10", printDataModel.money);
                data.Add("PRINTDATA_11", printDataModel.refundMoney);
                data.Add("PRINTDATA_12", printDataModel.refundStatusNum);
                data.Add("PRINTDATA_13", printDataModel.outRefundNo);
                //根据打印二维码类型生成二维码图片
                ConfigModel configModel = ConfigUtil.getConfigModel();
                // The picture encodes outRefundNo rather than the order number, so the code
                // printed on a refund receipt identifies the refund.
                if ("2".Equals(configModel.PRINT_PICTYPE))
                {
                    Bitmap barCodeBitmap = QrCodeUtil.GetBarCodeBitmap(printDataModel.outRefundNo, ConfigConstantUtil.GetPrintPicWidth(), ConfigConstantUtil.GetPrintPicHeight());
                    data.Add("PRINTPIC", barCodeBitmap);
                }
                else if ("3".Equals(configModel.PRINT_PICTYPE))
                {
                    Bitmap qrCodeBitmap = QrCodeUtil.GetQrBitmap(printDataModel.outRefundNo, CommonUtil.PIC_PATH_QRCODE, printDataModel.outRefundNo, ConfigConstantUtil.GetPrintPicWidth(), ConfigConstantUtil.GetPrintPicHeight());
                    data.Add("PRINTPIC", qrCodeBitmap);
                }
            }
            catch (Exception e)
            {
                // As in the payment version, PRINTPIC is added last, so this null entry cannot
                // duplicate an existing key before printing continues.
                data.Add("PRINTPIC", null);
                LogHelper.WriteLog("OrderUtil.AssembleRefundOrderPrintData============" + e);
            }
            PrintUtil.Print(data);
        }
    }
}
