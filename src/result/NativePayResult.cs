/*
 * Scan payment reply; nativePayClass carries the order number, amount, codeImg, and the callback
 * and notify URLs.
 */
namespace DalneVia.result
{
    //扫码支付结果
    public class NativePayResult : BaseResult
    {
        public NativePayClass nativePayClass { get; set; }
    }

    public class NativePayClass
    {
        public string uuid { get; set; }
        public string notifyUrl { get; set; }
        public string servicesType { get; set; }
        public string tokenId { get; set; }
        public string client { get; set; }
        public string userName { get; set; }
        public string codeImg { get; set; }
        public string deviceInfo { get; set; }
        public string callbackUrl { get; set; }
        public string map { get; set; }
        public string payType { get; set; }
        public string wxVcards { get; set; }
        public string activeId { get; set; }
        /// <summary>
        /// fixedCodeOrder is the only boolean field; money here is an int, unlike the long money in
        /// MicroPayClass.
        /// </summary>
        public bool fixedCodeOrder { get; set; }
        public string attach { get; set; }
        public string addTime { get; set; }
        public string outTradeNo { get; set; }
        public string service { get; set; }
        public string tradeName { get; set; }
        public int money { get; set; }
    }
}
