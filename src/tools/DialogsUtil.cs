/*
 * Shows a message in a modal Widget_Dialog, which blocks until closed, either at its default
 * position or offset from a given control; any exception is discarded so a failed dialog never
 * reaches the caller.
 */
using System;
using System.Windows.Forms;
using DalneVia.widget;

namespace DalneVia.tools
{
    public class DialogsUtil
    {
        public static void ShowMessageBoxTips(String msg)
        {
            try
            {
                new Widget_Dialog(msg).ShowDialog();
            }
            catch (Exception e)
            {
            }
        }

        public static void ShowMessageBoxTipsByParent(string msg, Control control)
        {
            try
            {
                new Widget_Dialog(msg)
                {
                    // Manual placement is needed for Location to take effect; the offset is added
                    // to control.Location, which is relative to the control's parent unless the
                    // control is a top-level form.
                    StartPosition = FormStartPosition.Manual,
                    Location = new System.Drawing.Point(control.Location.X + 220, control.Location.Y + 180)
                }.ShowDialog();
            }
            catch (Exception e)
            {
            }
        }

        public static void ShowMessageBoxTipsByLogin(string msg, Control control)
        {
            try
            {
                new Widget_Dialog(msg)
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = new System.Drawing.Point(control.Location.X - 20, control.Location.Y + 120)
                }.ShowDialog();
            }
            catch (Exception e)
            {
            }
        }
    }
}
