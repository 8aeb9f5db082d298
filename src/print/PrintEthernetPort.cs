/*
 * Builds receipt byte streams for a network-attached receipt printer from a string-keyed map and
 * sends them over a TCP socket. SendSocketMsg checks the configured address, passes the map to
 * PrintCom.DoOperateMap, then sends the copy built by GetPrintDataMerchant. For payment and refund
 * receipts with PRINT_PAGE "2", it sends a second copy from GetPrintDataClient on the same
 * connection. Each builder appends command and row byte arrays in print order to a List<byte[]>
 * through a type-specific layout helper that reads PRINTDATA_n keys. The map is shared and
 * mutated: PRINTDATA_0 is overwritten between copies, and the parameterless Get...Map methods
 * return sample maps for each receipt type.
 */
using log4net;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DalneVia.print
{
	/// <summary>
	/// Stateless holder of static methods; each call reads the configuration afresh through
	/// ConfigUtil.getConfigModel, so a changed printer address or page setting takes effect on the
	/// next call.
	/// </summary>
	public class PrintEthernetPort
	{
		/// <summary>
		/// Entry point for one print job; it never throws, because every failure (bad address,
		/// connection refused, missing map key) ends in the log written by the catch below.
		/// </summary>
		public static void SendSocketMsg(Dictionary<string, object> map)
		{
			try
			{
				ConfigModel configModel = ConfigUtil.getConfigModel();
				// The port must be non-empty and digits only; a digit string too large for an int
				// still reaches int.Parse and throws there, which the outer catch logs. When this
				// check fails, nothing is sent.
				if (DalneVia.tools.StringsUtil.IsNullOrEmptyStr(configModel.PRINT_ETHERNET_PORT) || DalneVia.tools.StringsUtil.IsNullOrEmptyStr(configModel.PRINT_ETHERNET_IP) || !DalneVia.tools.StringsUtil.IsNumericOnly(configModel.PRINT_ETHERNET_PORT))
				{
					DalneVia.tools.LogHelper.WriteLog("PrintEthernetPort.PrintEthernet===============网口打印IP/端口为空或错误");
				}
				else
				{
					// Runs before the first byte array is built, so whatever DoOperateMap puts
					// into or changes in the map is what both copies print.
					PrintCom.DoOperateMap(map);
					byte[] printDataMerchant = PrintEthernetPort.GetPrintDataMerchant(map);
					using Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					// IPAddress.Parse accepts only a literal address, so a host name in
					// PRINT_ETHERNET_IP throws and the job is logged rather than sent.
					IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(configModel.PRINT_ETHERNET_IP), int.Parse(configModel.PRINT_ETHERNET_PORT));
					socket.Connect(remoteEP);
					socket.Send(printDataMerchant);
					// Convert.ToString turns a null PRINTTYPE value into an empty string, which
					// matches no type below; a missing key throws KeyNotFoundException into the
					// outer catch.
					string printType = Convert.ToString(map["PRINTTYPE"]);
					if ("PRINT_TYPE_PAYSUCCESS".Equals(printType) || "PRINT_TYPE_REFUND".Equals(printType))
					{
						// Only PRINT_PAGE "2" adds the second copy; any other value, including
						// empty, prints the single copy already sent.
						if ("2".Equals(configModel.PRINT_PAGE))
						{
							// Called between the two sends, after the first copy is already on the
							// wire, so any delay it adds falls between the copies.
							PrintHelper.WaitPrintTime();
							// Built only now, after GetPrintDataMerchant has overwritten
							// PRINTDATA_0, so this copy's header uses the new value.
							byte[] printDataClient = PrintEthernetPort.GetPrintDataClient(map);
							socket.Send(printDataClient);
						}
					}
					// An exception from Connect or Send jumps to the outer catch, which only logs; the
					// using closes the socket on that path too.
					socket.Close();
				}
			}
			catch (Exception ex)
			{
				DalneVia.tools.LogHelper.WriteLog("PrintEthernetPort.SendSocketMsg==========" + ex);
			}
		}
		/// <summary>
		/// Builds the first copy: an init sequence, the layout for the receipt type, then
		/// feed-and-cut. For an unrecognised PRINTTYPE, only the init bytes are returned, so the
		/// printer receives init with no content.
		/// </summary>
		public static byte[] GetPrintDataMerchant(Dictionary<string, object> map)
		{
			List<byte[]> list = new List<byte[]>();
			// b_init heads this copy only; GetPrintDataClient does not add it, because its bytes
			// follow on the same connection.
			list.Add(PrintHelper.b_init);
			ConfigModel configModel = ConfigUtil.getConfigModel();
			string printType = Convert.ToString(map["PRINTTYPE"]);
			// Payment and refund share the tail steps below and differ only in the layout helper
			// chosen.
			if ("PRINT_TYPE_PAYSUCCESS".Equals(printType) || "PRINT_TYPE_REFUND".Equals(printType))
			{
				if ("PRINT_TYPE_PAYSUCCESS".Equals(printType))
				{
					// The helper appends to the list passed in and returns it, so the assignment
					// keeps the same list.
					list = PrintEthernetPort.GetSucessOrderData(map, list);
				}
				else
				{
					list = PrintEthernetPort.GetRefundData(map, list);
				}
				list.Add(PrintHelper.b_nextLine);
				// After the layout, this copy adds a labelled line and a separator row that the
				// client copy does not have.
				list.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000379") + "："));
				list.Add(PrinterRowUtils.GetLineRow());
				// Set after the layout is built, so it does not change this copy. It mutates the
				// caller's map so the later GetPrintDataClient header, and any reuse of the map by
				// the caller, shows the new PRINTDATA_0.
				map["PRINTDATA_0"] = DalneVia.tools.ResourceCulture.GetString("TORDARIA000385");
				// Two line feeds follow the partial cut. Balance and native receipts end with the
				// same cut-then-two-feeds sequence.
				list.Add(PrinterCmdUtils.feedPaperCutPartial());
				list.Add(PrintHelper.b_nextLine);
				list.Add(PrintHelper.b_nextLine);
			}
			else if ("PRINT_TYPE_BALANCE".Equals(printType))
			{
				list = PrintEthernetPort.GetBalanceData(map, list);
				list.Add(PrinterCmdUtils.feedPaperCutPartial());
				list.Add(PrintHelper.b_nextLine);
				list.Add(PrintHelper.b_nextLine);
			}
			else if ("PRINT_TYPE_NATIVEPAY".Equals(printType))
			{
				list = PrintEthernetPort.GetNativeData(map, list);
				list.Add(PrinterCmdUtils.feedPaperCutPartial());
				list.Add(PrintHelper.b_nextLine);
				list.Add(PrintHelper.b_nextLine);
			}
			// PrinterCmdUtils.byteMerger turns the pieces into the single array that SendSocketMsg
			// sends in one Send call.
			return PrinterCmdUtils.byteMerger(list.ToArray());
		}
		/// <summary>
		/// Builds the second copy for payment and refund receipts only; any other type yields the
		/// merge of an empty list.
		/// </summary>
		public static byte[] GetPrintDataClient(Dictionary<string, object> map)
		{
			List<byte[]> list = new List<byte[]>();
			string printType = Convert.ToString(map["PRINTTYPE"]);
			if ("PRINT_TYPE_PAYSUCCESS".Equals(printType) || "PRINT_TYPE_REFUND".Equals(printType))
			{
				// Set before the layout, unlike in GetPrintDataMerchant, so this copy's header row
				// already carries the new PRINTDATA_0 text.
				map["PRINTDATA_0"] = DalneVia.tools.ResourceCulture.GetString("TORDARIA000385");
				if ("PRINT_TYPE_PAYSUCCESS".Equals(printType))
				{
					list = PrintEthernetPort.GetSucessOrderData(map, list);
				}
				else
				{
					list = PrintEthernetPort.GetRefundData(map, list);
				}
				// Two blank lines before the cut take the place of the label and separator that
				// the first copy prints.
				list.Add(PrintHelper.b_nextLine);
				list.Add(PrintHelper.b_nextLine);
				list.Add(PrinterCmdUtils.feedPaperCutPartial());
				list.Add(PrintHelper.b_nextLine);
				list.Add(PrintHelper.b_nextLine);
			}
			return PrinterCmdUtils.byteMerger(list.ToArray());
		}
		/// <summary>
		/// Lays out a payment-success receipt from PRINTDATA_0 to PRINTDATA_9 and an optional
		/// PRINTPIC. A missing text key throws into the outer catch, which logs it and returns the
		/// rows appended so far, so a truncated receipt still prints.
		/// </summary>
		private static List<byte[]> GetSucessOrderData(Dictionary<string, object> map, List<byte[]> bList)
		{
			try
			{
				ConfigModel configModel = ConfigUtil.getConfigModel();
				// The size is reset to 1x1 at the start because the helper may follow other
				// commands in the same stream.
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 1));
				bList.Add(PrinterRowUtils.GetHeadRow(DalneVia.tools.ResourceCulture.GetString("TORDARIA000367")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrintHelper.b_nextLine);
				// Map values join strings with +, so a null value prints as nothing rather than
				// failing.
				bList.Add(PrinterRowUtils.GetLRText(map["PRINTDATA_0"] + DalneVia.tools.ResourceCulture.GetString("TORDARIA000368"), DalneVia.tools.ResourceCulture.GetString("TORDARIA000369")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				// Row spacing 80 holds for the body lines; it is changed to 120 only around the
				// enlarged amount line.
				bList.Add(PrinterCmdUtils.setRowSplit(80));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000410") + "：" + map["PRINTDATA_1"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000187") + "：" + map["PRINTDATA_2"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000084") + "：" + map["PRINTDATA_3"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000101") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_4"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000055") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_5"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000100") + "：" + map["PRINTDATA_6"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000090") + "：" + map["PRINTDATA_7"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000054") + "：" + map["PRINTDATA_8"]));
				bList.Add(PrintHelper.b_nextLine);
				// The last text line uses spacing 120 and font 1x2, and the font goes back to 1x1
				// right after it, so the following separator and picture print at normal size.
				bList.Add(PrinterCmdUtils.setRowSplit(120));
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 2));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000370") + "：" + map["PRINTDATA_9"]));
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 1));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				// The inner catch swallows everything, so a missing PRINTPIC key, a bad image or a
				// code-rendering error leaves the receipt without a picture instead of losing the
				// text.
				try
				{
					// The as cast yields null for a value that is not an Image, which skips the
					// picture quietly.
					Image image = map["PRINTPIC"] as Image;
					if (image != null)
					{
						using Bitmap bitmap = new Bitmap(image);
						// Resolution is changed only when both configured values are positive;
						// with either at zero, the copy keeps the source resolution.
						if (DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
						{
							bitmap.SetResolution((float)DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelWidth(), (float)DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelHeight());
						}
						// The picture kind is chosen by PRINT_PICTYPE alone: "2" goes through
						// GetBarCode, "3" through GetQrCode, and any other value adds no picture.
						if ("2".Equals(configModel.PRINT_PICTYPE))
						{
							bList.Add(PrinterRowUtils.GetBarCode(bitmap));
						}
						else if ("3".Equals(configModel.PRINT_PICTYPE))
						{
							bList.Add(PrinterRowUtils.GetQrCode(bitmap));
						}
					}
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				DalneVia.tools.LogHelper.WriteLog("PrintEthernetPort.GetSucessOrderData===============" + ex);
			}
			return bList;
		}
		/// <summary>
		/// Same structure as the payment layout, with its own keys. It reads PRINTDATA_0 to
		/// PRINTDATA_3 and PRINTDATA_5 to PRINTDATA_11, never PRINTDATA_4, so a refund map needs no
		/// PRINTDATA_4 entry.
		/// </summary>
		private static List<byte[]> GetRefundData(Dictionary<string, object> map, List<byte[]> bList)
		{
			try
			{
				ConfigModel configModel = ConfigUtil.getConfigModel();
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 1));
				bList.Add(PrinterRowUtils.GetHeadRow(DalneVia.tools.ResourceCulture.GetString("TORDARIA000371")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLRText(map["PRINTDATA_0"] + DalneVia.tools.ResourceCulture.GetString("TORDARIA000368"), DalneVia.tools.ResourceCulture.GetString("TORDARIA000369")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				bList.Add(PrinterCmdUtils.setRowSplit(80));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000410") + "：" + map["PRINTDATA_1"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000187") + "：" + map["PRINTDATA_2"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000101") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_3"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000090") + "：" + map["PRINTDATA_5"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000054") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_6"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000068") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_7"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000113") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_8"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000112") + "：" + map["PRINTDATA_9"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000057") + "：" + map["PRINTDATA_10"]));
				bList.Add(PrintHelper.b_nextLine);
				// As on the payment receipt, spacing 120 and font 1x2 apply to the PRINTDATA_11
				// line only.
				bList.Add(PrinterCmdUtils.setRowSplit(120));
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 2));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000069") + "：" + map["PRINTDATA_11"]));
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 1));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				try
				{
					Image image = map["PRINTPIC"] as Image;
					if (image != null)
					{
						using Bitmap bitmap = new Bitmap(image);
						if (DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
						{
							bitmap.SetResolution((float)DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelWidth(), (float)DalneVia.tools.ConfigConstantUtil.GetPrintPicPixelHeight());
						}
						// The rendering is chosen from PRINT_PICTYPE, not from the image: a
						// bar-code image with PRINT_PICTYPE "3" is still passed to GetQrCode.
						if ("2".Equals(configModel.PRINT_PICTYPE))
						{
							bList.Add(PrinterRowUtils.GetBarCode(bitmap));
						}
						else if ("3".Equals(configModel.PRINT_PICTYPE))
						{
							bList.Add(PrinterRowUtils.GetQrCode(bitmap));
						}
					}
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				DalneVia.tools.LogHelper.WriteLog("PrintEthernetPort.GetRefundData===============" + ex);
			}
			return bList;
		}
		/// <summary>
		/// Lays out a balance summary from PRINTDATA_1 to PRINTDATA_11, plus a per-payment-type
		/// list in PRINTDATA_12. It prints no header pair, so PRINTDATA_0 and PRINTTYPE-specific
		/// pictures are not read.
		/// </summary>
		private static List<byte[]> GetBalanceData(Dictionary<string, object> map, List<byte[]> bList)
		{
			try
			{
				ConfigModel configModel = ConfigUtil.getConfigModel();
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 1));
				bList.Add(PrinterRowUtils.GetHeadRow(DalneVia.tools.ResourceCulture.GetString("TORDARIA000372")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				bList.Add(PrinterCmdUtils.setRowSplit(80));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000410") + "：" + map["PRINTDATA_1"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000187") + "：" + map["PRINTDATA_2"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000084") + "：" + map["PRINTDATA_3"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000373") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_4"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_5"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000374") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_6"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				bList.Add(PrinterCmdUtils.setRowSplit(80));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000086")));
				bList.Add(PrintHelper.b_nextLine);
				// Count and amount share one line, separated by two spaces. For example,
				// PRINTDATA_7 "1025笔" and PRINTDATA_8 "￥105.35" print side by side after their
				// labels.
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000089") + "：" + map["PRINTDATA_7"] + "  " + DalneVia.tools.ResourceCulture.GetString("TORDARIA000088") + "：" + map["PRINTDATA_8"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000087")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000089") + "：" + map["PRINTDATA_9"] + "  " + DalneVia.tools.ResourceCulture.GetString("TORDARIA000088") + "：" + map["PRINTDATA_10"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000375")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000088") + "：" + map["PRINTDATA_11"]));
				bList.Add(PrintHelper.b_nextLine);
				// A direct cast: a null value passes and skips the list, while a value of another
				// type throws InvalidCastException into the outer catch after the summary rows are
				// already appended.
				List<OrderPrintDataClass> list = (List<OrderPrintDataClass>)map["PRINTDATA_12"];
				// The heading, separators and spacing 70 are emitted only for a non-empty list, so
				// an empty list leaves no trace on paper.
				if (list != null && list.Count > 0)
				{
					bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000376")));
					bList.Add(PrinterRowUtils.GetLineRow());
					bList.Add(PrinterCmdUtils.setRowSplit(70));
					int i = 0;
					int count = list.Count;
					// Each entry prints three lines: type name, indented success count with a unit
					// suffix, and indented success amount. refundCount and refundFee are set on
					// entries but not printed here.
					while (i < count)
					{
						OrderPrintDataClass orderPrintDataClass = list[i];
						bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000090") + "：" + orderPrintDataClass.payTypeName));
						bList.Add(PrintHelper.b_nextLine);
						bList.Add(PrinterRowUtils.GetText("  " + DalneVia.tools.ResourceCulture.GetString("TORDARIA000089") + "：" + orderPrintDataClass.successCount + DalneVia.tools.ResourceCulture.GetString("TORDARIA000284")));
						bList.Add(PrintHelper.b_nextLine);
						bList.Add(PrinterRowUtils.GetText("  " + DalneVia.tools.ResourceCulture.GetString("TORDARIA000088") + "：" + orderPrintDataClass.successFee));
						bList.Add(PrintHelper.b_nextLine);
						i++;
					}
					bList.Add(PrinterRowUtils.GetLineRow());
				}
			}
			catch (Exception ex)
			{
				DalneVia.tools.LogHelper.WriteLog("PrintEthernetPort.GetBalanceData===============" + ex);
			}
			return bList;
		}
		/// <summary>
		/// Lays out a pay-by-code slip from PRINTDATA_2 to PRINTDATA_8 and PRINTPIC; PRINTDATA_0
		/// and PRINTDATA_1 are not read.
		/// </summary>
		private static List<byte[]> GetNativeData(Dictionary<string, object> map, List<byte[]> bList)
		{
			try
			{
				ConfigModel configModel = ConfigUtil.getConfigModel();
				bList.Add(PrinterCmdUtils.fontSizeSetBig(1, 1));
				bList.Add(PrinterRowUtils.GetHeadRow(DalneVia.tools.ResourceCulture.GetString("TORDARIA000127")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetLineRow());
				bList.Add(PrinterCmdUtils.setRowSplit(80));
				// The leading spaces indent the line by plain characters, since no alignment
				// command is sent.
				bList.Add(PrinterRowUtils.GetText("       " + DalneVia.tools.ResourceCulture.GetString("TORDARIA000411")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText("         " + map["PRINTDATA_2"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000412") + "“" + map["PRINTDATA_3"] + "”,"));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000413")));
				// Unlike the payment and refund layouts, any picture here is always rendered as a
				// QR code, ignoring PRINT_PICTYPE and the resolution settings.
				try
				{
					Image image = map["PRINTPIC"] as Image;
					if (image != null)
					{
						using Bitmap bitmap = new Bitmap(image);
						bList.Add(PrinterRowUtils.GetQrCode(bitmap));
					}
				}
				catch
				{
				}
				// Spacing is set to 80 again after the picture, so the lines below keep the body
				// spacing whatever the QR helper emitted.
				bList.Add(PrinterCmdUtils.setRowSplit(80));
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000100") + "：" + map["PRINTDATA_4"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000090") + "：" + map["PRINTDATA_5"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000396") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_6"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000132") + "："));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(map["PRINTDATA_7"] + ""));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000084") + "：" + map["PRINTDATA_8"]));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000377")));
				bList.Add(PrintHelper.b_nextLine);
				bList.Add(PrinterRowUtils.GetText(DalneVia.tools.ResourceCulture.GetString("TORDARIA000378")));
				bList.Add(PrinterRowUtils.GetLineRow());
			}
			catch (Exception ex)
			{
				DalneVia.tools.LogHelper.WriteLog("PrintEthernetPort.GetNativeData===============" + ex);
			}
			return bList;
		}
		/// <summary>
		/// Sample payment-success map with every key GetSucessOrderData reads; passing it to
		/// SendSocketMsg prints a full receipt.
		/// </summary>
		public static Dictionary<string, object> GetTestMap()
		{
			Dictionary<string, object> map = new Dictionary<string, object>
			{

				{
					"PRINTTYPE",
					"PRINT_TYPE_PAYSUCCESS"
				},

				{
					"PRINTDATA_0",
					"商户"
				},

				{
					"PRINTDATA_1",
					"示例线上商户"
				},

				{
					"PRINTDATA_2",
					"7551000001"
				},

				{
					"PRINTDATA_3",
					"示例线上商户"
				},

				{
					"PRINTDATA_4",
					"755100000121212121212121212111"
				},

				{
					"PRINTDATA_5",
					"755100000145454545454545454111"
				},

				{
					"PRINTDATA_6",
					"支付成功"
				},

				{
					"PRINTDATA_7",
					"微信刷卡"
				},

				{
					"PRINTDATA_8",
					"2017-06-29 17：12：20"
				},

				{
					"PRINTDATA_9",
					"￥10.02"
				}
			};
			// The picture comes from QrCodeUtil.GetQrBitmap with width and height 250. It is
			// stored as PRINTPIC, where the layout accepts it through the Image cast.
			Bitmap qrBitmap = DalneVia.tools.QrCodeUtil.GetQrBitmap("555555755100000111565464654646", DalneVia.tools.CommonUtil.PIC_PATH_QRCODE, "11111111755100000111565464654646", 250, 250);
			map.Add("PRINTPIC", qrBitmap);
			return map;
		}
		/// <summary>
		/// Overloads the private GetBalanceData by parameter list. This version takes nothing and
		/// returns a sample balance map, not printer bytes.
		/// </summary>
		public static Dictionary<string, object> GetBalanceData()
		{
			Dictionary<string, object> map = new Dictionary<string, object>
			{

				{
					"PRINTTYPE",
					"PRINT_TYPE_BALANCE"
				},

				{
					"PRINTDATA_1",
					"示例线上商户"
				},

				{
					"PRINTDATA_2",
					"7551000001"
				},

				{
					"PRINTDATA_3",
					"示例线上商户"
				},

				{
					"PRINTDATA_4",
					"2017-06-30 10:16:15"
				},

				{
					"PRINTDATA_5",
					"2017-06-30 23:16:15"
				},

				{
					"PRINTDATA_6",
					"2017-06-30 15:16:15"
				},

				{
					"PRINTDATA_7",
					"1025笔"
				},

				{
					"PRINTDATA_8",
					"￥105.35"
				},

				{
					"PRINTDATA_9",
					"25笔"
				},

				{
					"PRINTDATA_10",
					"￥5.35"
				},

				{
					"PRINTDATA_11",
					"￥100.35"
				}
			};
			// Three sample entries, so the printed list shows three blocks of three lines each.
			List<OrderPrintDataClass> list = new List<OrderPrintDataClass>();
			OrderPrintDataClass wechatPayData = new OrderPrintDataClass();
			wechatPayData.payTypeName = "微信支付";
			wechatPayData.successCount = "80";
			wechatPayData.successFee = "￥80.02";
			wechatPayData.refundCount = "8";
			wechatPayData.refundFee = "￥8.02";
			list.Add(wechatPayData);
			OrderPrintDataClass alipayData = new OrderPrintDataClass();
			alipayData.payTypeName = "支付宝";
			alipayData.successCount = "280";
			alipayData.successFee = "￥380.02";
			alipayData.refundCount = "28";
			alipayData.refundFee = "￥48.02";
			list.Add(alipayData);
			OrderPrintDataClass qqPayData = new OrderPrintDataClass();
			qqPayData.payTypeName = "手Q支付";
			qqPayData.successCount = "180";
			qqPayData.successFee = "￥480.02";
			qqPayData.refundCount = "18";
			qqPayData.refundFee = "￥8.02";
			list.Add(qqPayData);
			map.Add("PRINTDATA_12", list);
			return map;
		}
		/// <summary>
		/// Sample map for the native pay layout with PRINTDATA_2 to PRINTDATA_8 and a 250x250 QR
		/// picture.
		/// </summary>
		public static Dictionary<string, object> GetNativeMap()
		{
			Dictionary<string, object> map = new Dictionary<string, object>
			{

				{
					"PRINTTYPE",
					"PRINT_TYPE_NATIVEPAY"
				},

				{
					"PRINTDATA_2",
					"￥12.23"
				},

				{
					"PRINTDATA_3",
					"微信支付"
				},

				{
					"PRINTDATA_4",
					"待支付"
				},

				{
					"PRINTDATA_5",
					"微信支付"
				},

				{
					"PRINTDATA_6",
					"755100000013545465464565"
				},

				{
					"PRINTDATA_7",
					"2016-06-30 10：45：13"
				},

				{
					"PRINTDATA_8",
					"示例线上账号"
				}
			};
			Bitmap qrBitmap = DalneVia.tools.QrCodeUtil.GetQrBitmap("555555755100000111565464654646", DalneVia.tools.CommonUtil.PIC_PATH_QRCODE, "11111111755100000111565464654646", 250, 250);
			map.Add("PRINTPIC", qrBitmap);
			return map;
		}
		/// <summary>
		/// Sample refund map; it leaves out PRINTDATA_4, which GetRefundData never reads.
		/// </summary>
		public static Dictionary<string, object> GetRefundMap()
		{
			Dictionary<string, object> map = new Dictionary<string, object>
			{

				{
					"PRINTTYPE",
					"PRINT_TYPE_REFUND"
				},

				{
					"PRINTDATA_0",
					"商户"
				},

				{
					"PRINTDATA_1",
					"示例线上商户"
				},

				{
					"PRINTDATA_2",
					"7551000001"
				},

				{
					"PRINTDATA_3",
					"75510000015464654646464"
				},

				{
					"PRINTDATA_5",
					"微信支付"
				},

				{
					"PRINTDATA_6",
					"2017-06-30 11：13：54"
				},

				{
					"PRINTDATA_7",
					"6546545654646546546"
				},

				{
					"PRINTDATA_8",
					"2017-06-30 11：13：54"
				},

				{
					"PRINTDATA_9",
					"审核中"
				},

				{
					"PRINTDATA_10",
					"￥12.20"
				},

				{
					"PRINTDATA_11",
					"￥2.20"
				}
			};
			// A 300x100 bar-code bitmap. Whether it prints, and through which helper, depends on
			// PRINT_PICTYPE at layout time.
			Bitmap barCodeBitmap = DalneVia.tools.QrCodeUtil.GetBarCodeBitmap("555555755100000111565464654646", 300, 100);
			map.Add("PRINTPIC", barCodeBitmap);
			return map;
		}
	}
}
