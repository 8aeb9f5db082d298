/*
 * Paged list of cashier records as MchModel, with current page, page size, page count and total
 * rows.
 */
using System.Collections.Generic;

namespace DalneVia.result
{
	public class QueryCashierResult : BaseResult
	{
		public List<MchModel> list { get; set; }
		public int currentPage { get; set; }
		public int perPage { get; set; }
		public int pageCount { get; set; }
		public int totalRows { get; set; }
		public string selectId { get; set; }//门店下的收银员ID
		public string selectName { get; set; }//门店下的收银员名字
	}
}
