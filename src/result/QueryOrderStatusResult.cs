/*
 * Order status reply; its payload sits in a property named messageClass and repeats
 * MicroPayClass's fields plus wxVcardsList.
 */
namespace DalneVia.result
{
    public class QueryOrderStatusResult : BaseResult
    {
        public QueryOrderStatusClass messageClass { get; set; }
    }

    public class QueryOrderStatusClass
    {
        public string authCode { get; set; }
        public string userName { get; set; }
        public string client { get; set; }
        public string openid { get; set; }
        public string tradeType { get; set; }
        public string deviceInfo { get; set; }
        public string mchId { get; set; }
        public string service { get; set; }
        public string wxVcards { get; set; }
        public string wxVcardsList { get; set; }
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
        /// money and daMoney are both long here, while MicroPayClass keeps daMoney as an int, so
        /// copying between the two types narrows that field.
        /// </summary>
        public long money { get; set; }
        public string subOpenID { get; set; }
        public string addTime { get; set; }
        public string notifyTime { get; set; }
        public long daMoney { get; set; }
        /// <summary>
        /// state is an int and tradeState a string, kept as separate values.
        /// </summary>
        public int state { get; set; }
        public string attach { get; set; }
        public string apiCode { get; set; }
    }
}
