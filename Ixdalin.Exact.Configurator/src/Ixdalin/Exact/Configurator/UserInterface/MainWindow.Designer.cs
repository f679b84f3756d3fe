namespace Ixdalin.Exact.Configurator.UserInterface
{
    partial class MainWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStripMainWindow = new System.Windows.Forms.StatusStrip();
            this.splitContainerMainWindow = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStripMainWindow = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReadParameters = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWriteParameters = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRestoreParameters = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUpdateFirmware = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFirmwareUpdateMcu = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSwitchUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOldFirmwareUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMcuIfuTogether = new System.Windows.Forms.ToolStripButton();
            this.menuStripMainWindow = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemReadParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWriteParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetFtsMotorSpeedToMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRestoreParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemUpdateFirmware = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMCUFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateOldFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSwitchLanguageGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSwitchLanguageEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSwitchLanguageChineseClick = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemManualAsia = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutExactConfiguratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startEMCTestingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eolValidationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enduranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startLoggingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopLoggingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOKNOKComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainerMainWindow.Panel1.SuspendLayout();
            this.splitContainerMainWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStripMainWindow.SuspendLayout();
            this.menuStripMainWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStripMainWindow);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainerMainWindow);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripMainWindow);
            // 
            // statusStripMainWindow
            // 
            resources.ApplyResources(this.statusStripMainWindow, "statusStripMainWindow");
            this.statusStripMainWindow.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStripMainWindow.Name = "statusStripMainWindow";
            // 
            // splitContainerMainWindow
            // 
            resources.ApplyResources(this.splitContainerMainWindow, "splitContainerMainWindow");
            this.splitContainerMainWindow.Name = "splitContainerMainWindow";
            this.splitContainerMainWindow.Panel1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.splitContainerMainWindow.Panel1, "splitContainerMainWindow.Panel1");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // toolStripMainWindow
            // 
            resources.ApplyResources(this.toolStripMainWindow, "toolStripMainWindow");
            this.toolStripMainWindow.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripMainWindow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripSeparator2,
            this.toolStripButtonConnect,
            this.toolStripButtonDisconnect,
            this.toolStripSeparator3,
            this.toolStripButtonReadParameters,
            this.toolStripButtonWriteParameters,
            this.toolStripButtonRestoreParameters,
            this.toolStripSeparator5,
            this.toolStripButtonUpdateFirmware,
            this.toolStripButtonFirmwareUpdateMcu,
            this.toolStripButtonSwitchUser,
            this.toolStripButtonOldFirmwareUpdate,
            this.toolStripButtonMcuIfuTogether});
            this.toolStripMainWindow.Name = "toolStripMainWindow";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.DocumentHS;
            resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Click += new System.EventHandler(this.ToolStripButtonNewClick);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.openHS;
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.ToolStripButtonOpenClick);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.saveHS;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.ToolStripButtonSaveClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonConnect
            // 
            this.toolStripButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConnect.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.stock_connect;
            resources.ApplyResources(this.toolStripButtonConnect, "toolStripButtonConnect");
            this.toolStripButtonConnect.Name = "toolStripButtonConnect";
            this.toolStripButtonConnect.Click += new System.EventHandler(this.ToolStripButtonConnectClick);
            // 
            // toolStripButtonDisconnect
            // 
            this.toolStripButtonDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDisconnect, "toolStripButtonDisconnect");
            this.toolStripButtonDisconnect.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.stock_disconnect;
            this.toolStripButtonDisconnect.Name = "toolStripButtonDisconnect";
            this.toolStripButtonDisconnect.Click += new System.EventHandler(this.ToolStripButtonDisconnectClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonReadParameters
            // 
            this.toolStripButtonReadParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonReadParameters, "toolStripButtonReadParameters");
            this.toolStripButtonReadParameters.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FillUpHS;
            this.toolStripButtonReadParameters.Name = "toolStripButtonReadParameters";
            this.toolStripButtonReadParameters.Click += new System.EventHandler(this.ToolStripButtonReadParametersClick);
            // 
            // toolStripButtonWriteParameters
            // 
            this.toolStripButtonWriteParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonWriteParameters, "toolStripButtonWriteParameters");
            this.toolStripButtonWriteParameters.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FillDownHS;
            this.toolStripButtonWriteParameters.Name = "toolStripButtonWriteParameters";
            this.toolStripButtonWriteParameters.Click += new System.EventHandler(this.ToolStripButtonWriteParametersClick);
            // 
            // toolStripButtonRestoreParameters
            // 
            this.toolStripButtonRestoreParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRestoreParameters, "toolStripButtonRestoreParameters");
            this.toolStripButtonRestoreParameters.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.Edit_UndoHS;
            this.toolStripButtonRestoreParameters.Name = "toolStripButtonRestoreParameters";
            this.toolStripButtonRestoreParameters.Click += new System.EventHandler(this.ToolStripButtonRestoreParametersClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButtonUpdateFirmware
            // 
            this.toolStripButtonUpdateFirmware.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUpdateFirmware.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FirmwareUpdate;
            this.toolStripButtonUpdateFirmware.Name = "toolStripButtonUpdateFirmware";
            resources.ApplyResources(this.toolStripButtonUpdateFirmware, "toolStripButtonUpdateFirmware");
            this.toolStripButtonUpdateFirmware.Click += new System.EventHandler(this.ToolStripButtonUpdateFirmwareClick);
            // 
            // toolStripButtonFirmwareUpdateMcu
            // 
            this.toolStripButtonFirmwareUpdateMcu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFirmwareUpdateMcu.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.MCUFirmwareUpdate;
            this.toolStripButtonFirmwareUpdateMcu.Name = "toolStripButtonFirmwareUpdateMcu";
            resources.ApplyResources(this.toolStripButtonFirmwareUpdateMcu, "toolStripButtonFirmwareUpdateMcu");
            this.toolStripButtonFirmwareUpdateMcu.Click += new System.EventHandler(this.toolStripButtonFirmwareUpdateMcu_Click);
            // 
            // toolStripButtonSwitchUser
            // 
            this.toolStripButtonSwitchUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSwitchUser, "toolStripButtonSwitchUser");
            this.toolStripButtonSwitchUser.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.Users;
            this.toolStripButtonSwitchUser.Name = "toolStripButtonSwitchUser";
            this.toolStripButtonSwitchUser.Click += new System.EventHandler(this.ToolStripButtonSwitchUserClick);
            // 
            // toolStripButtonOldFirmwareUpdate
            // 
            this.toolStripButtonOldFirmwareUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOldFirmwareUpdate.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FirmwareUpdate;
            resources.ApplyResources(this.toolStripButtonOldFirmwareUpdate, "toolStripButtonOldFirmwareUpdate");
            this.toolStripButtonOldFirmwareUpdate.Name = "toolStripButtonOldFirmwareUpdate";
            this.toolStripButtonOldFirmwareUpdate.Click += new System.EventHandler(this.toolStripButtonOldFirmwareUpdate_Click);
            // 
            // toolStripButtonMcuIfuTogether
            // 
            this.toolStripButtonMcuIfuTogether.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMcuIfuTogether.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.UpdateTogether;
            resources.ApplyResources(this.toolStripButtonMcuIfuTogether, "toolStripButtonMcuIfuTogether");
            this.toolStripButtonMcuIfuTogether.Name = "toolStripButtonMcuIfuTogether";
            this.toolStripButtonMcuIfuTogether.Click += new System.EventHandler(this.toolStripButtonMcuIfuTogether_Click);
            // 
            // menuStripMainWindow
            // 
            this.menuStripMainWindow.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStripMainWindow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.startEMCTestingToolStripMenuItem,
            this.eolValidationToolStripMenuItem,
            this.enduranceToolStripMenuItem});
            resources.ApplyResources(this.menuStripMainWindow, "menuStripMainWindow");
            this.menuStripMainWindow.Name = "menuStripMainWindow";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.openToolStripMenuItem,
            this.toolStripMenuItemSave,
            this.toolStripSeparator1,
            this.toolStripMenuItemExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.DocumentHS;
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            resources.ApplyResources(this.toolStripMenuItemNew, "toolStripMenuItemNew");
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.ToolStripMenuItemNewClick);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.openHS;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItemClick);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.saveHS;
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            resources.ApplyResources(this.toolStripMenuItemSave, "toolStripMenuItemSave");
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.SaveToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExitClick);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemConnect,
            this.toolStripMenuItemDisconnect,
            this.toolStripSeparator4,
            this.toolStripMenuItemReadParameters,
            this.toolStripMenuItemWriteParameters,
            this.toolStripMenuItemSetFtsMotorSpeedToMax,
            this.toolStripMenuItemRestoreParameters,
            this.toolStripSeparator6,
            this.toolStripMenuItemUpdateFirmware,
            this.updateMCUFirmwareToolStripMenuItem,
            this.updateOldFirmwareToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            resources.ApplyResources(this.deviceToolStripMenuItem, "deviceToolStripMenuItem");
            // 
            // toolStripMenuItemConnect
            // 
            this.toolStripMenuItemConnect.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.stock_connect;
            this.toolStripMenuItemConnect.Name = "toolStripMenuItemConnect";
            resources.ApplyResources(this.toolStripMenuItemConnect, "toolStripMenuItemConnect");
            this.toolStripMenuItemConnect.Click += new System.EventHandler(this.ToolStripMenuItemConnectClick);
            // 
            // toolStripMenuItemDisconnect
            // 
            resources.ApplyResources(this.toolStripMenuItemDisconnect, "toolStripMenuItemDisconnect");
            this.toolStripMenuItemDisconnect.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.stock_disconnect;
            this.toolStripMenuItemDisconnect.Name = "toolStripMenuItemDisconnect";
            this.toolStripMenuItemDisconnect.Click += new System.EventHandler(this.ToolStripMenuItemDisconnectClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripMenuItemReadParameters
            // 
            resources.ApplyResources(this.toolStripMenuItemReadParameters, "toolStripMenuItemReadParameters");
            this.toolStripMenuItemReadParameters.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FillUpHS;
            this.toolStripMenuItemReadParameters.Name = "toolStripMenuItemReadParameters";
            this.toolStripMenuItemReadParameters.Click += new System.EventHandler(this.ToolStripMenuItemReadParametersClick);
            // 
            // toolStripMenuItemWriteParameters
            // 
            resources.ApplyResources(this.toolStripMenuItemWriteParameters, "toolStripMenuItemWriteParameters");
            this.toolStripMenuItemWriteParameters.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FillDownHS;
            this.toolStripMenuItemWriteParameters.Name = "toolStripMenuItemWriteParameters";
            this.toolStripMenuItemWriteParameters.Click += new System.EventHandler(this.ToolStripMenuItemWriteParametersClick);
            // 
            // toolStripMenuItemSetFtsMotorSpeedToMax
            // 
            resources.ApplyResources(this.toolStripMenuItemSetFtsMotorSpeedToMax, "toolStripMenuItemSetFtsMotorSpeedToMax");
            this.toolStripMenuItemSetFtsMotorSpeedToMax.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.FillDownHS;
            this.toolStripMenuItemSetFtsMotorSpeedToMax.Name = "toolStripMenuItemSetFtsMotorSpeedToMax";
            this.toolStripMenuItemSetFtsMotorSpeedToMax.Click += new System.EventHandler(this.toolStripMenuItemSetFtsMotorSpeedToMax_Click);
            // 
            // toolStripMenuItemRestoreParameters
            // 
            resources.ApplyResources(this.toolStripMenuItemRestoreParameters, "toolStripMenuItemRestoreParameters");
            this.toolStripMenuItemRestoreParameters.Image = global::Ixdalin.Exact.Configurator.Properties.Resources.Edit_UndoHS;
            this.toolStripMenuItemRestoreParameters.Name = "toolStripMenuItemRestoreParameters";
            this.toolStripMenuItemRestoreParameters.Click += new System.EventHandler(this.ToolStripMenuItemRestoreParametersClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripMenuItemUpdateFirmware
            // 
            this.toolStripMenuItemUpdateFirmware.Name = "toolStripMenuItemUpdateFirmware";
            resources.ApplyResources(this.toolStripMenuItemUpdateFirmware, "toolStripMenuItemUpdateFirmware");
            this.toolStripMenuItemUpdateFirmware.Click += new System.EventHandler(this.ToolStripMenuItemUpdateFirmwareClick);
            // 
            // updateMCUFirmwareToolStripMenuItem
            // 
            this.updateMCUFirmwareToolStripMenuItem.Name = "updateMCUFirmwareToolStripMenuItem";
            resources.ApplyResources(this.updateMCUFirmwareToolStripMenuItem, "updateMCUFirmwareToolStripMenuItem");
            this.updateMCUFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateMCUFirmwareToolStripMenuItem_Click);
            // 
            // updateOldFirmwareToolStripMenuItem
            // 
            this.updateOldFirmwareToolStripMenuItem.Name = "updateOldFirmwareToolStripMenuItem";
            resources.ApplyResources(this.updateOldFirmwareToolStripMenuItem, "updateOldFirmwareToolStripMenuItem");
            this.updateOldFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateOldFirmwareToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchLanguageToolStripMenuItem,
            this.toolStripMenuItemSettings,
            this.toolStripMenuItemChangePassword,
            this.changePasswordToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            // 
            // switchLanguageToolStripMenuItem
            // 
            this.switchLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSwitchLanguageGerman,
            this.toolStripMenuItemSwitchLanguageEnglish,
            this.spanishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.ToolStripMenuItemSwitchLanguageChineseClick});
            this.switchLanguageToolStripMenuItem.Name = "switchLanguageToolStripMenuItem";
            resources.ApplyResources(this.switchLanguageToolStripMenuItem, "switchLanguageToolStripMenuItem");
            // 
            // toolStripMenuItemSwitchLanguageGerman
            // 
            this.toolStripMenuItemSwitchLanguageGerman.Name = "toolStripMenuItemSwitchLanguageGerman";
            resources.ApplyResources(this.toolStripMenuItemSwitchLanguageGerman, "toolStripMenuItemSwitchLanguageGerman");
            this.toolStripMenuItemSwitchLanguageGerman.Click += new System.EventHandler(this.ToolStripMenuItemSwitchLanguageGermanClick);
            // 
            // toolStripMenuItemSwitchLanguageEnglish
            // 
            this.toolStripMenuItemSwitchLanguageEnglish.Name = "toolStripMenuItemSwitchLanguageEnglish";
            resources.ApplyResources(this.toolStripMenuItemSwitchLanguageEnglish, "toolStripMenuItemSwitchLanguageEnglish");
            this.toolStripMenuItemSwitchLanguageEnglish.Click += new System.EventHandler(this.ToolStripMenuItemSwitchLanguageEnglishClick);
            // 
            // spanishToolStripMenuItem
            // 
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            resources.ApplyResources(this.spanishToolStripMenuItem, "spanishToolStripMenuItem");
            this.spanishToolStripMenuItem.Click += new System.EventHandler(this.spanishToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemSwitchLanguageChineseClick
            // 
            this.ToolStripMenuItemSwitchLanguageChineseClick.Name = "ToolStripMenuItemSwitchLanguageChineseClick";
            resources.ApplyResources(this.ToolStripMenuItemSwitchLanguageChineseClick, "ToolStripMenuItemSwitchLanguageChineseClick");
            this.ToolStripMenuItemSwitchLanguageChineseClick.Click += new System.EventHandler(this.ToolStripMenuItemSwitchLanguageChineseClick_Click);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            resources.ApplyResources(this.toolStripMenuItemSettings, "toolStripMenuItemSettings");
            this.toolStripMenuItemSettings.Click += new System.EventHandler(this.ToolStripMenuItemSettingsClick);
            // 
            // toolStripMenuItemChangePassword
            // 
            this.toolStripMenuItemChangePassword.Name = "toolStripMenuItemChangePassword";
            resources.ApplyResources(this.toolStripMenuItemChangePassword, "toolStripMenuItemChangePassword");
            this.toolStripMenuItemChangePassword.Click += new System.EventHandler(this.toolStripMenuItemChangePassword_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            resources.ApplyResources(this.changePasswordToolStripMenuItem, "changePasswordToolStripMenuItem");
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemManual,
            this.toolStripMenuItemManualAsia,
            this.licenseInfoToolStripMenuItem,
            this.aboutExactConfiguratorToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // toolStripMenuItemManual
            // 
            this.toolStripMenuItemManual.Name = "toolStripMenuItemManual";
            resources.ApplyResources(this.toolStripMenuItemManual, "toolStripMenuItemManual");
            this.toolStripMenuItemManual.Click += new System.EventHandler(this.ToolStripMenuItemManualClick);
            // 
            // toolStripMenuItemManualAsia
            // 
            this.toolStripMenuItemManualAsia.Name = "toolStripMenuItemManualAsia";
            resources.ApplyResources(this.toolStripMenuItemManualAsia, "toolStripMenuItemManualAsia");
            this.toolStripMenuItemManualAsia.Click += new System.EventHandler(this.toolStripMenuItemManualAsia_Click);
            // 
            // licenseInfoToolStripMenuItem
            // 
            this.licenseInfoToolStripMenuItem.Name = "licenseInfoToolStripMenuItem";
            resources.ApplyResources(this.licenseInfoToolStripMenuItem, "licenseInfoToolStripMenuItem");
            this.licenseInfoToolStripMenuItem.Click += new System.EventHandler(this.licenseInfoToolStripMenuItem_Click);
            // 
            // aboutExactConfiguratorToolStripMenuItem
            // 
            this.aboutExactConfiguratorToolStripMenuItem.Name = "aboutExactConfiguratorToolStripMenuItem";
            resources.ApplyResources(this.aboutExactConfiguratorToolStripMenuItem, "aboutExactConfiguratorToolStripMenuItem");
            this.aboutExactConfiguratorToolStripMenuItem.Click += new System.EventHandler(this.AboutExactConfiguratorToolStripMenuItemClick);
            // 
            // startEMCTestingToolStripMenuItem
            // 
            this.startEMCTestingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.startEMCTestingToolStripMenuItem.Name = "startEMCTestingToolStripMenuItem";
            resources.ApplyResources(this.startEMCTestingToolStripMenuItem, "startEMCTestingToolStripMenuItem");
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // eolValidationToolStripMenuItem
            // 
            this.eolValidationToolStripMenuItem.Name = "eolValidationToolStripMenuItem";
            resources.ApplyResources(this.eolValidationToolStripMenuItem, "eolValidationToolStripMenuItem");
            this.eolValidationToolStripMenuItem.Click += new System.EventHandler(this.eolValidationToolStripMenuItem_Click);
            // 
            // enduranceToolStripMenuItem
            // 
            this.enduranceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lockToolToolStripMenuItem,
            this.unlockToolToolStripMenuItem,
            this.startLoggingDataToolStripMenuItem,
            this.stopLoggingDataToolStripMenuItem,
            this.toolStripOKNOKComboBox});
            this.enduranceToolStripMenuItem.Name = "enduranceToolStripMenuItem";
            resources.ApplyResources(this.enduranceToolStripMenuItem, "enduranceToolStripMenuItem");
            // 
            // lockToolToolStripMenuItem
            // 
            resources.ApplyResources(this.lockToolToolStripMenuItem, "lockToolToolStripMenuItem");
            this.lockToolToolStripMenuItem.Name = "lockToolToolStripMenuItem";
            this.lockToolToolStripMenuItem.Click += new System.EventHandler(this.lockToolToolStripMenuItem_Click);
            // 
            // unlockToolToolStripMenuItem
            // 
            resources.ApplyResources(this.unlockToolToolStripMenuItem, "unlockToolToolStripMenuItem");
            this.unlockToolToolStripMenuItem.Name = "unlockToolToolStripMenuItem";
            this.unlockToolToolStripMenuItem.Click += new System.EventHandler(this.unlockToolToolStripMenuItem_Click);
            // 
            // startLoggingDataToolStripMenuItem
            // 
            resources.ApplyResources(this.startLoggingDataToolStripMenuItem, "startLoggingDataToolStripMenuItem");
            this.startLoggingDataToolStripMenuItem.Name = "startLoggingDataToolStripMenuItem";
            this.startLoggingDataToolStripMenuItem.Click += new System.EventHandler(this.startLoggingDataToolStripMenuItem_Click);
            // 
            // stopLoggingDataToolStripMenuItem
            // 
            resources.ApplyResources(this.stopLoggingDataToolStripMenuItem, "stopLoggingDataToolStripMenuItem");
            this.stopLoggingDataToolStripMenuItem.Name = "stopLoggingDataToolStripMenuItem";
            this.stopLoggingDataToolStripMenuItem.Click += new System.EventHandler(this.stopLoggingDataToolStripMenuItem_Click);
            // 
            // toolStripOKNOKComboBox
            // 
            resources.ApplyResources(this.toolStripOKNOKComboBox, "toolStripOKNOKComboBox");
            this.toolStripOKNOKComboBox.Items.AddRange(new object[] {
            resources.GetString("toolStripOKNOKComboBox.Items"),
            resources.GetString("toolStripOKNOKComboBox.Items1"),
            resources.GetString("toolStripOKNOKComboBox.Items2"),
            resources.GetString("toolStripOKNOKComboBox.Items3")});
            this.toolStripOKNOKComboBox.Name = "toolStripOKNOKComboBox";
            // 
            // MainWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStripMainWindow);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripMainWindow;
            this.Name = "MainWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindowFormClosing);
            this.Load += new System.EventHandler(this.MainWindowLoad);
            this.Shown += new System.EventHandler(this.MainWindowShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindowKeyDown);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainerMainWindow.Panel1.ResumeLayout(false);
            this.splitContainerMainWindow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStripMainWindow.ResumeLayout(false);
            this.toolStripMainWindow.PerformLayout();
            this.menuStripMainWindow.ResumeLayout(false);
            this.menuStripMainWindow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStripMainWindow;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemConnect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDisconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutExactConfiguratorToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainerMainWindow;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripMainWindow;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonConnect;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisconnect;
        private System.Windows.Forms.StatusStrip statusStripMainWindow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSwitchLanguageGerman;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSwitchLanguageEnglish;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonReadParameters;
        private System.Windows.Forms.ToolStripButton toolStripButtonWriteParameters;
        private System.Windows.Forms.ToolStripButton toolStripButtonRestoreParameters;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReadParameters;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWriteParameters;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRestoreParameters;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdateFirmware;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdateFirmware;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwitchUser;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemManual;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemManualAsia;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangePassword;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetFtsMotorSpeedToMax;
        private System.Windows.Forms.ToolStripButton toolStripButtonFirmwareUpdateMcu;
        private System.Windows.Forms.ToolStripMenuItem updateMCUFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonOldFirmwareUpdate;
        private System.Windows.Forms.ToolStripMenuItem updateOldFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startEMCTestingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonMcuIfuTogether;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSwitchLanguageChineseClick;
        private System.Windows.Forms.ToolStripMenuItem licenseInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eolValidationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enduranceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlockToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startLoggingDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopLoggingDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripOKNOKComboBox;
    }
}
