using ClientManager.UserControls;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    /// <summary>
    /// Holds the current screen and a menu that opens the list screens.
    /// </summary>
    public class MainWindow : XtraForm
    {
        private ClientSelectionControl clientSelectionControl;
        private MenuStrip menuStrip1 = new MenuStrip();

        public MainWindow()
        {
            Text = "Client Manager";
            IconOptions.ShowIcon = false;
            WindowState = FormWindowState.Maximized;
            ClientSize = new System.Drawing.Size(1200, 760);
            var screens = new ToolStripMenuItem("Screens");
            screens.DropDownItems.Add("Client Information", null, (s, e) => ChangeScreen(ScreenChangeEnums.ClientInformation));
            var lookups = new ToolStripMenuItem("Lookups");
            lookups.DropDownItems.Add("Order Statuses", null, (s, e) => new ViewOrderStatuses().Show(this));
            lookups.DropDownItems.Add("Order Types", null, (s, e) => new ViewOrderTypes().Show(this));
            lookups.DropDownItems.Add("Printer Layouts", null, (s, e) => new ViewPrinterLayouts().Show(this));
            lookups.DropDownItems.Add("Database Update Scripts", null, (s, e) => new ViewDbUpdateScripts().Show(this));
            var tools = new ToolStripMenuItem("Tools");
            tools.DropDownItems.Add("Build QB Auth Config File", null, (s, e) => clientSelectionControl.BuildQbAuthConfigFile());
            menuStrip1.Items.AddRange(new ToolStripItem[] { screens, lookups, tools });
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            ChangeScreen(ScreenChangeEnums.ClientInformation);
        }

        private void ChangeScreen(ScreenChangeEnums screen)
        {
            switch (screen)
            {
                case ScreenChangeEnums.ClientInformation:
                    if (clientSelectionControl == null)
                    {
                        clientSelectionControl = new ClientSelectionControl { Dock = DockStyle.Fill };
                        Controls.Add(clientSelectionControl);
                        clientSelectionControl.BringToFront();
                    }
                    break;
            }
        }
    }
}
