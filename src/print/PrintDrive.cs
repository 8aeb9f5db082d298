/*
 * Prints payment, refund, balance and native-pay receipts on a named printer through
 * System.Drawing.Printing. PrintDrvice first prints the merchant copy through PrintDrviceMerchant.
 * For payment-success and refund receipts, when the config value PRINT_PAGE is "2", it then waits
 * on PrintHelper.WaitPrintTime and prints a customer copy through PrintDrviceClient. Both print
 * methods set up a PrintDocument the same way and differ only in the page handler they attach,
 * PrintPage or PrintPageClient. The handlers read all receipt data from the static _map, which
 * only PrintDrviceMerchant assigns, so a customer copy uses whatever map the last merchant print
 * stored. Each level catches and logs its own exceptions instead of throwing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalneVia.model;
using System.Drawing.Printing;
using System.Drawing;
using DalneVia.tools;
namespace DalneVia.print
{
    /// <summary>
    /// 绘制打印格式 
    /// </summary>
    public class PrintDrive
    {
        /// <summary>
        /// Receipt data shared between the public print methods and the page handlers, which
        /// receive only sender and event args. PrintDrviceMerchant stores the caller's dictionary
        /// itself, not a copy, so the PRINTDATA_0 values that PrintPageClient writes end up in the
        /// caller's map.
        /// </summary>
        private static Dictionary<String, Object> _map;
        /// <summary>
        /// 打印支付单机
        /// </summary> 
        public static void PrintDrvice(Dictionary<String, Object> map)
        {
            // Any exception from either print, including a missing PRINTTYPE key, is logged here
            // and the method returns normally.
            try
            {
                //打印商家
                PrintDrviceMerchant(map);

                ConfigModel pubModel = ConfigUtil.getConfigModel();
                // Read from _map rather than map; PrintDrviceMerchant assigns _map as its first
                // step, before anything in it can throw, so here it is the same dictionary.
                String printtype = Convert.ToString(_map["PRINTTYPE"]);
                // Only payment-success and refund receipts get a customer copy; balance and
                // native-pay receipts print once.
                if ("PRINT_TYPE_PAYSUCCESS".Equals(printtype) || "PRINT_TYPE_REFUND".Equals(printtype))
                {
                    //如果打印客户有打印  
                    if ("2".Equals(pubModel.PRINT_PAGE))
                    { 
                        //等待打印机打印
                        PrintHelper.WaitPrintTime();
                        // PrintDrviceClient does not assign _map, so its page handler depends on
                        // the assignment made during the merchant print just above.
                        PrintDrviceClient(map);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PrintDrive.PrintDrvice============" + ex);
            }
           
        }
        /// <summary>
        /// 打印支付单机
        /// </summary> 
        public static void PrintDrviceMerchant(Dictionary<String, Object> map)
        {
            // Declared outside the try so the finally block can dispose the document even when
            // setup or printing fails; it stays null if the failure comes before construction.
            PrintDocument pd = null;
            try
            {
                // Must happen before Print, because the PrintPage handler reads the receipt only
                // from _map.
                _map = map;
                ConfigModel pubModel = ConfigUtil.getConfigModel();
                pd = new PrintDocument();
                // StandardPrintController prints without the progress dialog that the default
                // print controller shows.
                pd.PrintController = new StandardPrintController();
                // With OriginAtMargins, the handler's coordinates start at the top-left margin, so
                // the margins set below move the whole receipt.
                pd.OriginAtMargins = true;
                String topNum = pubModel.PRINT_TOPNUM;
                // A missing or empty config value falls back to 2. Margins are in hundredths of an
                // inch, so that is 0.02 inch.
                if (StringsUtil.IsNullOrEmptyStr(topNum))
                {
                    topNum = "2";
                }
                // int.Parse throws on a non-numeric config value; the catch logs it and nothing is
                // printed, because Print is never reached.
                pd.DefaultPageSettings.Margins.Top = int.Parse(topNum);
                String leftNum = pubModel.PRINT_LEFTNUM;
                if (StringsUtil.IsNullOrEmptyStr(leftNum))
                {
                    leftNum = "2";
                }
                pd.DefaultPageSettings.Margins.Left = int.Parse(leftNum);
                // A missing PRINTNAME key throws KeyNotFoundException before printing; a null
                // value converts to an empty string.
                pd.PrinterSettings.PrinterName = Convert.ToString(map["PRINTNAME"]);//打印机名称。

                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);//PrintPage方法里就是打印的内容
                // Print runs synchronously and raises PrintPage once per page; the handler never
                // sets HasMorePages, so one page is printed.
                pd.Print();
                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PrintDrive.PrintDrvice============" + ex);
            }
            finally
            {
                if (pd != null)
                {
                    // Any exception from Dispose is ignored, so cleanup never throws out of the
                    // method.
                    try
                    {
                        pd.Dispose();
                    }
                    catch
                    {

                    }

                }
            }
        }
        /// <summary>
        /// 打印客户
        /// </summary>
        public static void PrintDrviceClient(Dictionary<String, Object> map)
        {
            // Same setup as PrintDrviceMerchant, with the same margin defaults and printer-name
            // key, but it leaves _map untouched and attaches PrintPageClient.
            PrintDocument pd = null;
            try
            {
                ConfigModel pubModel = ConfigUtil.getConfigModel();
                pd = new PrintDocument();
                pd.PrintController = new StandardPrintController();
                pd.OriginAtMargins = true;
                String topNum = pubModel.PRINT_TOPNUM;
                if (StringsUtil.IsNullOrEmptyStr(topNum))
                {
                    topNum = "2";
                }
                pd.DefaultPageSettings.Margins.Top = int.Parse(topNum);
                String leftNum = pubModel.PRINT_LEFTNUM;
                if (StringsUtil.IsNullOrEmptyStr(leftNum))
                {
                    leftNum = "2";
                }
                pd.DefaultPageSettings.Margins.Left = int.Parse(leftNum);
                pd.PrinterSettings.PrinterName = Convert.ToString(map["PRINTNAME"]);//打印机名称。

                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPageClient);//PrintPage方法里就是打印的内容
                pd.Print();
                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PrintDrive.PrintDrviceClient============" + ex);
            }
            finally
            {
                if (pd != null)
                {
                    try
                    {
                        pd.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 打印方法
        /// </summary>
        static void PrintPage(object sender, PrintPageEventArgs e)
        {
            // A drawing or parsing error is logged, and the page goes out with whatever was drawn
            // before the failure.
            try
            {
                ConfigModel pubModel = ConfigUtil.getConfigModel();

                // Font size in points, default 8; a non-numeric value throws before anything is
                // drawn, so the page prints blank.
                String fontSize = pubModel.PRINT_FONTSIZE;
                if (StringsUtil.IsNullOrEmptyStr(fontSize))
                {
                    fontSize = "8";
                }
                using Font font = new Font("宋体", int.Parse(fontSize), FontStyle.Bold);
                using Brush brush = new SolidBrush(Color.Black);
                using Pen pen = new Pen(Color.Black);
                // Top-left anchor for the template text. Footers below use x 1 so they line up
                // with it.
                Point locationOri = new Point(1, 1);
                // The print type selects the layout; a type that matches no branch below draws
                // nothing, leaving an empty page.
                String type = Convert.ToString(_map["PRINTTYPE"]);
                //支付完成打印
                if ("PRINT_TYPE_PAYSUCCESS".Equals(type))
                {
                    // PRINT_PICTYPE 1 draws the template and seller footer as one string, with no
                    // image. A PICTYPE other than 1, 2 or 3 draws nothing.
                    if ("1".Equals(pubModel.PRINT_PICTYPE))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(PrintHelper.GetPaySuccessPrintTemplate(_map));
                        sb.Append(PrintHelper.GetSellerPrintFoot(true));
                        e.Graphics.DrawString(Convert.ToString(sb), font, brush, locationOri);
                    }
                    else if ("2".Equals(pubModel.PRINT_PICTYPE))
                    {
                        // The template text is not measured, so it must fit above Y 240. The
                        // footer starts where the image ends: with no configured size the image is
                        // 198 by 70, so the footer lands at 240 + 70 = 310, and with no image it
                        // starts at 240.
                        int Y = 240;
                        e.Graphics.DrawString(PrintHelper.GetPaySuccessPrintTemplate(_map), font, brush, locationOri);
                        // "as Image" gives null when PRINTPIC holds something that is not an
                        // Image, and then the image is skipped; a missing PRINTPIC key throws
                        // instead.
                        Image img = _map["PRINTPIC"] as Image;
                        if (img != null)
                        {
                            // The configured size is used only when both width and height are
                            // positive; otherwise the fixed fallback size applies.
                            if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                            {
                                e.Graphics.DrawImage(img, -2, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, -2, Y, 198, 70);
                                 Y = Y + 70;
                            }

                        }

                        e.Graphics.DrawString(PrintHelper.GetSellerPrintFoot(true), font, brush, 1, Y);
                    }
                    else if ("3".Equals(pubModel.PRINT_PICTYPE))
                    {
                        // Type 3 uses a square slot: by default 150 by 150 at x 10 from Y 210,
                        // which puts the footer at 360.
                        int Y = 210;
                        e.Graphics.DrawString(PrintHelper.GetPaySuccessPrintTemplate(_map), font, brush, locationOri);
                        Image img = _map["PRINTPIC"] as Image;
                        if (img != null)
                        {
                            if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                            {
                                e.Graphics.DrawImage(img, 10, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, 10, Y, 150,150);
                                Y = Y + 150;
                            }
                        }
                        e.Graphics.DrawString(PrintHelper.GetSellerPrintFoot(true), font, brush, 1, Y);
                    }
                }//退款退款
                else if ("PRINT_TYPE_REFUND".Equals(type))
                {
                    // Refund layouts follow the payment ones but use the refund template and lower
                    // image starts: 300 for type 2 and 280 for type 3.
                    if ("1".Equals(pubModel.PRINT_PICTYPE))
                    {
                        StringBuilder sb = new StringBuilder();
                        //退款打印的部分
                        sb.Append(PrintHelper.GetRefundPrintTemplate(_map));
                        sb.Append(PrintHelper.GetSellerPrintFoot(true));
                        e.Graphics.DrawString(Convert.ToString(sb), font, brush, locationOri);
                    }
                    if ("2".Equals(pubModel.PRINT_PICTYPE))
                    {
                        // The default 198 by 70 image at x 0 puts the footer at 370.
                        int Y = 300;
                        e.Graphics.DrawString(PrintHelper.GetRefundPrintTemplate(_map), font, brush, locationOri);
                        Image img = _map["PRINTPIC"] as Image;
                        if (img != null)
                        {
                            if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                            {
                                e.Graphics.DrawImage(img, 0, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, 0, Y, 198,70);
                                Y = Y + 70;
                            }
                        }
                        e.Graphics.DrawString(PrintHelper.GetSellerPrintFoot(true), font, brush, 1, Y);
                    }
                    else if ("3".Equals(pubModel.PRINT_PICTYPE))
                    {
                        // The default 150 by 150 image puts the footer at 280 + 150 = 430.
                        int Y = 280;
                        e.Graphics.DrawString(PrintHelper.GetRefundPrintTemplate(_map), font, brush, locationOri);
                        Image img = _map["PRINTPIC"] as Image;
                        if (img != null)
                        {
                            if (ConfigConstantUtil.GetPrintPicPixelWidth()>0 && ConfigConstantUtil.GetPrintPicPixelHeight()>0)
                            {
                                e.Graphics.DrawImage(img, 0, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, 0, Y, 150, 150);
                                Y = Y + 150;
                            }
                        }
                        e.Graphics.DrawString(PrintHelper.GetSellerPrintFoot(true), font, brush, 1, Y);
                    }
                }
                else if ("PRINT_TYPE_BALANCE".Equals(type))
                {
                    // Balance receipts are text only: no image and no footer, and PRINT_PICTYPE is
                    // ignored.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(PrintHelper.GetBanlancePrintTemplate(_map));

                    sb.AppendLine("                    ");
                    e.Graphics.DrawString(Convert.ToString(sb), font, brush, locationOri);
                }//native支付打印
                else if ("PRINT_TYPE_NATIVEPAY".Equals(type))
                {
                    e.Graphics.DrawString(PrintHelper.GetNativeTopPrintTemplate(_map), font, brush, locationOri);
                    Image img = _map["PRINTPIC"] as Image;
                    // Y is where the footer text starts. The QR code always starts at Y 150, and
                    // without one the footer starts there.
                    int Y = 150;
                    if (img != null)
                    {
                        // The QR code is square, and the configured width is used for both sides.
                        // For example, width 200 draws it from Y 150 to 350 and starts the footer
                        // at 380, 30 below its bottom.
                        if (ConfigConstantUtil.GetPrintQrcodeWidth()>0)
                        {
                            Y = ConfigConstantUtil.GetPrintQrcodeWidth()+180;
							 e.Graphics.DrawImage(img, 5, 150, ConfigConstantUtil.GetPrintQrcodeWidth(), 
							 ConfigConstantUtil.GetPrintQrcodeWidth());
                        }
                        else
                        {
                            // The default 120 by 120 code ends at 270, and the footer again starts
                            // 30 below it, at 300.
                            Y = 300;
                            e.Graphics.DrawImage(img, 10, 150, 120, 120);
                        }
                    }
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(PrintHelper.GetNativeFootPrintTemplate(_map)); 
                    sb.AppendLine("                    ");
                    e.Graphics.DrawString(Convert.ToString(sb), font, brush, 1, Y);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PrintDrive.PrintPage============" + ex);
            }
        }
        /// <summary>
        /// 打印方法
        /// </summary>
        static void PrintPageClient(object sender, PrintPageEventArgs e)
        {
            // Same layouts and offsets as PrintPage, but only for payment and refund receipts,
            // with the client footer in place of the seller footer. Balance and native-pay types
            // draw nothing here.
            try
            {
                ConfigModel pubModel = ConfigUtil.getConfigModel();

                String fontSize = pubModel.PRINT_FONTSIZE;
                if (StringsUtil.IsNullOrEmptyStr(fontSize))
                {
                    fontSize = "8";
                }
                using Font font = new Font("宋体", int.Parse(fontSize), FontStyle.Bold);
                using Brush brush = new SolidBrush(Color.Black);
                using Pen pen = new Pen(Color.Black);
                Point locationOri = new Point(1, 1);
                String type = Convert.ToString(_map["PRINTTYPE"]);
                //支付成功
                if ("PRINT_TYPE_PAYSUCCESS".Equals(type))
                {
                    if ("1".Equals(pubModel.PRINT_PICTYPE))
                    {
                        StringBuilder sb = new StringBuilder();
                        // PRINTDATA_0 is overwritten with the resource string under that key
                        // before the template is built, so the customer copy differs from the
                        // merchant copy in that field. The write stays in the caller's map
                        // afterwards.
                        _map["PRINTDATA_0"] = ResourceCulture.GetString("TORDARIA000385");
                        sb.Append(PrintHelper.GetPaySuccessPrintTemplate(_map));
                        sb.Append(PrintHelper.GetClientPrintFoot(true));
                        e.Graphics.DrawString(Convert.ToString(sb), font, brush, locationOri);
                    }
                    else if ("2".Equals(pubModel.PRINT_PICTYPE))
                    {
                        // Same offsets as the merchant copy: image from Y 240, footer directly
                        // below it.
                        int Y = 240;
                        Image img = _map["PRINTPIC"] as Image;
                        _map["PRINTDATA_0"] = ResourceCulture.GetString("TORDARIA000385");
                        e.Graphics.DrawString(PrintHelper.GetPaySuccessPrintTemplate(_map), font, brush, locationOri);
                        if (img != null)
                        {
                            if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                            {
                                e.Graphics.DrawImage(img, -2, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, -2, Y, 198, 70);
                                Y = Y + 70;
                            }
                        }
                        e.Graphics.DrawString(PrintHelper.GetClientPrintFoot(true), font, brush, 1, Y);
                    }
                    else if ("3".Equals(pubModel.PRINT_PICTYPE))
                    {
                        int Y = 210;
                        Image img = _map["PRINTPIC"] as Image;
                        _map["PRINTDATA_0"] = ResourceCulture.GetString("TORDARIA000385");
                        e.Graphics.DrawString(PrintHelper.GetPaySuccessPrintTemplate(_map), font, brush, locationOri);
                        if (img != null)
                        {
                            if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                            {
                                e.Graphics.DrawImage(img, 10, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, 10, Y, 150, 150);
                                Y = Y + 150;
                            }
                        }
                        e.Graphics.DrawString(PrintHelper.GetClientPrintFoot(true), font, brush, 1, Y);
                    }
                }//退款退款
                else if ("PRINT_TYPE_REFUND".Equals(type))
                {
                    if ("1".Equals(pubModel.PRINT_PICTYPE))
                    {
                        StringBuilder sb = new StringBuilder();
                        //退款打印的部分
                        _map["PRINTDATA_0"] = ResourceCulture.GetString("TORDARIA000385");
                        sb.Append(PrintHelper.GetRefundPrintTemplate(_map));
                        sb.Append(PrintHelper.GetClientPrintFoot(true));
                        e.Graphics.DrawString(Convert.ToString(sb), font, brush, locationOri);
                    }
                    if ("2".Equals(pubModel.PRINT_PICTYPE))
                    {
                        int Y = 300;
                        Image img = _map["PRINTPIC"] as Image;
                        _map["PRINTDATA_0"] = ResourceCulture.GetString("TORDARIA000385");
                        e.Graphics.DrawString(PrintHelper.GetRefundPrintTemplate(_map), font, brush, locationOri);
                        if (img != null)
                        {
                            if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                            {
                                e.Graphics.DrawImage(img, 0, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                    ConfigConstantUtil.GetPrintPicPixelHeight());
                                Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                            }
                            else
                            {
                                e.Graphics.DrawImage(img, 0, Y, 198, 70);
                                Y = Y + 70;
                            }
                        }
                        e.Graphics.DrawString(PrintHelper.GetClientPrintFoot(true), font, brush, 1, Y);
                    }
                    else if ("3".Equals(pubModel.PRINT_PICTYPE))
                    {
                        int Y = 280;
                        Image img = _map["PRINTPIC"] as Image;
                        // This is the only client layout that checks PRINT_PAGE. PrintDrvice
                        // reaches it only when PRINT_PAGE is "2", but a direct PrintDrviceClient
                        // call with another value leaves this page empty.
                        if("2".Equals(pubModel.PRINT_PAGE))//客户打印
                        {
                            _map["PRINTDATA_0"] = ResourceCulture.GetString("TORDARIA000385");
                            e.Graphics.DrawString(PrintHelper.GetRefundPrintTemplate(_map), font, brush, locationOri);
                            if (img != null)
                            {
                                if (ConfigConstantUtil.GetPrintPicPixelWidth() > 0 && ConfigConstantUtil.GetPrintPicPixelHeight() > 0)
                                {
                                    e.Graphics.DrawImage(img, 0, Y, ConfigConstantUtil.GetPrintPicPixelWidth(),
                                        ConfigConstantUtil.GetPrintPicPixelHeight());
                                    Y = Y + ConfigConstantUtil.GetPrintPicPixelHeight();
                                }
                                else
                                {
                                    e.Graphics.DrawImage(img, 0, Y, 150, 150);
                                    Y = Y + 150;
                                }
                            }
                            e.Graphics.DrawString(PrintHelper.GetClientPrintFoot(true), font, brush, 1, Y);
                        }
                        
                    }
                }

            }
            catch (Exception ex)
            {
                // The log label names PrintPage, so client-copy errors are logged under the same
                // tag as merchant ones.
                LogHelper.WriteLog("PrintDrive.PrintPage============" + ex);
            }
        }
    }
}
