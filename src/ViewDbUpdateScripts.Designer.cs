namespace ClientManager
{
    partial class ViewDbUpdateScripts
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnMassUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnUpdateDatabaseUpdateScript = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddDatabaseUpdateScript = new DevExpress.XtraEditors.SimpleButton();
            this.gcDatabaseUpdateScripts = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uncheckAllAllowsFromHereUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsDatabaseUpdateScripts = new System.Windows.Forms.BindingSource(this.components);
            this.gvDatabaseUpdateScripts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScriptType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowAlpha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowBeta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowProd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScriptPayload = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwMassUpdateSave = new System.ComponentModel.BackgroundWorker();
            this.exportAllProdFromHereDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDatabaseUpdateScripts)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDatabaseUpdateScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatabaseUpdateScripts)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 220F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42F)});
            this.tablePanel1.Controls.Add(this.btnMassUpdate);
            this.tablePanel1.Controls.Add(this.progressPanel1);
            this.tablePanel1.Controls.Add(this.btnUpdateDatabaseUpdateScript);
            this.tablePanel1.Controls.Add(this.btnAddDatabaseUpdateScript);
            this.tablePanel1.Controls.Add(this.gcDatabaseUpdateScripts);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(899, 535);
            this.tablePanel1.TabIndex = 1;
            // 
            // btnMassUpdate
            // 
            this.tablePanel1.SetColumn(this.btnMassUpdate, 0);
            this.btnMassUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMassUpdate.Location = new System.Drawing.Point(3, 122);
            this.btnMassUpdate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnMassUpdate.Name = "btnMassUpdate";
            this.tablePanel1.SetRow(this.btnMassUpdate, 3);
            this.btnMassUpdate.Size = new System.Drawing.Size(251, 38);
            this.btnMassUpdate.TabIndex = 5;
            this.btnMassUpdate.Text = "Mass Update Start";
            this.btnMassUpdate.Click += new System.EventHandler(this.btnMassUpdate_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.SetColumn(this.progressPanel1, 0);
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressPanel1.Location = new System.Drawing.Point(3, 168);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.tablePanel1.SetRow(this.progressPanel1, 4);
            this.progressPanel1.Size = new System.Drawing.Size(251, 86);
            this.progressPanel1.TabIndex = 4;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // btnUpdateDatabaseUpdateScript
            // 
            this.tablePanel1.SetColumn(this.btnUpdateDatabaseUpdateScript, 0);
            this.btnUpdateDatabaseUpdateScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateDatabaseUpdateScript.Location = new System.Drawing.Point(3, 76);
            this.btnUpdateDatabaseUpdateScript.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpdateDatabaseUpdateScript.Name = "btnUpdateDatabaseUpdateScript";
            this.tablePanel1.SetRow(this.btnUpdateDatabaseUpdateScript, 2);
            this.btnUpdateDatabaseUpdateScript.Size = new System.Drawing.Size(251, 38);
            this.btnUpdateDatabaseUpdateScript.TabIndex = 3;
            this.btnUpdateDatabaseUpdateScript.Text = "Update Database Update Script";
            this.btnUpdateDatabaseUpdateScript.Click += new System.EventHandler(this.btnUpdateDatabaseUpdateScript_Click);
            // 
            // btnAddDatabaseUpdateScript
            // 
            this.tablePanel1.SetColumn(this.btnAddDatabaseUpdateScript, 0);
            this.btnAddDatabaseUpdateScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddDatabaseUpdateScript.Location = new System.Drawing.Point(3, 31);
            this.btnAddDatabaseUpdateScript.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddDatabaseUpdateScript.Name = "btnAddDatabaseUpdateScript";
            this.tablePanel1.SetRow(this.btnAddDatabaseUpdateScript, 1);
            this.btnAddDatabaseUpdateScript.Size = new System.Drawing.Size(251, 37);
            this.btnAddDatabaseUpdateScript.TabIndex = 2;
            this.btnAddDatabaseUpdateScript.Text = "Add Database Update Script";
            this.btnAddDatabaseUpdateScript.Click += new System.EventHandler(this.btnAddDatabaseUpdateScript_Click);
            // 
            // gcDatabaseUpdateScripts
            // 
            this.tablePanel1.SetColumn(this.gcDatabaseUpdateScripts, 1);
            this.gcDatabaseUpdateScripts.ContextMenuStrip = this.contextMenuStrip1;
            this.gcDatabaseUpdateScripts.DataSource = this.bsDatabaseUpdateScripts;
            this.gcDatabaseUpdateScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDatabaseUpdateScripts.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcDatabaseUpdateScripts.Location = new System.Drawing.Point(260, 31);
            this.gcDatabaseUpdateScripts.MainView = this.gvDatabaseUpdateScripts;
            this.gcDatabaseUpdateScripts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcDatabaseUpdateScripts.Name = "gcDatabaseUpdateScripts";
            this.tablePanel1.SetRow(this.gcDatabaseUpdateScripts, 1);
            this.tablePanel1.SetRowSpan(this.gcDatabaseUpdateScripts, 4);
            this.gcDatabaseUpdateScripts.Size = new System.Drawing.Size(636, 500);
            this.gcDatabaseUpdateScripts.TabIndex = 1;
            this.gcDatabaseUpdateScripts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDatabaseUpdateScripts});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uncheckAllAllowsFromHereUpToolStripMenuItem,
            this.exportAllProdFromHereDownToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(253, 70);
            // 
            // uncheckAllAllowsFromHereUpToolStripMenuItem
            // 
            this.uncheckAllAllowsFromHereUpToolStripMenuItem.Name = "uncheckAllAllowsFromHereUpToolStripMenuItem";
            this.uncheckAllAllowsFromHereUpToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.uncheckAllAllowsFromHereUpToolStripMenuItem.Text = "Uncheck All Allows From Here Up";
            this.uncheckAllAllowsFromHereUpToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllAllowsFromHereUpToolStripMenuItem_Click);
            // 
            // bsDatabaseUpdateScripts
            // 
            this.bsDatabaseUpdateScripts.DataSource = typeof(ClientManager.ViewModels.DbUpdateScriptViewModel);
            // 
            // gvDatabaseUpdateScripts
            // 
            this.gvDatabaseUpdateScripts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colScriptType,
            this.colAllowAlpha,
            this.colAllowBeta,
            this.colAllowProd,
            this.colScriptPayload});
            this.gvDatabaseUpdateScripts.DetailHeight = 458;
            this.gvDatabaseUpdateScripts.GridControl = this.gcDatabaseUpdateScripts;
            this.gvDatabaseUpdateScripts.Name = "gvDatabaseUpdateScripts";
            this.gvDatabaseUpdateScripts.OptionsCustomization.AllowGroup = false;
            this.gvDatabaseUpdateScripts.OptionsView.ShowGroupPanel = false;
            this.gvDatabaseUpdateScripts.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDatabaseUpdateScripts_FocusedRowChanged);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 96;
            // 
            // colScriptType
            // 
            this.colScriptType.FieldName = "ScriptType";
            this.colScriptType.Name = "colScriptType";
            this.colScriptType.OptionsColumn.AllowEdit = false;
            this.colScriptType.Visible = true;
            this.colScriptType.VisibleIndex = 1;
            this.colScriptType.Width = 77;
            // 
            // colAllowAlpha
            // 
            this.colAllowAlpha.FieldName = "AllowAlpha";
            this.colAllowAlpha.Name = "colAllowAlpha";
            this.colAllowAlpha.OptionsColumn.AllowEdit = false;
            this.colAllowAlpha.Visible = true;
            this.colAllowAlpha.VisibleIndex = 2;
            this.colAllowAlpha.Width = 76;
            // 
            // colAllowBeta
            // 
            this.colAllowBeta.FieldName = "AllowBeta";
            this.colAllowBeta.Name = "colAllowBeta";
            this.colAllowBeta.OptionsColumn.AllowEdit = false;
            this.colAllowBeta.Visible = true;
            this.colAllowBeta.VisibleIndex = 3;
            this.colAllowBeta.Width = 73;
            // 
            // colAllowProd
            // 
            this.colAllowProd.FieldName = "AllowProd";
            this.colAllowProd.Name = "colAllowProd";
            this.colAllowProd.OptionsColumn.AllowEdit = false;
            this.colAllowProd.Visible = true;
            this.colAllowProd.VisibleIndex = 4;
            this.colAllowProd.Width = 73;
            // 
            // colScriptPayload
            // 
            this.colScriptPayload.FieldName = "ScriptPayload";
            this.colScriptPayload.Name = "colScriptPayload";
            this.colScriptPayload.OptionsColumn.AllowEdit = false;
            this.colScriptPayload.Visible = true;
            this.colScriptPayload.VisibleIndex = 5;
            this.colScriptPayload.Width = 257;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 4);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(251, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Database Update Scripts";
            // 
            // bgwMassUpdateSave
            // 
            this.bgwMassUpdateSave.WorkerReportsProgress = true;
            this.bgwMassUpdateSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMassUpdateSave_DoWork);
            this.bgwMassUpdateSave.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwMassUpdateSave_ProgressChanged);
            this.bgwMassUpdateSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMassUpdateSave_RunWorkerCompleted);
            // 
            // exportAllProdFromHereDownToolStripMenuItem
            // 
            this.exportAllProdFromHereDownToolStripMenuItem.Name = "exportAllProdFromHereDownToolStripMenuItem";
            this.exportAllProdFromHereDownToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.exportAllProdFromHereDownToolStripMenuItem.Text = "Export All Prod From Here Down";
            this.exportAllProdFromHereDownToolStripMenuItem.Click += new System.EventHandler(this.exportAllProdFromHereDownToolStripMenuItem_Click);
            // 
            // ViewDbUpdateScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 535);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.ShowIcon = false;
            this.Name = "ViewDbUpdateScripts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ViewDbUpdateScripts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDatabaseUpdateScripts)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsDatabaseUpdateScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatabaseUpdateScripts)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton btnUpdateDatabaseUpdateScript;
        private DevExpress.XtraEditors.SimpleButton btnAddDatabaseUpdateScript;
        private DevExpress.XtraGrid.GridControl gcDatabaseUpdateScripts;
        private System.Windows.Forms.BindingSource bsDatabaseUpdateScripts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDatabaseUpdateScripts;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colScriptType;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowAlpha;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowBeta;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowProd;
        private DevExpress.XtraGrid.Columns.GridColumn colScriptPayload;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnMassUpdate;
        private System.ComponentModel.BackgroundWorker bgwMassUpdateSave;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem uncheckAllAllowsFromHereUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAllProdFromHereDownToolStripMenuItem;
    }
}
