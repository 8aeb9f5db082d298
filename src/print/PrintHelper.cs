/*
 * Builds receipt text for printing and lists the available print targets. GetPrinter and
 * GetComList enumerate installed printer drivers, LPT names and serial ports, and cache the
 * results in static lists that last for the process. Each receipt kind has a Create method that
 * lays out localized labels with numbered {n} placeholders, and a Get method that fills each
 * placeholder from the map entry PRINTDATA_n. GetPrintData chooses the receipt kind from
 * map[PRINTTYPE], fills a PrintModel with main text, an optional picture and a footer, and adds a
 * second copy when the configuration asks for two pages. The class also holds shared printer
 * command byte arrays and a configurable pause between prints.
 */
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Web;

namespace DalneVia.print
{
    public class PrintHelper
    {
        /// <summary>
        /// Built on the first GetPrinter call and returned by reference afterwards, so every caller
        /// shares this one list instance.
        /// </summary>
        private static List<string> printerList = new List<string>();
        /// <summary>
        /// Cache for GetComList, holding only serial port names.
        /// </summary>
        private static List<string> comList = new List<string>();
        /// <summary>
        /// Printer command sequences are computed once when the class is initialized, and all
        /// callers share the same arrays.
        /// </summary>
        public static byte[] b_init = PrinterCmdUtils.init_printer();
        public static byte[] b_nextLine = PrinterCmdUtils.nextLine(1);
        public static byte[] b_next2Line = PrinterCmdUtils.nextLine(2);
        public static byte[] b_next3Line = PrinterCmdUtils.nextLine(3);
        public static byte[] b_center = PrinterCmdUtils.alignCenter();
        public static byte[] b_left = PrinterCmdUtils.alignLeft();
        public static byte[] b_right = PrinterCmdUtils.alignRight();
        public static byte[] b_blod_open = PrinterCmdUtils.boldOn();
        public static byte[] b_blod_close = PrinterCmdUtils.boldOff();
        public static byte[] b_breakPartial = PrinterCmdUtils.feedPaperCutPartial();
        /// <summary>
        /// GetPrintData compares these values with map[PRINTTYPE]. A type that matches none of them
        /// yields a PrintModel with only printType and portName set.
        /// </summary>
        public const string PRINT_TYPE_PAYSUCCESS = "PRINT_TYPE_PAYSUCCESS";
        public const string PRINT_TYPE_REFUND = "PRINT_TYPE_REFUND";
        public const string PRINT_TYPE_BALANCE = "PRINT_TYPE_BALANCE";
        public const string PRINT_TYPE_NATIVEPAY = "PRINT_TYPE_NATIVEPAY";

        /// <summary>
        /// Keys into the map passed to GetPrintData: the receipt kind, the target port name and an
        /// optional Image to attach.
        /// </summary>
        public const string PRINTTYPE = "PRINTTYPE";
        public const string PRINTNAME = "PRINTNAME";
        public const string PRINTPIC = "PRINTPIC";
        public const string PRINTBANLANCEDATA = "PRINTBANLANCEDATA";
        /// <summary>
        /// Appended as the last entry of the printer list as a selectable network target, separate
        /// from the driver and port names.
        /// </summary>
        public const string PRINT_ETHERNET = "网口打印";

