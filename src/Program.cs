using System;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.page;
using DalneVia.tools;

namespace DalneVia
{
    /// <summary>
    /// The start: loads the texts, configures logging from the exe's config, then opens the login
    /// window or logs in with the saved account. The message loop runs until a window exits the
    /// program, since after login the login window stays hidden.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ContantLanguage.SetZhCnLanguage();
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            LoginUtil.AutoLogin(new Form_Login());
            Application.Run();
        }
    }
}
