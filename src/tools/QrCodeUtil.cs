/*
 * Renders QR codes and Code 128 barcodes with ZXing and saves them as PNG files under generated
 * names, mostly in CommonUtil.PIC_PATH_QRCODE. The path-returning methods dispose the bitmap after
 * saving and report failure as an empty string or null. GetQrBitmap and GetBarCodeBitmap hand the
 * bitmap itself to the caller, who then owns it. getQrCodeInfo and getFixdCodePic build the QR
 * content, a login link or a payment URL with merchant data from CommonUtil.mchModel, and
 * screenFixdCode saves a screen capture of a control to the desktop folder. File names come from
 * CreateRandomPicName.
 */
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using System;
using System.IO;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using ZXing.QrCode.Internal;
using DalneVia.result;

namespace DalneVia.tools
{
    public class QrCodeUtil
    {
        /// <summary>
        /// 获取登录二维码
        /// </summary>
        /// <returns></returns>
        public static LoginQrSearchForm getQrCodeInfo()
        {
            try
            {
                // A null or non-success login result shows the TORDARIA000366 tip and returns
                // null, so callers get either a usable login sequence or nothing.
                LoginQrCodeResult loginQrCodeResult = TordariaService.getInstance().createQrLogin();
                if (loginQrCodeResult == null || Contant.RESULT_SUCCESS != loginQrCodeResult.result)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000366"));
                    return null;
                }
                string qrPath = getQrCode("tordaria://qr_login?loginSeq=" + loginQrCodeResult.loginQrCodeClass.loginSeq, CommonUtil.PIC_PATH_QRCODE, PIC_TYPE_QRCODE, 220, 220);
                return new LoginQrSearchForm() { loginId = loginQrCodeResult.loginQrCodeClass.loginSeq, picPath = qrPath };
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.getQrCodeInfo============" + e);
            }
            return null;
        }

        /// <summary>
        /// 生成二维码图片并保存
        /// </summary>
        /// <returns></returns>
        public static string getQrCode(string msg, string path)
        {
            try
            {
                // The using block disposes the bitmap once SaveImg has written it, so only the
                // path survives; a null bitmap from CreateQrCode makes SaveImg fail and return an
                // empty string.
                using (Bitmap bitmap = QrCodeUtil.GetQrCode(msg)) return SaveImg(path, "", bitmap);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.getQrCode0============" + e);
            }
            return "";
        }

        /// <summary>
        /// 生成二维码图片并保存
        /// </summary>
        /// <returns></returns>
        public static string getQrCode(string msg, string path, string pictype)
        {
            try
            {
                // Same as the two-argument overload, except that pictype is added to the file
                // name, e.g. a GUID followed by _QRCODE.png.
                using (Bitmap bitmap = QrCodeUtil.GetQrCode(msg)) return SaveImg(path, pictype, bitmap);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.getQrCode1============" + e);
            }
            return "";
        }

        /// <summary>
        /// 生成二维码图片并保存
        /// </summary>
        /// <returns></returns>
        public static string getQrCode(string msg, string path, string pictype, int width, int height)
        {
            try
            {
                // The only overload that passes a size through; the others use 200 by 200.
                using (Bitmap bitmap = QrCodeUtil.GetQrCode(msg, width, height)) return SaveImg(path, pictype, bitmap);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.getQrCode2============" + e);
            }
            return "";
        }

        /// <summary>
        /// 生成二维码图片，保存后返回图片
        /// </summary>
        /// <returns></returns>
        public static Bitmap GetQrBitmap(string msg, string path, string pictype, int width, int height)
        {
            try
            {
                // The bitmap is returned even when saving fails, because SaveImg's empty-string
                // result is ignored; the caller must dispose it.
                Bitmap bitmap = QrCodeUtil.GetQrCode(msg, width, height);
                SaveImg(path, pictype, bitmap);
                return bitmap;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.GetQrBitmap============" + e);
            }
            return null;
        }

