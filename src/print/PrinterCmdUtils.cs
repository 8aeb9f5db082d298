using System;
using System.Drawing;

namespace DalneVia.print
{
    /// <summary>
    /// ESC/POS commands for receipt printers
    /// </summary>
    public class PrinterCmdUtils
    {
        public const byte ESC = 0x1B;
        public const byte GS = 0x1D;
        public const byte LF = 0x0A;

        /// <summary>
        /// Initialise the printer: ESC @
        /// </summary>
        public static byte[] init_printer()
        {
            return new byte[] { ESC, 0x40 };
        }

        /// <summary>
        /// n line feeds
        /// </summary>
        public static byte[] nextLine(int lineNum)
        {
            byte[] result = new byte[lineNum];
            for (int i = 0; i < lineNum; i++)
            {
                result[i] = LF;
            }
            return result;
        }

        /// <summary>
        /// Align left: ESC a 0
        /// </summary>
        public static byte[] alignLeft()
        {
            return new byte[] { ESC, 0x61, 0 };
        }

        /// <summary>
        /// Align centre: ESC a 1
        /// </summary>
        public static byte[] alignCenter()
        {
            return new byte[] { ESC, 0x61, 1 };
        }

        /// <summary>
        /// Align right: ESC a 2
        /// </summary>
        public static byte[] alignRight()
        {
            return new byte[] { ESC, 0x61, 2 };
        }

        /// <summary>
        /// Bold on: ESC E 1
        /// </summary>
        public static byte[] boldOn()
        {
            return new byte[] { ESC, 0x45, 1 };
        }

        /// <summary>
        /// Bold off: ESC E 0
        /// </summary>
        public static byte[] boldOff()
        {
            return new byte[] { ESC, 0x45, 0 };
        }

        /// <summary>
        /// Feed and partial cut: GS V 66 0
        /// </summary>
        public static byte[] feedPaperCutPartial()
        {
            return new byte[] { GS, 0x56, 66, 0 };
        }

        /// <summary>
        /// Character size GS ! n, width and height 1 to 8 times; (1,1) is normal size
        /// </summary>
        public static byte[] fontSizeSetBig(int width, int height)
        {
            int w = Math.Max(1, Math.Min(8, width)) - 1;
            int h = Math.Max(1, Math.Min(8, height)) - 1;
            return new byte[] { GS, 0x21, (byte)((w << 4) | h) };
        }

        /// <summary>
        /// Line spacing ESC 3 n, in dots
        /// </summary>
        public static byte[] setRowSplit(int n)
        {
            return new byte[] { ESC, 0x33, (byte)n };
        }

        /// <summary>
        /// Bit image: line spacing 0, one ESC * 33 strip per 24 pixel rows, then the default line
        /// spacing again. Only the colour is read, not alpha, so pixels of a new Bitmap that were never
        /// drawn (transparent black) print black.
        /// </summary>
        public static byte[] bmpToByte(Bitmap bmp)
        {
            int width = bmp.Width;
            int height = bmp.Height;
            int strips = (height + 23) / 24;
            byte[] data = new byte[3 + strips * (6 + width * 3) + 2];
            int k = 0;
            data[k++] = ESC;
            data[k++] = 0x33;
            data[k++] = 0;
            for (int strip = 0; strip < strips; strip++)
            {
                data[k++] = ESC;
                data[k++] = 0x2A;
                data[k++] = 33;
                data[k++] = (byte)(width % 256);
                data[k++] = (byte)(width / 256);
                for (int x = 0; x < width; x++)
                {
                    for (int b = 0; b < 3; b++)
                    {
                        byte column = 0;
                        for (int bit = 0; bit < 8; bit++)
                        {
                            int y = strip * 24 + b * 8 + bit;
                            if (y < height)
                            {
                                Color color = bmp.GetPixel(x, y);
                                if (color.R * 30 + color.G * 59 + color.B * 11 < 12800)
                                {
                                    column |= (byte)(0x80 >> bit);
                                }
                            }
                        }
                        data[k++] = column;
                    }
                }
                data[k++] = LF;
            }
            data[k++] = ESC;
            data[k++] = 0x32;
            return data;
        }

        /// <summary>
        /// Concatenates the command parts in order
        /// </summary>
        public static byte[] byteMerger(byte[][] byteList)
        {
            int length = 0;
            foreach (byte[] bytes in byteList)
            {
                length += bytes.Length;
            }
            byte[] result = new byte[length];
            int index = 0;
            foreach (byte[] bytes in byteList)
            {
                Array.Copy(bytes, 0, result, index, bytes.Length);
                index += bytes.Length;
            }
            return result;
        }
    }
}
