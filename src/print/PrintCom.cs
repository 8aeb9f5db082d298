/*
 * Prints receipts on a serial-port printer. PrintSerialPort first rewrites currency amounts in the
 * incoming map, then has PrintHelper turn the map into a PrintModel, prints the merchant copy and,
 * when set up for two copies, prints a client copy after a wait. Each copy opens the one static
 * SerialPort on the model's port name and writes encoded text, a bit image built strip by strip,
 * blank lines and the cut bytes. The port is closed in a finally block. Baud rate and text
 * encoding are read from config on each open or text write, with defaults when unset, and failures
 * are logged rather than thrown.
 */
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;

namespace DalneVia.print
{
   public class PrintCom
    {
   

        /// <summary>
        /// Port name shared by both copies. PrintComPortMerchant stores the model's port here and
        /// PrintComPortClient reuses it, so a client copy depends on a merchant print having run
        /// first.
        /// </summary>
        private static string _portName = "";

        /// <summary>
        /// Uses PRINT_PTL from config as the baud rate when it is non-empty and StringsUtil reports
        /// it numeric, so "115200" gives 115200. Anything else falls back to 9600, and a parse that
        /// overflows int throws, is logged, and also falls back to 9600.
        /// </summary>
        private static int GetBaudrate()
        {
            try
            {
                ConfigModel configModel = ConfigUtil.getConfigModel();
                if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_PTL) && StringsUtil.IsNumericOnly(configModel.PRINT_PTL))
                {
                    return Int32.Parse(configModel.PRINT_PTL);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.GetBaudrate==========="+e);
            }
            //默认返回9600
            return 9600;
        }

