/*
 * Refund detail reply; the payload again sits in messageClass, holding refund and original trade
 * numbers, times, amounts and states.
 */
namespace DalneVia.result
{
    public class RefundDetailResult : BaseResult
    {
        public RefundDetailClass messageClass { get; set; }
    }

    public class RefundDetailClass
    {
        public string transactionId { get; set; }
        public string userId { get; set; }
        public string realName { get; set; }
        /// <summary>
        /// refundMoney, totalFee and refundFee are long amounts, wider than the int fees in the
        /// refund list rows.
        /// </summary>
        public long refundMoney { get; set; }
        public string refundChannel { get; set; }
        public long totalFee { get; set; }
        public long refundFee { get; set; }
        public string tradeType { get; set; }
        public string tradeName { get; set; }
        public string orderNo { get; set; }
        public string userName { get; set; }
        public string addTimeNew { get; set; }
        public string tradeTime { get; set; }
        public string tradeTimeNew { get; set; }
        public string mchName { get; set; }
        public string mchId { get; set; }
        /// <summary>
        /// refundState and tradeState are ints here, while QueryOrderStatusClass and
        /// TordariaRefundClass keep tradeState as a string.
        /// </summary>
        public int refundState { get; set; }
        public string refundTime { get; set; }
        public string outRefundNo { get; set; }
        public string refundNo { get; set; }
        public string client { get; set; }
        public string body { get; set; }
        public string outTradeNo { get; set; }
        public int tradeState { get; set; }
        public string addTime { get; set; }
        public string attach { get; set; }
    }
}
