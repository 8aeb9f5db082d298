/*
 * Reply to a micropay request: microPayClass carries the order state, identifiers, amounts, and
 * the card and device details of the payment.
 */
namespace DalneVia.result
{
    public class MicroPayResult : BaseResult
    {
        public MicroPayClass microPayClass { get; set; }
    }
    public class MicroPayClass
    {
        public string tradeName { get; set; }
        public string body { get; set; }
        public string outTradeNo { get; set; }
        public string mchCreateIp { get; set; }
        public string timeStart { get; set; }
        public string centerId { get; set; }
        public string tradeState { get; set; }
        public string transactionId { get; set; }
        public string orderNoMch { get; set; }
        /// <summary>
        /// money is a long while daMoney is an int, so copying money into daMoney needs an explicit
        /// cast.
        /// </summary>
        public long money { get; set; }
        public string addTime { get; set; }
        public string subOpenID { get; set; }
        public string notifyTime { get; set; }
        public int daMoney { get; set; }
        /// <summary>
        /// state is numeric while tradeState is text; the two are separate fields and are not kept
        /// in step by this class.
        /// </summary>
        public int state { get; set; }
        public string attach { get; set; }
        public string apiCode { get; set; }
        public string authCode { get; set; }
        public string userName { get; set; }
        public string client { get; set; }
        public string openid { get; set; }
        public string tradeType { get; set; }
        public string deviceInfo { get; set; }
        public string mchId { get; set; }
        public string service { get; set; }
        public string wxVcards { get; set; }
    }
}
