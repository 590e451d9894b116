/*
 * Starts the application. It sets the WinForms rendering defaults and loads config.ini from the
 * config folder and the shared workstation configuration. It then initialises AuthorUtil and runs
 * MainForm as the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalsaVo;
using Elremex.UI;
using PeldaVan.Model;

namespace PeldaVan
{
    static class Program
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public static MainForm Instance { get; private set; }

        /// <summary>
        /// 程序入口：读取配置，再打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A non-empty return from init is an error text; it is shown, but start-up continues.
            string msg = Config.AppConfig.Instance.init(Path.Combine(ApplicationFilePath.configPath, "config.ini"));
            if (!string.IsNullOrEmpty(msg))
            {
                UserMessageBox.Error(msg);
            }
            GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig.init(GALDALIA.Workstaion.Config.AppConfig.Instance.configFileName);
            msg = AuthorUtil.Instance.init();
            if (!string.IsNullOrEmpty(msg))
            {
                // An AuthorUtil failure is only logged, not shown to the user.
                Logger.Error(msg);
            }

            // Instance is set before Run, so code such as UIManagement can reach the main panel
            // while the form runs.
            Instance = new MainForm();
            Application.Run(Instance);
        }
    }
}
