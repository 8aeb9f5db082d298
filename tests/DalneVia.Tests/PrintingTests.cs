/*
 * Drives the program's receipt printing end to end and inspects what each printer process wrote.
 * Each test opens the admin's main window, swaps configuration with Settings, then starts a print
 * in one of two ways: through a main window button, or through an OrderUtil Assemble method or
 * PrintUtil.Print. Settings rewrites ConfigUtil values, reloads the config model and restores the
 * old values on dispose. Printing runs in the background, so results are collected with WaitFiles
 * polling an output folder. Receipts are checked three ways: by their text, by the codes ZXing
 * reads from the PNG images saved beside them, and by byte sequences in the matching .bin file.
 * Driver output is PDF, read back through pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.page;
using DalneVia.print;
using DalneVia.result;
using DalneVia.tools;
using Xunit;
using ZXing;

namespace DalneVia.Tests
{
    /// <summary>
    /// Receipts printed as the program prints them (the main window's print buttons, or the maps
    /// OrderUtil builds, through PrintUtil), on the stand-ins in stubs/printers: P1 a CUPS queue
    /// writing PDF, P2 a pty serial port, P3 an ESC/POS network printer, P4 the Feie cloud API.
    /// P1 and P2 are set up by tests/run.sh before the program first lists printers and ports.
    /// </summary>
    [Collection("App")]
    public class PrintingTests
    {
        /// <summary>
        /// Folder of the Python scripts StandIn launches, resolved under TestApp.Root.
        /// </summary>
        private static readonly string Stubs = Path.Combine(TestApp.Root, "stubs", "printers");
        /// <summary>
        /// Shared service used to make real payments and refunds on the server, so the printed data
        /// comes from real orders.
        /// </summary>
        private static readonly TordariaService Api = TordariaService.getInstance();

        public PrintingTests()
        {
            // Called for every test instance; Collection("App") makes xUnit run these tests one at
            // a time alongside the other classes sharing the app.
            TestApp.Start();
        }

        [Fact]
        public void NetworkPrinter_PrintsTheRefundDetail_MerchantThenCustomerCopy_WithTheQr()
        {
            MainForm main = MainWindow();
            MchModel m = CommonUtil.mchModel;
            MicroPayClass paid = Pay("1000");
            // Refunds 400 of the 1000 fen paid, which the receipts later show as 10.00 and 4.00.
            string outRefundNo = Api.tordariaRefund(new TordariaRefundForm { outTradeNo = paid.outTradeNo, totalFee = "1000", refundMoney = "400", client = "PC", userId = m.id, userName = m.realname, mchId = m.mchId, signKey = m.signKey }).messageClass.outRefundNo;
            // Looks the refund up by its outRefundNo to get the refundNo and the detail object the
            // refund panel displays.
            RefundDetailClass refund = Api.queryRefundDetail(new SearchRefundOrderForm { outRefundNo = outRefundNo, mchId = m.mchId, signKey = m.signKey }).messageClass;
            // Later pairs override earlier ones: the network printer, picture type 3 and page
            // setting 2, which asks for two copies.
            using (var printer = new StandIn("escpos_printer.py"))
            using (Settings(Network(printer), "PRINT_PICTYPE", "3", "PRINT_PAGE", "2"))
            {
                // as the refund search shows a refund just made
                main.tabControl.SelectedTab = main.tabPage_Left_Refund;
                // Both the window's refund field and the shown detail are set, as a refund search
                // would leave them, before the print button is clicked.
                main.refundDetailClass = refund;
                TabPageRefundModule.ToShowRefundDetail(refund, main);
                Ui.Click(main.button_refund_detail_print);
                // Files come back sorted by name, which the test takes as print order: merchant
                // copy first, customer copy second.
                string[] receipts = printer.Wait("receipt-*.txt", 2);

                string merchant = File.ReadAllText(receipts[0]), customer = File.ReadAllText(receipts[1]);
                // The two copies differ by their header text, and only the merchant copy carries
                // Text(379).
                Assert.Contains(Text(363) + Text(368), merchant);
                Assert.Contains(Text(385) + Text(368), customer);
                Assert.Contains(Text(379), merchant);
                Assert.DoesNotContain(Text(379), customer);
                foreach (string r in receipts)
                {
                    Assert.Contains(Text(371), File.ReadAllText(r));
                    Assert.Contains(refund.refundNo, File.ReadAllText(r));
                    Assert.Contains(Text(57) + "：10.00元", File.ReadAllText(r));
                    Assert.Contains(Text(69) + "：4.00元", File.ReadAllText(r));
                    // Each copy must hold exactly one readable image, a QR code of the
                    // outRefundNo.
                    Assert.Equal(new[] { "QR_CODE:" + outRefundNo }, Codes(r));
                }

                // PrintEthernetPort's bytes: init, 24-dot bit image strips 576 dots wide, partial cut
                byte[] bin = File.ReadAllBytes(Path.ChangeExtension(receipts[0], ".bin"));
                // The .bin beside a receipt holds the raw bytes the printer received; the first
                // two must open the stream.
                Assert.Equal(new byte[] { 0x1B, 0x40 }, bin.Take(2));
                // A result above 0 means the sequence appears after the start. The last two bytes
                // are the width, low then high: 0x40 + 0x02 × 256 = 576.
                Assert.True(IndexOf(bin, 0x1B, 0x2A, 0x21, 0x40, 0x02) > 0);
                Assert.True(IndexOf(bin, 0x1D, 0x56, 0x42, 0x00) > 0);
            }
        }

        [Fact]
        public void SerialPrinter_PrintsTheOrderDetail_WithTheBarcode()
        {
            // Fails unless tests/run.sh exported the pty name and its output folder.
            string port = Prepared("DALNEVIA_SERIAL", out string dir);
            MainForm main = MainWindow();
            string orderNo = Pay("1234").orderNoMch;
            // The serial output folder is shared by every test and never emptied, so the count
            // taken now is the baseline for the wait below.
            int before = Directory.GetFiles(dir, "receipt-*.txt").Length;
            // With FEIE_ISOPEN off and PRINT_NAME set to the pty, the job goes to the serial path;
            // picture type 2 and one copy.
            using (Settings("FEIE_ISOPEN", "0", "PRINT_NAME", port, "PRINT_PICTYPE", "2", "PRINT_PAGE", "1"))
            {
                main.tabControl.SelectedTab = main.tabPage_Left_SearchOrder;
                main.textBox_searchorder.Text = orderNo;
                // The search may show tips; Ui.Tips absorbs them so the test does not stop on a
                // message box.
                Ui.Tips(() => Ui.Click(main.button_searchorder_search));
                Ui.Click(main.button_order_success_print);
                // Waits for one more receipt than the baseline and takes the last by name as the
                // new one.
                string receipt = WaitFiles(dir, "receipt-*.txt", before + 1).Last();

                string text = File.ReadAllText(receipt);
                Assert.Contains(Text(367), text);
                Assert.Contains(Text(363) + Text(368), text);
                Assert.Contains(orderNo, text);
                // 1234 fen prints as 12.34元.
                Assert.Contains(Text(370) + "：12.34元", text);
                // Picture type 2 gives a single CODE_128 image of the merchant order number.
                Assert.Equal(new[] { "CODE_128:" + orderNo }, Codes(receipt));

                // PrintCom's bytes: line spacing 0, the picture's 24-dot strips as wide as it, the cut
                byte[] bin = File.ReadAllBytes(Path.ChangeExtension(receipt, ".bin"));
                int width = ConfigConstantUtil.GetPrintPicWidth();
                // The picture width is written low byte then high: a width of 384 would give 0x80,
                // 0x01. That width must follow the line-spacing command and the image command.
                Assert.True(IndexOf(bin, 0x1B, 0x33, 0x00, 0x1B, 0x2A, 0x21, (byte)(width % 256), (byte)(width / 256)) > 0);
                Assert.True(IndexOf(bin, 0x1D, 0x56, 0x00) > 0);
            }
        }

        [Fact]
        public void DriverPrinter_PrintsTheSummary_AsAPdf()
        {
            // The CUPS queue name and the folder its PDFs land in.
            string queue = Prepared("DALNEVIA_QUEUE", out string dir);
            MainForm main = MainWindow();
            Pay("250");
            // Snapshot of existing PDFs; Pdfs returns only files not in this list.
            string[] before = Directory.GetFiles(dir, "*.pdf");
            using (Settings("FEIE_ISOPEN", "0", "PRINT_NAME", queue))
            {
                main.tabControl.SelectedTab = main.tabPage_Left_Banlance;
                Ui.Tips(() => Ui.Click(main.button_banlance_search));
                Ui.Click(main.button_banlance_print);
                // Single fails if the summary produced more than one new PDF.
                string text = Pdfs(dir, before, 1).Single();
                Assert.Contains(Text(372), text);
                // The printed total must match the window's total label with its currency sign
                // removed.
                Assert.Contains(main.label_total.Text.Replace("¥", ""), text);
                Assert.Contains(main.label_paytype_1.Text, text);
            }
        }

        [Fact]
        public void FeiePrinter_PrintsTheRefundReceipt_TwoCopiesWithTheQr()
        {
            MainWindow();
            using (var feie = new StandIn("feie_server.py", "user1", "ukey1", "sn1"))
            using (Settings(Feie(feie), "PRINT_PICTYPE", "3", "PRINT_PAGE", "2"))
            {
                // Calls the refund receipt builder directly, without any window, with amounts
                // written with a ¥ sign.
                OrderUtil.AssembleRefundOrderPrintData(new RefundPrintDataModel { transactionId = "T1", tradeName = "微信支付", tradeTime = "2024-05-03 10:00:00", refundNo = "R1", refundAddTime = "2024-05-03 11:00:00", refundStatus = "退款成功", money = "¥10.00", refundMoney = "¥4.00", refundStatusNum = "1", outRefundNo = "OR123" });
                // The server process writes one file per request, so both copies arrive in a
                // single content string.
                string content = File.ReadAllText(feie.Wait("feie-*.txt", 1)[0]);

                // The title as the content builder marks it, centred and bold, followed by a line
                // break.
                string title = "<CB>" + Text(371) + "</CB><BR>";
                // The merchant copy comes first, right after the opening title.
                Assert.StartsWith(title + Text(363) + Text(368), content);
                Assert.Contains(title + Text(385) + Text(368), content);
                // The first cut must come before the last title, so the two copies are separated
                // within the one request.
                Assert.True(content.IndexOf("<CUT>") < content.LastIndexOf(title));
                // Count counts non-overlapping matches; one QR tag is expected per copy.
                Assert.Equal(2, Count(content, "<QR>OR123</QR>"));
                // the merchant's currency code replaces the sign
                Assert.Equal(2, Count(content, Text(69) + "：" + CommonUtil.mchModel.feeType + " 4.00<BR>"));
            }
        }

        [Fact]
        public void Copies_PrintPage2_AddsTheCustomerCopy_OnEachPrinter_ButNotToTheSummary()
        {
            MainWindow();
            string merchant = Text(363) + Text(368), customer = Text(385) + Text(368);
            using (var printer = new StandIn("escpos_printer.py"))
            {
                using (Settings(Network(printer), "PRINT_PICTYPE", "1", "PRINT_PAGE", "1"))
                {
                    // With one copy set, O1 yields one receipt.
                    OrderUtil.AssembleSuccessOrderPrintData(Order("O1"));
                    // Waiting inside the using keeps the settings in place while the background
                    // job reads them.
                    printer.Wait("receipt-*.txt", 1);
                }
                using (Settings(Network(printer), "PRINT_PICTYPE", "1", "PRINT_PAGE", "2"))
                {
                    // The summary is printed once even with page setting 2. O2 then adds its two
                    // copies, for four receipts in all: O1, summary, merchant O2, customer O2.
                    PrintUtil.Print(PrintEthernetPort.GetBalanceData());
                    OrderUtil.AssembleSuccessOrderPrintData(Order("O2"));
                    string[] r = printer.Wait("receipt-*.txt", 4).Select(File.ReadAllText).ToArray();
                    Assert.Contains("O1", r[0]);
                    Assert.Contains(Text(372), r[1]);
                    Assert.Contains(merchant, r[2]);
                    Assert.Contains(customer, r[3]);
                }
                // The same check on the serial path; the pty name comes from Prepared, inline.
                using (Settings("FEIE_ISOPEN", "0", "PRINT_NAME", Prepared("DALNEVIA_SERIAL", out string serialOut), "PRINT_PICTYPE", "1", "PRINT_PAGE", "2"))
                {
                    int before = Directory.GetFiles(serialOut, "receipt-*.txt").Length;
                    OrderUtil.AssembleSuccessOrderPrintData(Order("O3"));
                    // Skip(before) drops receipts left by earlier tests; the next two are the
                    // merchant and customer copies of O3.
                    string[] r = WaitFiles(serialOut, "receipt-*.txt", before + 2).Skip(before).Select(File.ReadAllText).ToArray();
                    Assert.Contains(merchant, r[0]);
                    Assert.Contains(customer, r[1]);
                }
                // The same check on the driver path, where each copy is its own PDF.
                using (Settings("FEIE_ISOPEN", "0", "PRINT_NAME", Prepared("DALNEVIA_QUEUE", out string dir), "PRINT_PICTYPE", "1", "PRINT_PAGE", "2"))
                {
                    string[] before = Directory.GetFiles(dir, "*.pdf");
                    OrderUtil.AssembleSuccessOrderPrintData(Order("O4"));
                    string[] pages = Pdfs(dir, before, 2);
                    // PDF order is not relied on: exactly one page must carry each header together
                    // with O4.
                    Assert.Single(pages, t => t.Contains(merchant) && t.Contains("O4"));
                    Assert.Single(pages, t => t.Contains(customer) && t.Contains("O4"));
                }
            }
        }

        [Fact]
        public void PictureType_1PrintsNoPicture_2TheBarcode_3TheQr_OfTheOrderNumber()
        {
            MainWindow();
            using (var printer = new StandIn("escpos_printer.py"))
            using (var feie = new StandIn("feie_server.py", "user1", "ukey1", "sn1"))
            {
                // Holds the latest Wait result. Each Wait returns every receipt so far, so after
                // the loop r[0], r[1] and r[2] are the prints for types 1, 2 and 3.
                string[] r = null;
                foreach (string type in new[] { "1", "2", "3" })
                {
                    // The settings change per type, but the StandIn, and so its output folder,
                    // stays the same.
                    using (Settings(Network(printer), "PRINT_PICTYPE", type, "PRINT_PAGE", "1"))
                    {
                        OrderUtil.AssembleSuccessOrderPrintData(Order("2024050312345678"));
                        // the printer's address is read when the job prints: wait before the settings go back
                        r = printer.Wait("receipt-*.txt", int.Parse(type));
                    }
                }
                // Type 1 leaves no image a scanner can read.
                Assert.Empty(Codes(r[0]));
                Assert.Equal(new[] { "CODE_128:2024050312345678" }, Codes(r[1]));
                Assert.Equal(new[] { "QR_CODE:2024050312345678" }, Codes(r[2]));

                // The cloud path also adds no QR tag when picture type 1 is set.
                using (Settings(Feie(feie), "PRINT_PICTYPE", "1", "PRINT_PAGE", "1"))
                {
                    OrderUtil.AssembleSuccessOrderPrintData(Order("2024050312345678"));
                    Assert.DoesNotContain("<QR>", File.ReadAllText(feie.Wait("feie-*.txt", 1)[0]));
                }
            }
        }

        [Fact]
        public void Routing_FeieWhenSwitchedOn_ElseByPrintName_AndNothingWithoutOne()
        {
            MainWindow();
            using (var printer = new StandIn("escpos_printer.py"))
            using (var feie = new StandIn("feie_server.py", "user1", "ukey1", "sn1"))
            {
                // Network sets FEIE_ISOPEN to 0 after Feie set it to 1, so the trailing pair
                // switches it back on; the job must go to the cloud server even with a network
                // printer configured.
                using (Settings(Feie(feie), Network(printer), "FEIE_ISOPEN", "1"))
                {
                    OrderUtil.AssembleSuccessOrderPrintData(Order("ToFeie"));
                    Assert.Contains("ToFeie", File.ReadAllText(feie.Wait("feie-*.txt", 1)[0]));
                }
                // An empty PRINT_NAME overrides the network printer name, so this order must not
                // print anywhere.
                using (Settings(Network(printer), "PRINT_NAME", ""))
                {
                    OrderUtil.AssembleSuccessOrderPrintData(Order("ToNobody"));
                }
                using (Settings(Network(printer)))
                {
                    OrderUtil.AssembleSuccessOrderPrintData(Order("ToNetwork"));
                    // Single fails if the order with no printer had also reached the network
                    // printer.
                    string[] r = printer.Wait("receipt-*.txt", 1);
                    Assert.Contains("ToNetwork", File.ReadAllText(r.Single()));
                }
                // The cloud server received only the first order.
                Assert.Single(Directory.GetFiles(feie.Dir, "feie-*.txt"));
            }
        }

        // ---- helpers ----

        /// <summary>A payment made at once, with a payment code not used before.</summary>
        private static MicroPayClass Pay(string fen)
        {
            // Builds a payment code from "13", the current ticks with the first three digits
            // dropped, and "1", so each call gets a code not used before.
            MicroPayResult r = TestApp.MicroPay(CommonUtil.mchModel, fen, "13" + DateTime.Now.Ticks.ToString().Substring(3) + "1");
            Assert.Equal(Contant.RESULT_SUCCESS, r.result);
            return r.microPayClass;
        }

        private static string Text(int key)
        {
            // Keys are "TORDARIA" plus six zero-padded digits: Text(57) reads "TORDARIA000057".
            return ResourceCulture.GetString("TORDARIA" + key.ToString("D6"));
        }

        private static SuccessOrderPrintDataModel Order(string orderNo)
        {
            // Fixed order model; the transactionId is "T" plus the order number, and the money
            // carries a ¥ sign.
            return new SuccessOrderPrintDataModel { cachier = "店长", transactionId = "T" + orderNo, orderNoMch = orderNo, tradeStatus = "支付成功", tradeName = "微信支付", tradeTime = "2024-05-03 10:00:00", money = "¥12.34" };
        }

        private static string[] Network(StandIn printer)
        {
            // Ten strings, five pairs: the cloud printer is turned off, and PRINT_NAME selects the
            // network printer at loopback on the StandIn's port. PRINT_TIME_INTERVAL is set to 0.
            return new[] { "FEIE_ISOPEN", "0", "PRINT_NAME", PrintHelper.PRINT_ETHERNET, "PRINT_ETHERNET_IP", "127.0.0.1", "PRINT_ETHERNET_PORT", printer.Port.ToString(), "PRINT_TIME_INTERVAL", "0" };
        }

        private static string[] Feie(StandIn feie)
        {
            // Cloud credentials matching the arguments the server script is started with, and an
            // API URL on the StandIn's local port.
            return new[] { "FEIE_ISOPEN", "1", "FEIE_USER", "user1", "FEIE_UKEY", "ukey1", "FEIE_SN", "sn1", "FEIE_URL", "http://127.0.0.1:" + feie.Port + "/Api/Open/" };
        }

        /// <summary>
        /// A printer that tests/run.sh sets up before the program first lists the printers and
        /// ports (DALNEVIA_SERIAL, the pty, or DALNEVIA_QUEUE, the CUPS queue): gives its name, and
        /// the folder its output goes to in dir.
        /// </summary>
        private static string Prepared(string variable, out string dir)
        {
            string name = Environment.GetEnvironmentVariable(variable);
            dir = Environment.GetEnvironmentVariable(variable + "_OUT");
            // Both variables are needed; the message tells how to run the tests.
            Assert.True(name != null && dir != null, "run the tests with tests/run.sh, which sets up the serial and driver printers");
            return name;
        }

        /// <summary>The text of the next n PDFs the driver printer writes, once complete.</summary>
        private static string[] Pdfs(string dir, string[] before, int n)
        {
            string[] texts = null;
            // Retries for up to 30 seconds until every new PDF gives non-blank text, since a file
            // can be listed before it is fully written; texts holds the last read.
            Ui.WaitFor(() => (texts = WaitFiles(dir, "*.pdf", before.Length + n).Except(before).Select(PdfText).ToArray()).All(t => t.Trim().Length > 0), 30);
            return texts;
        }

        /// <summary>The main window of the admin's session, shown.</summary>
        private static MainForm MainWindow()
        {
            // Logs in as admin, then shows the window.
            MainForm main = TestApp.LoginAsAdmin();
            CommonUtil.ShowMainForm(main);
            return main;
        }

        /// <summary>
        /// Saves the settings as the Settings window does (pairs of key and value, later pairs win);
        /// disposing writes the old values back.
        /// </summary>
        private static IDisposable Settings(params object[] items)
        {
            // Flattens string arrays and single strings into one list. For example, Network(p),
            // "PRINT_PAGE", "2" gives 10 + 2 = 12 strings; an odd count throws at pairs[i + 1].
            var pairs = items.SelectMany(i => i as string[] ?? new[] { (string)i }).ToArray();
            var old = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                // Only the first old value of a repeated key is kept, so undo restores what stood
                // before the call; a missing value is stored as "".
                if (!old.ContainsKey(pairs[i])) old[pairs[i]] = ConfigUtil.getValue(pairs[i]) ?? "";
                ConfigUtil.setValue(pairs[i], pairs[i + 1]);
            }
            // Reloads the cached config model so the program reads the new values.
            ConfigUtil.getAgainClearConfigModel();
            return new Undo(() =>
            {
                // Writes each saved value back and reloads, as on the way in.
                foreach (var kv in old) ConfigUtil.setValue(kv.Key, kv.Value);
                ConfigUtil.getAgainClearConfigModel();
            });
        }

        /// <summary>
        /// Runs the given action once per Dispose call.
        /// </summary>
        private sealed class Undo : IDisposable
        {
            private readonly Action action;
            public Undo(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }

        /// <summary>A stand-in from stubs/printers on a free port, writing into a folder of its own.</summary>
        private sealed class StandIn : IDisposable
        {
            /// <summary>
            /// A new folder per instance, under the temp path, so each process's output is kept
            /// apart.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "dalnevia-print-" + Guid.NewGuid().ToString("N"));
            public readonly int Port = TestApp.FreePort();
            private readonly Process process;

            public StandIn(string script, params string[] args)
            {
                Directory.CreateDirectory(Dir);
                // The script's arguments: port, output folder, then any extra arguments, joined
                // with spaces.
                string line = string.Join(" ", new[] { Path.Combine(Stubs, script), Port.ToString(), Dir }.Concat(args));
                process = Process.Start(new ProcessStartInfo("python3", line) { UseShellExecute = false, RedirectStandardOutput = true });
                // Waits up to 10 seconds for the script to listen on its port before any test
                // prints to it.
                Assert.True(Ui.WaitFor(() => TestApp.Listening(Port), 10), script + " did not start");
            }

            /// <summary>Waits (printing runs in the background) until n files match; returns them in order.</summary>
            public string[] Wait(string pattern, int n)
            {
                return WaitFiles(Dir, pattern, n);
            }

            public void Dispose()
            {
                // Killing the process and deleting the folder both ignore failures, so cleanup
                // never fails a test.
                try { process?.Kill(); } catch (Exception) { }
                try { Directory.Delete(Dir, true); } catch (Exception) { }
            }
        }

        private static string[] WaitFiles(string dir, string pattern, int n)
        {
            // Sorts ordinally by full path so the order matches the names' order.
            Func<string[]> files = () => Directory.GetFiles(dir, pattern).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            // Polls up to 30 seconds for at least n matches; the message reports how many were
            // found.
            Assert.True(Ui.WaitFor(() => files().Length >= n, 30), "expected " + n + " " + pattern + " in " + dir + ", found " + files().Length);
            // Lists again, so the result can hold more than n files.
            return files();
        }

        /// <summary>What a scanner reads from each bit image of a receipt, as "FORMAT:text".</summary>
        private static List<string> Codes(string receipt)
        {
            // Images for a receipt are named after it: receipt-x.txt pairs with receipt-x-*.png in
            // the same folder.
            string stem = Path.GetFileNameWithoutExtension(receipt);
            var reader = new BarcodeReader();
            // TryHarder makes ZXing search each image more thoroughly.
            reader.Options.TryHarder = true;
            var codes = new List<string>();
            foreach (string png in Directory.GetFiles(Path.GetDirectoryName(receipt), stem + "-*.png"))
            {
                using (var image = Image.FromFile(png))
                using (var bitmap = new Bitmap(image))
                {
                    Result r = reader.Decode(bitmap);
                    // An image no code can be read from adds nothing, so a receipt with no picture
                    // gives an empty list.
                    if (r != null) codes.Add(r.BarcodeFormat + ":" + r.Text);
                }
            }
            return codes;
        }

        private static int IndexOf(byte[] data, params byte[] part)
        {
            // Plain forward scan; returns the first match's offset, or -1 if there is none.
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int k = 0;
                while (k < part.Length && data[i + k] == part[k]) k++;
                if (k == part.Length) return i;
            }
            return -1;
        }

        private static int Count(string text, string part)
        {
            // The length lost by removing every match, divided by the match length: two matches of
            // a 5-character part remove 10, giving 2.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        private static string PdfText(string pdf)
        {
            // The "-" argument makes pdftotext write the text to standard output.
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // Output is read to the end before waiting for exit.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
