namespace DalneVia.contant
{
    /// <summary>
    /// Result codes and fixed values shared with the payment server.
    /// </summary>
    public class Contant
    {
        /// <summary>result of a reply that succeeded</summary>
        public const int RESULT_SUCCESS = 1;

        /// <summary>result of a reply that failed, and of one that names no result</summary>
        public const int RESULT_FAIL = 0;

        /// <summary>what a page helper returns once it has filled its panel</summary>
        public const string MSG_SUCCESS = "SUCCESS";

        /// <summary>what a dialog writes into a request form when its call succeeded</summary>
        public const string RESULT_SUCCESS_BUFFER = "1";

        /// <summary>service name of the order-state query</summary>
        public const string UNIFIED_SEARCH_ORDER = "unified.trade.query";
    }
}
