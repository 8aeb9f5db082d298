/*
 * Builds receipt pieces as raw bytes for a printer that takes text rows and bitmap rows. Text rows
 * are encoded as GBK and padded with spaces to a 48-byte line. Divider, barcode and QR rows are
 * drawn on white canvases 576 pixels wide and turned into bytes by PrinterCmdUtils.bmpToByte.
 * GetCode1DBmp produces the barcode bitmap that GetBarCode can then place on a row.
 */
using System;
using System.Text;
using System.Drawing;
using ZXing.Common;
using ZXing;
namespace DalneVia.print
{
    public class PrinterRowUtils
    {
        /// <summary>
        /// Width of one printer text line in bytes. GetHeadRow and GetLRText measure in GBK, as
        /// they send.
        /// </summary>
        private const int LINE_BYTE_SIZE = 48;
        /// <summary>
        /// 重复n次填充内容
        /// </summary>
        static String GetFillText(char fill, int count)
        {
            // Built by repeated concatenation. A count of zero or less returns an empty string,
            // which is how over-long text ends up with no padding.
            String s = "";
            for (int i = 0; i < count; i++)
            {
                s += fill.ToString();
            }
            return s;
        }
        /// <summary>
        /// 获取一维码(交易号)
        /// </summary>
        public static Bitmap GetCode1DBmp(String text)
        {
            // A null text throws here. The method rejects any non-digit, and any length outside 10
            // to 18 or odd, because ITF encodes digits in pairs: "1234567890" passes, while an
            // 11-digit string returns null.
            text = text.Trim();
            foreach (char item in text)
            {
                if (!char.IsNumber(item))
                {
                    return null;
                }
            }
            if (text.Length < 10 || text.Length > 18 || text.Length % 2 != 0)
            {
                return null;
            }
            //3 第二步：设置条码参数       
            EncodingOptions options = null;

            options = new EncodingOptions
            {
                Width = 300,
                Height = 100
            };

            //4 第三步：生成条码图片   
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.ITF;//设置条码格式。
            writer.Options = options;
            var bp = writer.Write(text); //解释：以content内容生成条码，  
            // The code goes 30 pixels down on a new white image; drawn onto itself it would cover
            // its own digits.
            Bitmap code = new Bitmap(bp.Width, bp.Height + 30);
            using (Graphics g = Graphics.FromImage(code))
            {
                g.Clear(Color.White);
                g.DrawImage(bp, 0, 30);
            }
            // The raw barcode image is disposed once it has been copied; the caller owns and
            // disposes the returned bitmap.
            bp.Dispose();
            return code;
        }
        /// <summary>
        /// 标题
        /// </summary>
        public static byte[] GetHeadRow(String title)
        {
            int len = System.Text.Encoding.GetEncoding("gbk").GetByteCount(title);
            // Centres by left padding only. A 10-byte title gets (48 - 10) / 2 = 19 spaces, and
            // each Chinese character counts as 2 bytes. A title over 48 bytes gets no padding.
            int pad = (LINE_BYTE_SIZE - len) / 2;
            String line = GetFillText(' ', pad) + title;
            return System.Text.Encoding.GetEncoding("gbk").GetBytes(line);
        }
        /// <summary>
        /// 画一条分割线
        /// </summary>
        public static byte[] GetLineRow()
        {
            Bitmap bp = new Bitmap(576, 11);//原始大小10，条码最底部有部分条码被切断，增加至11.
            Graphics g = Graphics.FromImage(bp);
            // Rows 0 to 4 and 6 to 10 are filled white, so row 5 is the only unfilled row.
            g.FillRectangle(Brushes.White, 0, 0, 576, 5);
            g.FillRectangle(Brushes.White, 0, 6, 576, 5);
            // The Graphics and the bitmap are disposed after conversion, even if the conversion
            // throws.
            using (bp) using (g) return PrinterCmdUtils.bmpToByte(bp);
        }
        /// <summary>
        /// 一维条码部分
        /// </summary>
        public static byte[] GetBarCode(Bitmap codeImage)
        {
            Bitmap bp = new Bitmap(576, 140);
            Graphics g = Graphics.FromImage(bp);
            g.FillRectangle(Brushes.White, 0, 0, 576, 140);
            // The image is placed 10 right and 5 down on a 140-high canvas, so anything reaching
            // past row 140 is cut off. The caller still owns codeImage.
            g.DrawImage(codeImage, new PointF(10, 5));
            using (bp) using (g) return PrinterCmdUtils.bmpToByte(bp);
        }
        /// <summary>
        /// 文本部分
        /// </summary>
        internal static byte[] GetText(string text)
        {
            return System.Text.Encoding.GetEncoding("gbk").GetBytes(text);
        }
        /// <summary>
        /// 构造一个左右结构的字符串，中间空余部分填充空格
        /// </summary>
        public static byte[] GetLRText(String leftText, String rightText)
        {
            int left = System.Text.Encoding.GetEncoding("gbk").GetByteCount(leftText);
            int right = System.Text.Encoding.GetEncoding("gbk").GetByteCount(rightText);
            // For example, "Total" and "12.00" are 5 bytes each, which leaves 38 spaces. If the
            // two sides together exceed 48 bytes, space is negative and no gap is added.
            int space = LINE_BYTE_SIZE - left - right;
            String line = leftText + GetFillText(' ', space) + rightText;

            return System.Text.Encoding.GetEncoding("gbk").GetBytes(line);
        }
        /// <summary>
        /// 二维码部分
        /// </summary>
        public static byte[] GetQrCode(Bitmap c2d)
        {
            // The canvas is 20 pixels taller than the code, and the code is drawn at 10,10, which
            // leaves a 10-pixel white band above and below: a 200-high code gives a 220-high row.
            Bitmap bp = new Bitmap(576, c2d.Height + 20);
            Graphics g = Graphics.FromImage(bp);
            g.FillRectangle(Brushes.White, 0, 0, 576, bp.Height);
            g.DrawImage(c2d, 10, 10, c2d.Width, c2d.Height);
            using (bp) using (g) return PrinterCmdUtils.bmpToByte(bp);
        }

