/*
 * One page of refund search results, each row with refund and trade numbers, fees, state, times
 * and provider.
 */
using System.Collections.Generic;

namespace DalneVia.result
{
    public class SearchRefundListResult : BaseResult
    {
        public List<SearchRefundListClass> list { get; set; }
        public int currentPage { get; set; }
    }

    public class SearchRefundListClass
    {
        public string refundNo { get; set; }
        public string outTradeNo { get; set; }
        public string mchId { get; set; }
        /// <summary>
        /// totalFee and refundFee are ints, narrower than the long amounts in RefundDetailClass.
        /// </summary>
        public int totalFee { get; set; }
        public int refundFee { get; set; }
        public string addTimeNew { get; set; }
        public int refundState { get; set; }
        public string transactionId { get; set; }
        public string outRefundNo { get; set; }
        public string refundTimeNew { get; set; }
        public string tradeType { get; set; }
        public string tradeName { get; set; }
        /// <summary>
        /// apiProvider is numeric here, with providerName as its text beside it.
        /// </summary>
        public int apiProvider { get; set; }
        public string providerName { get; set; }
    }
}
