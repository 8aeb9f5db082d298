/*
 * Holds filters for a transaction query: type, date, payment provider and status as strings, plus
 * a page number. Each property reads and writes its private field directly.
 */
using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    public class FlowModel
    {

        private string _type;
        private string _date;
        private string _apiProvider;
        private string _status;
        /// <summary>
        /// page is an int that stays 0 until set, and no range is enforced.
        /// </summary>
        private int _page;
        /// <summary>
        /// 类型
        /// </summary>
        public string type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string date { get { return _date; } set { _date = value; } }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string apiProvider { get { return _apiProvider; } set { _apiProvider = value; } }

        /// <summary>
        /// 交易明细
        /// </summary>
        public string status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// 页码
        /// </summary>
        public int page { get { return _page; } set { _page = value; } }


    }
}
