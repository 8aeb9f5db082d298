/*
 * Draws a one-pixel border around panels and moves a highlight among three "more" navigation
 * controls. The highlight lives only in the controls' BackColor: a control whose BackColor equals
 * ContantColor.COLOR_237_241_245 counts as selected, and all others are set to Color.White.
 * OperateMoreToLeft and OperateMoreToRight read the current selection and move it one step through
 * the order cashier manager, add cashier, fixed code. SelectMorePanel uses the same test to report
 * the selection as one of the PANEL_MORE_ codes.
 */
using System;
using DalneVia.contant;
using log4net;
using System.Drawing;
using System.Windows.Forms;

namespace DalneVia.tools
{
    /// <summary>
    /// 系统中可能会用到Panel·DrawPanelBoard
    /// </summary>
    public class PanelUtil
    {
        /// <summary>
        /// 更多-收银员管理
        /// </summary>
        public static readonly string PANEL_MORE_CASHIERMGR = "PANEL_MORE_CASHIERMGR";

        /// <summary>
        /// 更多-增加收银员
        /// </summary>
        public static readonly string PANEL_MORE_CASHIERADD = "PANEL_MORE_CASHIERADD";

        /// <summary>
        /// 更多-固定码
        /// </summary>
        public static readonly string PANEL_MORE_FIXDCODE = "PANEL_MORE_FIXDCODE";

        /// <summary>
        /// 绘制Panel框线
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="e"></param>
        public static void DrawPanelBoard(int width, int height, PaintEventArgs e)
        {
            try
            {
                // The rectangle starts at the origin of the painted surface. The same color, a
                // 1-pixel width and a solid style are given for all four sides. Drawing errors are
                // logged and swallowed so a paint event never throws.
                Rectangle rect = new Rectangle(0, 0, width, height);
                ControlPaint.DrawBorder(e.Graphics, rect,
                    ContantColor.COLOR_217_218_200, 1, ButtonBorderStyle.Solid,
                    ContantColor.COLOR_217_218_200, 1, ButtonBorderStyle.Solid,
                    ContantColor.COLOR_217_218_200, 1, ButtonBorderStyle.Solid,
                    ContantColor.COLOR_217_218_200, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PanelUtil.DrawPanelBoard======" + ex);
            }
        }

        /// <summary>
        /// 操作交互界面，更多界面向左移动
        /// </summary>
        /// <param name="panel_more_jump_cashiermgr"></param>
        /// <param name="panel_more_jump_addcashier"></param>
        /// <param name="panel_more_jump_fixdcode"></param>
        public static void OperateMoreToLeft(Control panel_more_jump_cashiermgr, Control panel_more_jump_addcashier, Control panel_more_jump_fixdcode)
        {
            //获取当前交互界面编码
            String morePanelCode = String.Empty;
            // The checks run in a fixed order, and the first control found with the highlight
            // color wins, so if several share it, the earliest one is treated as selected.
            if (panel_more_jump_cashiermgr.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_CASHIERMGR;
            }
            else if (panel_more_jump_addcashier.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_CASHIERADD;
            }
            else if (panel_more_jump_fixdcode.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_FIXDCODE;
            }

            // No highlight, or a highlight already on the first control, clears all three, so
            // moving left from the first entry removes the selection instead of wrapping around.
            if (StringsUtil.IsNullOrEmptyStr(morePanelCode) || PANEL_MORE_CASHIERMGR.Equals(morePanelCode))
            {
                panel_more_jump_cashiermgr.BackColor = Color.White;
                panel_more_jump_addcashier.BackColor = Color.White;
                panel_more_jump_fixdcode.BackColor = Color.White;
            }
            else if (PANEL_MORE_CASHIERADD.Equals(morePanelCode))
            {
                // Moving left from add cashier puts the highlight on cashier manager, one step
                // back.
                panel_more_jump_cashiermgr.BackColor = ContantColor.COLOR_237_241_245;
                panel_more_jump_addcashier.BackColor = Color.White;
                panel_more_jump_fixdcode.BackColor = Color.White;
            }
            else if (PANEL_MORE_FIXDCODE.Equals(morePanelCode))
            {
                // Moving left from fixed code puts the highlight on add cashier.
                panel_more_jump_cashiermgr.BackColor = Color.White;
                panel_more_jump_addcashier.BackColor = ContantColor.COLOR_237_241_245;
                panel_more_jump_fixdcode.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 操作交互界面，更多界面向右移动
        /// </summary>
        /// <param name="panel_more_jump_cashiermgr"></param>
        /// <param name="panel_more_jump_addcashier"></param>
        /// <param name="panel_more_jump_fixdcode"></param>
        public static void OperateMoreToRight(Control panel_more_jump_cashiermgr, Control panel_more_jump_addcashier, Control panel_more_jump_fixdcode)
        {
            //获取当前交互界面编码
            String morePanelCode = String.Empty;
            if (panel_more_jump_cashiermgr.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_CASHIERMGR;
            }
            else if (panel_more_jump_addcashier.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_CASHIERADD;
            }
            else if (panel_more_jump_fixdcode.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_FIXDCODE;
            }

            // With nothing highlighted, moving right starts the selection at the first control,
            // cashier manager.
            if (StringsUtil.IsNullOrEmptyStr(morePanelCode))
            {
                panel_more_jump_cashiermgr.BackColor = ContantColor.COLOR_237_241_245;
                panel_more_jump_addcashier.BackColor = Color.White;
                panel_more_jump_fixdcode.BackColor = Color.White;
            }
            else if (PANEL_MORE_CASHIERMGR.Equals(morePanelCode))
            {
                // Moving right from cashier manager highlights add cashier.
                panel_more_jump_cashiermgr.BackColor = Color.White;
                panel_more_jump_addcashier.BackColor = ContantColor.COLOR_237_241_245;
                panel_more_jump_fixdcode.BackColor = Color.White;
            }
            else if (PANEL_MORE_CASHIERADD.Equals(morePanelCode))
            {
                // Moving right from add cashier highlights fixed code. When fixed code is already
                // selected no branch matches and the colors stay unchanged, so the selection stops
                // at the last entry.
                panel_more_jump_cashiermgr.BackColor = Color.White;
                panel_more_jump_addcashier.BackColor = Color.White;
                panel_more_jump_fixdcode.BackColor = ContantColor.COLOR_237_241_245;
            }
        }

        /// <summary>
        /// 操作交互界面，当前选中的界面
        /// </summary>
        /// <param name="panel_more_jump_cashiermgr"></param>
        /// <param name="panel_more_jump_addcashier"></param>
        /// <param name="panel_more_jump_fixdcode"></param>
        public static String SelectMorePanel(Control panel_more_jump_cashiermgr, Control panel_more_jump_addcashier, Control panel_more_jump_fixdcode)
        {
            //获取当前交互界面编码
            String morePanelCode = String.Empty;
            if (panel_more_jump_cashiermgr.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_CASHIERMGR;
            }
            else if (panel_more_jump_addcashier.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_CASHIERADD;
            }
            else if (panel_more_jump_fixdcode.BackColor.Equals(ContantColor.COLOR_237_241_245))
            {
                morePanelCode = PANEL_MORE_FIXDCODE;
            }

            // String.Empty is returned when none of the three controls carries the highlight
            // color. Because Color.Equals also compares how a color was created, the highlight
            // must be set from the same ContantColor value for this test to match.
            return morePanelCode;
        }
    }
}
