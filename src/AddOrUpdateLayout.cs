/*
 * Creates or edits a report layout, with its name, display name, control name and layout XML, in a
 * modal dialog whose fields are bound to the view model. Save requires a layout name and then
 * calls either the update or the create API method. Only a create publishes the returned record
 * through ResultingLayout.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateLayout : XtraForm
    {
        private AddOrUpdateLayoutViewModel _vm;

        private TextEdit txtLayoutName = new TextEdit();
        private TextEdit txtReportDisplayName = new TextEdit();
        private TextEdit txtControlName = new TextEdit();
        private MemoEdit memoLayoutXML = new MemoEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.Layout ResultingLayout { get; set; }

        /// <summary>
        /// New layout; Save creates it.
        /// </summary>
        public AddOrUpdateLayout()
        {
            _vm = new AddOrUpdateLayoutViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Existing layout; Save updates it.
        /// </summary>
        public AddOrUpdateLayout(LayoutViewModel layout)
        {
            _vm = new AddOrUpdateLayoutViewModel(layout);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Layout", btnSave, btnCancel, ("Layout Name", txtLayoutName), ("Report Display Name", txtReportDisplayName), ("Control Name", txtControlName), ("Layout XML", memoLayoutXML));
            DialogLayout.Bind(txtLayoutName, _vm, "LayoutName");
            DialogLayout.Bind(txtReportDisplayName, _vm, "ReportDisplayName");
            DialogLayout.Bind(txtControlName, _vm, "ControlName");
            DialogLayout.Bind(memoLayoutXML, _vm, "LayoutXML");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Checked on the control text, so "  " fails just as an empty box does.
            if (string.IsNullOrWhiteSpace(txtLayoutName.Text))
            {
                XtraMessageBox.Show("Layout Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateLayoutAsync(Properties.Settings.Default.API_URI);
                // Success needs the exact JSON-quoted text; any other reply, null included, keeps
                // the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateLayoutAsync(Properties.Settings.Default.API_URI);
                // A created record counts only if it came back with a positive LayoutId; 0 or a
                // negative value is treated as a failed create.
                if (result == null || result.LayoutId <= 0)
                {
                    XtraMessageBox.Show("Error creating Layout");
                    return;
                }

                // After an update this stays null, so callers must not rely on it in that case.
                ResultingLayout = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