        /// <summary>
        /// PRINTDATA_n supplies the value for placeholder {n}, and each template reads only its own
        /// subset. In the refund and balance receipts, PRINTDATA_12 carries a type code and an
        /// order list rather than placeholder text.
        /// </summary>
        public const string PRINTDATA_0 = "PRINTDATA_0";
        public const string PRINTDATA_1 = "PRINTDATA_1";
        public const string PRINTDATA_2 = "PRINTDATA_2";
        public const string PRINTDATA_3 = "PRINTDATA_3";
        public const string PRINTDATA_4 = "PRINTDATA_4";
        public const string PRINTDATA_5 = "PRINTDATA_5";
        public const string PRINTDATA_6 = "PRINTDATA_6";
        public const string PRINTDATA_7 = "PRINTDATA_7";
        public const string PRINTDATA_8 = "PRINTDATA_8";
        public const string PRINTDATA_9 = "PRINTDATA_9";
        public const string PRINTDATA_10 = "PRINTDATA_10";
        public const string PRINTDATA_11 = "PRINTDATA_11";
        public const string PRINTDATA_12 = "PRINTDATA_12";
        public const string PRINTDATA_13 = "PRINTDATA_13";
        public static List<string> GetPrinter()
        {
            if (printerList == null)
            {
                printerList = new List<string>();
            }
            // The list is built only while it is empty. Every build adds at least LPT1 to LPT3 and
            // the network entry, so enumeration runs once per process, and printers installed
            // later do not appear while the list stays filled.
            if (printerList.Count == 0)
            {
                printerList.Clear();
                try
                {
                    //打印机驱动名称列表
                    foreach (var PrinterName in PrinterSettings.InstalledPrinters)
                    {
                        printerList.Add(PrinterName.ToString());
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("PrintHelper.GetPrinter.drviceList===========" + e);
                }
                
                //LPT端口获取
                printerList.Add("LPT1");
                printerList.Add("LPT2");
                printerList.Add("LPT3");

                try
 
                {
 
                    // Serial port names come from the Visual Basic Computer.Ports helper. A
                    // failure here is logged and the list keeps its earlier entries.
                    Microsoft.VisualBasic.Devices.Computer my = new Microsoft.VisualBasic.Devices.Computer();
                    //COM口的名称列表
                    foreach (string s in my.Ports.SerialPortNames)
                    {
                        printerList.Add(s);
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("PrintHelper.GetPrinter.comlist===========" + e);
                }

                // Resulting order, for example with two drivers and one serial port: driver1,
                // driver2, LPT1, LPT2, LPT3, COM1, then PRINT_ETHERNET.
                printerList.Add(PrintHelper.PRINT_ETHERNET);
            }
            return printerList;
        }

        /// <summary>
        /// Uses the same caching as GetPrinter, but nothing else is added here. On a machine with
        /// no serial ports the list stays empty, so enumeration runs again on every call.
        /// </summary>
        public static List<string> GetComList()
        {
            if (comList == null)
            {
                comList = new List<string>();
            }
            if (comList.Count == 0)
            {
                comList.Clear();
                //COM口
 
                try
                {
                    Microsoft.VisualBasic.Devices.Computer my = new Microsoft.VisualBasic.Devices.Computer();
                    //COM口的名称列表
 
                    foreach (string s in my.Ports.SerialPortNames)
                    {
                        comList.Add(s);
                    }

                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("PrintHelper.GetComList.comlist===========" + e);
                }

            }
            return comList;
        }

        /// <summary>
        /// 获取支付成功打印模板
        /// </summary>
        /// <returns></returns>
        public static String GetPaySuccessPrintTemplate(Dictionary<string, object> map)
        {
            // The placeholders are replaced one by one in index order. A missing key throws
            // KeyNotFoundException, which the empty catch swallows. For example, without
            // PRINTDATA_4 the fields {0} to {3} are filled and {4} to {9} print literally.
            // Convert.ToString turns a null value into an empty string.
            StringBuilder sb = CreatePaySuccessPrintTemplate();
            //替换值
            try
            {
                // Because the replacements run in sequence, a value that itself contains a later
                // placeholder such as "{5}" is substituted again by the later Replace.
                sb.Replace("{0}", System.Convert.ToString(map[PRINTDATA_0]));
                sb.Replace("{1}", System.Convert.ToString(map[PRINTDATA_1]));
                sb.Replace("{2}", System.Convert.ToString(map[PRINTDATA_2]));
                sb.Replace("{3}", System.Convert.ToString(map[PRINTDATA_3]));
                sb.Replace("{4}", System.Convert.ToString(map[PRINTDATA_4]));
                sb.Replace("{5}", System.Convert.ToString(map[PRINTDATA_5]));
                sb.Replace("{6}", System.Convert.ToString(map[PRINTDATA_6]));
                sb.Replace("{7}", System.Convert.ToString(map[PRINTDATA_7]));
                sb.Replace("{8}", System.Convert.ToString(map[PRINTDATA_8]));
                sb.Replace("{9}", System.Convert.ToString(map[PRINTDATA_9]));
            }
            catch
            {

            }
            return System.Convert.ToString(sb);
        }

        /// <summary>
        /// Each label comes from ResourceCulture and ends with a full-width colon. Short values
        /// follow on the same line, while {4}, {5} and {8} get their own line so longer text can
        /// wrap.
        /// </summary>
        private static StringBuilder CreatePaySuccessPrintTemplate()
        {
            StringBuilder sb = new StringBuilder();

            // The embedded "\n" plus AppendLine's own newline leaves one blank line under the
            // centered title.
            sb.AppendLine("         "
                + ResourceCulture.GetString("TORDARIA000367") + "     \n");
            // {0} starts the header line. GetPrintData overwrites PRINTDATA_0 before it renders
            // the second copy, so the two copies differ only in this prefix.
            sb.AppendLine("{0}"
                + ResourceCulture.GetString("TORDARIA000368") + "\t "
                + ResourceCulture.GetString("TORDARIA000369"));
            sb.AppendLine("-------------------------------");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000410")+"：{1}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000187") + "：{2}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000084") + "：{3}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000101") + "： ");
            sb.AppendLine("{4}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000055") + "：");
            sb.AppendLine("{5}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000100") + "：{6}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000090") + "：{7}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000054") + "：");
            sb.AppendLine("{8}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000370") + "：{9}");

            return sb;
        }

        /// <summary>
        /// addBlankLines adds three blank lines under the signature label to leave room for writing.
        /// </summary>
        public static String GetSellerPrintFoot(bool addBlankLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("-------------------------------");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000379") + "：");
            if (addBlankLines)
            {
                //签名处下面多些空行
                sb.AppendLine("   ");
                sb.AppendLine("   ");
                sb.AppendLine("   ");
            }
            return System.Convert.ToString(sb);
        }

        /// <summary>
        /// Footer for the second copy: a separator with no label, plus optional blank lines.
        /// </summary>
        public static String GetClientPrintFoot(bool addBlankLines)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("-------------------------------");
            if (addBlankLines)
            {
                //签名处下面多些空行
                sb.AppendLine("  ");
                sb.AppendLine("   ");
                sb.AppendLine("   ");
            }

            return System.Convert.ToString(sb);
        }

        /// <summary>
        /// Returns a single line holding two spaces, which prints as one empty line.
        /// </summary>
        public static String GetLine()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  ");

            return System.Convert.ToString(sb);
        }

        /// <summary>
        /// 获取退款打印模板
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public static String GetRefundPrintTemplate(Dictionary<string, object> map)
        {
            // {4} is neither in the refund template nor replaced here, so PRINTDATA_4 is never
            // read. The replacements follow the same sequential, fail-silently rule as the payment
            // receipt.
            StringBuilder sb = CreateRefundPrintTemplate();
            //替换值
            try
            {
                sb.Replace("{0}", System.Convert.ToString(map[PRINTDATA_0]));
                sb.Replace("{1}", System.Convert.ToString(map[PRINTDATA_1]));
                sb.Replace("{2}", System.Convert.ToString(map[PRINTDATA_2]));
                sb.Replace("{3}", System.Convert.ToString(map[PRINTDATA_3]));
                sb.Replace("{5}", System.Convert.ToString(map[PRINTDATA_5]));
                sb.Replace("{6}", System.Convert.ToString(map[PRINTDATA_6]));
                sb.Replace("{7}", System.Convert.ToString(map[PRINTDATA_7]));
                sb.Replace("{8}", System.Convert.ToString(map[PRINTDATA_8]));
                sb.Replace("{9}", System.Convert.ToString(map[PRINTDATA_9]));
                // Replacing "{1}" earlier does not touch "{10}" or "{11}", because "{1}" needs the
                // closing brace right after the 1.
                sb.Replace("{10}", System.Convert.ToString(map[PRINTDATA_10]));
                sb.Replace("{11}", System.Convert.ToString(map[PRINTDATA_11]));

                // A type code of "1", "3" or "5" appends a two-line closing. Any other value,
                // including a null entry turned into "", appends the three-line variant. If an
                // earlier replacement threw, no closing is appended.
                String type = System.Convert.ToString(map[PRINTDATA_12]);
                if ("1".Equals(type) || "3".Equals(type) || "5".Equals(type))
                {
                    // The closing is appended after every substitution, so its text is never
                    // scanned for placeholders.
                    sb.AppendLine("\n"+ ResourceCulture.GetString("TORDARIA000380"));
                    sb.AppendLine(ResourceCulture.GetString("TORDARIA000381"));
                }
                else
                {
                    sb.AppendLine("\n" + ResourceCulture.GetString("TORDARIA000382"));
                    sb.AppendLine(ResourceCulture.GetString("TORDARIA000383"));
                    sb.AppendLine(ResourceCulture.GetString("TORDARIA000381"));
                }
            }
            catch
            {

            }
            return System.Convert.ToString(sb);
        }

        /// <summary>
        /// Unlike the payment receipt, there is no {4} field; {3} sits on its own line and the next
        /// field jumps to {5}.
        /// </summary>
        public static StringBuilder CreateRefundPrintTemplate()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("       "
                + ResourceCulture.GetString("TORDARIA000371") + "    \n");
            sb.AppendLine("{0}"
                + ResourceCulture.GetString("TORDARIA000368") + "\t "
                + ResourceCulture.GetString("TORDARIA000369"));
            sb.AppendLine("-------------------------------");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000410") + "：{1}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000187") + "：{2}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000101") + "： ");
            sb.AppendLine("{3}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000090") + "：{5}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000054") + "：");
            sb.AppendLine("{6}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000068") + "：");
            sb.AppendLine("{7}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000113") + "：");
            sb.AppendLine("{8}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000112") + "：{9}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000057") + "：{10}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000069") + "：{11}");

            return sb;
        }

        /// <summary>
        /// 获取流水调账单的打印模板
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public static String GetBanlancePrintTemplate(Dictionary<string, object> map)
        {
            // The template has no {0}, so the replacements start at {1}. Any order list appended
            // during creation is already part of sb, so order text containing a placeholder such
            // as "{3}" is also substituted.
            StringBuilder sb = CreateBanlancePrintTemplate(map);
            //替换值
            try
            {
                sb.Replace("{1}", System.Convert.ToString(map[PRINTDATA_1]));
                sb.Replace("{2}", System.Convert.ToString(map[PRINTDATA_2]));
                sb.Replace("{3}", System.Convert.ToString(map[PRINTDATA_3]));
                sb.Replace("{4}", System.Convert.ToString(map[PRINTDATA_4]));
                sb.Replace("{5}", System.Convert.ToString(map[PRINTDATA_5]));
                sb.Replace("{6}", System.Convert.ToString(map[PRINTDATA_6]));
                sb.Replace("{7}", System.Convert.ToString(map[PRINTDATA_7]));
                sb.Replace("{8}", System.Convert.ToString(map[PRINTDATA_8]));
                sb.Replace("{9}", System.Convert.ToString(map[PRINTDATA_9]));
                sb.Replace("{10}", System.Convert.ToString(map[PRINTDATA_10]));
                sb.Replace("{11}", System.Convert.ToString(map[PRINTDATA_11]));
            }
            catch
            {

            }
            return System.Convert.ToString(sb);
        }

        /// <summary>
        /// PRINTDATA_12 is read outside any try block here. A missing key or a value that is not a
        /// List&lt;OrderPrintDataClass&gt; throws to the caller, and GetPrintData then logs the
        /// error and returns null.
        /// </summary>
        public static StringBuilder CreateBanlancePrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("       "
                + ResourceCulture.GetString("TORDARIA000372") + "  \n");
            sb.AppendLine("-------------------------------");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000410") + "：{1}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000187") + "：{2}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000084") + "：{3} ");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000373") + "：");
            sb.AppendLine("{4}");
            sb.AppendLine("{5}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000374") + "：");
            sb.AppendLine("{6}");
            sb.AppendLine("-------------------------------");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000086"));
            // Each summary line pairs a count field with an amount field: {7}/{8} and {9}/{10}.
            // {11} is a single amount followed by a blank line.
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000089") + "：{7}  " + ResourceCulture.GetString("TORDARIA000088") + "：{8}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000087"));
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000089") + "：{9}  " + ResourceCulture.GetString("TORDARIA000088") + "：{10}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000375"));
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000088") + "：{11}\n");

            List<OrderPrintDataClass> orderPrintDataClassList = (List<OrderPrintDataClass>)map[PRINTDATA_12];
            // A null or empty list omits the whole per-payment-type section, including its heading
            // and separators.
            if (orderPrintDataClassList != null && orderPrintDataClassList.Count > 0)
            {
                sb.AppendLine(ResourceCulture.GetString("TORDARIA000376"));
                sb.AppendLine("-------------------------------");
                int orderPrintDataCount = orderPrintDataClassList.Count;
                // Each entry adds three lines: the payment type name, the success count with a
                // unit suffix, and the success fee followed by a blank line. With two entries the
                // section is a heading, a separator, six lines and a closing separator.
                for (int i = 0; i < orderPrintDataCount; i++)
                {
                    OrderPrintDataClass orderPrintDataClass = orderPrintDataClassList[i];
                    sb.AppendLine(ResourceCulture.GetString("TORDARIA000090") + "：" + orderPrintDataClass.payTypeName);
                    sb.AppendLine("  " + ResourceCulture.GetString("TORDARIA000089") + "：" + orderPrintDataClass.successCount +ResourceCulture.GetString("TORDARIA000284"));
                    sb.AppendLine("  " + ResourceCulture.GetString("TORDARIA000088") + "：" + orderPrintDataClass.successFee+"\n");
                }
                sb.AppendLine("-------------------------------\n");
            }

            return sb;
        }

        /// <summary>
        /// 获取nativePay打印模板
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public static String GetNativeTopPrintTemplate(Dictionary<string, object> map)
        {
            // Only {2} and {3} appear in the top part, and the map argument to the Create method
            // is not read there.
            StringBuilder sb = CreateNativeTopPrintTemplate(map);
            //替换值
            try
            {
                sb.Replace("{2}", System.Convert.ToString(map[PRINTDATA_2]));
                sb.Replace("{3}", System.Convert.ToString(map[PRINTDATA_3]));
            }
            catch
            {

            }
            return System.Convert.ToString(sb);
        }

        public static StringBuilder CreateNativeTopPrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("          "
                + ResourceCulture.GetString("TORDARIA000127") + "    \n");
            sb.AppendLine("-------------------------------");
            sb.AppendLine("       " + ResourceCulture.GetString("TORDARIA000411") + "    \n ");
            // {2} is printed alone, indented and followed by a blank line. In the next line, {3}
            // is wrapped in quotation marks within a sentence.
            sb.AppendLine("          {2}\n");
            sb.AppendLine(" " + ResourceCulture.GetString("TORDARIA000412") + "“{3}”，");
            sb.AppendLine(" " + ResourceCulture.GetString("TORDARIA000413"));
            return sb;
        }




        /// <summary>
        /// Renders the part that follows the picture, filling {4} to {8} with the same
        /// fail-silently replacement.
        /// </summary>
        public static String GetNativeFootPrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sb = CreateNativeFootPrintTemplate(map);
            //替换值
            try
            {
                sb.Replace("{4}", System.Convert.ToString(map[PRINTDATA_4]));
                sb.Replace("{5}", System.Convert.ToString(map[PRINTDATA_5]));
                sb.Replace("{6}", System.Convert.ToString(map[PRINTDATA_6]));
                sb.Replace("{7}", System.Convert.ToString(map[PRINTDATA_7]));
                sb.Replace("{8}", System.Convert.ToString(map[PRINTDATA_8]));
            }
            catch
            {
            }
            return System.Convert.ToString(sb);
        }

        public static StringBuilder CreateNativeFootPrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000100") + "：{4}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000090") + "：{5}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000396") + "：");
            sb.AppendLine("{6}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000132") + "：");
            sb.AppendLine("{7}");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000084") + "：{8}");
            sb.AppendLine("-------------------------------");
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000377"));
            sb.AppendLine(ResourceCulture.GetString("TORDARIA000378"));
            // A line of spaces ends the receipt so the last text is fed past the print head.
            sb.AppendLine("                    ");
            return sb;
        }


        public static PrintModel GetPrintData(Dictionary<String, Object> map)
        {
            try
            {
                // A missing PRINTTYPE or PRINTNAME key throws, and the outer catch then logs the
                // error and returns null instead of a partial model.
                String type = System.Convert.ToString(map[PRINTTYPE]);

                PrintModel printModel = new PrintModel();

                printModel.printType = type;
                printModel.portName = System.Convert.ToString(map[PRINTNAME]);

                // The configuration is fetched on every call, so a change to PRINT_PAGE applies to
                // the next receipt.
                ConfigModel configModel = ConfigUtil.getConfigModel();

                //支付成功 退货 扫码成功的时候的外设打印的功能
                //打印的单据是卖家和买家2联的单据
                if (PRINT_TYPE_PAYSUCCESS.Equals(type))
                {
                    //卖家小票
                    printModel.mainData = GetPaySuccessPrintTemplate(map);
                    try
                    {
                        // The inner try lets the receipt print without a picture when the PRINTPIC
                        // key is missing. A value that is not an Image becomes null through "as"
                        // and is also skipped. The model receives a new Bitmap built from the
                        // supplied image.
                        Image image = map[PrintHelper.PRINTPIC] as Image;
                        if (image != null)
                        {
                            printModel.bitmap = new Bitmap(image);
                        }
                    }
                    catch { }
                    // The seller footer is passed false, so no blank lines are added under the
                    // signature label.
                    printModel.footData = GetSellerPrintFoot(false);

                    //买家小票
                    if ("2".Equals(configModel.PRINT_PAGE))
                    {
                        map[PrintHelper.PRINTDATA_0] = ResourceCulture.GetString("TORDARIA000385");
                        printModel.secondMainData = GetPaySuccessPrintTemplate(map);
                        printModel.secondfootData = GetClientPrintFoot(false);
                    }


                }
                else if (PRINT_TYPE_REFUND.Equals(type))
                {
                    //卖家小票
                    printModel.mainData = GetRefundPrintTemplate(map);
                    try
                    {
                        Image image = map[PrintHelper.PRINTPIC] as Image;
                        if (image != null)
                        {
                            printModel.bitmap = new Bitmap(image);
                        }
                    }
                    catch { }
                    printModel.footData = GetSellerPrintFoot(false);


                    //买家小票
                    if ("2".Equals(configModel.PRINT_PAGE))
                    {
                        // The same two-copy rule as for the payment receipt. A refund closing is
                        // appended to each copy because GetRefundPrintTemplate runs twice.
                        map[PrintHelper.PRINTDATA_0] = ResourceCulture.GetString("TORDARIA000385"); ;
                        printModel.secondMainData = GetRefundPrintTemplate(map);
                        printModel.secondfootData = GetClientPrintFoot(false);
                    }

                }
                else if (PRINT_TYPE_BALANCE.Equals(type))
                {
                    // The balance receipt always prints as a single copy with no picture and no
                    // footer.
                    printModel.mainData = GetBanlancePrintTemplate(map);

                }
                else if (PRINT_TYPE_NATIVEPAY.Equals(type))
                {
                    // The native-pay receipt is split into top text, picture and foot text, so
                    // that the image can be placed between them. No second copy is made.
                    printModel.mainData = GetNativeTopPrintTemplate(map);

                    try
                    {
                        Image image = map[PrintHelper.PRINTPIC] as Image;
                        if (image != null)
                        {
                            printModel.bitmap = new Bitmap(image);
                        }
                    }
                    catch { }
                    printModel.footData = GetNativeFootPrintTemplate(map);
                }
                return printModel;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintHelper.GetPrintData===========" + e);
            }
            // Reached only after an exception, so callers must handle a null model.
            return null;
        }

        /// <summary>
        /// 等待 N 毫秒钟
        /// </summary>
        /// <returns></returns>
		public static void WaitPrintTime()
		{
			try
			{
                int time=ConfigConstantUtil.GetPrintTimeInterval();

                if (time > 0)
                {
                    Thread.Sleep(time);
                }
			}
			catch (Exception e)
			{
                LogHelper.WriteLog("PrintHelper.WaitPrintTime===========" + e);
			}
		}
    }
}
