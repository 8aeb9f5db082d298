/*
 * Refund reply whose payload sits in messageClass, with the refund and original order numbers,
 * times, amounts and state.
 */
namespace DalneVia.result
{
    public class TordariaRefundResult : BaseResult
    {
        public TordariaRefundClass messageClass { get; set; }
    }

    public class TordariaRefundClass
    {
        /// <summary>
        /// tradeState is a string while refundState is an int; totalFee and refundMoney are ints.
        /// </summary>
        public string tradeState { get; set; }
        public string transactionId { get; set; }
        public string orderNoMch { get; set; }
        public string orderNo { get; set; }
        public string tradeType { get; set; }
        public string addTime { get; set; }
        public string addTimeNew { get; set; }
        public int totalFee { get; set; }
        public int refundMoney { get; set; }
        public string outTradeNo { get; set; }
        public string outRefundNo { get; set; }
        public string refundNo { get; set; }
        public string body { get; set; }
        public string userName { get; set; }
        public string userId { get; set; }
        public string client { get; set; }
        public int refundState { get; set; }
    }
}
