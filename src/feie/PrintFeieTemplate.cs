/*
 * Builds printer-ready receipt text for pay-success, refund, balance-summary and native-code
 * slips, plus a shared footer. Each public Get method takes a skeleton from its matching Create
 * method, made of ResourceCulture labels, tags such as BR, CB and QR, and numbered placeholders
 * like {1}. It then replaces each placeholder with the string form of a "PRINTDATA_n" entry from
 * the caller's dictionary. Money fields pass through ChangeMoneyUnit, which reads the shared
 * CommonUtil.mchModel to choose the currency prefix or suffix. Lookups inside each Get method's
 * try block fail silently, so a missing key leaves the rest of the template unfilled.
 */
using DalneVia.result;
using DalneVia.tools;
using System;
using System.Collections.Generic;
using System.Text;

namespace DalneVia.feie
{
    public class PrintFeieTemplate
    {
        

        /// <summary>
        /// Fills placeholders {0} to {9} from PRINTDATA_0 to PRINTDATA_9 and formats {9} as money.
        /// Replacements run in order, so if a key such as PRINTDATA_4 is missing, {0} to {3} are
        /// filled, {4} onward stay literal, and the QR block is not appended.
        /// </summary>
        public static string GetFeiePaySuccessPrintTemplate(Dictionary<string, object> map, bool IsPrintPic)
        {
            StringBuilder sbTemplate = CreateFeiePaySuccessPrintTemplate();
            try
            {
                // Replacing "{1}" does not touch a "{10}" elsewhere because the closing brace must
                // follow directly, but this template only goes up to {9} anyway.
                sbTemplate.Replace("{0}", Convert.ToString(map["PRINTDATA_0"]));
                sbTemplate.Replace("{1}", Convert.ToString(map["PRINTDATA_1"]));
                sbTemplate.Replace("{2}", Convert.ToString(map["PRINTDATA_2"]));
                sbTemplate.Replace("{3}", Convert.ToString(map["PRINTDATA_3"]));
                sbTemplate.Replace("{4}", Convert.ToString(map["PRINTDATA_4"]));
                sbTemplate.Replace("{5}", Convert.ToString(map["PRINTDATA_5"]));
                sbTemplate.Replace("{6}", Convert.ToString(map["PRINTDATA_6"]));
                sbTemplate.Replace("{7}", Convert.ToString(map["PRINTDATA_7"]));
                sbTemplate.Replace("{8}", Convert.ToString(map["PRINTDATA_8"]));
                sbTemplate.Replace("{9}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_9"])));
                // The QR block goes after the whole template and reuses PRINTDATA_5, the same
                // value printed at {5}. The raw map value is concatenated, so a null entry gives
                // an empty QR tag.
                if (IsPrintPic)
                {
                    sbTemplate.Append("<BR><QR>" + map["PRINTDATA_5"] + "</QR><BR>");
                }
            }
            catch
            {
            }
            // Convert.ToString on the builder yields its accumulated text, including any
            // placeholders left unfilled by an exception.
            return Convert.ToString(sbTemplate);
        }

        /// <summary>
        /// Placeholders {4}, {5} and {8} sit on their own lines under a label, while the others
        /// follow a label and a full-width colon on the same line.
        /// </summary>
        private static StringBuilder CreateFeiePaySuccessPrintTemplate()
        {
            StringBuilder sbTemplate = new StringBuilder();
            sbTemplate.Append("<CB>" + ResourceCulture.GetString("TORDARIA000367") + "</CB><BR>");
            sbTemplate.Append("{0}" + ResourceCulture.GetString("TORDARIA000368") + "\t        " + ResourceCulture.GetString("TORDARIA000369") + "<BR>");
            sbTemplate.Append("-------------------------------<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000410") + "：{1}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000187") + "：{2}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000084") + "：{3}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000101") + "： <BR>");
            sbTemplate.Append("{4}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000055") + "：<BR>");
            sbTemplate.Append("{5}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000100") + "：{6}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000090") + "：{7}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000054") + "：<BR>");
            sbTemplate.Append("{8}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000370") + "：{9}<BR>");
            return sbTemplate;
        }

        /// <summary>
        /// Returns a separator line, one labelled line and a CUT tag. The text is the same for
        /// either value of isflag.
        /// </summary>
        public static string GetFeieSellerPrintFoot(bool isflag)
        {
            StringBuilder sbTemplate = new StringBuilder();
            sbTemplate.Append("-------------------------------<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000379") + "：<BR>");
            sbTemplate.Append("<CUT>");
            return Convert.ToString(sbTemplate);
        }

        /// <summary>
        /// Fills {0} to {3} and {5} to {11}. There is no {4} in the refund skeleton, so PRINTDATA_4
        /// is never read. {10} and {11} are money fields. PRINTDATA_12 selects the closing lines,
        /// and PRINTDATA_13 feeds the optional QR block.
        /// </summary>
        public static string GetFeieRefundPrintTemplate(Dictionary<string, object> map, bool IsPrintPic)
        {
            StringBuilder sbTemplate = CreateFeieRefundPrintTemplate();
            try
            {
                sbTemplate.Replace("{0}", Convert.ToString(map["PRINTDATA_0"]));
                sbTemplate.Replace("{1}", Convert.ToString(map["PRINTDATA_1"]));
                sbTemplate.Replace("{2}", Convert.ToString(map["PRINTDATA_2"]));
                sbTemplate.Replace("{3}", Convert.ToString(map["PRINTDATA_3"]));
                sbTemplate.Replace("{5}", Convert.ToString(map["PRINTDATA_5"]));
                sbTemplate.Replace("{6}", Convert.ToString(map["PRINTDATA_6"]));
                sbTemplate.Replace("{7}", Convert.ToString(map["PRINTDATA_7"]));
                sbTemplate.Replace("{8}", Convert.ToString(map["PRINTDATA_8"]));
                sbTemplate.Replace("{9}",  Convert.ToString(map["PRINTDATA_9"]));
                // Replacing "{1}" earlier did not alter "{10}" or "{11}", since "{1" is followed
                // by a digit there, not "}", so these two still match here.
                sbTemplate.Replace("{10}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_10"])));
                sbTemplate.Replace("{11}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_11"])));

                // Convert.ToString turns a null entry into an empty string, which falls to the
                // three-line branch.
                string refundStatus = Convert.ToString(map["PRINTDATA_12"]);
                
                // The match is exact and ordinal on the strings "1", "3" and "5". A status stored
                // as the integer 1 still matches, because Convert.ToString gives "1", but "01" or
                // " 1" does not.
                if("1".Equals(refundStatus)|| "3".Equals(refundStatus) || "5".Equals(refundStatus))
                {
                    sbTemplate.Append(ResourceCulture.GetString("TORDARIA000380") + "<BR>");
                    sbTemplate.Append(ResourceCulture.GetString("TORDARIA000381") + "<BR>");
                }
                else
                {
                    sbTemplate.Append(ResourceCulture.GetString("TORDARIA000382") + "<BR>");
                    sbTemplate.Append(ResourceCulture.GetString("TORDARIA000383") + "<BR>");
                    sbTemplate.Append(ResourceCulture.GetString("TORDARIA000381") + "<BR>");
                }
                // This is reached only when every earlier key lookup succeeded, because a missing
                // key jumps to the empty catch first.
                if (IsPrintPic)
                {
                    sbTemplate.Append("<BR><QR>" + map["PRINTDATA_13"] + "</QR><BR>");
                }

            }
            catch
            {
            }
            return Convert.ToString(sbTemplate);
        }

        /// <summary>
        /// Public, so callers can get the refund skeleton with its raw placeholders. Numbering
        /// skips {4} and goes up to {11}.
        /// </summary>
        public static StringBuilder CreateFeieRefundPrintTemplate()
        {
            StringBuilder sbTemplate = new StringBuilder();
            sbTemplate.Append("<CB>" + ResourceCulture.GetString("TORDARIA000371") + "</CB><BR>");
            sbTemplate.Append("{0}" + ResourceCulture.GetString("TORDARIA000368") + "\t         " + ResourceCulture.GetString("TORDARIA000369") + "<BR>");
            sbTemplate.Append("-------------------------------<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000410") + "：{1}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000187") + "：{2}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000101") + "： <BR>");
            sbTemplate.Append("{3}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000090") + "：{5}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000054") + "：<BR>");
            sbTemplate.Append("{6}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000068") + "：<BR>");
            sbTemplate.Append("{7}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000113") + "：<BR>");
            sbTemplate.Append("{8}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000112") + "：{9}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000057") + "：{10}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000069") + "：{11}<BR>");
            return sbTemplate;
        }
        /// <summary>
        /// Builds the skeleton before entering the try block. Because the skeleton step reads
        /// PRINTDATA_12, a missing key or wrong type there throws out of this method, while
        /// failures in the replacements below are swallowed.
        /// </summary>
        public static string GetFeieBanlancePrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sbTemplate = CreateFeieBanlancePrintTemplate(map);
            try
            {
                sbTemplate.Replace("{1}", Convert.ToString(map["PRINTDATA_1"]));
                sbTemplate.Replace("{2}", Convert.ToString(map["PRINTDATA_2"]));
                sbTemplate.Replace("{3}", Convert.ToString(map["PRINTDATA_3"]));
                sbTemplate.Replace("{4}", Convert.ToString(map["PRINTDATA_4"]));
                sbTemplate.Replace("{5}", Convert.ToString(map["PRINTDATA_5"]));
                sbTemplate.Replace("{6}", Convert.ToString(map["PRINTDATA_6"]));
                sbTemplate.Replace("{7}", Convert.ToString(map["PRINTDATA_7"]));
                // {8}, {10} and {11} are amounts and get the currency treatment. {7} and {9} sit
                // beside them as counts and are inserted as-is.
                sbTemplate.Replace("{8}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_8"])));
                sbTemplate.Replace("{9}", Convert.ToString(map["PRINTDATA_9"]));
                sbTemplate.Replace("{10}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_10"])));
                sbTemplate.Replace("{11}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_11"])));
            }
            catch
            {
            }        
            return Convert.ToString(sbTemplate);
        }
         /// <summary>
         /// Unlike the other skeletons, this one uses the map. After the fixed placeholder lines it
         /// appends a per-payment-type breakdown taken from PRINTDATA_12.
         /// </summary>
         public static StringBuilder CreateFeieBanlancePrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sbTemplate = new StringBuilder();
            sbTemplate.Append("<CB>" + ResourceCulture.GetString("TORDARIA000372") + "</CB><BR>");
            sbTemplate.Append("-------------------------------<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000410") + "：{1}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000187") + "：{2}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000084") + "：{3}<BR>");           
             
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000373") + "：<BR>");
            sbTemplate.Append("{4}<BR>");
            sbTemplate.Append("{5}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000374") + "：<BR>");
            sbTemplate.Append("{6}<BR>");
            sbTemplate.Append("-------------------------------<BR>");
            
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000086") + "<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000089") + "：{7}  " + ResourceCulture.GetString("TORDARIA000088") + "：{8}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000087") + "<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000089") + "：{9}  " + ResourceCulture.GetString("TORDARIA000088") + "：{10}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000375") + "<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000088") + "：{11}<BR>");

            // A direct cast: a null value passes and is skipped by the check below, and a list of
            // another element type throws InvalidCastException.
            List<OrderPrintDataClass> payTypeInfo = (List<OrderPrintDataClass>)map["PRINTDATA_12"];
            // An empty or null list omits the whole breakdown section, including its heading and
            // separators.
            if (payTypeInfo != null && payTypeInfo.Count > 0)
            {
                sbTemplate.Append(ResourceCulture.GetString("TORDARIA000376") + "<BR>");
                sbTemplate.Append("-------------------------------<BR>");
                int outCount = payTypeInfo.Count;
                // Each entry adds three lines: the payment-type name, the success count followed
                // by a unit label, and the fee. For two entries the section is a heading, a
                // separator, six detail lines and a closing separator.
                for (int outIndex = 0; outIndex < outCount; outIndex++)
                {
                    OrderPrintDataClass payTypeData = payTypeInfo[outIndex];
                    sbTemplate.Append(ResourceCulture.GetString("TORDARIA000090") + "：" + payTypeData.payTypeName + "<BR>");
                    sbTemplate.Append("  " + ResourceCulture.GetString("TORDARIA000089") + "：" + payTypeData.successCount + ResourceCulture.GetString("TORDARIA000284") + "<BR>");
                    // successFee is formatted here, while the template is built, rather than
                    // through placeholder replacement. Its text is therefore final before any
                    // Replace runs.
                    sbTemplate.Append("  " + ResourceCulture.GetString("TORDARIA000088") + "：" + ChangeMoneyUnit(payTypeData.successFee) + "<BR>");
                }
                sbTemplate.Append("-------------------------------<BR>");

            }  
            return sbTemplate;
        }

        /// <summary>
        /// Fills {2} to {9}. {2} is the amount, formatted as money, and {3} is quoted inside a
        /// centred instruction line.
        /// </summary>
        public static string GetFeieNativePrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sbTemplate = CreateNativePrintTemplate(map);
            try
            {
                sbTemplate.Replace("{2}", ChangeMoneyUnit(Convert.ToString(map["PRINTDATA_2"])));
                sbTemplate.Replace("{3}", Convert.ToString(map["PRINTDATA_3"]));
                sbTemplate.Replace("{4}", Convert.ToString(map["PRINTDATA_4"]));
                sbTemplate.Replace("{5}", Convert.ToString(map["PRINTDATA_5"]));
                sbTemplate.Replace("{6}", Convert.ToString(map["PRINTDATA_6"]));
                sbTemplate.Replace("{7}", Convert.ToString(map["PRINTDATA_7"]));
                sbTemplate.Replace("{8}", Convert.ToString(map["PRINTDATA_8"]));
                // The template's "{9}" is filled from PRINTDATA_13, not PRINTDATA_9. This value
                // becomes the QR content.
                sbTemplate.Replace("{9}", Convert.ToString(map["PRINTDATA_13"]));
            }
            catch
            {
            }
            return Convert.ToString(sbTemplate);
        }

        /// <summary>
        /// The map parameter is not read. The QR tag holds placeholder {9}, so the code printed
        /// depends on the caller filling it.
        /// </summary>
        public static StringBuilder CreateNativePrintTemplate(Dictionary<string, object> map)
        {
            StringBuilder sbTemplate = new StringBuilder();
            sbTemplate.Append("<CB>" + ResourceCulture.GetString("TORDARIA000127") + "</CB><BR>");
            sbTemplate.Append("-------------------------------<BR>");
            sbTemplate.Append("<C>" + ResourceCulture.GetString("TORDARIA000411") + "</C>");
            sbTemplate.Append("<C>{2}</C>");
            sbTemplate.Append(" <C>" + ResourceCulture.GetString("TORDARIA000412") + "“{3}”，" + ResourceCulture.GetString("TORDARIA000413") + "</C><BR>");
            sbTemplate.Append("<QR>{9}</QR><BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000100") + "：{4}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000090") + "：{5}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000396") + "：<BR>");
            sbTemplate.Append("{6}<BR>");
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000132") + "：<BR>");
            sbTemplate.Append("{7}<BR>");      
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000084") + "：{8}<BR>");        
            sbTemplate.Append("-------------------------------<BR>");
            // Two localized strings are joined with no separator into a single closing line.
            sbTemplate.Append(ResourceCulture.GetString("TORDARIA000377") + ResourceCulture.GetString("TORDARIA000378") + "<BR>");
            return sbTemplate;
        }

        /// <summary>
        /// Formats an amount string for printing. With a merchant model, both yen sign forms and
        /// the merchant's feeFh symbol are stripped, then feeType and a space are prefixed. For
        /// example, "￥12.50" with feeType "CNY" becomes "CNY 12.50". Without one, the yen signs are
        /// stripped and "元" is appended, so "¥3.00" becomes "3.00元".
        /// </summary>
        public static string ChangeMoneyUnit(string money)
        {
            try
            {
                // CommonUtil.mchModel is shared static state, so the output depends on whether a
                // merchant model has been set before printing.
                MchModel mchModel = CommonUtil.mchModel;
                if (mchModel != null)
                {
                    // If money is null, or feeFh is null or empty, Replace throws before the
                    // assignment completes. The catch then logs the error and the input is
                    // returned unchanged.
                    money = mchModel.feeType + " " + money.Replace("¥", "").Replace("￥", "").Replace(mchModel.feeFh, "");
                }
                else
                {
                    money = money.Replace("¥", "").Replace("￥", "") + "元";
                }
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so callers always get a string back, or
                // null if null was passed in.
                LogHelper.WriteLog("PrintFeieTemplate.ChangeMoneyUnit.money============" + money + " , " + e);
            }

            return money;
        }

    }
}