        /// <summary>
        /// 保存图片到指定目录
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="pictype"></param>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string SaveImg(string strPath, string pictype, Bitmap img)
        {
            try
            {
                // CreateDirectory is reached only when the folder is missing, and it also creates
                // any missing parent folders.
                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }
                string picPath = QrCodeUtil.CreateRandomPicName(strPath, pictype);
                // Always written as PNG whatever pictype is, since pictype only affects the name;
                // any failure, including a null img, returns an empty string.
                img.Save(picPath, ImageFormat.Png);
                return picPath;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.SaveImg============" + e);
            }
            return "";
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Bitmap GetQrCode(string text)
        {
            // Default size for both getQrCode overloads that take no dimensions.
            return CreateQrCode(text, 200, 200);
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="text"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap GetQrCode(string text, int width, int height)
        {
            return CreateQrCode(text, width, height);
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="text"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private static Bitmap CreateQrCode(string text, int width, int height)
        {
            try
            {
                BarcodeWriter bcw = new BarcodeWriter();
                bcw.Format = BarcodeFormat.QR_CODE;

                // DisableECI keeps ZXing from writing a character-set marker into the code, while
                // CharacterSet UTF-8 still encodes non-ASCII content such as Chinese text as UTF-8
                // bytes.
                QrCodeEncodingOptions qrCodeEncodingOptions = new ZXing.QrCode.QrCodeEncodingOptions
                {
                    //必须的  屏蔽字符集设置
                    DisableECI = true,
                    //编码方式
                    CharacterSet = "UTF-8",
                    Width = width,
                    Height = height,
                };
                bcw.Options = qrCodeEncodingOptions;

                // Errors from ZXing are logged and turned into null, which the callers pass on as
                // a failed save.
                return bcw.Write(text);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.CreateQrCode============" + e);
            }
            return null;
        }

        /// <summary>
        /// 生成条码图片并保存
        /// </summary>
        /// <returns></returns>
        public static string getBarCode(string text)
        {
            try
            {
                // Code 128 at 220 by 70 with no margin, saved under a GUID name ending in
                // _BARCODE.png; failure returns null here, not the empty string that the getQrCode
                // overloads use.
                BarcodeWriter writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.CODE_128;

                EncodingOptions options = new EncodingOptions
                {
                    Width = 220,
                    Height = 70,
                    Margin = 0,//设置生成图片的边距
                };

                writer.Options = options;

                using Bitmap bitmap = writer.Write(text); //生成条码图片

                if (!System.IO.Directory.Exists(CommonUtil.PIC_PATH_QRCODE))
                {
                    System.IO.Directory.CreateDirectory(CommonUtil.PIC_PATH_QRCODE);
                }

                string picPath = QrCodeUtil.CreateRandomPicName(CommonUtil.PIC_PATH_QRCODE, PIC_TYPE_BARCODE);
                bitmap.Save(picPath, ImageFormat.Png);
                return picPath;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.getBarCode============" + e);
            }
            return null;
        }

        /// <summary>
        /// 生成支付条码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Bitmap GetBarCodeBitmap(string text)
        {
            // bitmap is assigned before the folder and file steps, so a save failure still returns
            // the drawn barcode, while a failure inside Write returns null; the caller owns and
            // must dispose the result.
            Bitmap bitmap = null;
            try
            {
                BarcodeWriter writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.CODE_128;

                EncodingOptions options = new EncodingOptions
                {
                    Width = 198,
                    Height = 70,
                    Margin = 0,//设置生成图片的边距
                };

                writer.Options = options;

                bitmap = writer.Write(text); //生成条码图片

                if (!System.IO.Directory.Exists(CommonUtil.PIC_PATH_QRCODE))
                {
                    System.IO.Directory.CreateDirectory(CommonUtil.PIC_PATH_QRCODE);
                }
                string picPath = QrCodeUtil.CreateRandomPicName(CommonUtil.PIC_PATH_QRCODE, PIC_TYPE_BARCODE);
                bitmap.Save(picPath, ImageFormat.Png);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.GetBarCodeBitmap===========" + e);
            }
            return bitmap;
        }

        /// <summary>
        /// 生成支付条码
        /// </summary>
        /// <param name="text"></param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <returns></returns>
        public static Bitmap GetBarCodeBitmap(string text, int width, int height)
        {
            // Same flow as the one-argument overload, with the size supplied by the caller.
            Bitmap bitmap = null;
            try
            {
                BarcodeWriter writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.CODE_128;

                EncodingOptions options = new EncodingOptions
                {
                    Width = width,
                    Height = height,
                    Margin = 0,//设置生成图片的边距
                };
                writer.Options = options;

                bitmap = writer.Write(text); //生成条码图片

                if (!System.IO.Directory.Exists(CommonUtil.PIC_PATH_QRCODE))
                {
                    System.IO.Directory.CreateDirectory(CommonUtil.PIC_PATH_QRCODE);
                }
                string picPath = QrCodeUtil.CreateRandomPicName(CommonUtil.PIC_PATH_QRCODE, PIC_TYPE_BARCODE);
                bitmap.Save(picPath, ImageFormat.Png);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.GetBarCodeBitmap===========" + e);
            }
            return bitmap;
        }

        public static string getFixdCode(string money)
        {
            return getFixdCodePic(money);
        }

        public static string getFixdCode()
        {
            return getFixdCodePic("");
        }

        /// <summary>
        /// The URL starts with ConfigConstantUtil.GetServerUrl() and carries mchId, userId and
        /// client; fixedMoney is appended only for a non-blank money, so getFixdCode() yields a
        /// code with no fixed amount, while money 10 ends the URL with &amp;fixedMoney=10.
        /// </summary>
        private static string getFixdCodePic(string money)
        {
            try
            {
                MchModel mchModel = CommonUtil.mchModel;
                StringBuilder url = new StringBuilder();
                url.Append(ConfigConstantUtil.GetServerUrl()).Append("tordaria/payMoneyNew?mchId=").Append(mchModel.mchId);
                url.Append("&userId=").Append(mchModel.id);
                url.Append("&client=").Append(CommonUtil.DEVICE_TORDARIA_TYPE_PC);
                if (!money.IsNullOrEmptyStr())
                {
                    url.Append("&fixedMoney=").Append(money);
                }
                // Returns the saved path, an empty string if drawing or saving fails, or null if
                // building the URL throws.
                return getQrCode(Convert.ToString(url), CommonUtil.PIC_PATH_QRCODE, PIC_TYPE_FIXDCODE);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.getBarCode============" + e);
            }
            return null;
        }

        /// <summary>
        /// 二维码
        /// </summary>
        public static readonly string PIC_TYPE_QRCODE = "QRCODE";
        /// <summary>
        /// 条码
        /// </summary>
        public static readonly string PIC_TYPE_BARCODE = "BARCODE";
        /// <summary>
        /// 静态码
        /// </summary>
        public static readonly string PIC_TYPE_FIXDCODE = "FIXDCODE";

        /// <summary>
        /// 生成二维码路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string CreatePicName(string path, string name)
        {
            if (name.IsNullOrEmptyStr())
            {
                // A blank name gets a 32-digit hex GUID; a given name is used as it is, so the
                // same name always maps to the same file path.
                return Path.Combine(path, Guid.NewGuid().ToString().Replace("-", "") + ".png");
            }
            return Path.Combine(path, name + ".png");
        }

        /// <summary>
        /// 生成文件路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string CreateFileName(string path, string name)
        {
            return Path.Combine(path, name);
        }

        /// <summary>
        /// 生成二维码路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pictype"></param>
        /// <returns></returns>
        public static string CreateRandomPicName(string path, string pictype)
        {
            string picname = "";
            if (!pictype.IsNullOrEmptyStr())
            {
                // Guid.ToString gives 32 hex digits with four dashes; dropping the dashes and
                // adding the type gives names such as the 32 digits, an underscore, BARCODE and
                // .png. A blank pictype leaves out the underscore part.
                picname = Path.Combine(path, Guid.NewGuid().ToString().Replace("-", "") + "_" + pictype + ".png");
            }
            else
            {
                picname = Path.Combine(path, Guid.NewGuid().ToString().Replace("-", "") + ".png");
            }
            return picname;
        }

        /// <summary>
        /// 长截屏
        /// </summary>
        /// <param name="control"></param>
        public static void screenFixdCode(System.Windows.Forms.Control control)
        {
            try
            {
                // The name is only computed here; the folder is created on the next line, before
                // anything is saved.
                string filepath = CreateRandomPicName(CommonUtil.DESKTOP_DIRECTORY, "");
                Directory.CreateDirectory(CommonUtil.DESKTOP_DIRECTORY);
                // 宽高
                using Bitmap img = new Bitmap(control.Width, control.Height);
                using Graphics graphics = Graphics.FromImage(img);
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // CopyFromScreen copies the screen pixels where the control sits, so the control
                // must be visible and anything on top of it is captured too; the image covers only
                // the control's current size.
                graphics.CopyFromScreen(control.PointToScreen(Point.Empty),
                   Point.Empty, control.Size);

                img.Save(@filepath);
                // The TORDARIA000173 tip appears only after the save succeeded; a failure goes to
                // the log with no message box.
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000173"));
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QrCodeUtil.screenFixdCode===========" + e);
            }
        }
    }
}
