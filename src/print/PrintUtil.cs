using DalneVia.feie;
using DalneVia.model;
using DalneVia.tools;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace DalneVia.print
{
    /// <summary>
    /// Entry point for every receipt. The job is queued and printed on a worker thread, one job at
    /// a time in the order given, because the printers wait between copies and PrintCom and
    /// PrintDrive keep the job in static fields.
    /// </summary>
    public class PrintUtil
    {
        private static readonly Queue<Dictionary<string, object>> printQueue = new Queue<Dictionary<string, object>>();
        private static bool isPrinting = false;

        public static void Print(Dictionary<string, object> map)
        {
            lock (printQueue)
            {
                printQueue.Enqueue(map);
                if (isPrinting)
                {
                    return;
                }
                isPrinting = true;
            }
            // Not a background thread, so a receipt under way is finished when the program exits;
            // the thread ends as soon as the queue is empty.
            Thread thread = new Thread(DoPrintQueue);
            thread.Start();
        }

        private static void DoPrintQueue()
        {
            while (true)
            {
                Dictionary<string, object> map;
                lock (printQueue)
                {
                    if (printQueue.Count == 0)
                    {
                        isPrinting = false;
                        return;
                    }
                    map = printQueue.Dequeue();
                }
                DoPrint(map);
            }
        }

        /// <summary>
        /// Feie when it is switched on; otherwise by PRINT_NAME: the network entry, a serial port,
        /// or an installed printer driver.
        /// </summary>
        private static void DoPrint(Dictionary<string, object> map)
        {
            try
            {
                ConfigModel configModel = ConfigUtil.getConfigModel();
                string printName = configModel.PRINT_NAME;
                map[PrintHelper.PRINTNAME] = printName;
                if ("1".Equals(configModel.FEIE_ISOPEN))
                {
                    PrintFeieMap(map, configModel);
                }
                else if (StringsUtil.IsNullOrEmptyStr(printName))
                {
                    LogHelper.WriteLog("PrintUtil.DoPrint===============PRINT_NAME is empty");
                }
                else if (PrintHelper.PRINT_ETHERNET.Equals(printName))
                {
                    PrintEthernetPort.SendSocketMsg(map);
                }
                else if (PrintHelper.GetComList().Contains(printName))
                {
                    PrintCom.PrintSerialPort(map);
                }
                else
                {
                    PrintDrive.PrintDrvice(map);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintUtil.DoPrint===============" + e);
            }
        }

        /// <summary>
        /// Builds the Feie markup for the receipt type and sends it as one print job. Payment and
        /// refund receipts get the merchant copy with its signature foot and cut, then the customer
        /// copy when PRINT_PAGE is "2". The QR is printed when the receipt carries a picture.
        /// </summary>
        private static void PrintFeieMap(Dictionary<string, object> map, ConfigModel configModel)
        {
            string printType = Convert.ToString(map[PrintHelper.PRINTTYPE]);
            bool isPrintPic = map.ContainsKey(PrintHelper.PRINTPIC) && map[PrintHelper.PRINTPIC] != null;
            StringBuilder content = new StringBuilder();
            if (PrintHelper.PRINT_TYPE_PAYSUCCESS.Equals(printType))
            {
                content.Append(PrintFeieTemplate.GetFeiePaySuccessPrintTemplate(map, isPrintPic));
                content.Append(PrintFeieTemplate.GetFeieSellerPrintFoot(false));
                if ("2".Equals(configModel.PRINT_PAGE))
                {
                    map[PrintHelper.PRINTDATA_0] = ResourceCulture.GetString("TORDARIA000385");
                    content.Append(PrintFeieTemplate.GetFeiePaySuccessPrintTemplate(map, isPrintPic));
                }
            }
            else if (PrintHelper.PRINT_TYPE_REFUND.Equals(printType))
            {
                content.Append(PrintFeieTemplate.GetFeieRefundPrintTemplate(map, isPrintPic));
                content.Append(PrintFeieTemplate.GetFeieSellerPrintFoot(false));
                if ("2".Equals(configModel.PRINT_PAGE))
                {
                    map[PrintHelper.PRINTDATA_0] = ResourceCulture.GetString("TORDARIA000385");
                    content.Append(PrintFeieTemplate.GetFeieRefundPrintTemplate(map, isPrintPic));
                }
            }
            else if (PrintHelper.PRINT_TYPE_BALANCE.Equals(printType))
            {
                content.Append(PrintFeieTemplate.GetFeieBanlancePrintTemplate(map));
            }
            else if (PrintHelper.PRINT_TYPE_NATIVEPAY.Equals(printType))
            {
                content.Append(PrintFeieTemplate.GetFeieNativePrintTemplate(map));
            }
            string result = PrintFeie.FeiePrint(Convert.ToString(content));
            LogHelper.WriteLog("PrintUtil.PrintFeieMap===============" + result);
        }
    }
}
