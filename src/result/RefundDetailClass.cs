namespace DalneVia.result
{
    /// <summary>
    /// Response model for one refund's detail. All fields but code are strings, so any amounts or
    /// dates arrive as text and must be parsed before arithmetic.
    /// </summary>
    public class RefundDetailClass
    {
        public string mchName { get; set; }
        public string refundMoney { get; set; }
        public string outTradeNo { get; set; }
        public string refundFee { get; set; }
        public string refundOrdreNo { get; set; }
        public string refundDate { get; set; }
        public string payOrderNo { get; set; }
        /// <summary>
        /// Status code as an int; it stays 0 when the field is absent from the source data.
        /// </summary>
        public int code { get; set; }
    }
}
