/*
 * Order summary reply: overall totals in orderCountClass, one row per pay type in dataList, and
 * the same rows as strings in printDataList.
 */
using System.Collections.Generic;

namespace DalneVia.result
{
	public class OrderCountResult : BaseResult
	{
		public OrderCountClass orderCountClass { get; set; }
		public List<OrderDataClass> dataList { get; set; }
		public List<OrderPrintDataClass> printDataList { get; set; }
	}
	public class OrderCountClass {
		public int countTotalFee {get;set;}
		public int countTotalCount {get;set;}
		public int countTotalRefundFee {get;set;}
		public int countTotalRefundCount {get;set;}
	}
	public class OrderDataClass
	{
		public int successFee {get;set;}
		public int successCount {get;set;}
		public int refundFee {get;set;}
		public int refundCount {get;set;}
		public int payTypeId {get;set;}
		public string payTypeName {get;set;}
	}
	/// <summary>
	/// Same field names as OrderDataClass but every value is a string, so no arithmetic can be done
	/// on it directly.
	/// </summary>
	public class OrderPrintDataClass
	{
		public string successFee {get;set;}
		public string successCount {get;set;}
		public string refundFee {get;set;}
		public string refundCount {get;set;}
		public string payTypeId {get;set;}
		public string payTypeName {get;set;}
	}
}
