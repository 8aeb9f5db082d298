using System.Drawing;

namespace DalneVia.model
{
    /// <summary>
    /// Display data for a refund receipt; every value is preformatted text except the preview
    /// image.
    /// </summary>
    public class RefundPrintDataModel
    {
        /// <summary>
        /// 收银员
        /// </summary>
        public string cachier { get; set; }

        /// <summary>
        /// 交易单号
        /// </summary>
        public string transactionId { get; set; }

        /// <summary>
        /// 交易类型
        /// </summary>
        public string tradeName { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string tradeTime { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public string money { get; set; }






        /// <summary>
        /// 退款单号
        /// </summary>
        public string refundNo { get; set; }

        /// <summary>
        /// 商户退款订单
        /// </summary>
        public string outRefundNo { get; set; }

        /// <summary>
        /// 退款时间
        /// </summary>
        public string refundAddTime { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        public string refundStatus { get; set; }

        /// <summary>
        /// Numeric form of the refund status, kept as a string next to the readable one.
        /// </summary>
        public string refundStatusNum { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public string refundMoney { get; set; }

        /// <summary>
        /// 预览图片
        /// </summary>
        public Image image { get; set; }


    }
}
