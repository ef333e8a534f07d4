using System.Windows.Forms;

namespace ClientManager
{
    partial class AddOrUpdateWorkstation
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
            chkIsWebModule = new DevExpress.XtraEditors.CheckEdit();
            chkValidLicense = new DevExpress.XtraEditors.CheckEdit();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            chkHO_Enabled = new DevExpress.XtraEditors.CheckEdit();
            chkPOS_Enabled = new DevExpress.XtraEditors.CheckEdit();
            txtLastCommunication = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            dateEnd = new DevExpress.XtraEditors.DateEdit();
            dateStart = new DevExpress.XtraEditors.DateEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            chkIsTrialLicense = new DevExpress.XtraEditors.CheckEdit();
            txtMachineName = new DevExpress.XtraEditors.TextEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            txtLicenseToken = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtWorkstationName = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            chkIsTablet = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkIsWebModule.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkValidLicense.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkHO_Enabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkPOS_Enabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLastCommunication.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEnd.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEnd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateStart.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateStart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsTrialLicense.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMachineName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLicenseToken.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtWorkstationName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsTablet.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(chkIsTablet);
            panelControl1.Controls.Add(chkIsWebModule);
            panelControl1.Controls.Add(chkValidLicense);
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Controls.Add(btnSave);
            panelControl1.Controls.Add(chkHO_Enabled);
            panelControl1.Controls.Add(chkPOS_Enabled);
            panelControl1.Controls.Add(txtLastCommunication);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(dateEnd);
            panelControl1.Controls.Add(dateStart);
            panelControl1.Controls.Add(labelControl7);
            panelControl1.Controls.Add(chkIsTrialLicense);
            panelControl1.Controls.Add(txtMachineName);
            panelControl1.Controls.Add(labelControl6);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(txtLicenseToken);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(txtWorkstationName);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Margin = new Padding(3, 4, 3, 4);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(477, 468);
            panelControl1.TabIndex = 0;
            // 
            // chkIsWebModule
            // 
            chkIsWebModule.Location = new System.Drawing.Point(12, 315);
            chkIsWebModule.Margin = new Padding(3, 4, 3, 4);
            chkIsWebModule.Name = "chkIsWebModule";
            chkIsWebModule.Properties.Caption = "Is Web Module";
            chkIsWebModule.Size = new System.Drawing.Size(127, 21);
            chkIsWebModule.TabIndex = 23;
            // 
            // chkValidLicense
            // 
            chkValidLicense.Location = new System.Drawing.Point(13, 199);
            chkValidLicense.Margin = new Padding(3, 4, 3, 4);
            chkValidLicense.Name = "chkValidLicense";
            chkValidLicense.Properties.Caption = "Valid License";
            chkValidLicense.Size = new System.Drawing.Size(99, 21);
            chkValidLicense.TabIndex = 22;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(14, 422);
            btnCancel.Margin = new Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(133, 30);
            btnCancel.TabIndex = 21;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(321, 422);
            btnSave.Margin = new Padding(3, 4, 3, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(133, 30);
            btnSave.TabIndex = 20;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // chkHO_Enabled
            // 
            chkHO_Enabled.Location = new System.Drawing.Point(12, 286);
            chkHO_Enabled.Margin = new Padding(3, 4, 3, 4);
            chkHO_Enabled.Name = "chkHO_Enabled";
            chkHO_Enabled.Properties.Caption = "HO Enabled";
            chkHO_Enabled.Size = new System.Drawing.Size(127, 21);
            chkHO_Enabled.TabIndex = 19;
            // 
            // chkPOS_Enabled
            // 
            chkPOS_Enabled.Location = new System.Drawing.Point(12, 258);
            chkPOS_Enabled.Margin = new Padding(3, 4, 3, 4);
            chkPOS_Enabled.Name = "chkPOS_Enabled";
            chkPOS_Enabled.Properties.Caption = "POS Enabled";
            chkPOS_Enabled.Size = new System.Drawing.Size(127, 21);
            chkPOS_Enabled.TabIndex = 18;
            // 
            // txtLastCommunication
            // 
            txtLastCommunication.Location = new System.Drawing.Point(279, 42);
            txtLastCommunication.Margin = new Padding(3, 4, 3, 4);
            txtLastCommunication.Name = "txtLastCommunication";
            txtLastCommunication.Size = new System.Drawing.Size(175, 24);
            txtLastCommunication.TabIndex = 17;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(279, 17);
            labelControl4.Margin = new Padding(3, 4, 3, 4);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(117, 17);
            labelControl4.TabIndex = 16;
            labelControl4.Text = "Last Communication";
            // 
            // dateEnd
            // 
            dateEnd.EditValue = null;
            dateEnd.Location = new System.Drawing.Point(283, 229);
            dateEnd.Margin = new Padding(3, 4, 3, 4);
            dateEnd.Name = "dateEnd";
            dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEnd.Size = new System.Drawing.Size(147, 24);
            dateEnd.TabIndex = 15;
            // 
            // dateStart
            // 
            dateStart.EditValue = null;
            dateStart.Location = new System.Drawing.Point(128, 229);
            dateStart.Margin = new Padding(3, 4, 3, 4);
            dateStart.Name = "dateStart";
            dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateStart.Size = new System.Drawing.Size(147, 24);
            dateStart.TabIndex = 14;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(283, 203);
            labelControl7.Margin = new Padding(3, 4, 3, 4);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(82, 17);
            labelControl7.TabIndex = 13;
            labelControl7.Text = "Trial End Date";
            // 
            // chkIsTrialLicense
            // 
            chkIsTrialLicense.Location = new System.Drawing.Point(12, 228);
            chkIsTrialLicense.Margin = new Padding(3, 4, 3, 4);
            chkIsTrialLicense.Name = "chkIsTrialLicense";
            chkIsTrialLicense.Properties.Caption = "Is Trial License";
            chkIsTrialLicense.Size = new System.Drawing.Size(127, 21);
            chkIsTrialLicense.TabIndex = 12;
            // 
            // txtMachineName
            // 
            txtMachineName.Location = new System.Drawing.Point(14, 101);
            txtMachineName.Margin = new Padding(3, 4, 3, 4);
            txtMachineName.Name = "txtMachineName";
            txtMachineName.Size = new System.Drawing.Size(251, 24);
            txtMachineName.TabIndex = 11;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(15, 76);
            labelControl6.Margin = new Padding(3, 4, 3, 4);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(88, 17);
            labelControl6.TabIndex = 10;
            labelControl6.Text = "Machine Name";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(128, 203);
            labelControl3.Margin = new Padding(3, 4, 3, 4);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(87, 17);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Trial Start Date";
            // 
            // txtLicenseToken
            // 
            txtLicenseToken.Location = new System.Drawing.Point(13, 161);
            txtLicenseToken.Margin = new Padding(3, 4, 3, 4);
            txtLicenseToken.Name = "txtLicenseToken";
            txtLicenseToken.Size = new System.Drawing.Size(441, 24);
            txtLicenseToken.TabIndex = 3;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(14, 136);
            labelControl2.Margin = new Padding(3, 4, 3, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(81, 17);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "License Token";
            // 
            // txtWorkstationName
            // 
            txtWorkstationName.Location = new System.Drawing.Point(14, 42);
            txtWorkstationName.Margin = new Padding(3, 4, 3, 4);
            txtWorkstationName.Name = "txtWorkstationName";
            txtWorkstationName.Size = new System.Drawing.Size(251, 24);
            txtWorkstationName.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(15, 17);
            labelControl1.Margin = new Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(109, 17);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Workstation Name";
            // 
            // chkIsTablet
            // 
            chkIsTablet.Location = new System.Drawing.Point(12, 344);
            chkIsTablet.Margin = new Padding(3, 4, 3, 4);
            chkIsTablet.Name = "chkIsTablet";
            chkIsTablet.Properties.Caption = "Is Tablet";
            chkIsTablet.Size = new System.Drawing.Size(127, 21);
            chkIsTablet.TabIndex = 24;
            // 
            // AddOrUpdateWorkstation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(477, 468);
            Controls.Add(panelControl1);
            IconOptions.ShowIcon = false;
            Margin = new Padding(3, 4, 3, 4);
            Name = "AddOrUpdateWorkstation";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Workstation";
            Load += AddOrUpdateWorkstation_Load;
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chkIsWebModule.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkValidLicense.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkHO_Enabled.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkPOS_Enabled.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLastCommunication.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEnd.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEnd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateStart.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateStart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkIsTrialLicense.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMachineName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLicenseToken.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtWorkstationName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkIsTablet.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chkIsTrialLicense;
        private DevExpress.XtraEditors.TextEdit txtMachineName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtLicenseToken;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtWorkstationName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.CheckEdit chkHO_Enabled;
        private DevExpress.XtraEditors.CheckEdit chkPOS_Enabled;
        private DevExpress.XtraEditors.TextEdit txtLastCommunication;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkValidLicense;
        private DevExpress.XtraEditors.CheckEdit chkIsWebModule;
        private DevExpress.XtraEditors.CheckEdit chkIsTablet;
    }
}