        /// <summary>
        /// 订单商品
        /// </summary>
        public static byte[] GetSellsText(String name, int count, decimal price)
        {
            String left = name + " ";
            // Quantities other than 1 are joined to the price by a dash fill instead of spaces.
            char fillchar = (count == 1) ? ' ' : '-';
            String priceStr = price.ToString("N2"); //100.00             
            // The price is right-aligned in a 7-character field: "100.00" gets one space, so count
            // 2 gives the 10-character right part " x2 100.00".
            String right = " x" + count + GetFillText(' ', 7 - priceStr.Length) + priceStr;

            int leftBytes = System.Text.Encoding.Default.GetByteCount(left);
            int rightBytes = System.Text.Encoding.Default.GetByteCount(right);

            int space = 0; int enter = 0;
            // Finds the smallest number of 48-byte lines strictly longer than both parts together.
            // 30 bytes gives one line and 18 fill, exactly 48 gives two lines and 48 fill, and 60
            // gives two lines and 36 fill.
            do
            {
                enter++;
                space = enter * LINE_BYTE_SIZE;
            } while (space <= leftBytes + rightBytes);

            space = space - leftBytes - rightBytes;


            int chineseCount = 0, totalByteCount = 0;
            foreach (char item in left)
            {
                int len = System.Text.Encoding.Default.GetByteCount(item.ToString());
                // A two-byte character that starts at byte 47 of a line would straddle the line
                // boundary; each such character lowers the fill by one.
                if (totalByteCount % LINE_BYTE_SIZE == 47 && len == 2)
                {
                    chineseCount++;
                }
                totalByteCount += len;
            }
            #region 汉字补充空格算法
            space = space - chineseCount;
            #endregion
            String line = left + GetFillText(fillchar, space) + right;

            return System.Text.Encoding.GetEncoding("gbk").GetBytes(line);
        }
    }
}
