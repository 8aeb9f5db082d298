using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    /// <summary>
    /// Cashier edit form data; the permission flags are strings while the frozen state and the
    /// result are bools.
    /// </summary>
    public class ModifyCashierModel
    {

        /// <summary>
        /// 姓名
        /// </summary>
        public string realname { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string deptname { get; set; }

        /// <summary>
        /// 订单查询
        /// </summary>
        public string isOrderAuth { get; set; }

        /// <summary>
        /// 统计查询
        /// </summary>
        public string isTotalAuth { get; set; }

        /// <summary>
        /// 是否冻结
        /// </summary>
        public bool enabled { get; set; }

        /// <summary>
        /// 退款权限
        /// </summary>
        public string isRefundAuth { get; set; }

        /// <summary>
        /// 是否更新成功
        /// </summary>
        public bool isUpdateSuccess { get; set; }



    }
}
