using System.Drawing;
using System.Windows.Forms;

namespace ClientManager
{
    partial class ViewOrderStatuses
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
            gcOrderStatuses = new DevExpress.XtraGrid.GridControl();
            bsOrderStatus = new System.Windows.Forms.BindingSource(components);
            gvOrderStatuses = new DevExpress.XtraGrid.Views.Grid.GridView();
            colEnumValue = new DevExpress.XtraGrid.Columns.GridColumn();
            colStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            btnUpdateOrderStatus = new DevExpress.XtraEditors.SimpleButton();
            btnAddOrderStatus = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcOrderStatuses).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsOrderStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvOrderStatuses).BeginInit();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn((DevExpress.Utils.Layout.TablePanelEntityStyle)1, 175F), new DevExpress.Utils.Layout.TablePanelColumn((DevExpress.Utils.Layout.TablePanelEntityStyle)2, 46.54F) });
            tablePanel1.Controls.Add(progressPanel1);
            tablePanel1.Controls.Add(gcOrderStatuses);
            tablePanel1.Controls.Add(btnUpdateOrderStatus);
            tablePanel1.Controls.Add(btnAddOrderStatus);
            tablePanel1.Controls.Add(labelControl1);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)0, 26F), new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)0, 36F), new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)0, 32F), new DevExpress.Utils.Layout.TablePanelRow((DevExpress.Utils.Layout.TablePanelEntityStyle)1, 26F) });
            tablePanel1.Size = new System.Drawing.Size(937, 576);
            tablePanel1.TabIndex = 2;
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
            // gcOrderStatuses
            // 
            tablePanel1.SetColumn(gcOrderStatuses, 1);
            gcOrderStatuses.DataSource = bsOrderStatus;
            gcOrderStatuses.Dock = DockStyle.Fill;
            gcOrderStatuses.Location = new System.Drawing.Point(178, 30);
            gcOrderStatuses.MainView = gvOrderStatuses;
            gcOrderStatuses.Name = "gcOrderStatuses";
            tablePanel1.SetRow(gcOrderStatuses, 1);
            tablePanel1.SetRowSpan(gcOrderStatuses, 3);
            gcOrderStatuses.Size = new System.Drawing.Size(756, 543);
            gcOrderStatuses.TabIndex = 3;
            gcOrderStatuses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvOrderStatuses });
            // 
            // bsOrderStatus
            // 
            bsOrderStatus.DataSource = typeof(ViewModels.OrderStatusViewModel);
            // 
            // gvOrderStatuses
            // 
            gvOrderStatuses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colEnumValue, colStatusName });
            gvOrderStatuses.GridControl = gcOrderStatuses;
            gvOrderStatuses.Name = "gvOrderStatuses";
            gvOrderStatuses.OptionsBehavior.Editable = false;
            gvOrderStatuses.OptionsCustomization.AllowGroup = false;
            gvOrderStatuses.OptionsView.ShowGroupPanel = false;
            gvOrderStatuses.FocusedRowChanged += gvOrderStatuses_FocusedRowChanged;
            // 
            // colEnumValue
            // 
            colEnumValue.FieldName = "EnumValue";
            colEnumValue.Name = "colEnumValue";
            colEnumValue.Visible = true;
            colEnumValue.VisibleIndex = 0;
            colEnumValue.Width = 86;
            // 
            // colStatusName
            // 
            colStatusName.FieldName = "StatusName";
            colStatusName.Name = "colStatusName";
            colStatusName.Visible = true;
            colStatusName.VisibleIndex = 1;
            colStatusName.Width = 1190;
            // 
            // btnUpdateOrderStatus
            // 
            tablePanel1.SetColumn(btnUpdateOrderStatus, 0);
            btnUpdateOrderStatus.Dock = DockStyle.Fill;
            btnUpdateOrderStatus.Location = new System.Drawing.Point(3, 68);
            btnUpdateOrderStatus.Name = "btnUpdateOrderStatus";
            tablePanel1.SetRow(btnUpdateOrderStatus, 2);
            btnUpdateOrderStatus.Size = new System.Drawing.Size(169, 32);
            btnUpdateOrderStatus.TabIndex = 2;
            btnUpdateOrderStatus.Text = "Update Order Status";
            btnUpdateOrderStatus.Click += btnUpdateOrderStatus_Click;
            // 
            // btnAddOrderStatus
            // 
            tablePanel1.SetColumn(btnAddOrderStatus, 0);
            btnAddOrderStatus.Dock = DockStyle.Fill;
            btnAddOrderStatus.Location = new System.Drawing.Point(3, 30);
            btnAddOrderStatus.Name = "btnAddOrderStatus";
            tablePanel1.SetRow(btnAddOrderStatus, 1);
            btnAddOrderStatus.Size = new System.Drawing.Size(169, 32);
            btnAddOrderStatus.TabIndex = 1;
            btnAddOrderStatus.Text = "Add Order Status";
            btnAddOrderStatus.Click += btnAddOrderStatus_Click;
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
            labelControl1.Text = "Order Statuses";
            // 
            // ViewOrderStatuses
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(937, 576);
            Controls.Add(tablePanel1);
            IconOptions.ShowIcon = false;
            Name = "ViewOrderStatuses";
            WindowState = FormWindowState.Maximized;
            Load += ViewOrderStatuses_Load;
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcOrderStatuses).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsOrderStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvOrderStatuses).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.GridControl gcOrderStatuses;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderStatuses;
        private DevExpress.XtraEditors.SimpleButton btnUpdateOrderStatus;
        private DevExpress.XtraEditors.SimpleButton btnAddOrderStatus;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private BindingSource bsOrderStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colEnumValue;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusName;
    }
}
