/*
 * Carries an order amount and a remark as plain strings, with no parsing or validation of the
 * amount.
 */
using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    public class FixdCodeMoneyModel
    {
        /// <summary>
        /// 订单金额
        /// </summary>
        public string money { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

    }
}
