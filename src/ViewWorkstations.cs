/*
 * Shows the workstations of one client and inventory group in a read-only grid, and lets the user
 * add a workstation, update the focused one, or clear its registration. The constructor builds a
 * ViewWorkstationsViewModel for the client and group ids and binds its Workstations collection to
 * the grid's binding source. On Load, and after each successful dialog or clear call, the form
 * fetches the list again through the view model while a progress panel is shown. Clearing sends a
 * PUT of the workstation id as JSON to the API, with the saved user token as the bearer
 * credential.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using Newtonsoft.Json;

namespace ClientManager
{
    public class ViewWorkstations : XtraForm
    {
        /// <summary>
        /// Owns the Workstations list bound to the grid, and the SelectedWorkstation that the
        /// update and clear handlers set before they act.
        /// </summary>
        private ViewWorkstationsViewModel _vm;
        private string _clientId;
        private int _invGroupId;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnUpdateWorkstation;
        private DevExpress.XtraEditors.SimpleButton btnAddWorkstation;
        private DevExpress.XtraGrid.GridControl gcWorkstations;
        private System.Windows.Forms.BindingSource bsWorkstations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkstations;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkstationName;
        private DevExpress.XtraGrid.Columns.GridColumn colPOS_Enabled;
        private DevExpress.XtraGrid.Columns.GridColumn colHO_Enabled;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTrialLicense;
        private DevExpress.XtraGrid.Columns.GridColumn colLastCommunicationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTrialStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTrialEndDate;
        private DevExpress.XtraEditors.LabelControl lblInventoryGroup;
        private DevExpress.XtraWaitForm.ProgressPanel progressLoadingWorkstations;
        private DevExpress.XtraGrid.Columns.GridColumn colValidLicense;
        private DevExpress.XtraGrid.Columns.GridColumn colIsWebModule;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTablet;
        private DevExpress.XtraGrid.Columns.GridColumn colMachineName;
        private DevExpress.XtraEditors.SimpleButton btnClearMachineName;
        private System.ComponentModel.IContainer components = null;

        public ViewWorkstations(string clientId, int invGroupId)
        {
            InitializeComponent();
            _clientId = clientId;
            _invGroupId = invGroupId;
            _vm = new ViewWorkstationsViewModel(_clientId, _invGroupId);
           

            // Binds to the view model's collection object itself, so a reload only needs
            // RefreshData after the view model fills it. If the view model ever assigned a new
            // collection, the binding source would keep pointing at the old one.
            bsWorkstations.DataSource = _vm.Workstations;

            btnAddWorkstation.Enabled = true;
            btnUpdateWorkstation.Enabled = true;
            btnClearMachineName.Enabled = true;
        }

        private async void ViewWorkstations_Load(object sender, EventArgs e)
        {
            await LoadWorkstationsAsync();
        }

        private async Task LoadWorkstationsAsync()
        {
            progressLoadingWorkstations.Show();
            await _vm.GetWorkstationsAsync();
            progressLoadingWorkstations.Hide();

            gvWorkstations.RefreshData();
        }

        private async void btnAddWorkstation_Click(object sender, EventArgs e)
        {
            // Opens the add dialog for this form's client and group. Only an OK result triggers a
            // reload, so cancelling leaves the grid as it is.
            using (AddOrUpdateWorkstation addWorkstation = new AddOrUpdateWorkstation(_clientId, _invGroupId))
            {
                if (addWorkstation.ShowDialog() == DialogResult.OK)
                {
                    //add new workstation to record
                    await LoadWorkstationsAsync();
                    gvWorkstations.RefreshData();
                }
            }
        }

        private async void btnUpdateWorkstation_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so the handler does nothing.
            int rowHandle = gvWorkstations.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Maps the grid's row handle to an index in the underlying collection, because sorting
            // in the grid changes the displayed order but not the list order. For example, after a
            // sort, visible row 0 may be list item 3.
            _vm.SelectedWorkstation = _vm.Workstations[gvWorkstations.GetDataSourceRowIndex(rowHandle)];
            if (_vm.SelectedWorkstation == null) return;

            // Passes the selected workstation to the dialog's edit constructor. The grid is
            // reloaded only when the dialog returns OK.
            using (AddOrUpdateWorkstation addWorkstation = new AddOrUpdateWorkstation(_vm.SelectedWorkstation))
            {
                if (addWorkstation.ShowDialog() == DialogResult.OK)
                {
                    await LoadWorkstationsAsync();
                    gvWorkstations.RefreshData();
                }
            }
        }

        private void gvWorkstations_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Clears the focused workstation's registration on the server by its WorkstationId, using
        /// the same row-handle mapping as the update handler.
        /// </summary>
        private async void btnClearMachineName_Click(object sender, EventArgs e)
        {
            int rowHandle = gvWorkstations.FocusedRowHandle;
            if (rowHandle < 0) return;

            _vm.SelectedWorkstation = _vm.Workstations[gvWorkstations.GetDataSourceRowIndex(rowHandle)];
            if (_vm.SelectedWorkstation == null) return;

            ClearWorkstationRegistration clearWorkstationRegistration = new ClearWorkstationRegistration(_vm.SelectedWorkstation.WorkstationId);
            var response = await ClearRegistrationAsync(clearWorkstationRegistration);

            // The response body is compared as raw text, so a match needs the surrounding double
            // quotes of a JSON string. Any other body, or null, leaves the grid without a reload.
            if (response == "\"Updated Successfully\"")
            {
                await LoadWorkstationsAsync();
                gvWorkstations.RefreshData();
            }
        }

        #region Update Workstations
        private async Task<string> ClearRegistrationAsync(ClearWorkstationRegistration update)
        {
            return await Update(update, Properties.Settings.Default.API_URI);
        }

        /// <summary>
        /// Builds a client for the given base URI, attaches the saved UserToken as a bearer header,
        /// and PUTs the serialized ClearWorkstationRegistration to the relative
        /// clear-license-registration path. It returns the response body as text whatever the
        /// status code, since PutAsync does not throw on an error status.
        /// </summary>
        private async Task<string> Update(ClearWorkstationRegistration workstation, string uri)
        {
            using HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer",Properties.Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(workstation);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            string postEndPoint = "/Workstations/clear-license-registration";

            using var response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                return body;
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer-created component container, which owns the binding source, before
        /// the base form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table. The title, buttons and progress panel sit in the fixed
        /// 175-pixel left column, and the grid spans rows 1 to 5 on the right. The grid is bound to
        /// bsWorkstations, and its view is not editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnClearMachineName = new DevExpress.XtraEditors.SimpleButton();
            this.progressLoadingWorkstations = new DevExpress.XtraWaitForm.ProgressPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdateWorkstation = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddWorkstation = new DevExpress.XtraEditors.SimpleButton();
            this.gcWorkstations = new DevExpress.XtraGrid.GridControl();
            this.bsWorkstations = new System.Windows.Forms.BindingSource(this.components);
            this.gvWorkstations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWorkstationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPOS_Enabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHO_Enabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTrialLicense = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastCommunicationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrialStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrialEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValidLicense = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsWebModule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTablet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachineName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblInventoryGroup = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkstations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkstations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkstations)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 175F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 47.08F)});
            this.tablePanel1.Controls.Add(this.btnClearMachineName);
            this.tablePanel1.Controls.Add(this.progressLoadingWorkstations);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Controls.Add(this.btnUpdateWorkstation);
            this.tablePanel1.Controls.Add(this.btnAddWorkstation);
            this.tablePanel1.Controls.Add(this.gcWorkstations);
            this.tablePanel1.Controls.Add(this.lblInventoryGroup);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 32F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1141, 772);
            this.tablePanel1.TabIndex = 0;
            // 
            // btnClearMachineName
            // 
            this.tablePanel1.SetColumn(this.btnClearMachineName, 0);
            this.btnClearMachineName.Location = new System.Drawing.Point(3, 122);
            this.btnClearMachineName.Name = "btnClearMachineName";
            this.tablePanel1.SetRow(this.btnClearMachineName, 4);
            this.btnClearMachineName.Size = new System.Drawing.Size(169, 23);
            this.btnClearMachineName.TabIndex = 6;
            this.btnClearMachineName.Text = "Clear Registration";
            this.btnClearMachineName.Click += new System.EventHandler(this.btnClearMachineName_Click);
            // 
            // progressLoadingWorkstations
            // 
            this.progressLoadingWorkstations.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressLoadingWorkstations.Appearance.Options.UseBackColor = true;
            this.tablePanel1.SetColumn(this.progressLoadingWorkstations, 0);
            this.progressLoadingWorkstations.Description = "Loading Workstations";
            this.progressLoadingWorkstations.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressLoadingWorkstations.Location = new System.Drawing.Point(3, 152);
            this.progressLoadingWorkstations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressLoadingWorkstations.Name = "progressLoadingWorkstations";
            this.tablePanel1.SetRow(this.progressLoadingWorkstations, 5);
            this.progressLoadingWorkstations.Size = new System.Drawing.Size(169, 62);
            this.progressLoadingWorkstations.TabIndex = 5;
            this.progressLoadingWorkstations.Text = "progressPanel1";
            this.progressLoadingWorkstations.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 31);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 1);
            this.labelControl1.Size = new System.Drawing.Size(169, 16);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Workstations";
            // 
            // btnUpdateWorkstation
            // 
            this.tablePanel1.SetColumn(this.btnUpdateWorkstation, 0);
            this.btnUpdateWorkstation.Location = new System.Drawing.Point(3, 89);
            this.btnUpdateWorkstation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpdateWorkstation.Name = "btnUpdateWorkstation";
            this.tablePanel1.SetRow(this.btnUpdateWorkstation, 3);
            this.btnUpdateWorkstation.Size = new System.Drawing.Size(169, 26);
            this.btnUpdateWorkstation.TabIndex = 3;
            this.btnUpdateWorkstation.Text = "Update Workstation";
            this.btnUpdateWorkstation.Click += new System.EventHandler(this.btnUpdateWorkstation_Click);
            // 
            // btnAddWorkstation
            // 
            this.tablePanel1.SetColumn(this.btnAddWorkstation, 0);
            this.btnAddWorkstation.Location = new System.Drawing.Point(3, 55);
            this.btnAddWorkstation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddWorkstation.Name = "btnAddWorkstation";
            this.tablePanel1.SetRow(this.btnAddWorkstation, 2);
            this.btnAddWorkstation.Size = new System.Drawing.Size(169, 26);
            this.btnAddWorkstation.TabIndex = 2;
            this.btnAddWorkstation.Text = "Add Workstation";
            this.btnAddWorkstation.Click += new System.EventHandler(this.btnAddWorkstation_Click);
            // 
            // gcWorkstations
            // 
            this.tablePanel1.SetColumn(this.gcWorkstations, 1);
            this.gcWorkstations.DataSource = this.bsWorkstations;
            this.gcWorkstations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkstations.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcWorkstations.Location = new System.Drawing.Point(178, 31);
            this.gcWorkstations.MainView = this.gvWorkstations;
            this.gcWorkstations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcWorkstations.Name = "gcWorkstations";
            this.tablePanel1.SetRow(this.gcWorkstations, 1);
            this.tablePanel1.SetRowSpan(this.gcWorkstations, 5);
            this.gcWorkstations.Size = new System.Drawing.Size(960, 737);
            this.gcWorkstations.TabIndex = 1;
            this.gcWorkstations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkstations});
            // 
            // bsWorkstations
            // 
            this.bsWorkstations.DataSource = typeof(ClientManager.ViewModels.WorkstationViewModel);
            // 
            // gvWorkstations
            // 
            this.gvWorkstations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkstationName,
            this.colPOS_Enabled,
            this.colHO_Enabled,
            this.colIsTrialLicense,
            this.colLastCommunicationDate,
            this.colTrialStartDate,
            this.colTrialEndDate,
            this.colValidLicense,
            this.colIsWebModule,
            this.colIsTablet,
            this.colMachineName});
            this.gvWorkstations.DetailHeight = 458;
            this.gvWorkstations.GridControl = this.gcWorkstations;
            this.gvWorkstations.Name = "gvWorkstations";
            this.gvWorkstations.OptionsBehavior.Editable = false;
            this.gvWorkstations.OptionsCustomization.AllowGroup = false;
            this.gvWorkstations.OptionsView.ShowGroupPanel = false;
            this.gvWorkstations.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvWorkstations_FocusedRowChanged);
            // 
            // colWorkstationName
            // 
            this.colWorkstationName.FieldName = "WorkstationName";
            this.colWorkstationName.MinWidth = 23;
            this.colWorkstationName.Name = "colWorkstationName";
            this.colWorkstationName.Visible = true;
            this.colWorkstationName.VisibleIndex = 0;
            this.colWorkstationName.Width = 182;
            // 
            // colPOS_Enabled
            // 
            this.colPOS_Enabled.FieldName = "POS_Enabled";
            this.colPOS_Enabled.MinWidth = 23;
            this.colPOS_Enabled.Name = "colPOS_Enabled";
            this.colPOS_Enabled.Visible = true;
            this.colPOS_Enabled.VisibleIndex = 5;
            this.colPOS_Enabled.Width = 90;
            // 
            // colHO_Enabled
            // 
            this.colHO_Enabled.FieldName = "HO_Enabled";
            this.colHO_Enabled.MinWidth = 23;
            this.colHO_Enabled.Name = "colHO_Enabled";
            this.colHO_Enabled.Visible = true;
            this.colHO_Enabled.VisibleIndex = 6;
            this.colHO_Enabled.Width = 83;
            // 
            // colIsTrialLicense
            // 
            this.colIsTrialLicense.FieldName = "IsTrialLicense";
            this.colIsTrialLicense.MinWidth = 23;
            this.colIsTrialLicense.Name = "colIsTrialLicense";
            this.colIsTrialLicense.Visible = true;
            this.colIsTrialLicense.VisibleIndex = 7;
            this.colIsTrialLicense.Width = 96;
            // 
            // colLastCommunicationDate
            // 
            this.colLastCommunicationDate.FieldName = "LastCommunicationDate";
            this.colLastCommunicationDate.MinWidth = 23;
            this.colLastCommunicationDate.Name = "colLastCommunicationDate";
            this.colLastCommunicationDate.Visible = true;
            this.colLastCommunicationDate.VisibleIndex = 8;
            this.colLastCommunicationDate.Width = 162;
            // 
            // colTrialStartDate
            // 
            this.colTrialStartDate.FieldName = "TrialStartDate";
            this.colTrialStartDate.MinWidth = 23;
            this.colTrialStartDate.Name = "colTrialStartDate";
            this.colTrialStartDate.Visible = true;
            this.colTrialStartDate.VisibleIndex = 9;
            this.colTrialStartDate.Width = 168;
            // 
            // colTrialEndDate
            // 
            this.colTrialEndDate.FieldName = "TrialEndDate";
            this.colTrialEndDate.MinWidth = 23;
            this.colTrialEndDate.Name = "colTrialEndDate";
            this.colTrialEndDate.Visible = true;
            this.colTrialEndDate.VisibleIndex = 10;
            this.colTrialEndDate.Width = 112;
            // 
            // colValidLicense
            // 
            this.colValidLicense.FieldName = "ValidLicense";
            this.colValidLicense.MinWidth = 23;
            this.colValidLicense.Name = "colValidLicense";
            this.colValidLicense.Visible = true;
            this.colValidLicense.VisibleIndex = 2;
            this.colValidLicense.Width = 87;
            // 
            // colIsWebModule
            // 
            this.colIsWebModule.FieldName = "IsWebModule";
            this.colIsWebModule.Name = "colIsWebModule";
            this.colIsWebModule.Visible = true;
            this.colIsWebModule.VisibleIndex = 3;
            this.colIsWebModule.Width = 102;
            // 
            // colIsTablet
            // 
            this.colIsTablet.FieldName = "IsTablet";
            this.colIsTablet.Name = "colIsTablet";
            this.colIsTablet.OptionsColumn.AllowEdit = false;
            this.colIsTablet.Visible = true;
            this.colIsTablet.VisibleIndex = 4;
            this.colIsTablet.Width = 83;
            // 
            // colMachineName
            // 
            this.colMachineName.FieldName = "MachineName";
            this.colMachineName.Name = "colMachineName";
            this.colMachineName.OptionsColumn.AllowEdit = false;
            this.colMachineName.Visible = true;
            this.colMachineName.VisibleIndex = 1;
            this.colMachineName.Width = 111;
            // 
            // lblInventoryGroup
            // 
            this.lblInventoryGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInventoryGroup.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblInventoryGroup, 0);
            this.tablePanel1.SetColumnSpan(this.lblInventoryGroup, 2);
            this.lblInventoryGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInventoryGroup.Location = new System.Drawing.Point(3, 4);
            this.lblInventoryGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblInventoryGroup.Name = "lblInventoryGroup";
            this.tablePanel1.SetRow(this.lblInventoryGroup, 0);
            this.lblInventoryGroup.Size = new System.Drawing.Size(1135, 19);
            this.lblInventoryGroup.TabIndex = 0;
            this.lblInventoryGroup.Text = "Inventory Group:";
            // 
            // ViewWorkstations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1141, 772);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ViewWorkstations";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ViewWorkstations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkstations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkstations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkstations)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
