/*
 * One page of order search results, each row with ids, amounts, trade state and its text, times
 * and provider.
 */
using System.Collections.Generic;

namespace DalneVia.result
{
    //-订单搜索时信息 
    public class SearchPayListResult : BaseResult
    {
        public List<SearchPayListClass> list { get; set; }
        /// <summary>
        /// Only the current page number comes back, with no page or row totals, unlike
        /// QueryCashierResult.
        /// </summary>
        public int currentPage { get; set; }
    }

    public class SearchPayListClass
    {
        public string transactionId { get; set; }
        public string mchId { get; set; }
        public string mchName { get; set; }
        public string operno { get; set; }
        public string outTradeNo { get; set; }
        public int money { get; set; }
        public int tradeState { get; set; }
        public string tradeStateText { get; set; }
        public string addTime { get; set; }
        public string tradeTime { get; set; }
        public string tradeTimeNew { get; set; }
        public int totalFee { get; set; }
        /// <summary>
        /// apiProvider is a string here but an int in SearchRefundListClass.
        /// </summary>
        public string apiProvider { get; set; }
        public string orderNoMch { get; set; }
    }
}
