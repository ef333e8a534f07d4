/*
 * Creates or edits a printer layout, with its name, printer type and enabled flag, in a modal
 * dialog. Name and IsEnabled are bound to the view model, but the printer type is handled by hand.
 * The Load event fetches the list of types and selects the current one, and Save maps the selected
 * Id back to a type object before calling the API. Any successful save fills
 * ResultingPrinterLayout.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdatePrinterLayout : XtraForm
    {
        private AddOrUpdatePrinterLayoutViewModel _vm;

        private TextEdit txtName = new TextEdit();
        private LookUpEdit lookupPrinterType = new LookUpEdit();
        private CheckEdit chkIsEnabled = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Non-null whenever the dialog ends with OK: the API's record for a create, or a copy
        /// built from the view model for an update.
        /// </summary>
        public ClientManager.Models.PrinterLayout ResultingPrinterLayout { get; set; }

        public AddOrUpdatePrinterLayout()
        {
            _vm = new AddOrUpdatePrinterLayoutViewModel();
            InitializeComponent();
        }

        public AddOrUpdatePrinterLayout(PrinterLayoutViewModel printerLayout)
        {
            _vm = new AddOrUpdatePrinterLayoutViewModel(printerLayout);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Printer Layout", btnSave, btnCancel, ("Name", txtName), ("Printer Type", lookupPrinterType), ("", chkIsEnabled));
            chkIsEnabled.Properties.Caption = "Is Enabled";
            lookupPrinterType.Properties.DataSource = _vm.PrinterTypes;
            lookupPrinterType.Properties.DisplayMember = "TypeName";
            lookupPrinterType.Properties.ValueMember = "Id";
            DialogLayout.Bind(txtName, _vm, "Name");
            DialogLayout.Bind(chkIsEnabled, _vm, "IsEnabled");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
            Load += AddOrUpdatePrinterLayout_Load;
        }

        /// <summary>
        /// Runs when the form first loads; the type list is fetched from the API here rather than
        /// in the constructor.
        /// </summary>
        private async void AddOrUpdatePrinterLayout_Load(object sender, EventArgs e)
        {
            await _vm.GetPrinterTypesAsync(Properties.Settings.Default.API_URI);
            // Selects the existing type's Id, or clears the selection when the view model has no
            // type, as for a new layout.
            lookupPrinterType.EditValue = _vm.PrinterType?.Id;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            // The lookup holds the type's Id; the view model needs the type itself.
            _vm.PrinterType = _vm.PrinterTypes.FirstOrDefault(i => i.Id.Equals(lookupPrinterType.EditValue));
            // FirstOrDefault returns null when nothing is selected or the selected Id is not in
            // the list. Equals on the boxed Id only matches a value of the same numeric type.
            if (_vm.PrinterType == null)
            {
                XtraMessageBox.Show("Printer Type is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                // Returns text; success is an exact match with the JSON-quoted reply.
                var result = await _vm.UpdatePrinterType(Properties.Settings.Default.API_URI);
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }

                // No record comes back from the update, so one is rebuilt from the view model,
                // with the type stored as its Id.
                ResultingPrinterLayout = new ClientManager.Models.PrinterLayout();
                ResultingPrinterLayout.Id = _vm.Id;
                ResultingPrinterLayout.Name = _vm.Name;
                ResultingPrinterLayout.IsEnabled = _vm.IsEnabled;
                ResultingPrinterLayout.PrinterTypeId = _vm.PrinterType.Id;
            }
            else
            {
                var result = await _vm.CreatePrinterLayout(Properties.Settings.Default.API_URI);
                // A null result or an Id of 0 or less means the create failed.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Printer Layout");
                    return;
                }

                ResultingPrinterLayout = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