        /// <summary>
        /// 获取编码类型
        /// </summary>
        /// <returns></returns>
        private static string GetComCode()
        {
            try
            {
                // Any non-empty PRINT_COMCODE is returned as the encoding name unchecked. An
                // unknown name makes ToBytes fail, and the text is then not sent.
                ConfigModel configModel = ConfigUtil.getConfigModel();
                if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_COMCODE))
                {
                    return configModel.PRINT_COMCODE;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.GetComCode==========="+e);
            }
            //默认返回GB2312
            return "GB2312";
        }

        /// <summary>
        /// Entry point for one receipt, and the order matters. Amounts are rewritten before
        /// PrintHelper reads the map, and the merchant copy sets the port name before any client
        /// copy. Every exception is logged and not rethrown, so callers get no failure signal.
        /// </summary>
        public static void PrintSerialPort(Dictionary<string, object> map)
        {
            try
            {
                DoOperateMap(map);
                PrintModel buildPrintModel = PrintHelper.GetPrintData(map);
                PrintComPortMerchant(buildPrintModel);
                ConfigModel configModel = ConfigUtil.getConfigModel();
                // A second copy prints only when PRINT_PAGE is exactly "2" and the receipt is a
                // payment success or a refund. Other types, such as a balance summary, print one
                // copy.
                if (!StringsUtil.IsNullOrEmptyStr(configModel.PRINT_PAGE) && "2".Equals(configModel.PRINT_PAGE))
                {
                    if ("PRINT_TYPE_PAYSUCCESS".Equals(buildPrintModel.printType) || "PRINT_TYPE_REFUND".Equals(buildPrintModel.printType))
                    {
                        //下单打印二联单需要
                        PrintHelper.WaitPrintTime();
                        PrintComPortClient(buildPrintModel);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.PrintSerialPort==========="+e);
            }
        }

        /// <summary>
        /// Rewrites amount strings in the map in place, choosing the keys by the PRINTTYPE value. A
        /// missing PRINTTYPE key or an unlisted type leaves the map unchanged, since the lookup
        /// failure is swallowed by the outer catch.
        /// </summary>
        internal static void DoOperateMap(Dictionary<string, object> map)
        {
            try
            {
                string printTypeStr = Convert.ToString(map["PRINTTYPE"]);
                if("PRINT_TYPE_PAYSUCCESS".Equals(printTypeStr)) //成功交易
                {//下单成功
                    //下单成功 PRINTDATA_9
                    DoMap(map,"PRINTDATA_9");
                }
                else if("PRINT_TYPE_REFUND".Equals(printTypeStr)) //退款
                {
                    DoMap(map,"PRINTDATA_10");
                    DoMap(map,"PRINTDATA_11");
                }
                else if("PRINT_TYPE_BALANCE".Equals(printTypeStr))
                { //交易汇总
                    try
                    {//交易汇总  PRINTDATA_8    总交易数和总交易金额
                        //退款总数和总金额  PRINTDATA_10
                        //退款总金额       PRINTDATA_11
                        //支付方式列表     PRINTDATA_12
                        DoMap(map, "PRINTDATA_8");
                        DoMap(map,"PRINTDATA_10");
                        DoMap(map,"PRINTDATA_11");

                        // The cast expects PRINTDATA_12 to hold a List<OrderPrintDataClass>. A
                        // missing key or another type throws, and the empty catch skips the list
                        // after the three DoMap calls above have already run.
                        List<OrderPrintDataClass> classList = (List<OrderPrintDataClass>) map["PRINTDATA_12"];
                        if (classList != null && classList.Count > 0)
                        {
                            for (int i = 0; i < classList.Count; i++)
                            {
                                OrderPrintDataClass printData = classList[i];
                                // Each successFee containing a half-width ¥ or full-width ￥
                                // becomes the bare number plus 元, so "¥12.50" becomes "12.50元".
                                // Fees without a symbol are left alone, and a null successFee
                                // throws, which stops the loop with later entries unchanged.
                                if (printData.successFee.Contains("¥") || printData.successFee.Contains("￥"))
                                {
                                    var newFee = printData.successFee.Replace("¥", "").Replace("￥", "");
                                     printData.successFee =newFee+"元";
                                }
                            }

                            // The entries were already changed in place, so removing and re-adding
                            // the key stores the same list object under PRINTDATA_12 again.
                            map.Remove("PRINTDATA_12");
                            map.Add("PRINTDATA_12",classList);
                        }
                    } 
                    catch
                    {
                    }
                }
                else if ("PRINT_TYPE_NATIVEPAY".Equals(printTypeStr))
                {
                    DoMap(map, "PRINTDATA_2");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the value at key to a string; if it has ¥ or ￥, stores it with every symbol
        /// removed and 元 appended, so "￥8.00" becomes "8.00元". The stored value is then a string
        /// even if it was another type before. A value without a symbol is kept as it was, and a
        /// missing key is silently ignored.
        /// </summary>
        private static void DoMap(Dictionary<string, object> map,string key)
        {
            try
            {
                string dataStr = Convert.ToString(map[key]);
                if (dataStr.Contains("¥") || dataStr.Contains("￥"))
                {
                    var data = dataStr.Replace("¥", "").Replace("￥", "")+"元";
                    map.Remove(key);
                    map.Add(key,data);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the merchant copy in this order: record the port name for the client copy, open
        /// the port, then write the main text, the image, the footer, five blank lines and the cut
        /// bytes. If the port did not open, the first direct _serialPort call throws and is logged.
        /// The finally block closes the port either way.
        /// </summary>
        private static void PrintComPortMerchant(PrintModel model)
        {
            try
            {
                _portName = model.portName;
                LogHelper.WriteLog("PrintCom.PrintComPortMerchant========"+_portName);
                openPrinter();
                ConfigModel configModel = ConfigUtil.getConfigModel();

                if (!StringsUtil.IsNullOrEmptyStr(model.mainData))
                {
                    Write(model.mainData);
                }
                if (model.bitmap != null)
                {
                    _serialPort.WriteLine("   ");

                    // The bitmap's resolution is changed only when both configured values are
                    // positive; otherwise the bitmap keeps its own.
                    if (ConfigConstantUtil.GetPrintPicPixelWidth() >0 && ConfigConstantUtil.GetPrintPicPixelHeight() >0)
                    {
                        model.bitmap.SetResolution(ConfigConstantUtil.GetPrintPicPixelWidth(), ConfigConstantUtil.GetPrintPicPixelHeight());
                    }
                    PrintOne(model.bitmap);
                }

                if (!StringsUtil.IsNullOrEmptyStr(model.footData))
                {
                    Write(model.footData);
                }
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                cutPaper();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.PrintComPortMerchant==============="+e);
            }
            finally
            {
                closePrinter();
            }
        }

        /// <summary>
        /// Prints the client copy using the second text fields and the same bitmap as the merchant
        /// copy. It sets no port name itself, so it uses whatever port PrintComPortMerchant last
        /// stored in _portName.
        /// </summary>
        private static void PrintComPortClient(PrintModel model)
        {
            try
            {
                LogHelper.WriteLog("PrintCom.PrintComPortClient========" + _portName);
                openPrinter();

                if (!StringsUtil.IsNullOrEmptyStr(model.secondMainData))
                {
                    Write(model.secondMainData);
                }
                if (model.bitmap != null)
                {
                    _serialPort.WriteLine("   ");
                    _serialPort.WriteLine("   ");
                    PrintOne(model.bitmap);
                }

                if (!StringsUtil.IsNullOrEmptyStr(model.secondfootData))
                {
                    Write(model.secondfootData);
                }

                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                _serialPort.WriteLine("   ");
                cutPaper();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.PrintComPortClient==============="+e);
            }
            finally
            {
                closePrinter();
            }
        }

        private enum HorPos
        {
            Left,
            Center,
            Right
        }

        private const int ColWidth = 32;

        private static int _printer_databits = 8;

        /// <summary>
        /// The single port every write goes through. openPrinter creates it and closePrinter
        /// releases it around each copy, so a write outside that span meets a null or closed port
        /// and throws.
        /// </summary>
        private static SerialPort _serialPort;

        /// <summary>
        /// 打开打印机端口
        /// </summary>
        private static void openPrinter()
        {
            // Builds a new SerialPort on each call from _portName, the configured baud rate, 8
            // data bits, one stop bit and no parity. If construction or Open fails, the error is
            // logged and closePrinter runs, but the caller still goes on to write, and those
            // writes then fail.
            try
            {
                //串口名称
                _serialPort = new SerialPort(_portName); //COM3
                //波特率
                _serialPort.BaudRate = GetBaudrate();
                //数据位
                _serialPort.DataBits = _printer_databits;
                //停止位
                _serialPort.StopBits = StopBits.One;
                //奇偶校验
                _serialPort.Parity = Parity.None;

                _serialPort.Open();//打开串口

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("打印机" + _portName + "连接错误:"+e.ToString());
                closePrinter();
            }
        }

        /// <summary>
        /// 关闭打印机端口
        /// </summary>
        private static void closePrinter()
        {
            // Closes, disposes and clears the port only when it is open. If any of that throws,
            // the field is cleared anyway.
            if (_serialPort != null)
            {
                try
                {
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                        _serialPort.Dispose(); 
                        _serialPort = null;
                    }
                }
                catch
                {
                    _serialPort = null;
                }
            }
        }

        /// <summary>
        /// 串口输出字符串
        /// </summary>
        /// <param name="strBuf">要输出的字符串</param>
        public static void Write(string strBuf)
        {
            // Encodes the text with the configured charset (GB2312 when unset) and sends the
            // bytes. An encoding or port failure is logged, and that text is skipped.
            try
            {
                byte[] bytes = ToBytes(strBuf, GetComCode());
                _serialPort.Write(bytes, 0, bytes.Length);

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.Write" + e.ToString());
            }
        }

        /// <summary>
        /// 指定字符编码，将字符串转换为字节数组
        /// </summary>
        /// <param name="str"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        private static byte[] ToBytes(string str, string charset)
        {
            // Returns null, after logging, when the charset name is unknown or the string is null.
            try
            {
                if (str.Length % 2 != 0)
                {
                    str += "";
                }
                return Encoding.GetEncoding(charset).GetBytes(str);

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.ToBytes" + e.ToString());
            }
            return null;
        }

        /// <summary>
        /// 切纸
        /// </summary>
        private static void cutPaper()
        {
            // Unlike the other writers, this has no try, so a failed write propagates to the
            // calling print method's catch.
            byte[] dataCut = { 0x1D, 0x56, 0x00, 0x05 };
            _serialPort.Write(dataCut, 0, dataCut.Length);
        }

        /// <summary>
        /// 设置正常字体
        /// </summary>
        private void SetNormalFont()
        {
            try
            {
                byte[] dat = { 0x1D, 0x50, 180, 180 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[2] { 0x1B, 0x53 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x20, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[4] { 0x1C, 0x53, 0x00, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1D, 0x42, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x45, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x7B, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x2D, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1C, 0x2D, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x56, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x45, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[4] { 0x1B, 0x24, 0x00, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x33, 0x20 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1B, 0x4D, 0x03 };
                _serialPort.Write(dat, 0, dat.Length);
                dat = new byte[3] { 0x1D, 0x21, 0x00 };
                _serialPort.Write(dat, 0, dat.Length);
            }
            catch { }
        }


        /// <summary>
        /// 打印至串口打印机
        /// </summary>
        /// <param name="data">发送数据</param>
        public static void Write(params byte[] data)
        {
            // Sends the raw bytes unchanged. A null array or a closed port is logged, not thrown.
            try
            {
                _serialPort.Write(data, 0, data.Length);

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.Write==========="+e);
            }
        }

        /// <summary>
        /// Prints a bitmap as a column-oriented bit image in horizontal strips of 24 rows. Each
        /// strip sends a 5-byte header, then 3 bytes for each pixel column whose bits mark dark
        /// pixels, then a line feed. Two newlines follow the last strip.
        /// </summary>
        private static void PrintOne(Bitmap bmp)
        {
            try
            {
                //ESC 3 设置行间距

                string command = "\x1b\x33\x00";//setthe line spacin
                // Each character of the escape string is copied as one byte. The same 3-byte array
                // is then reused below as the buffer for one column.
                byte[] cmdData = new byte[command.Length];
                for (int i = 0; i < command.Length; i++)
                    cmdData[i] = (byte)command[i];
                _serialPort.Write(cmdData, 0, cmdData.Length);

                // Zeroed because the column loop adds bits into these bytes and needs them to
                // start empty.
                cmdData[0] = (byte)(0);
                cmdData[1] = (byte)0;
                cmdData[2] = (byte)0;

                // Header sent before every strip; only the two width bytes depend on the image.
                byte[] cmd = { 0x1b, 0x2a, 0, 0, 0 };
                cmd[2] = 33;
                // Width is split into a low and a high byte, so 384 pixels gives 128 and 1.
                cmd[3] = (byte)(bmp.Width % 256);
                cmd[4] = (byte)(bmp.Width / 256);

                // Runs one strip per 24 rows, rounded up. For a height of 48 that is 2, and for 50
                // it is 3, the last one padded.
                for (int i = 0; i < (bmp.Height + 23) / 24; i++)
                {
                    _serialPort.Write(cmd, 0, cmd.Length);

                    for (int j = 0; j < bmp.Width; j++)
                    {
                        for (int k = 0; k < 24; k++)
                        {
                            // Rows past the image's bottom are skipped, so the last strip's
                            // missing rows stay zero bits and print blank.
                            if (((i * 24) + k) < bmp.Height)
                            {
                                Color color = bmp.GetPixel(j, (i * 24) + k);
                                // A pixel counts as dark only when its red channel is 0; green and
                                // blue are ignored. So pure red prints blank and pure blue prints
                                // dark.
                                if (color.R == 0)
                                {
                                    // Row k of the strip goes into byte k/8, with the top row in
                                    // the high bit: k=10 sets byte 1 with mask 128>>2 = 32. Each
                                    // bit is added at most once per column, so += works like a
                                    // bitwise or here.
                                    cmdData[k / 8] += (byte)(128 >> (k % 8));
                                }
                            }
                        }
                        // Every column sends exactly 3 bytes, so a strip is 5 + 3 × Width bytes
                        // before its line feed.
                        _serialPort.Write(cmdData, 0, cmdData.Length);

                        cmdData[0] = (byte)(0);
                        cmdData[1] = (byte)0;
                        cmdData[2] = (byte)0;//通过像素位是1还是0判断是否打印，切复位cmdData
                    }
                    byte[] lineFeed = { PrinterCmdUtils.LF };//打印完一行换行
                    _serialPort.Write(lineFeed, 0, lineFeed.Length);


                }
                //换行命令，换两行
                byte[] data = System.Text.Encoding.Default.GetBytes("\n\n");
                _serialPort.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintCom.PrintOne==========="+e);
            }
        }

       
       
    }
}
