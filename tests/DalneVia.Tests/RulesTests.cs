/*
 * Checks the signing, money conversion and amount-entry rules by calling BaseService, MoneyUtil
 * and PayUtil directly, with no window or server open. Md5Upper recomputes the expected signs here
 * instead of taking them from the code under test.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using DalneVia.inter;
using DalneVia.tools;
using Xunit;

namespace DalneVia.Tests
{
    /// <summary>
    /// The rules the requests and amounts rest on, through the program's own helpers.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Hashes the UTF-8 bytes, writes each byte as two lowercase hex digits and upper-cases the
        /// result. This gives the 32-character form the sign values are compared with.
        /// </summary>
        private static string Md5Upper(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("x2"));
                return sb.ToString().ToUpper();
            }
        }

        [Fact]
        public void Sign_SortsKeys_DropsEmptyValuesAndOldSigns_AndAppendsTheTrimmedKey()
        {
            var map = new Dictionary<string, object>
            {
                { "orderNoMch", "A1" }, { "mchId", "100001" }, { "userId", "" }, { "body", null }, { "sign", "OLD" }, { "nns", "OLD" }
            };
            // Keys are taken in ordinal order. userId (empty), body (null), the old sign and nns
            // all drop out, so only mchId=100001&orderNoMch=A1 is signed, with the key appended
            // after its spaces are trimmed.
            Dictionary<string, object> signed = BaseService.returnReqParams(map, " secret ");
            Assert.Equal(new[] { "mchId", "orderNoMch", "sign" }, new SortedSet<string>(signed.Keys, System.StringComparer.Ordinal));
            Assert.Equal(Md5Upper("mchId=100001&orderNoMch=A1&key=secret"), signed["sign"]);

            // The V2 helper signs in the same way but stores the result under nns instead of sign.
            Dictionary<string, object> nns = BaseService.returnReqParamsV2(new Dictionary<string, object> { { "tordariaRs", "42" } }, "k");
            Assert.Equal(Md5Upper("tordariaRs=42&key=k"), nns["nns"]);
        }

        [Fact]
        public void Money_ConvertsBetweenFenAndYuan_AndLeavesNonNumbersAlone()
        {
            Assert.Equal("12.34", MoneyUtil.formatMoneyFenZhYuan("1234"));
            Assert.Equal("abc", MoneyUtil.formatMoneyFenZhYuan("abc"));
            // 0.29 yuan must give exactly 29 fen. A non-number gives 0, whereas the other
            // direction hands the text back unchanged.
            Assert.Equal(29, MoneyUtil.formatMoneyYuanZhFen("0.29"));
            Assert.Equal(0, MoneyUtil.formatMoneyYuanZhFen("x"));
        }

        [Fact]
        public void AmountInput_KeepsTwoDecimals_FiveWholeDigits_AndOnePoint()
        {
            // This is a static setting shared by every caller. It is set to 1 here, and each input
            // below begins with the one-character sign ¥.
            DynamicDataUtil.MONEY_FEEFH_LENGTH = 1;
            // An empty result means the key is refused. A digit replaces the 0.00 display, while a
            // second leading zero, a third decimal or a sixth whole digit is refused.
            Assert.Equal("5", PayUtil.operateInputSymbol("¥0.00", "5", true));
            Assert.Equal("", PayUtil.operateInputSymbol("¥0", "0", true));
            Assert.Equal("", PayUtil.operateInputSymbol("¥12.34", "5", true));
            Assert.Equal("", PayUtil.operateInputSymbol("¥12345", "6", true));
            Assert.Equal("", PayUtil.operateInputSymbol("¥12.3", PayUtil.PAY_INPUT_POINT, false));
            // Double zero adds only what fits: one zero takes 1234 to the five-digit limit, and
            // one zero after 12.3 fills the second decimal.
            Assert.Equal("12340", PayUtil.operateInputSymbol("¥1234", PayUtil.PAY_INPUT_DOUBLEZORE, false));
            Assert.Equal("12.30", PayUtil.operateInputSymbol("¥12.3", PayUtil.PAY_INPUT_DOUBLEZORE, false));
            // Deleting the only digit, or clearing, falls back to the 0.00 display rather than an
            // empty amount.
            Assert.Equal("0.00", PayUtil.operateInputSymbol("¥7", PayUtil.PAY_INPUT_DEL, false));
            Assert.Equal("0.00", PayUtil.operateInputSymbol("¥12.3", PayUtil.PAY_INPUT_CLEAR, false));
        }
    }
}
