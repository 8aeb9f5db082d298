/*
 * Attaches hover tips to WinForms controls and marks them with a hand cursor.
 */
using DalneVia.contant;
using DalneVia.model;
using System;
using System.Windows.Forms;

namespace DalneVia.tools
{
    public class ToolTipUtil
    {
        /// <summary>
        /// 添加提示
        /// </summary>
        /// <param name="control"></param>
        /// <param name="msg"></param>
        public static void addToolTip(Control control, string msg)
        {
            try
            {
                // A null control or blank message returns before the cursor changes.
                if (control == null || msg.IsNullOrEmptyStr())
                {
                    return;
                }
                control.Cursor = System.Windows.Forms.Cursors.Hand;
                // Each call creates its own ToolTip object; the delays below are in milliseconds,
                // and ShowAlways lets the tip appear even while the form is inactive.
                ToolTip toolTip = new ToolTip();
                toolTip.AutoPopDelay = 5000; //提示存在的时间
                toolTip.InitialDelay = 500; //指针停留多长时间后弹出该语句提示框
                toolTip.ReshowDelay = 200; //指针离开后再次停留多长时间后弹出该语句提示框
                toolTip.ShowAlways = true;
                toolTip.SetToolTip(control, msg);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ToolTipUtil.addToolTip==============="+ e);
            }
        }

        private static ConfigModel GetConfigModel()
        {
            return ConfigUtil.getConfigModel();
        }
    }
}
