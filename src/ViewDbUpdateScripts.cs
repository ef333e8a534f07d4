/*
 * Shows database update scripts fetched from a service in a grid bound to a view model's list, and
 * lets the user add or edit one script through a dialog, after which the list is reloaded. The
 * Mass Update button toggles an edit mode: the first click clears every row's IsChanged flag and
 * unlocks the three Allow columns, and the second click locks them again, snapshots the changed
 * rows and saves them one by one on a background worker that reports progress. The context menu
 * either clears the Allow flags from the top down to the focused row (only in edit mode) or
 * exports the production-allowed scripts from the focused row down to a text file. The list, the
 * save snapshot and the mode flag are shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ClientManager.Enums;
using ClientManager.ViewModels;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace ClientManager
{
    public partial class ViewDbUpdateScripts : XtraForm
    {
        /// <summary>
        /// Holds the script list the grid shows; grid row handles are mapped back into
        /// DbUpdateScripts with GetDataSourceRowIndex.
        /// </summary>
        private ViewDbUpdateScriptsViewModel _vm;
        /// <summary>
        /// Snapshot of the changed rows, taken on the UI thread before the worker starts and then
        /// only read by the worker.
        /// </summary>
        private List<DbUpdateScriptViewModel> _updateList;
        /// <summary>
        /// True while the Allow columns are editable; it flips on each Mass Update click and gates
        /// the uncheck menu item.
        /// </summary>
        private bool _massUpdateStarted = false;

        public ViewDbUpdateScripts()
        {
            InitializeComponent();
            _vm = new ViewDbUpdateScriptsViewModel();
        }

        private async void ViewDbUpdateScripts_Load(object sender, EventArgs e)
        {
            // The filter is applied after the data arrives, so initially only rows with AllowAlpha
            // set are visible, which also changes which rows the from-here menu items walk.
            await LoadData();

            // Apply Default Filters
            colAllowAlpha.FilterInfo = new ColumnFilterInfo("[AllowAlpha] = true");
        }

        /// <summary>
        /// On failure the message is shown and the binding source keeps its previous data source.
        /// </summary>
        private async Task LoadData()
        {
            // The progress panel stays visible until the fetch completes or fails.
            progressPanel1.Show();
            try
            {
                await _vm.GetDbUpdateScriptsAsync(Properties.Settings.Default.API_URI);
                // Rebinding after each fetch makes the grid show whatever list DbUpdateScripts
                // holds after the fetch.
                this.bsDatabaseUpdateScripts.DataSource = _vm.DbUpdateScripts;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            // Reached after both success and a caught exception, so the panel is never left
            // showing.
            progressPanel1.Hide();
        }

        private void gvDatabaseUpdateScripts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }

        private async void btnAddDatabaseUpdateScript_Click(object sender, EventArgs e)
        {
            try
            {
                using (AddOrUpdateDatabaseUpdateScript aoudus = new AddOrUpdateDatabaseUpdateScript())
                {
                    // Only an OK result triggers a reload; a cancelled dialog leaves the grid as
                    // it was.
                    if (aoudus.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        await LoadData();
                        gvDatabaseUpdateScripts.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private async void btnUpdateDatabaseUpdateScript_Click(object sender, EventArgs e)
        {
            var rowHandle = gvDatabaseUpdateScripts.FocusedRowHandle;
            // Negative handles, such as no focused row, end the handler without opening the
            // dialog.
            if (rowHandle < 0) return;

            // The focused handle is a position in the sorted and filtered view, not in the list;
            // for example, if the filter hides the first two items, handle 0 maps to index 2.
            _vm.SelectedDbUpdateScript = _vm.DbUpdateScripts[gvDatabaseUpdateScripts.GetDataSourceRowIndex(rowHandle)];
            if (_vm.SelectedDbUpdateScript == null) return;

            using (AddOrUpdateDatabaseUpdateScript aoudus = new AddOrUpdateDatabaseUpdateScript(_vm.SelectedDbUpdateScript))
            {
                if (aoudus.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    await LoadData();
                    gvDatabaseUpdateScripts.RefreshData();
                }
            }
        }

        private void btnMassUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (_massUpdateStarted)
                {
                    _massUpdateStarted = false;
                    btnMassUpdate.Text = "Mass Update Start";
                    colAllowAlpha.OptionsColumn.AllowEdit = false;
                    colAllowBeta.OptionsColumn.AllowEdit = false;
                    colAllowProd.OptionsColumn.AllowEdit = false;
                    // Picks the rows flagged since the reset in the start branch; rows edited
                    // after this line are not in the snapshot.
                    _updateList = _vm.DbUpdateScripts.Where(x => x.IsChanged).ToList();
                    progressPanel1.Show();
                    // If the worker is still busy from an earlier save, RunWorkerAsync throws and
                    // the catch shows the message.
                    bgwMassUpdateSave.RunWorkerAsync();
                }
                else
                {
                    _massUpdateStarted = true;
                    btnMassUpdate.Text = "Mass Update Save";

                    foreach (var vmr in _vm.DbUpdateScripts)
                    {
                        // Clearing the flags first limits the later save to changes made during
                        // this edit session.
                        vmr.IsChanged = false;
                    }

                    colAllowAlpha.OptionsColumn.AllowEdit = true;
                    colAllowBeta.OptionsColumn.AllowEdit = true;
                    colAllowProd.OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception x)
            {
                XtraMessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it touches no controls; progress text goes through
        /// ReportProgress and the outcome through e.Result.
        /// </summary>
        private void bgwMassUpdateSave_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int i = 0;
                int count = _updateList.Count;

                foreach (var script in _updateList)
                {
                    i++;
                    // The percentage is always 0; only the text is used, e.g. with three changed
                    // rows it reports "Saving Item 1 of 3" up to "Saving Item 3 of 3".
                    bgwMassUpdateSave.ReportProgress(0, string.Format("Saving Item {0} of {1}", i, count));
                    AddOrUpdateDbUpdateScriptViewModel vm = new AddOrUpdateDbUpdateScriptViewModel(script);
                    // Blocking on Result keeps this background thread waiting for each reply, so
                    // items are saved strictly one at a time in list order.
                    var success = vm.UpdateDbUpdateScript(Properties.Settings.Default.API_URI).Result;
                    // The service reply is compared with the exact text including its surrounding
                    // quotes. Any other reply stops the loop, and the remaining items are not
                    // sent. The message is shown when the worker completes.
                    if (success != "\"Updated Successfully\"")
                    {
                        e.Result = "Issue Updating DbUpdateScript";
                        break;
                    }
                }
            }
            catch (Exception x)
            {
                // An exception also ends the loop, and its message becomes the result shown on
                // completion.
                e.Result = x.Message;
            }
        }

        private void bgwMassUpdateSave_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, which is why it can set the panel text.
            this.progressPanel1.Description = e.UserState.ToString();
        }

        private void bgwMassUpdateSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressPanel1.Hide();
                // e.Result stays null when every item succeeds, which produces the "Save Complete"
                // message.
                XtraMessageBox.Show(e.Result as string ?? "Save Complete");
            }
            catch (Exception x)
            {
                XtraMessageBox.Show(x.Message);
            }
        }

        private void uncheckAllAllowsFromHereUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                if (_massUpdateStarted)
                {
                    // Commits any open cell editor into its bound item first, so a pending edit is
                    // not written back over the cleared flags.
                    gvDatabaseUpdateScripts.PostEditor();
                    int focusedRowHandle = gvDatabaseUpdateScripts.FocusedRowHandle;
                    if (focusedRowHandle > -1)
                    {
                        // Walks visible handles 0 through the focused one inclusive; with focus on
                        // handle 2 it clears handles 0, 1 and 2 in the current sort and filter.
                        for (int i = 0; i <= focusedRowHandle; i++)
                        {
                            int index = gvDatabaseUpdateScripts.GetDataSourceRowIndex(i);
                            // Handles that do not map into the list are skipped instead of
                            // indexing out of range.
                            if (index > -1 && index < _vm.DbUpdateScripts.Count)
                            {
                                var vmr = _vm.DbUpdateScripts[index];
                                if (vmr != null)
                                {
                                    vmr.AllowAlpha = false;
                                    vmr.AllowBeta = false;
                                    vmr.AllowProd = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("You must have started the Mass Update to use this option.");
                }
            }
            catch (Exception x)
            {
                XtraMessageBox.Show(x.Message);
            }
            // Runs even after the warning or an exception, so the grid redraws any flags already
            // cleared.
            gvDatabaseUpdateScripts.RefreshData();
        }

        /// <summary>
        /// Collects rows from the focused handle to the last visible row whose AllowProd is set,
        /// sorted into three lists by ScriptType; other types are dropped. Payloads are joined with
        /// all tables first, then views, then stored procedures, each group in grid order, and the
        /// text is saved only if it is not blank.
        /// </summary>
        private void ExportFromHereToFile()
        {
            try
            {
                string sql = string.Empty;
                List<DbUpdateScriptViewModel> tables = new List<DbUpdateScriptViewModel>();
                List<DbUpdateScriptViewModel> views = new List<DbUpdateScriptViewModel>();
                List<DbUpdateScriptViewModel> storedProcedures = new List<DbUpdateScriptViewModel>();

                int focusedRowHandle = gvDatabaseUpdateScripts.FocusedRowHandle;
                if (focusedRowHandle > -1)
                {
                    int rowCount = gvDatabaseUpdateScripts.RowCount;

                    for (int i = focusedRowHandle; i < rowCount; i++)
                    {
                        int index = gvDatabaseUpdateScripts.GetDataSourceRowIndex(i);
                        if(index > -1)
                        {
                            var dbs = _vm.DbUpdateScripts[index];
                            // Null rows and rows without AllowProd are skipped.
                            if (dbs?.AllowProd ?? false)
                            {
                                switch (dbs.ScriptType)
                                {
                                    case (int)DbUpdateTypeEnum.Table:
                                        tables.Add(dbs);
                                        break;
                                    case (int)DbUpdateTypeEnum.View:
                                        views.Add(dbs);
                                        break;
                                    case (int)DbUpdateTypeEnum.StoredProceedure:
                                        storedProcedures.Add(dbs);
                                        break;
                                }
                            }
                        }
                    }
                    foreach (var dbs in tables)
                    {
                        // The blank-line separator is added only once sql holds text, so the file
                        // never starts with empty lines; payloads "A" and "B" become "A", two
                        // newlines, "B".
                        if (!string.IsNullOrWhiteSpace(sql))
                        {
                            sql += Environment.NewLine;
                            sql += Environment.NewLine;
                        }
                        sql += dbs.ScriptPayload;
                    }
                    foreach (var dbs in views)
                    {
                        if (!string.IsNullOrWhiteSpace(sql))
                        {
                            sql += Environment.NewLine;
                            sql += Environment.NewLine;
                        }
                        sql += dbs.ScriptPayload;
                    }
                    foreach (var dbs in storedProcedures)
                    {
                        if (!string.IsNullOrWhiteSpace(sql))
                        {
                            sql += Environment.NewLine;
                            sql += Environment.NewLine;
                        }
                        sql += dbs.ScriptPayload;
                    }

                }

                // With no focused row or no qualifying scripts, sql stays empty and no dialog
                // appears.
                if (!string.IsNullOrWhiteSpace(sql))
                {

                    using (System.Windows.Forms.SaveFileDialog saveFile = new System.Windows.Forms.SaveFileDialog())
                    {
                        saveFile.Filter = "TXT|*.txt";
                        saveFile.Title = "Select Destination";
                        saveFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Create a file to write to.  
                            string fileName = saveFile.FileName;
                            // WriteAllText replaces any existing file of that name.
                            File.WriteAllText(fileName, sql);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                XtraMessageBox.Show(x.Message);
            }
        }

        private void exportAllProdFromHereDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportFromHereToFile();
        }
    }
}
