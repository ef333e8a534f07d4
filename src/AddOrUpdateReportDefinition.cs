/*
 * Shows a modal dialog that creates or edits a report definition, with a name box and two
 * multi-line editors for the layout and filter properties, all bound to the view model. Unlike the
 * other dialogs, the save handler chooses between update and create from the view model's IsNew
 * flag. Only the report name must be non-blank. On success the dialog closes with OK, and after a
 * create the new record is left in ResultingReportDefinition.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateReportDefinition : XtraForm
    {
        private AddOrUpdateReportDefinitionViewModel _vm;

        private TextEdit txtReportName = new TextEdit();
        /// <summary>
        /// A MemoEdit rather than a TextEdit, since the layout text can run to many lines.
        /// </summary>
        private MemoEdit memoReportLayout = new MemoEdit();
        private MemoEdit memoFilterProps = new MemoEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.ReportDefinition ResultingReportDefinition { get; set; }

        public AddOrUpdateReportDefinition()
        {
            _vm = new AddOrUpdateReportDefinitionViewModel();
            InitializeComponent();
        }

        public AddOrUpdateReportDefinition(ReportDefinitionViewModel reportDefinition)
        {
            _vm = new AddOrUpdateReportDefinitionViewModel(reportDefinition);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Report Definition", btnSave, btnCancel, ("Report Name", txtReportName), ("Report Layout", memoReportLayout), ("Filter Props", memoFilterProps));
            DialogLayout.Bind(txtReportName, _vm, "ReportName");
            DialogLayout.Bind(memoReportLayout, _vm, "ReportLayout");
            DialogLayout.Bind(memoFilterProps, _vm, "FilterProps");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Layout and filter text may be empty; only the name is required.
            if (string.IsNullOrWhiteSpace(txtReportName.Text))
            {
                XtraMessageBox.Show("Report Name is required");
                return;
            }

            // An existing definition, which is not new, is updated; a new one is created.
            if (!_vm.IsNew)
            {
                var result = await _vm.UpdateReportDefinition(Properties.Settings.Default.API_URI);
                // The reply must equal this exact quoted text; null or any other reply shows the
                // error and keeps the form open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateReportDefinition(Properties.Settings.Default.API_URI);
                // A null reply or an id of zero or less counts as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Report Definition");
                    return;
                }

                // Only a create sets this; after an update it stays null.
                ResultingReportDefinition = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
