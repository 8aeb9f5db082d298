/*
 * Describes an amount to show: a symbol and an amount in fen as public fields, a direct-show flag,
 * and integer X and Y coordinates.
 */
using System;
using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    public class PayMoneyModel
    {
        public String moneySymbol;
        public long moneyFen;

        /// <summary>
        /// 不需要完整告知第二屏播放哪张图片的情况（支付没真正成功的时候不显示)--直接显示图片
        /// </summary>
        public bool isDirectShow { get; set; }

        /// <summary>
        /// 横坐标
        /// </summary>
        public int locationX { get; set; }

        /// <summary>
        /// 纵坐标
        /// </summary>
        public int locationY { get; set; }

    }
}
