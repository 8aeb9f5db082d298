using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalneVia.page;

namespace DalneVia.tools
{
    /// <summary>
    /// Window helpers: closing the other windows, minimizing, showing and hiding the main window,
    /// and the floating window (SuspensionForm).
    /// </summary>
    public partial class CommonUtil
    {
        /// <summary>悬浮窗，未创建或已关闭时为null</summary>
        private static SuspensionForm suspensionForm = null;

        /// <summary>
        /// 关闭所有窗口：主界面、登录窗口和悬浮窗以外的窗口（对话框、支付助手）
        /// </summary>
        public static void CloseAllForm()
        {
            try
            {
                // Copied first: closing a form removes it from Application.OpenForms.
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is MainForm) && !(form is Form_Login) && !(form is SuspensionForm))
                    {
                        forms.Add(form);
                    }
                }
                foreach (Form form in forms)
                {
                    form.Close();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.CloseAllForm============" + e);
            }
        }

        /// <summary>
        /// 最小化窗口
        /// </summary>
        public static void MiniForm(Form form)
        {
            try
            {
                form.WindowState = FormWindowState.Minimized;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.MiniForm============" + e);
            }
        }

        /// <summary>
        /// 显示或最小化主界面：最小化或隐藏时显示到前台，否则最小化
        /// </summary>
        public static void OperateMainForm(Form form)
        {
            if (form.Visible && form.WindowState != FormWindowState.Minimized)
            {
                MiniForm(form);
            }
            else
            {
                ShowMainForm(form);
            }
        }

        /// <summary>
        /// 主界面显示到前台
        /// </summary>
        internal static void ShowMainForm(Form form)
        {
            try
            {
                if (form == null || form.IsDisposed)
                {
                    return;
                }
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Activate();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.ShowMainForm============" + e);
            }
        }

        /// <summary>
        /// 创建悬浮窗
        /// </summary>
        /// <param name="isShow">创建后是否显示</param>
        public static void CreateSuspensionDialog(bool isShow)
        {
            try
            {
                if (suspensionForm == null || suspensionForm.IsDisposed)
                {
                    suspensionForm = new SuspensionForm();
                }
                if (isShow)
                {
                    suspensionForm.Show();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.CreateSuspensionDialog============" + e);
            }
        }

        /// <summary>
        /// 显示悬浮窗
        /// </summary>
        public static void ShowSuspensionDialog()
        {
            CreateSuspensionDialog(true);
        }

        /// <summary>
        /// 隐藏悬浮窗
        /// </summary>
        public static void HideSuspensionDialog()
        {
            try
            {
                if (suspensionForm != null && !suspensionForm.IsDisposed)
                {
                    suspensionForm.Hide();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.HideSuspensionDialog============" + e);
            }
        }

        /// <summary>
        /// 关闭悬浮窗（退出登录、退出程序）
        /// </summary>
        public static void CloseSuspensionDialog()
        {
            try
            {
                if (suspensionForm != null && !suspensionForm.IsDisposed)
                {
                    suspensionForm.Close();
                }
                suspensionForm = null;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("CommonUtil.CloseSuspensionDialog============" + e);
            }
        }
    }
}
