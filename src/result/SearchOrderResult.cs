/*
 * Reply to a search for one successful order: the wrapper adds a card record and a refundable
 * amount to the order in searchOrderClass. SearchOrderClass gathers trade, refund, confirmation
 * and card fields, while WxCard stores every card value, including times and amounts, as text.
 */
namespace DalneVia.result
{
    //--交易成功订单搜索---
    public class SearchOrderResult : BaseResult
    {
        public SearchOrderClass searchOrderClass { get; set; }
        /// <summary>
        /// Despite the list-like name, this holds a single WxCard, not a collection.
        /// </summary>
        public WxCard wxVcardsList { get; set; }
        /// <summary>
        /// canrefundMoney sits on the wrapper rather than in searchOrderClass, and is a long like
        /// the order's money fields.
        /// </summary>
        public long canrefundMoney { get; set; }
    }

    public class SearchOrderClass
    {
        public string outTradeNo { get; set; }
        public string userId { get; set; }
        public string addTime { get; set; }
        public string mchId { get; set; }
        public int tradeState { get; set; }
        /// <summary>
        /// tradeState is an int but refundState is a string, so the two are compared in different
        /// ways.
        /// </summary>
        public string refundState { get; set; }
        public string refundTime { get; set; }
        public string orderNoMch { get; set; }
        public string tradeType { get; set; }
        public string transactionId { get; set; }
        public string tradeTime { get; set; }
        public string tradeTimeNew { get; set; }
        public string notifyTime { get; set; }
        public string body { get; set; }
        public string client { get; set; }
        public int rufundMark { get; set; }
        public string deviceInfo { get; set; }
        public string mchName { get; set; }
        public string realName { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// money, refundMoney, rfMoneyIng and daMoney are all long amounts.
        /// </summary>
        public long money { get; set; }
        public long refundMoney { get; set; }
        public long rfMoneyIng { get; set; }
        /// <summary>
        /// canAffirm is an int flag while affirm and affirmUser are strings.
        /// </summary>
        public int canAffirm { get; set; }
        public string affirm { get; set; }
        public string affirmUser { get; set; }
        public string barCodePath { get; set; }
        public string tradeName { get; set; }
        /// <summary>
        /// wxVcards is a plain string here; the structured card record is on the wrapper's
        /// wxVcardsList.
        /// </summary>
        public string wxVcards { get; set; }
        public long daMoney { get; set; }
        public int isAgainPay { get; set; }
        public string tradeStateText { get; set; }
        public int isRefundStream { get; set; }
        public string attach { get; set; }
        public string apiCode { get; set; }
        public string langCode { get; set; }
    }
    public class WxCard
    {
        public string cardTitle { get; set; }
        public string title { get; set; }
        public string dealDetail { get; set; }
        public string cardCode { get; set; }
        public string status { get; set; }
        public string cardId { get; set; }
        public string appKey { get; set; }
        public string openid { get; set; }
        public string nickName { get; set; }
        public string createTime { get; set; }
        public string useStatus { get; set; }
        public string useTime { get; set; }
        public string useTimeNew { get; set; }
        public string vcardUseTime { get; set; }
        public string brandName { get; set; }
        public string cardTime { get; set; }
        public string description { get; set; }
        /// <summary>
        /// beginTimestamp and endTimestamp sit beside beginTimeStr and endTimeStr, all kept as
        /// strings.
        /// </summary>
        public string beginTimestamp { get; set; }
        public string endTimestamp { get; set; }
        public string beginTimeStr { get; set; }
        public string endTimeStr { get; set; }
        public string userName { get; set; }
        public string cardType { get; set; }
        public string gift { get; set; }
        public string discount { get; set; }
        public string reduceCost { get; set; }
        public string mchId { get; set; }
        public string orderNoMch { get; set; }
        public string client { get; set; }
        public string uId { get; set; }
        public string fixedTerm { get; set; }
        public string leastCost { get; set; }
        public string fixedBeginTerm { get; set; }
        public string type { get; set; }
        /// <summary>
        /// daMoney is a string in this class, unlike the long daMoney of SearchOrderClass, so it
        /// must be parsed before use as a number.
        /// </summary>
        public string daMoney { get; set; }
    }
}
