/*
 * Reads the appSettings of App.config, splits the keys prefixed "App:" and "User:" into two
 * dictionaries without their prefix, and runs NewsHostForm with the data and store folders
 * resolved against the application folder.
 */
namespace NewsHost
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Starts the example host with the folders and configuration of its App.config.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Dictionary<string, string> dictApplicationItems = new Dictionary<string, string>();
            Dictionary<string, string> dictUserInformation = new Dictionary<string, string>();
            foreach (string strKey in ConfigurationManager.AppSettings.AllKeys)
            {
                if (strKey.StartsWith("App:"))
                {
                    // Substring(4) drops "App:", so "App:STREAMING_NEWS/STREAMING_MAX_TABS" is
                    // stored as "STREAMING_NEWS/STREAMING_MAX_TABS".
                    dictApplicationItems[strKey.Substring(4)] = ConfigurationManager.AppSettings[strKey];
                }
                else if (strKey.StartsWith("User:"))
                {
                    // Keys with neither prefix, such as DataFolder, are skipped here.
                    dictUserInformation[strKey.Substring(5)] = ConfigurationManager.AppSettings[strKey];
                }
            }
            string strBase = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            // Path.Combine keeps a rooted folder setting unchanged, and int.Parse throws when
            // QuoteTickSeconds is missing or not a whole number.
            Application.Run(new NewsHostForm(Path.Combine(strBase, ConfigurationManager.AppSettings["DataFolder"]), Path.Combine(strBase, ConfigurationManager.AppSettings["StoreFolder"]), dictApplicationItems, dictUserInformation, int.Parse(ConfigurationManager.AppSettings["QuoteTickSeconds"])));
        }
    }
}
