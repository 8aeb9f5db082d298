using System;
using System.Drawing;
using DalneVia.model;

namespace DalneVia.tools
{
    /// <summary>
    /// Prepares a screen capture of the till's amount for OCR: grey scale first, then black
    /// digits on a white ground. Both steps change the bitmap given to the constructor and return it.
    /// </summary>
    public class UnCodebase
    {
        public Bitmap bmpobj;

        public UnCodebase(Bitmap pic)
        {
            bmpobj = pic;
        }

        /// <summary>
        /// 灰度化：每个像素换成亮度值相同的灰色
        /// </summary>
        public Bitmap GrayByPixels()
        {
            for (int i = 0; i < bmpobj.Height; i++)
            {
                for (int j = 0; j < bmpobj.Width; j++)
                {
                    int gray = GetGrayNumColor(bmpobj.GetPixel(j, i));
                    bmpobj.SetPixel(j, i, Color.FromArgb(gray, gray, gray));
                }
            }
            return bmpobj;
        }

        /// <summary>
        /// 二值化：以灰度平均值为阈值，暗于阈值的为字。白色数字启用时（PAY_USEDWHITEFONT 为 "1"）亮的为字。
        /// </summary>
        public Bitmap GetBinaryzationImage()
        {
            int threshold = GetDgGrayValue();
            ConfigModel configModel = ConfigUtil.getConfigModel();
            bool isWhiteFont = configModel != null && "1".Equals(configModel.PAY_USEDWHITEFONT);
            for (int i = 0; i < bmpobj.Height; i++)
            {
                for (int j = 0; j < bmpobj.Width; j++)
                {
                    bool isDark = bmpobj.GetPixel(j, i).R < threshold;
                    bmpobj.SetPixel(j, i, isDark != isWhiteFont ? Color.Black : Color.White);
                }
            }
            return bmpobj;
        }

        /// <summary>
        /// 灰度平均值，作为二值化的阈值
        /// </summary>
        private int GetDgGrayValue()
        {
            long sum = 0;
            for (int i = 0; i < bmpobj.Height; i++)
            {
                for (int j = 0; j < bmpobj.Width; j++)
                {
                    sum += bmpobj.GetPixel(j, i).R;
                }
            }
            long count = (long)bmpobj.Width * bmpobj.Height;
            return count == 0 ? 128 : (int)(sum / count);
        }

        private int GetGrayNumColor(Color posClr)
        {
            return (posClr.R * 19595 + posClr.G * 38469 + posClr.B * 7472) >> 16;
        }
    }
}
