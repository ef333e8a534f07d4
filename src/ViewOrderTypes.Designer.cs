using DevExpress.XtraGrid.Columns;
using System.Drawing;
using System.Windows.Forms;

namespace ClientManager
{
    partial class ViewOrderTypes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            gcOrderTypes = new DevExpress.XtraGrid.GridControl();
            bsOrderTypes = new System.Windows.Forms.BindingSource(components);
            gvOrderTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colEnumValue = new DevExpress.XtraGrid.Columns.GridColumn();
            btnUpdateOrderType = new DevExpress.XtraEditors.SimpleButton();
            btnAddOrderType = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcOrderTypes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsOrderTypes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvOrderTypes).BeginInit();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn((DevExpress.Utils.Layout.TablePanelEntityStyle)1, 175F), new DevExpress.Utils.Layout.TablePanelColumn((DevExpress.Utils.Layout.TablePanelEntityStyle)2, 46.54F) });
            tablePanel1.Controls.Add(progressPanel1);
            tablePanel1.Controls.Add(gcOrderTypes);
            tablePanel1.Controls.Add(btnUpdateOrderType);
            tablePanel1.Controls.Add(btnAddOrderType);
            tablePanel1.Controls.Add(labelControl1);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)0, 26F), new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)0, 36F), new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)0, 32F), new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)1, 26F) });
            tablePanel1.Size = new System.Drawing.Size(640, 430);
            tablePanel1.TabIndex = 1;
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            tablePanel1.SetColumn(progressPanel1, 0);
            progressPanel1.Dock = DockStyle.Top;
            progressPanel1.Location = new System.Drawing.Point(3, 106);
            progressPanel1.Name = "progressPanel1";
            tablePanel1.SetRow(progressPanel1, 3);
            progressPanel1.Size = new System.Drawing.Size(169, 66);
            progressPanel1.TabIndex = 4;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            // 
            // gcOrderTypes
            // 
            tablePanel1.SetColumn(gcOrderTypes, 1);
            gcOrderTypes.DataSource = bsOrderTypes;
            gcOrderTypes.Dock = DockStyle.Fill;
            gcOrderTypes.Location = new System.Drawing.Point(178, 30);
            gcOrderTypes.MainView = gvOrderTypes;
            gcOrderTypes.Name = "gcOrderTypes";
            tablePanel1.SetRow(gcOrderTypes, 1);
            tablePanel1.SetRowSpan(gcOrderTypes, 3);
            gcOrderTypes.Size = new System.Drawing.Size(459, 397);
            gcOrderTypes.TabIndex = 3;
            gcOrderTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvOrderTypes });
            gcOrderTypes.Click += gcOrderTypes_Click;
            // 
            // bsOrderTypes
            // 
            bsOrderTypes.DataSource = typeof(ViewModels.OrderTypeViewModel);
            // 
            // gvOrderTypes
            // 
            gvOrderTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colDescription, colEnumValue });
            gvOrderTypes.GridControl = gcOrderTypes;
            gvOrderTypes.Name = "gvOrderTypes";
            gvOrderTypes.OptionsBehavior.Editable = false;
            gvOrderTypes.OptionsCustomization.AllowGroup = false;
            gvOrderTypes.OptionsView.ShowGroupPanel = false;
            gvOrderTypes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colEnumValue, DevExpress.Data.ColumnSortOrder.Ascending) });
            gvOrderTypes.FocusedRowChanged += gvOrderTypes_FocusedRowChanged;
            // 
            // colDescription
            // 
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.Visible = true;
            colDescription.VisibleIndex = 1;
            colDescription.Width = 1162;
            // 
            // colEnumValue
            // 
            colEnumValue.FieldName = "EnumValue";
            colEnumValue.Name = "colEnumValue";
            colEnumValue.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            colEnumValue.Visible = true;
            colEnumValue.VisibleIndex = 0;
            colEnumValue.Width = 114;
            // 
            // btnUpdateOrderType
            // 
            tablePanel1.SetColumn(btnUpdateOrderType, 0);
            btnUpdateOrderType.Dock = DockStyle.Fill;
            btnUpdateOrderType.Location = new System.Drawing.Point(3, 68);
            btnUpdateOrderType.Name = "btnUpdateOrderType";
            tablePanel1.SetRow(btnUpdateOrderType, 2);
            btnUpdateOrderType.Size = new System.Drawing.Size(169, 32);
            btnUpdateOrderType.TabIndex = 2;
            btnUpdateOrderType.Text = "Update Order Type";
            btnUpdateOrderType.Click += btnUpdateOrderType_Click;
            // 
            // btnAddOrderType
            // 
            tablePanel1.SetColumn(btnAddOrderType, 0);
            btnAddOrderType.Dock = DockStyle.Fill;
            btnAddOrderType.Location = new System.Drawing.Point(3, 30);
            btnAddOrderType.Name = "btnAddOrderType";
            tablePanel1.SetRow(btnAddOrderType, 1);
            btnAddOrderType.Size = new System.Drawing.Size(169, 32);
            btnAddOrderType.TabIndex = 1;
            btnAddOrderType.Text = "Add Order Type";
            btnAddOrderType.Click += btnAddOrderType_Click;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(labelControl1, 0);
            labelControl1.Dock = DockStyle.Fill;
            labelControl1.Location = new System.Drawing.Point(3, 3);
            labelControl1.Name = "labelControl1";
            tablePanel1.SetRow(labelControl1, 0);
            labelControl1.Size = new System.Drawing.Size(169, 21);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "OrderTypes";
            // 
            // ViewOrderTypes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(640, 430);
            Controls.Add(tablePanel1);
            IconOptions.ShowIcon = false;
            Name = "ViewOrderTypes";
            WindowState = FormWindowState.Maximized;
            Load += ViewOrderTypes_Load;
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcOrderTypes).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsOrderTypes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvOrderTypes).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.GridControl gcOrderTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderTypes;
        private DevExpress.XtraEditors.SimpleButton btnUpdateOrderType;
        private DevExpress.XtraEditors.SimpleButton btnAddOrderType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsOrderTypes;
        private GridColumn colDescription;
        private GridColumn colEnumValue;
    }
}
