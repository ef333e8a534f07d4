using System;
using System.Configuration;
using System.Windows.Forms;

namespace ClientManager
{
    static class Program
    {
        /// <summary>
        /// Signs the user in first; the main window runs only after a successful sign-in.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Mono's settings provider skips the userSettings of the program's config file, so on
            // Mono they are read from it here; that is where API_URI is pointed elsewhere.
            if (Type.GetType("Mono.Runtime") != null && ConfigurationManager.GetSection("userSettings/ClientManager.Properties.Settings") is ClientSettingsSection section)
                foreach (SettingElement setting in section.Settings)
                    Properties.Settings.Default[setting.Name] = setting.Value.ValueXml.InnerText;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var signIn = new SignIn())
            {
                if (signIn.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new MainWindow());
        }
    }
}
