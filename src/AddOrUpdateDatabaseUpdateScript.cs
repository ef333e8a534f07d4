/*
 * Creates or edits a database update script in a modal dialog. Each field, including the
 * script-type lookup and the three environment flags, is bound to a view model property. Save
 * checks the two required texts, then calls the API. OK is set only when the call succeeds, so the
 * caller can treat Cancel as "nothing saved".
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateDatabaseUpdateScript : XtraForm
    {
        private AddOrUpdateDbUpdateScriptViewModel _vm;

        private TextEdit txtName = new TextEdit();
        private LookUpEdit lookupScriptType = new LookUpEdit();
        private MemoEdit memoScriptPayload = new MemoEdit();
        private CheckEdit chkAllowAlpha = new CheckEdit();
        private CheckEdit chkAllowBeta = new CheckEdit();
        private CheckEdit chkAllowProd = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Starts a new script; Save creates it.
        /// </summary>
        public AddOrUpdateDatabaseUpdateScript()
        {
            _vm = new AddOrUpdateDbUpdateScriptViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Edits the given script; Save updates it.
        /// </summary>
        public AddOrUpdateDatabaseUpdateScript(DbUpdateScriptViewModel dbUpdateScript)
        {
            _vm = new AddOrUpdateDbUpdateScriptViewModel(dbUpdateScript);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Database Update Script", btnSave, btnCancel,
                ("Name", txtName), ("Script Type", lookupScriptType), ("Script Payload", memoScriptPayload),
                ("", chkAllowAlpha), ("", chkAllowBeta), ("", chkAllowProd));
            chkAllowAlpha.Properties.Caption = "Allow Alpha";
            chkAllowBeta.Properties.Caption = "Allow Beta";
            chkAllowProd.Properties.Caption = "Allow Prod";
            lookupScriptType.Properties.DataSource = _vm.ScriptTypes;
            lookupScriptType.Properties.DisplayMember = "Display";
            lookupScriptType.Properties.ValueMember = "Id";
            DialogLayout.Bind(txtName, _vm, "Name");
            // The lookup's values are long Ids, so the int ScriptType is shown as a long.
            var scriptType = new Binding("EditValue", _vm, "ScriptType", true, DataSourceUpdateMode.OnPropertyChanged);
            scriptType.Format += (s, e) => e.Value = Convert.ToInt64(e.Value);
            lookupScriptType.DataBindings.Add(scriptType);
            DialogLayout.Bind(memoScriptPayload, _vm, "ScriptPayload");
            DialogLayout.Bind(chkAllowAlpha, _vm, "AllowAlpha");
            DialogLayout.Bind(chkAllowBeta, _vm, "AllowBeta");
            DialogLayout.Bind(chkAllowProd, _vm, "AllowProd");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Reads the control text rather than the view model, and rejects whitespace-only input
            // such as "   " before any API call.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            if (string.IsNullOrWhiteSpace(memoScriptPayload.Text))
            {
                XtraMessageBox.Show("Script Payload is required");
                return;
            }

            // Update success is an exact match with the JSON-quoted reply text, while create only
            // reports true or false, so no new record or Id comes back from here.
            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateDbUpdateScript(Properties.Settings.Default.API_URI);
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else if (!await _vm.CreateDbUpdateScript(Properties.Settings.Default.API_URI))
            {
                XtraMessageBox.Show("Error creating DbUpdateScript");
                return;
            }

            // Reached only after validation and a successful save.
            DialogResult = DialogResult.OK;
        }
    }
}
