/*
 * Reads an amount from a rectangle of the screen. GetMoneyOcr parses an "x:y:width:height" string
 * with GetPointLocation, and ocrImg captures the first screen and crops it with curtImg.
 * tesseractOcr then turns the crop grey and black-and-white before Tesseract reads only digits,
 * dots and commas. Failures at each stage reach GetMoneyOcr as null or "0", which it returns as an
 * empty string.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Tesseract;

namespace DalneVia.tools
{
    public class OcrUtil
    {
        /// <summary>
        /// 获取截图区域
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public static int[] GetPointLocation(string location)
        {
            try
            {
                // Exactly four colon-separated integers are required, so "100:200:80:30" gives
                // {100, 200, 80, 30}. A non-number makes int.Parse throw, which ends in the catch
                // and returns null.
                if (StringsUtil.IsNullOrEmptyStr(location) || !location.Contains(":"))
                {
                    return null;
                }

                string[] args = location.Split(':');
                if (args == null || args.Length != 4)
                {
                    return null;
                }
                return new int[] { int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]) };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("OcrUtil.GetPointLocation=========" + ex.Message, ex);
            }
            return null;
        }

        /// <summary>
        /// 截取金额
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public static string GetMoneyOcr(string location)
        {
            try
            {
                int[] pointLocation = GetPointLocation(location);
                if (pointLocation == null || pointLocation.Length != 4)
                {
                    return string.Empty;
                }

                int locationX = pointLocation[0];
                int locationY = pointLocation[1];
                int curtW = pointLocation[2];
                int curtH = pointLocation[3];
                // The array order is x, y, width, height, the same order curtImg passes to the
                // crop rectangle.
                string beSureMoney = ocrImg(locationX, locationY, curtW, curtH);

                // ocrImg returns "0" on every failure, so "0" is treated as no result; a real
                // reading of 0 is dropped the same way.
                if (StringsUtil.IsNullOrEmptyStr(beSureMoney) || "0".Equals(beSureMoney))
                {
                    return string.Empty;
                }
                return beSureMoney;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("OcrUtil.GetMoneyOcr=========" + ex.Message, ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// 抓取屏幕图片并进行文字识别
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="curtW"></param>
        /// <param name="curtH"></param>
        /// <returns></returns>
        public static string ocrImg(int startX, int startY, int curtW, int curtH)
        {
            Bitmap screenImg = null;
            Bitmap curtImg = null;
            try
            {
                /****抓取屏幕图片****/
                screenImg = getDesktopScreenImg();

                //对截图后的图片进行裁剪 
                curtImg = OcrUtil.curtImg(screenImg, startX, startY, curtW, curtH);

                /******图片文字识别******/
                string result = tesseractOcr(curtImg);
                if (result == null)
                {
                    return "0";
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("OcrUtil.抓取屏幕金额错误" + ex.Message, ex);
            }
            finally
            {
                try
                {
                    if (screenImg != null)
                    {
                        screenImg.Dispose();
                    }
                    if (curtImg != null)
                    {
                        curtImg.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("OcrUtil.ocrImg=========" + ex);
                }
            }
            return "0";
        }

        /// <summary>
        /// 抓取屏幕图片
        /// </summary>
        /// <returns></returns>
        public static Bitmap getDesktopScreenImg()
        {
            //生成带全屏桌面图片的图片对象 
            Rectangle rect = new Rectangle();
            rect.X = 0;
            rect.Y = 0;
            // Only the first entry of Screen.AllScreens is captured, from (0, 0) at its bounds
            // size, so the crop coordinates are measured within that image.
            rect.Width = Screen.AllScreens[0].Bounds.Width;
            rect.Height = Screen.AllScreens[0].Bounds.Height;

            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(rect.X, rect.Y, 0, 0, new Size(rect.Width, rect.Height));
            }
            return bmp;
        }

        /// <summary>
        /// 截取图片
        /// </summary>
        /// <param name="screenImg"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="curtW"></param>
        /// <param name="curtH"></param>
        /// <returns></returns>
        public static Bitmap curtImg(Bitmap screenImg, int startX, int startY, int curtW, int curtH)
        {
            Bitmap img = null;
            try
            {
                // A zero or negative width or height skips the crop and returns null, which ends
                // as "0" in ocrImg. A rectangle outside the screenshot makes Clone throw and also
                // yields null.
                if (curtW > 0 && curtH > 0)
                {
                    img = screenImg.Clone(new System.Drawing.Rectangle(startX, startY, curtW, curtH), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                }
                screenImg.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("OcrUtil.curtImg截取图片错误=========" + ex);
            }
            return img;
        }

        /// <summary>
        /// 对截图后的图片进行文字识别
        /// </summary>
        /// <param name="sourceBitMap"></param>
        public static string tesseractOcr(Bitmap sourceBitMap)
        {
            if (sourceBitMap == null)
            {
                return null;
            }
            // The source is copied, so grey conversion and binarisation work on the copy.
            using (Image img = new Bitmap(sourceBitMap))
            {
                Bitmap bmp = img as Bitmap;
                try
                {
                    UnCodebase unCodebase = new UnCodebase(bmp);
                    string path = CommonUtil.getAppcationStartupPath();
                    bmp = unCodebase.GrayByPixels();
                    bmp = unCodebase.GetBinaryzationImage();
                    // The processed image is saved under pic in the start-up folder on every call,
                    // overwriting the previous one.
                    bmp.Save(path + "/pic/after_trans.bmp", System.Drawing.Imaging.ImageFormat.Jpeg);
                    // A new engine loads the English data from tessdata on each call, and the
                    // whitelist limits recognised characters to digits, dot and comma.
                    using (var engine = new TesseractEngine(path + "/tessdata", "eng", EngineMode.Default))
                    {
                        engine.SetVariable("tessedit_char_whitelist", ".,0123456789");
                        using (var pixImg = PixConverter.ToPix(bmp))
                        {
                            using var page = engine.Process(pixImg);
                            bmp.Dispose();
                            string text = StringsUtil.WipeOffEmptyString(page.GetText().Trim());
                            LogHelper.WriteLog("OcrUtil 图片识别结果：" + text);
                            return text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("识别错误:" + ex.Message, ex);
                    // Any recognition error returns null, which ocrImg turns into "0".
                    return null;
                }
                finally
                {
                    //必须要保证bmp的释放
                    try
                    {
                        if (bmp != null)
                        {
                            bmp.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("识别错误ex:" + ex.Message, ex);
                    }
                }
            }
        }
    }
}
