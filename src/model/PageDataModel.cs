using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    /// <summary>
    /// One flag per main page, in the order cashier, order, statistics, settings; false is the
    /// default.
    /// </summary>
    public class PageDataModel
    {
        /// <summary>
        /// 收银
        /// </summary>
        public bool used_1 { get; set; }

        /// <summary>
        /// 订单
        /// </summary>
        public bool used_2 { get; set; }

        /// <summary>
        /// 统计
        /// </summary>
        public bool used_3 { get; set; }

        /// <summary>
        /// 设置
        /// </summary>
        public bool used_4 { get; set; }

    }
}
