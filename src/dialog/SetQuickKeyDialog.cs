/*
 * Captures one key press, optionally with one of Shift, Ctrl or Alt, and saves it as the shortcut
 * for the settings button named in quickKeyModel.quickkeyType. ProcessCmdKey turns each press into
 * the stored key text and passes it to SaveQuickKey. SaveQuickKey maps the button name to its
 * config key through CONFIG_KEYS, compares the text with the shortcuts listed in CLASH_TIPS,
 * writes it, updates quickKeyModel and registers the two global hotkeys on mainForm again. The
 * dialog closes after a save, on Esc, or when the button name has no config key. A clash keeps it
 * open for another press.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.model;
using DalneVia.page;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 设置快捷键：直接在键盘上按下新的快捷键。key.quickkeyType is the name of the settings button
    /// that was clicked; the new key is saved as "mod@vk" (or "vk" alone), key.quickkey gets its
    /// label and key.isModify is set. The two global hotkeys are then registered again. A key that
    /// another shortcut with a clash text already has is refused with that text.
    /// </summary>
    public class SetQuickKeyDialog : Widget_BorderForm
    {
        /// <summary>
        /// 设置按钮名称 → 配置项
        /// </summary>
        private static readonly Dictionary<string, string> CONFIG_KEYS = new Dictionary<string, string>
        {
            { "button_miniopen", "QUICKMINIOPEN" },
            { "button_outlogin", "QUICKOUTLOGIN" },
            { "button_surepay", "QUICKSUREPAY" },
            { "button_changepay", "QUICKCHANGEPAY" },
            { "button_closedialog", "QUICKCLOSEDIALOG" },
            { "button_repayback", "QUICKREPAYBACK" },
            { "button_goonsearch", "QUICKGOONSEARCH" },
            { "button_print", "QUICKPRINT" },
            { "button_payquickkey", "PAY_QUICKKEY" }
        };

        /// <summary>
        /// 配置项 → 新按键与之冲突时的提示
        /// </summary>
        private static readonly Dictionary<string, string> CLASH_TIPS = new Dictionary<string, string>
        {
            { "QUICKMINIOPEN", "TORDARIA000335" },
            { "QUICKOUTLOGIN", "TORDARIA000336" },
            { "PAY_QUICKKEY", "TORDARIA000337" },
            { "QUICKCHANGEPAY", "TORDARIA000339" },
            { "QUICKSUREPAY", "TORDARIA000340" },
            { "QUICKGOONSEARCH", "TORDARIA000341" },
            { "QUICKREPAYBACK", "TORDARIA000342" },
            { "QUICKCLOSEDIALOG", "TORDARIA000343" }
        };

        /// <summary>
        /// The model is changed in place, so the caller's instance ends up holding the new label
        /// and isModify.
        /// </summary>
        private readonly QuickKeyModel quickKeyModel;
        /// <summary>
        /// mainForm is the window the global hotkeys are registered on.
        /// </summary>
        private readonly MainForm mainForm;

        private readonly Label label_key = new Label();
        private readonly Widget_Button button_cancel = new Widget_Button();

        public SetQuickKeyDialog(QuickKeyModel quickKeyModel, MainForm mainForm)
        {
            this.quickKeyModel = quickKeyModel;
            this.mainForm = mainForm;

            SuspendLayout();
            InitFrame(360, 170, ResourceCulture.GetString("TORDARIA000245"), new EventHandler(Close_Click));

            //当前快捷键
            label_key.Text = quickKeyModel.quickkey;
            label_key.Font = new Font("宋体", 16F, FontStyle.Bold);
            label_key.ForeColor = CustomStyle.GetFontColor();
            label_key.TextAlign = ContentAlignment.MiddleCenter;
            label_key.Location = new Point(20, 55);
            label_key.Size = new Size(320, 40);

            SetCancel(button_cancel, 120, 115, 120, 36);
            // The cancel button takes no Tab focus but can still be clicked with the mouse.
            button_cancel.TabStop = false;

            Controls.Add(label_key);
            Controls.Add(button_cancel);
            ResumeLayout(false);
        }

        /// <summary>
        /// Every key press reaches here first, so Enter, Space and Tab are taken as keys too and
        /// never click the button. Esc closes without a change.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData joins the key with its modifier flags, and masking splits them. For example,
            // Ctrl+F5 gives keyCode F5 (116) and modifiers Control, so keyValue becomes KEY_CTRL,
            // SIGN_STRING and "116".
            Keys keyCode = keyData & Keys.KeyCode;
            Keys modifiers = keyData & Keys.Modifiers;
            if (keyCode == Keys.Escape)
            {
                ConfigConstantUtil.CloseDialog(this);
                // Returning true marks the key as handled, so the form does nothing more with it.
                return true;
            }
            //单独按下修改键时等待第二个键
            if (keyCode == Keys.ShiftKey || keyCode == Keys.ControlKey || keyCode == Keys.Menu)
            {
                // A lone Shift, Ctrl or Alt (Keys.Menu) press saves nothing; the next key then
                // arrives with that modifier set in keyData.
                return true;
            }
            string keyValue;
            if (modifiers == Keys.Shift)
            {
                keyValue = ConfigConstantUtil.KEY_SHIFT + QuickKeyUtil.SIGN_STRING + (int)keyCode;
            }
            else if (modifiers == Keys.Control)
            {
                keyValue = ConfigConstantUtil.KEY_CTRL + QuickKeyUtil.SIGN_STRING + (int)keyCode;
            }
            else if (modifiers == Keys.Alt)
            {
                keyValue = ConfigConstantUtil.KEY_ALT + QuickKeyUtil.SIGN_STRING + (int)keyCode;
            }
            else if (modifiers == Keys.None)
            {
                // A plain key is stored as its number alone, for example F5 as "116".
                keyValue = Convert.ToString((int)keyCode);
            }
            else
            {
                //只支持一个修改键
                return true;
            }
            // Every accepted combination goes to SaveQuickKey, which decides whether the dialog
            // closes.
            SaveQuickKey(keyValue);
            return true;
        }

        private void SaveQuickKey(string keyValue)
        {
            string configKey;
            // A missing or unknown button name closes the dialog without saving anything.
            if (StringsUtil.IsNullOrEmptyStr(quickKeyModel.quickkeyType) || !CONFIG_KEYS.TryGetValue(quickKeyModel.quickkeyType, out configKey))
            {
                ConfigConstantUtil.CloseDialog(this);
                return;
            }
            //与其他快捷键冲突时提示，等待重新按键
            foreach (KeyValuePair<string, string> clash in CLASH_TIPS)
            {
                // The shortcut's own config key is skipped, so pressing its current key again just
                // saves it. Only the eight CLASH_TIPS keys are compared; QUICKPRINT has no entry,
                // so its saved key is not among them.
                if (!clash.Key.Equals(configKey) && keyValue.Equals(ConfigUtil.getValue(clash.Key)))
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString(clash.Value));
                    // Focus returns to the dialog after the message box, so the next press is
                    // captured again.
                    Focus();
                    return;
                }
            }
            ConfigUtil.setValue(configKey, keyValue);
            // The model returned after the write is read below for the new QuickMiniOpen,
            // PAY_QUICKKEY and PAY_ISOPEN values.
            ConfigModel configModel = ConfigUtil.getAgainClearConfigModel();
            // ConversionKeyCode turns the stored text back into the label shown for the shortcut.
            quickKeyModel.quickkey = QuickKeyUtil.ConversionKeyCode(keyValue);
            quickKeyModel.isModify = true;

            //重新绑定快捷键
            try
            {
                HotKeyUtil.UnRegisterCommonHotKey(mainForm, HotKeyUtil.HOTKEY_WPARAM_8802);
                // HOTKEY_WPARAM_8802 is freed and registered again with QuickMiniOpen on every
                // save, whichever shortcut changed.
                HotKeyUtil.RegisterCommonHotKey(mainForm, HotKeyUtil.HOTKEY_WPARAM_8802, configModel.QuickMiniOpen);
                // HOTKEY_WPARAM_8801 is freed every time but registered again only when PAY_ISOPEN
                // is "1".
                HotKeyUtil.UnRegisterCommonHotKey(mainForm, HotKeyUtil.HOTKEY_WPARAM_8801);
                if ("1".Equals(configModel.PAY_ISOPEN))
                {
                    HotKeyUtil.RegisterCommonHotKey(mainForm, HotKeyUtil.HOTKEY_WPARAM_8801, configModel.PAY_QUICKKEY);
                }
            }
            catch (Exception ex)
            {
                // A failed registration is only logged; the key stays saved and the dialog still
                // closes.
                LogHelper.WriteLog("SetQuickKeyDialog.SaveQuickKey============" + ex);
            }
            ConfigConstantUtil.CloseDialog(this);
        }
    }
}
