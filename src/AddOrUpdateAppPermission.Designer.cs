namespace ClientManager
{
    partial class AddOrUpdateAppPermission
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
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            chkIsProd = new DevExpress.XtraEditors.CheckEdit();
            chkIsBeta = new DevExpress.XtraEditors.CheckEdit();
            chkIsAlpha = new DevExpress.XtraEditors.CheckEdit();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            txtAppPermission = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkIsProd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsBeta.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsAlpha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkEnabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAppPermission.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(chkIsProd);
            panelControl1.Controls.Add(chkIsBeta);
            panelControl1.Controls.Add(chkIsAlpha);
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Controls.Add(btnSave);
            panelControl1.Controls.Add(chkEnabled);
            panelControl1.Controls.Add(txtAppPermission);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(468, 124);
            panelControl1.TabIndex = 0;
            // 
            // chkIsProd
            // 
            chkIsProd.Location = new System.Drawing.Point(260, 67);
            chkIsProd.Name = "chkIsProd";
            chkIsProd.Properties.Caption = "Is Prod";
            chkIsProd.Size = new System.Drawing.Size(83, 21);
            chkIsProd.TabIndex = 7;
            // 
            // chkIsBeta
            // 
            chkIsBeta.Location = new System.Drawing.Point(188, 67);
            chkIsBeta.Name = "chkIsBeta";
            chkIsBeta.Properties.Caption = "Is Beta";
            chkIsBeta.Size = new System.Drawing.Size(66, 21);
            chkIsBeta.TabIndex = 6;
            // 
            // chkIsAlpha
            // 
            chkIsAlpha.Location = new System.Drawing.Point(101, 67);
            chkIsAlpha.Name = "chkIsAlpha";
            chkIsAlpha.Properties.Caption = "Is Alpha";
            chkIsAlpha.Size = new System.Drawing.Size(81, 21);
            chkIsAlpha.TabIndex = 5;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(299, 95);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(380, 95);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(76, 23);
            btnSave.TabIndex = 3;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // chkEnabled
            // 
            chkEnabled.Location = new System.Drawing.Point(12, 67);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Properties.Caption = "Is Enabled";
            chkEnabled.Size = new System.Drawing.Size(83, 21);
            chkEnabled.TabIndex = 2;
            // 
            // txtAppPermission
            // 
            txtAppPermission.Location = new System.Drawing.Point(13, 37);
            txtAppPermission.Name = "txtAppPermission";
            txtAppPermission.Size = new System.Drawing.Size(443, 24);
            txtAppPermission.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(13, 13);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(102, 17);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Permission Name";
            // 
            // AddOrUpdateAppPermission
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(468, 124);
            Controls.Add(panelControl1);
            IconOptions.ShowIcon = false;
            MaximumSize = new System.Drawing.Size(476, 155);
            MinimumSize = new System.Drawing.Size(476, 155);
            Name = "AddOrUpdateAppPermission";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chkIsProd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkIsBeta.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkIsAlpha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkEnabled.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAppPermission.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.TextEdit txtAppPermission;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkIsProd;
        private DevExpress.XtraEditors.CheckEdit chkIsBeta;
        private DevExpress.XtraEditors.CheckEdit chkIsAlpha;
    }
}
