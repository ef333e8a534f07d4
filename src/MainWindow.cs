/*
 * Builds the main window. It holds a menu strip and one full-size client information screen. The
 * Screens menu goes through ChangeScreen, which creates that screen once and keeps it. Each
 * Lookups item opens a new list window owned by this window. The Tools item calls into the client
 * screen. The constructor calls ChangeScreen before it returns, so the client screen exists before
 * any menu item can be clicked.
 */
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
        /// <summary>
        /// Null until ChangeScreen first creates it; the Tools menu handler uses it without a null
        /// check and relies on the constructor having created it.
        /// </summary>
        private ClientSelectionControl clientSelectionControl;
        private MenuStrip menuStrip1 = new MenuStrip();

        public MainWindow()
        {
            Text = "Client Manager";
            IconOptions.ShowIcon = false;
            WindowState = FormWindowState.Maximized;
            // The window is also set to maximized just above.
            ClientSize = new System.Drawing.Size(1200, 760);
            var screens = new ToolStripMenuItem("Screens");
            // Goes through ChangeScreen, so choosing this again once the screen exists changes
            // nothing.
            screens.DropDownItems.Add("Client Information", null, (s, e) => ChangeScreen(ScreenChangeEnums.ClientInformation));
            var lookups = new ToolStripMenuItem("Lookups");
            // Each click creates another window shown modelessly with this form as owner, so
            // repeated clicks open more than one copy.
            lookups.DropDownItems.Add("Order Statuses", null, (s, e) => new ViewOrderStatuses().Show(this));
            lookups.DropDownItems.Add("Order Types", null, (s, e) => new ViewOrderTypes().Show(this));
            lookups.DropDownItems.Add("Printer Layouts", null, (s, e) => new ViewPrinterLayouts().Show(this));
            lookups.DropDownItems.Add("Database Update Scripts", null, (s, e) => new ViewDbUpdateScripts().Show(this));
            lookups.DropDownItems.Add("Accounts", null, (s, e) => new ViewAccounts().Show(this));
            lookups.DropDownItems.Add("App Permissions", null, (s, e) => new ViewAppPermissions().Show(this));
            lookups.DropDownItems.Add("Layouts", null, (s, e) => new ViewLayouts().Show(this));
            lookups.DropDownItems.Add("Localities", null, (s, e) => new ViewLocalities().Show(this));
            lookups.DropDownItems.Add("Printer Types", null, (s, e) => new ViewPrinterTypes().Show(this));
            lookups.DropDownItems.Add("Product Statuses", null, (s, e) => new ViewProductStatuses().Show(this));
            lookups.DropDownItems.Add("Product Types", null, (s, e) => new ViewProductTypes().Show(this));
            lookups.DropDownItems.Add("Quantity Changed Reasons", null, (s, e) => new ViewQtyChangedReasons().Show(this));
            lookups.DropDownItems.Add("Quantity Types", null, (s, e) => new ViewQuantityTypes().Show(this));
            lookups.DropDownItems.Add("Report Definitions", null, (s, e) => new ViewReportDefinitions().Show(this));
            lookups.DropDownItems.Add("Return Reasons", null, (s, e) => new ViewReturnReasons().Show(this));
            lookups.DropDownItems.Add("Return Types", null, (s, e) => new ViewReturnTypes().Show(this));
            lookups.DropDownItems.Add("Tender Types", null, (s, e) => new ViewTenderTypes().Show(this));
            lookups.DropDownItems.Add("Transaction Types", null, (s, e) => new ViewTransactionTypes().Show(this));
            var tools = new ToolStripMenuItem("Tools");
            // Hands the work to the client screen; it works on whatever that control currently
            // holds.
            tools.DropDownItems.Add("Build QB Auth Config File", null, (s, e) => clientSelectionControl.BuildQbAuthConfigFile());
            menuStrip1.Items.AddRange(new ToolStripItem[] { screens, lookups, tools });
            Controls.Add(menuStrip1);
            // Makes this strip the form's main menu.
            MainMenuStrip = menuStrip1;
            // Called last, after the menu strip is added, so the client screen is docked to fill
            // the space left below the menu.
            ChangeScreen(ScreenChangeEnums.ClientInformation);
        }

        /// <summary>
        /// Creates the screen for the given value only the first time. Values without a case do
        /// nothing.
        /// </summary>
        private void ChangeScreen(ScreenChangeEnums screen)
        {
            switch (screen)
            {
                case ScreenChangeEnums.ClientInformation:
                    if (clientSelectionControl == null)
                    {
                        // Fill docking takes whatever space the menu strip does not use.
                        clientSelectionControl = new ClientSelectionControl { Dock = DockStyle.Fill };
                        Controls.Add(clientSelectionControl);
                        // Moving it to the front makes WinForms dock it after the menu strip, so
                        // it fills the area below the menu instead of running underneath it.
                        clientSelectionControl.BringToFront();
                    }
                    break;
            }
        }
    }
}
