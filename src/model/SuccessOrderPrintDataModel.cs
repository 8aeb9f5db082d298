using System.Drawing;

namespace DalneVia.model
{
    /// <summary>
    /// Display data for a successful order receipt; money and time are preformatted strings.
    /// </summary>
    public class SuccessOrderPrintDataModel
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
        /// 商户订单号
        /// </summary>
        public string orderNoMch { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        public string tradeStatus { get; set; }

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
        /// 预览图片
        /// </summary>
        public Image image { get; set; }
    }
}
