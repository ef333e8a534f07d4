/*
 * Shows printer layouts in a read-only DevExpress grid, with buttons that add or update a layout
 * through the AddOrUpdatePrinterLayout dialog. On load, the view model fetches layouts from the
 * API address in settings, and its PrinterLayouts list becomes the BindingSource's data source.
 * Add and update both build a PrinterLayoutViewModel from the dialog result, resolve its printer
 * type against the same API, put it in that shared list and refresh the grid.
 */
using ClientManager.ViewModels;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewPrinterLayouts : XtraForm
    {
        /// <summary>
        /// Holds the PrinterLayouts list that the grid displays and the SelectedPrinterLayout used
        /// by update; it is created after InitializeComponent.
        /// </summary>
        private ViewPrinterLayoutsViewModel _vm;

        private TablePanel tablePanel1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private SimpleButton btnUpdatePrinterLayout;
        private SimpleButton btnAddPrinterLayout;
        private DevExpress.XtraGrid.GridControl gcPrinterLayouts;
        private BindingSource bsPrinterLayouts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrinterLayouts;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsEnabled;
        private LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrinterTypeName;
        private System.ComponentModel.IContainer components = null;

        public ViewPrinterLayouts()
        {
            InitializeComponent();
            _vm = new ViewPrinterLayoutsViewModel();
        }

        private async void btnAddPrinterLayout_Click(object sender, EventArgs e)
        {
            using (AddOrUpdatePrinterLayout f = new AddOrUpdatePrinterLayout())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    PrinterLayoutViewModel layout = new PrinterLayoutViewModel(f.ResultingPrinterLayout);
                    // Awaited before the add, so the row enters the list with its printer type
                    // already set.
                    await layout.SetPrinterType(f.ResultingPrinterLayout.PrinterTypeId, Properties.Settings.Default.API_URI);
                    _vm.PrinterLayouts.Add(layout);
                    gvPrinterLayouts.RefreshData();
                }
            }
        }

        private async void btnUpdatePrinterLayout_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example on an empty grid, so
            // there is nothing to update.
            int handle = gvPrinterLayouts.FocusedRowHandle;
            if (handle < 0) return;

            // Row handles follow the view's order, so the handle is mapped to the data source
            // index before indexing the list.
            _vm.SelectedPrinterLayout = _vm.PrinterLayouts[gvPrinterLayouts.GetDataSourceRowIndex(handle)];
            if (_vm.SelectedPrinterLayout == null) return;

            using (AddOrUpdatePrinterLayout f = new AddOrUpdatePrinterLayout(_vm.SelectedPrinterLayout))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // An update replaces the item: the entry with the matching Id is removed, and
                    // the new one is appended at the end of the list.
                    _vm.PrinterLayouts.Remove(_vm.PrinterLayouts.FirstOrDefault(i => i.Id.Equals(_vm.SelectedPrinterLayout.Id)));
                    PrinterLayoutViewModel layout = new PrinterLayoutViewModel(f.ResultingPrinterLayout);
                    await layout.SetPrinterType(f.ResultingPrinterLayout.PrinterTypeId, Properties.Settings.Default.API_URI);
                    _vm.PrinterLayouts.Add(layout);
                    gvPrinterLayouts.RefreshData();
                }
            }
        }

        private void gvPrinterLayouts_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private async void ViewPrinterLayouts_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            await _vm.GetPrinterLayoutsAsync(Properties.Settings.Default.API_URI);
            // Binding happens only after the fetch completes.
            bsPrinterLayouts.DataSource = _vm.PrinterLayouts;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the label and buttons sit in column 0 (220 px), and the grid spans
        /// rows 1 to 3 of column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new TablePanel();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnUpdatePrinterLayout = new SimpleButton();
            this.btnAddPrinterLayout = new SimpleButton();
            this.gcPrinterLayouts = new DevExpress.XtraGrid.GridControl();
            this.bsPrinterLayouts = new BindingSource(this.components);
            this.gvPrinterLayouts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new LabelControl();
            this.colPrinterTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrinterLayouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrinterLayouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrinterLayouts)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Absolute, 220F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 42F)});
            this.tablePanel1.Controls.Add(this.progressPanel1);
            this.tablePanel1.Controls.Add(this.btnUpdatePrinterLayout);
            this.tablePanel1.Controls.Add(this.btnAddPrinterLayout);
            this.tablePanel1.Controls.Add(this.gcPrinterLayouts);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = DockStyle.Fill;
            this.tablePanel1.Location = new Point(0, 0);
            this.tablePanel1.Margin = new Padding(3, 4, 3, 4);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
                new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F),
                new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F),
                new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new Size(649, 425);
            this.tablePanel1.TabIndex = 1;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.SetColumn(this.progressPanel1, 0);
            this.progressPanel1.Dock = DockStyle.Top;
            this.progressPanel1.Location = new Point(3, 122);
            this.progressPanel1.Margin = new Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.tablePanel1.SetRow(this.progressPanel1, 3);
            this.progressPanel1.Size = new Size(214, 86);
            this.progressPanel1.TabIndex = 4;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // btnUpdatePrinterLayout
            // 
            this.tablePanel1.SetColumn(this.btnUpdatePrinterLayout, 0);
            this.btnUpdatePrinterLayout.Dock = DockStyle.Fill;
            this.btnUpdatePrinterLayout.Location = new Point(3, 76);
            this.btnUpdatePrinterLayout.Margin = new Padding(3, 4, 3, 4);
            this.btnUpdatePrinterLayout.Name = "btnUpdatePrinterLayout";
            this.tablePanel1.SetRow(this.btnUpdatePrinterLayout, 2);
            this.btnUpdatePrinterLayout.Size = new Size(214, 38);
            this.btnUpdatePrinterLayout.TabIndex = 3;
            this.btnUpdatePrinterLayout.Text = "Update Printer Layout";
            this.btnUpdatePrinterLayout.Click += new EventHandler(this.btnUpdatePrinterLayout_Click);
            // 
            // btnAddPrinterLayout
            // 
            this.tablePanel1.SetColumn(this.btnAddPrinterLayout, 0);
            this.btnAddPrinterLayout.Dock = DockStyle.Fill;
            this.btnAddPrinterLayout.Location = new Point(3, 31);
            this.btnAddPrinterLayout.Margin = new Padding(3, 4, 3, 4);
            this.btnAddPrinterLayout.Name = "btnAddPrinterLayout";
            this.tablePanel1.SetRow(this.btnAddPrinterLayout, 1);
            this.btnAddPrinterLayout.Size = new Size(214, 37);
            this.btnAddPrinterLayout.TabIndex = 2;
            this.btnAddPrinterLayout.Text = "Add Printer Layout";
            this.btnAddPrinterLayout.Click += new EventHandler(this.btnAddPrinterLayout_Click);
            // 
            // gcPrinterLayouts
            // 
            this.tablePanel1.SetColumn(this.gcPrinterLayouts, 1);
            this.gcPrinterLayouts.DataSource = this.bsPrinterLayouts;
            this.gcPrinterLayouts.Dock = DockStyle.Fill;
            this.gcPrinterLayouts.EmbeddedNavigator.Margin = new Padding(3, 4, 3, 4);
            this.gcPrinterLayouts.Location = new Point(223, 31);
            this.gcPrinterLayouts.MainView = this.gvPrinterLayouts;
            this.gcPrinterLayouts.Margin = new Padding(3, 4, 3, 4);
            this.gcPrinterLayouts.Name = "gcPrinterLayouts";
            this.tablePanel1.SetRow(this.gcPrinterLayouts, 1);
            this.tablePanel1.SetRowSpan(this.gcPrinterLayouts, 3);
            this.gcPrinterLayouts.Size = new Size(423, 390);
            this.gcPrinterLayouts.TabIndex = 1;
            this.gcPrinterLayouts.ViewCollection.AddRange(new BaseView[] {
                this.gvPrinterLayouts});
            // 
            // bsPrinterLayouts
            // 
            this.bsPrinterLayouts.DataSource = typeof(PrinterLayoutViewModel);
            // 
            // gvPrinterLayouts
            // 
            this.gvPrinterLayouts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colName,
                this.colIsEnabled,
                this.colPrinterTypeName});
            this.gvPrinterLayouts.DetailHeight = 458;
            this.gvPrinterLayouts.GridControl = this.gcPrinterLayouts;
            this.gvPrinterLayouts.Name = "gvPrinterLayouts";
            this.gvPrinterLayouts.OptionsBehavior.Editable = false;
            this.gvPrinterLayouts.OptionsCustomization.AllowGroup = false;
            this.gvPrinterLayouts.OptionsView.ShowGroupPanel = false;
            this.gvPrinterLayouts.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvPrinterLayouts_FocusedRowChanged);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colIsEnabled
            // 
            this.colIsEnabled.FieldName = "IsEnabled";
            this.colIsEnabled.Name = "colIsEnabled";
            this.colIsEnabled.Visible = true;
            this.colIsEnabled.VisibleIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = DockStyle.Fill;
            this.labelControl1.Location = new Point(3, 4);
            this.labelControl1.Margin = new Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new Size(214, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Printer Layouts";
            // 
            // colPrinterTypeName
            // 
            this.colPrinterTypeName.FieldName = "PrinterTypeName";
            this.colPrinterTypeName.Name = "colPrinterTypeName";
            this.colPrinterTypeName.Visible = true;
            this.colPrinterTypeName.VisibleIndex = 2;
            // 
            // ViewPrinterLayouts
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(649, 425);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.ShowIcon = false;
            this.Name = "ViewPrinterLayouts";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ViewPrinterLayouts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrinterLayouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrinterLayouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrinterLayouts)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
