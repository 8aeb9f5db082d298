/*
 * Reply carrying one commodityName as the trade remark.
 */
namespace DalneVia.result
{
    public class TradeRemarkResult : BaseResult
    {
        public TradeRemarkClass tradeRemarkClass { get; set; }
    }

    public class TradeRemarkClass
    {
        public string commodityName { get; set; }
    }
}
