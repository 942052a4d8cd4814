using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using TCatSysManagerLib;
using System.Drawing;
using System.Configuration;
using TwinCAT.Ads;

namespace AsiExtensionCtrl
{    
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3, ITcSmExtensionPP2, ITcSmExtensionPP
    {

        /// <summary>
        /// Builds the settings page layout; the three fixed tree nodes carry Tag "-1", and
        /// control-bit checkboxes carry Tags "0" to "2".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("ASI Master EL6201");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("ASI System Overview");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("ASI Slaves");
            this.contextMenuStrip_SystemOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showOnlyDetectedSlavesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProcessDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Slaves = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDetectedSlavesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllSlaveDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanAnalogPDOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer0 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel_TerminalData = new System.Windows.Forms.Panel();
            this.textBox_ExtensionDllVersion = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox_FirmwareVersion = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox_Control = new System.Windows.Forms.GroupBox();
            this.button_GoConfigMode = new System.Windows.Forms.Button();
            this.button_GoProtectedMode = new System.Windows.Forms.Button();
            this.checkBox_DataExchActive = new System.Windows.Forms.CheckBox();
            this.checkBox_GoOfflineMode = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoProgEna = new System.Windows.Forms.CheckBox();
            this.groupBox_Status = new System.Windows.Forms.GroupBox();
            this.textBox_ASI_Phase = new System.Windows.Forms.TextBox();
            this.label_ASI_Phase = new System.Windows.Forms.Label();
            this.checkBox_SyncError = new System.Windows.Forms.CheckBox();
            this.checkBox_NormalOp = new System.Windows.Forms.CheckBox();
            this.checkBox_OfflineReady = new System.Windows.Forms.CheckBox();
            this.checkBox_SlaveWithAddr0 = new System.Windows.Forms.CheckBox();
            this.checkBox_ProMoActive = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoAddrAva = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoAddrEna = new System.Windows.Forms.CheckBox();
            this.checkBox_PowerFail = new System.Windows.Forms.CheckBox();
            this.checkBox_ConfigOK = new System.Windows.Forms.CheckBox();
            this.groupBox_AsiLists = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.comboBox_TD_SelList = new System.Windows.Forms.ComboBox();
            this.panel_ASI_SlavesRoot = new System.Windows.Forms.Panel();
            this.checkBox_AutoBootInConfigMode = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoBootInProtMode = new System.Windows.Forms.CheckBox();
            this.button_DelFromStartUp = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_SettingsToStartUp = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_LoadSettingsFromCoeSettings = new System.Windows.Forms.Button();
            this.button_LoadFromStartUp = new System.Windows.Forms.Button();
            this.button_LoadSettingsFromInfoData = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_ScanPDO = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_ShowAllSlaveData = new System.Windows.Forms.CheckBox();
            this.checkBox_SlaveViewOption = new System.Windows.Forms.CheckBox();
            this.progressBar_ScanAnalogPDOs = new System.Windows.Forms.ProgressBar();
            this.panel_AsiSysOverview = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_DPA = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_DNP = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label_PND = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label_NEX = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel_A = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel_B = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_ASI_Slaves = new System.Windows.Forms.Panel();
            this.groupBox_CmdItfChangeAddr = new System.Windows.Forms.GroupBox();
            this.button_DoChangeAddr = new System.Windows.Forms.Button();
            this.comboBox_NewSlaveAddr = new System.Windows.Forms.ComboBox();
            this.textBox_ActSlaveAddr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_CmdItfCmd = new System.Windows.Forms.GroupBox();
            this.textBox_CmdItfCmdPara = new System.Windows.Forms.TextBox();
            this.button_CmdItfCmdStart = new System.Windows.Forms.Button();
            this.textBox_CmdItfCmdTargetAddr = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox_SlaveBasicInfo = new System.Windows.Forms.GroupBox();
            this.textBox_SlaveProfile = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox_SlaveInfoData = new System.Windows.Forms.GroupBox();
            this.textBox_InfoParameter = new System.Windows.Forms.TextBox();
            this.textBox_InfoExtIdCode2 = new System.Windows.Forms.TextBox();
            this.textBox_InfoExtIdCode1 = new System.Windows.Forms.TextBox();
            this.textBox_InfoIdCode = new System.Windows.Forms.TextBox();
            this.textBox_InfoIoConfig = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.comboBox_AnalogPDO = new System.Windows.Forms.ComboBox();
            this.groupBox_SlaveSettings = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip_SlaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFromStartUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFromCoESlaveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFromCoEInfoDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toStoreToStartUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.copySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBox_SettExtIdCode2Active = new System.Windows.Forms.CheckBox();
            this.checkBox_SettExtIdCode1Active = new System.Windows.Forms.CheckBox();
            this.checkBox_SettIdCodeActive = new System.Windows.Forms.CheckBox();
            this.checkBox_SettIoConfigActive = new System.Windows.Forms.CheckBox();
            this.checkBox_SlaveSettingsActive = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_SettParameter = new System.Windows.Forms.TextBox();
            this.textBox_SettExtIdCode2 = new System.Windows.Forms.TextBox();
            this.textBox_SettExtIdCode1 = new System.Windows.Forms.TextBox();
            this.textBox_SettIdCode = new System.Windows.Forms.TextBox();
            this.textBox_SettIoConfig = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_StringCmd = new System.Windows.Forms.GroupBox();
            this.comboBox_StringCmdCommand = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_StringCmdData = new System.Windows.Forms.TextBox();
            this.button_StringCmdStart = new System.Windows.Forms.Button();
            this.textBox_StringCmdAddr = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBox_Hex = new System.Windows.Forms.CheckBox();
            this.groupBox_SlaveDiagData = new System.Windows.Forms.GroupBox();
            this.textBox_SlaveData8 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData7 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData6 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData5 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_SlaveData4 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData3 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData2 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData1 = new System.Windows.Forms.TextBox();
            this.textBox_SlaveData0 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox_SlaveDataViewSelect = new System.Windows.Forms.ComboBox();
            this.label_SlaveInfo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_NotSupported = new System.Windows.Forms.Label();
            this.statusStrip_Status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_TargetStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_AsiPowerStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_AsiMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_DataExchange = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ConfigOK = new System.Windows.Forms.ToolStripStatusLabel();
            this.slaveProcessDataControl21 = new AsiExtensionCtrl.SlaveProcessDataControl2();
            this.slaveProcessDataControl22 = new AsiExtensionCtrl.SlaveProcessDataControl2();
            this.slaveProcessDataControl_Slave0 = new AsiExtensionCtrl.SlaveProcessDataControl2();
            this.contextMenuStrip_SystemOverview.SuspendLayout();
            this.contextMenuStrip_Slaves.SuspendLayout();
            this.splitContainer0.Panel1.SuspendLayout();
            this.splitContainer0.Panel2.SuspendLayout();
            this.splitContainer0.SuspendLayout();
            this.panel_TerminalData.SuspendLayout();
            this.groupBox_Control.SuspendLayout();
            this.groupBox_Status.SuspendLayout();
            this.groupBox_AsiLists.SuspendLayout();
            this.panel_ASI_SlavesRoot.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_AsiSysOverview.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_ASI_Slaves.SuspendLayout();
            this.groupBox_CmdItfChangeAddr.SuspendLayout();
            this.groupBox_CmdItfCmd.SuspendLayout();
            this.groupBox_SlaveBasicInfo.SuspendLayout();
            this.groupBox_SlaveInfoData.SuspendLayout();
            this.groupBox_SlaveSettings.SuspendLayout();
            this.contextMenuStrip_SlaveSettings.SuspendLayout();
            this.groupBox_StringCmd.SuspendLayout();
            this.groupBox_SlaveDiagData.SuspendLayout();
            this.statusStrip_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_SystemOverview
            // 
            this.contextMenuStrip_SystemOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showOnlyDetectedSlavesToolStripMenuItem,
            this.showProcessDataToolStripMenuItem});
            this.contextMenuStrip_SystemOverview.Name = "contextMenuStrip_SystemOverview";
            this.contextMenuStrip_SystemOverview.Size = new System.Drawing.Size(252, 48);
            // 
            // showOnlyDetectedSlavesToolStripMenuItem
            // 
            this.showOnlyDetectedSlavesToolStripMenuItem.CheckOnClick = true;
            this.showOnlyDetectedSlavesToolStripMenuItem.Name = "showOnlyDetectedSlavesToolStripMenuItem";
            this.showOnlyDetectedSlavesToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.showOnlyDetectedSlavesToolStripMenuItem.Text = "Hide Not Existing Slaves In Overview";
            this.showOnlyDetectedSlavesToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showOnlyDetectedSlavesToolStripMenuItem_CheckedChanged);
            // 
            // showProcessDataToolStripMenuItem
            // 
            this.showProcessDataToolStripMenuItem.CheckOnClick = true;
            this.showProcessDataToolStripMenuItem.Name = "showProcessDataToolStripMenuItem";
            this.showProcessDataToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.showProcessDataToolStripMenuItem.Text = "Show Process Data";
            this.showProcessDataToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showProcessDataToolStripMenuItem_CheckedChanged);
            // 
            // contextMenuStrip_Slaves
            // 
            this.contextMenuStrip_Slaves.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDetectedSlavesOnlyToolStripMenuItem,
            this.showAllSlaveDataToolStripMenuItem,
            this.scanAnalogPDOToolStripMenuItem});
            this.contextMenuStrip_Slaves.Name = "contextMenuStrip_Slaves";
            this.contextMenuStrip_Slaves.Size = new System.Drawing.Size(250, 70);
            // 
            // showDetectedSlavesOnlyToolStripMenuItem
            // 
            this.showDetectedSlavesOnlyToolStripMenuItem.Checked = true;
            this.showDetectedSlavesOnlyToolStripMenuItem.CheckOnClick = true;
            this.showDetectedSlavesOnlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showDetectedSlavesOnlyToolStripMenuItem.Name = "showDetectedSlavesOnlyToolStripMenuItem";
            this.showDetectedSlavesOnlyToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.showDetectedSlavesOnlyToolStripMenuItem.Text = "Hide Not Existing Slaves In TreeView";
            this.showDetectedSlavesOnlyToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showDetectedSlavesOnlyToolStripMenuItem_CheckedChanged);
            // 
            // showAllSlaveDataToolStripMenuItem
            // 
            this.showAllSlaveDataToolStripMenuItem.CheckOnClick = true;
            this.showAllSlaveDataToolStripMenuItem.Name = "showAllSlaveDataToolStripMenuItem";
            this.showAllSlaveDataToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.showAllSlaveDataToolStripMenuItem.Text = "Show All Data in Slave View";
            this.showAllSlaveDataToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showAllSlaveDataToolStripMenuItem_CheckedChanged);
            // 
            // scanAnalogPDOToolStripMenuItem
            // 
            this.scanAnalogPDOToolStripMenuItem.Name = "scanAnalogPDOToolStripMenuItem";
            this.scanAnalogPDOToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.scanAnalogPDOToolStripMenuItem.Text = "Scan Analog PDO";
            this.scanAnalogPDOToolStripMenuItem.Click += new System.EventHandler(this.scanAnalogPDOToolStripMenuItem_Click);
            // 
            // splitContainer0
            // 
            this.splitContainer0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer0.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer0.Location = new System.Drawing.Point(0, 0);
            this.splitContainer0.Name = "splitContainer0";
            // 
            // splitContainer0.Panel1
            // 
            this.splitContainer0.Panel1.Controls.Add(this.treeView1);
            this.splitContainer0.Panel1MinSize = 70;
            // 
            // splitContainer0.Panel2
            // 
            this.splitContainer0.Panel2.Controls.Add(this.panel_TerminalData);
            this.splitContainer0.Panel2.Controls.Add(this.panel_ASI_SlavesRoot);
            this.splitContainer0.Panel2.Controls.Add(this.panel_AsiSysOverview);
            this.splitContainer0.Panel2.Controls.Add(this.panel_ASI_Slaves);
            this.splitContainer0.Size = new System.Drawing.Size(1104, 575);
            this.splitContainer0.SplitterDistance = 130;
            this.splitContainer0.TabIndex = 3;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(0, 14);
            this.treeView1.MinimumSize = new System.Drawing.Size(70, 2);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node0";
            treeNode1.Tag = "-1";
            treeNode1.Text = "ASI Master EL6201";
            treeNode2.ContextMenuStrip = this.contextMenuStrip_SystemOverview;
            treeNode2.Name = "Node1";
            treeNode2.Tag = "-1";
            treeNode2.Text = "ASI System Overview";
            treeNode3.ContextMenuStrip = this.contextMenuStrip_Slaves;
            treeNode3.Name = "Node2";
            treeNode3.Tag = "-1";
            treeNode3.Text = "ASI Slaves";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.treeView1.Size = new System.Drawing.Size(130, 551);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // panel_TerminalData
            // 
            this.panel_TerminalData.Controls.Add(this.textBox_ExtensionDllVersion);
            this.panel_TerminalData.Controls.Add(this.label33);
            this.panel_TerminalData.Controls.Add(this.textBox_FirmwareVersion);
            this.panel_TerminalData.Controls.Add(this.label28);
            this.panel_TerminalData.Controls.Add(this.groupBox_Control);
            this.panel_TerminalData.Controls.Add(this.groupBox_Status);
            this.panel_TerminalData.Controls.Add(this.groupBox_AsiLists);
            this.panel_TerminalData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TerminalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_TerminalData.Location = new System.Drawing.Point(0, 0);
            this.panel_TerminalData.Name = "panel_TerminalData";
            this.panel_TerminalData.Size = new System.Drawing.Size(970, 575);
            this.panel_TerminalData.TabIndex = 4;
            // 
            // textBox_ExtensionDllVersion
            // 
            this.textBox_ExtensionDllVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_ExtensionDllVersion.Location = new System.Drawing.Point(249, 47);
            this.textBox_ExtensionDllVersion.Name = "textBox_ExtensionDllVersion";
            this.textBox_ExtensionDllVersion.ReadOnly = true;
            this.textBox_ExtensionDllVersion.Size = new System.Drawing.Size(129, 20);
            this.textBox_ExtensionDllVersion.TabIndex = 8;
            this.textBox_ExtensionDllVersion.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(150, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(94, 13);
            this.label33.TabIndex = 7;
            this.label33.Text = "Extension-Version:";
            // 
            // textBox_FirmwareVersion
            // 
            this.textBox_FirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_FirmwareVersion.Location = new System.Drawing.Point(249, 16);
            this.textBox_FirmwareVersion.Name = "textBox_FirmwareVersion";
            this.textBox_FirmwareVersion.ReadOnly = true;
            this.textBox_FirmwareVersion.Size = new System.Drawing.Size(129, 20);
            this.textBox_FirmwareVersion.TabIndex = 6;
            this.textBox_FirmwareVersion.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(150, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "Firmware-Version:";
            // 
            // groupBox_Control
            // 
            this.groupBox_Control.Controls.Add(this.button_GoConfigMode);
            this.groupBox_Control.Controls.Add(this.button_GoProtectedMode);
            this.groupBox_Control.Controls.Add(this.checkBox_DataExchActive);
            this.groupBox_Control.Controls.Add(this.checkBox_GoOfflineMode);
            this.groupBox_Control.Controls.Add(this.checkBox_AutoProgEna);
            this.groupBox_Control.Location = new System.Drawing.Point(351, 92);
            this.groupBox_Control.Name = "groupBox_Control";
            this.groupBox_Control.Size = new System.Drawing.Size(170, 160);
            this.groupBox_Control.TabIndex = 4;
            this.groupBox_Control.TabStop = false;
            this.groupBox_Control.Text = "Control PDO";
            this.toolTip1.SetToolTip(this.groupBox_Control, "Settings works only with unmapped variables!\r\n* variable mapped");
            // 
            // button_GoConfigMode
            // 
            this.button_GoConfigMode.Location = new System.Drawing.Point(10, 121);
            this.button_GoConfigMode.Name = "button_GoConfigMode";
            this.button_GoConfigMode.Size = new System.Drawing.Size(144, 24);
            this.button_GoConfigMode.TabIndex = 10;
            this.button_GoConfigMode.Text = "Go Configuration Mode";
            this.button_GoConfigMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.button_GoConfigMode, "Click to switch to ASI Configuration Mode");
            this.button_GoConfigMode.UseVisualStyleBackColor = true;
            this.button_GoConfigMode.Click += new System.EventHandler(this.button_GoConfigMode_Click);
            // 
            // button_GoProtectedMode
            // 
            this.button_GoProtectedMode.Location = new System.Drawing.Point(10, 88);
            this.button_GoProtectedMode.Name = "button_GoProtectedMode";
            this.button_GoProtectedMode.Size = new System.Drawing.Size(144, 24);
            this.button_GoProtectedMode.TabIndex = 9;
            this.button_GoProtectedMode.Text = "Go Protected Mode";
            this.button_GoProtectedMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.button_GoProtectedMode, "Click to switch to ASI Protected Mode");
            this.button_GoProtectedMode.UseVisualStyleBackColor = true;
            this.button_GoProtectedMode.Click += new System.EventHandler(this.button_GoProtectedMode_Click);
            // 
            // checkBox_DataExchActive
            // 
            this.checkBox_DataExchActive.AutoSize = true;
            this.checkBox_DataExchActive.Location = new System.Drawing.Point(10, 60);
            this.checkBox_DataExchActive.Name = "checkBox_DataExchActive";
            this.checkBox_DataExchActive.Size = new System.Drawing.Size(133, 17);
            this.checkBox_DataExchActive.TabIndex = 6;
            this.checkBox_DataExchActive.Tag = "2";
            this.checkBox_DataExchActive.Text = "Data Exchange Active";
            this.toolTip1.SetToolTip(this.checkBox_DataExchActive, "Settings works only with unmapped variables!\r\n* variable mapped");
            this.checkBox_DataExchActive.UseVisualStyleBackColor = true;
            this.checkBox_DataExchActive.CheckedChanged += new System.EventHandler(this.checkBox_Control_CheckedChanged);
            // 
            // checkBox_GoOfflineMode
            // 
            this.checkBox_GoOfflineMode.AutoSize = true;
            this.checkBox_GoOfflineMode.Location = new System.Drawing.Point(10, 40);
            this.checkBox_GoOfflineMode.Name = "checkBox_GoOfflineMode";
            this.checkBox_GoOfflineMode.Size = new System.Drawing.Size(86, 17);
            this.checkBox_GoOfflineMode.TabIndex = 5;
            this.checkBox_GoOfflineMode.Tag = "1";
            this.checkBox_GoOfflineMode.Text = "Offline Mode";
            this.toolTip1.SetToolTip(this.checkBox_GoOfflineMode, "Settings works only with unmapped variables!\r\n* variable mapped");
            this.checkBox_GoOfflineMode.UseVisualStyleBackColor = true;
            this.checkBox_GoOfflineMode.CheckedChanged += new System.EventHandler(this.checkBox_Control_CheckedChanged);
            // 
            // checkBox_AutoProgEna
            // 
            this.checkBox_AutoProgEna.AutoSize = true;
            this.checkBox_AutoProgEna.Location = new System.Drawing.Point(10, 20);
            this.checkBox_AutoProgEna.Name = "checkBox_AutoProgEna";
            this.checkBox_AutoProgEna.Size = new System.Drawing.Size(148, 17);
            this.checkBox_AutoProgEna.TabIndex = 4;
            this.checkBox_AutoProgEna.Tag = "0";
            this.checkBox_AutoProgEna.Text = "Auto Programming Enable";
            this.toolTip1.SetToolTip(this.checkBox_AutoProgEna, "Settings works only with unmapped variables!\r\n* variable mapped");
            this.checkBox_AutoProgEna.UseVisualStyleBackColor = true;
            this.checkBox_AutoProgEna.CheckedChanged += new System.EventHandler(this.checkBox_Control_CheckedChanged);
            // 
            // groupBox_Status
            // 
            this.groupBox_Status.Controls.Add(this.textBox_ASI_Phase);
            this.groupBox_Status.Controls.Add(this.label_ASI_Phase);
            this.groupBox_Status.Controls.Add(this.checkBox_SyncError);
            this.groupBox_Status.Controls.Add(this.checkBox_NormalOp);
            this.groupBox_Status.Controls.Add(this.checkBox_OfflineReady);
            this.groupBox_Status.Controls.Add(this.checkBox_SlaveWithAddr0);
            this.groupBox_Status.Controls.Add(this.checkBox_ProMoActive);
            this.groupBox_Status.Controls.Add(this.checkBox_AutoAddrAva);
            this.groupBox_Status.Controls.Add(this.checkBox_AutoAddrEna);
            this.groupBox_Status.Controls.Add(this.checkBox_PowerFail);
            this.groupBox_Status.Controls.Add(this.checkBox_ConfigOK);
            this.groupBox_Status.Location = new System.Drawing.Point(142, 92);
            this.groupBox_Status.Name = "groupBox_Status";
            this.groupBox_Status.Size = new System.Drawing.Size(196, 235);
            this.groupBox_Status.TabIndex = 3;
            this.groupBox_Status.TabStop = false;
            this.groupBox_Status.Text = "Status PDO";
            // 
            // textBox_ASI_Phase
            // 
            this.textBox_ASI_Phase.AcceptsReturn = true;
            this.textBox_ASI_Phase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_ASI_Phase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ASI_Phase.Location = new System.Drawing.Point(6, 202);
            this.textBox_ASI_Phase.Name = "textBox_ASI_Phase";
            this.textBox_ASI_Phase.ReadOnly = true;
            this.textBox_ASI_Phase.Size = new System.Drawing.Size(24, 20);
            this.textBox_ASI_Phase.TabIndex = 13;
            this.textBox_ASI_Phase.TabStop = false;
            this.textBox_ASI_Phase.Text = "0";
            this.textBox_ASI_Phase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_ASI_Phase
            // 
            this.label_ASI_Phase.AutoSize = true;
            this.label_ASI_Phase.Location = new System.Drawing.Point(32, 205);
            this.label_ASI_Phase.Name = "label_ASI_Phase";
            this.label_ASI_Phase.Size = new System.Drawing.Size(57, 13);
            this.label_ASI_Phase.TabIndex = 14;
            this.label_ASI_Phase.Text = "ASI Phase";
            // 
            // checkBox_SyncError
            // 
            this.checkBox_SyncError.AutoCheck = false;
            this.checkBox_SyncError.AutoSize = true;
            this.checkBox_SyncError.Location = new System.Drawing.Point(10, 177);
            this.checkBox_SyncError.Name = "checkBox_SyncError";
            this.checkBox_SyncError.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_SyncError.Size = new System.Drawing.Size(75, 17);
            this.checkBox_SyncError.TabIndex = 12;
            this.checkBox_SyncError.TabStop = false;
            this.checkBox_SyncError.Text = "Sync Error";
            this.checkBox_SyncError.UseVisualStyleBackColor = true;
            // 
            // checkBox_NormalOp
            // 
            this.checkBox_NormalOp.AutoCheck = false;
            this.checkBox_NormalOp.AutoSize = true;
            this.checkBox_NormalOp.Location = new System.Drawing.Point(10, 157);
            this.checkBox_NormalOp.Name = "checkBox_NormalOp";
            this.checkBox_NormalOp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_NormalOp.Size = new System.Drawing.Size(108, 17);
            this.checkBox_NormalOp.TabIndex = 11;
            this.checkBox_NormalOp.TabStop = false;
            this.checkBox_NormalOp.Text = "Normal Operation";
            this.checkBox_NormalOp.UseVisualStyleBackColor = true;
            // 
            // checkBox_OfflineReady
            // 
            this.checkBox_OfflineReady.AutoCheck = false;
            this.checkBox_OfflineReady.AutoSize = true;
            this.checkBox_OfflineReady.Location = new System.Drawing.Point(10, 138);
            this.checkBox_OfflineReady.Name = "checkBox_OfflineReady";
            this.checkBox_OfflineReady.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_OfflineReady.Size = new System.Drawing.Size(90, 17);
            this.checkBox_OfflineReady.TabIndex = 10;
            this.checkBox_OfflineReady.TabStop = false;
            this.checkBox_OfflineReady.Text = "Offline Ready";
            this.checkBox_OfflineReady.UseVisualStyleBackColor = true;
            // 
            // checkBox_SlaveWithAddr0
            // 
            this.checkBox_SlaveWithAddr0.AutoCheck = false;
            this.checkBox_SlaveWithAddr0.AutoSize = true;
            this.checkBox_SlaveWithAddr0.Location = new System.Drawing.Point(10, 118);
            this.checkBox_SlaveWithAddr0.Name = "checkBox_SlaveWithAddr0";
            this.checkBox_SlaveWithAddr0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_SlaveWithAddr0.Size = new System.Drawing.Size(145, 17);
            this.checkBox_SlaveWithAddr0.TabIndex = 9;
            this.checkBox_SlaveWithAddr0.TabStop = false;
            this.checkBox_SlaveWithAddr0.Text = "Slave With Addr 0 Found";
            this.checkBox_SlaveWithAddr0.UseVisualStyleBackColor = true;
            // 
            // checkBox_ProMoActive
            // 
            this.checkBox_ProMoActive.AutoCheck = false;
            this.checkBox_ProMoActive.AutoSize = true;
            this.checkBox_ProMoActive.Location = new System.Drawing.Point(10, 98);
            this.checkBox_ProMoActive.Name = "checkBox_ProMoActive";
            this.checkBox_ProMoActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_ProMoActive.Size = new System.Drawing.Size(135, 17);
            this.checkBox_ProMoActive.TabIndex = 8;
            this.checkBox_ProMoActive.TabStop = false;
            this.checkBox_ProMoActive.Text = "Protected Mode Active";
            this.checkBox_ProMoActive.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoAddrAva
            // 
            this.checkBox_AutoAddrAva.AutoCheck = false;
            this.checkBox_AutoAddrAva.AutoSize = true;
            this.checkBox_AutoAddrAva.Location = new System.Drawing.Point(10, 79);
            this.checkBox_AutoAddrAva.Name = "checkBox_AutoAddrAva";
            this.checkBox_AutoAddrAva.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_AutoAddrAva.Size = new System.Drawing.Size(173, 17);
            this.checkBox_AutoAddrAva.TabIndex = 7;
            this.checkBox_AutoAddrAva.TabStop = false;
            this.checkBox_AutoAddrAva.Text = "Auto Adressing Mode Available";
            this.checkBox_AutoAddrAva.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoAddrEna
            // 
            this.checkBox_AutoAddrEna.AutoCheck = false;
            this.checkBox_AutoAddrEna.AutoSize = true;
            this.checkBox_AutoAddrEna.Location = new System.Drawing.Point(10, 60);
            this.checkBox_AutoAddrEna.Name = "checkBox_AutoAddrEna";
            this.checkBox_AutoAddrEna.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_AutoAddrEna.Size = new System.Drawing.Size(169, 17);
            this.checkBox_AutoAddrEna.TabIndex = 6;
            this.checkBox_AutoAddrEna.TabStop = false;
            this.checkBox_AutoAddrEna.Text = "Auto Adressing Mode Enabled";
            this.checkBox_AutoAddrEna.UseVisualStyleBackColor = true;
            // 
            // checkBox_PowerFail
            // 
            this.checkBox_PowerFail.AutoCheck = false;
            this.checkBox_PowerFail.AutoSize = true;
            this.checkBox_PowerFail.Location = new System.Drawing.Point(10, 40);
            this.checkBox_PowerFail.Name = "checkBox_PowerFail";
            this.checkBox_PowerFail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_PowerFail.Size = new System.Drawing.Size(75, 17);
            this.checkBox_PowerFail.TabIndex = 5;
            this.checkBox_PowerFail.TabStop = false;
            this.checkBox_PowerFail.Text = "Power Fail";
            this.checkBox_PowerFail.UseVisualStyleBackColor = true;
            // 
            // checkBox_ConfigOK
            // 
            this.checkBox_ConfigOK.AutoCheck = false;
            this.checkBox_ConfigOK.AutoSize = true;
            this.checkBox_ConfigOK.Location = new System.Drawing.Point(10, 20);
            this.checkBox_ConfigOK.Name = "checkBox_ConfigOK";
            this.checkBox_ConfigOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox_ConfigOK.Size = new System.Drawing.Size(106, 17);
            this.checkBox_ConfigOK.TabIndex = 4;
            this.checkBox_ConfigOK.TabStop = false;
            this.checkBox_ConfigOK.Text = "Configuration OK";
            this.checkBox_ConfigOK.UseVisualStyleBackColor = true;
            // 
            // groupBox_AsiLists
            // 
            this.groupBox_AsiLists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_AsiLists.Controls.Add(this.listView1);
            this.groupBox_AsiLists.Controls.Add(this.comboBox_TD_SelList);
            this.groupBox_AsiLists.Location = new System.Drawing.Point(8, 9);
            this.groupBox_AsiLists.Name = "groupBox_AsiLists";
            this.groupBox_AsiLists.Size = new System.Drawing.Size(123, 557);
            this.groupBox_AsiLists.TabIndex = 1;
            this.groupBox_AsiLists.TabStop = false;
            this.groupBox_AsiLists.Text = "ASI-Lists";
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(7, 54);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.Size = new System.Drawing.Size(109, 495);
            this.listView1.TabIndex = 3;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Addr.";
            this.columnHeader1.Width = 37;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 51;
            // 
            // comboBox_TD_SelList
            // 
            this.comboBox_TD_SelList.FormattingEnabled = true;
            this.comboBox_TD_SelList.Items.AddRange(new object[] {
            "LDS",
            "LAS",
            "LPS",
            "Analog",
            "Safety"});
            this.comboBox_TD_SelList.Location = new System.Drawing.Point(8, 23);
            this.comboBox_TD_SelList.Name = "comboBox_TD_SelList";
            this.comboBox_TD_SelList.Size = new System.Drawing.Size(107, 21);
            this.comboBox_TD_SelList.TabIndex = 1;
            this.comboBox_TD_SelList.Text = "Select List";
            this.toolTip1.SetToolTip(this.comboBox_TD_SelList, "Select List for reading from CoE and showing below");
            this.comboBox_TD_SelList.SelectionChangeCommitted += new System.EventHandler(this.comboBox_TD_SelList_SelectedIndexChanged);
            // 
            // panel_ASI_SlavesRoot
            // 
            this.panel_ASI_SlavesRoot.Controls.Add(this.checkBox_AutoBootInConfigMode);
            this.panel_ASI_SlavesRoot.Controls.Add(this.checkBox_AutoBootInProtMode);
            this.panel_ASI_SlavesRoot.Controls.Add(this.button_DelFromStartUp);
            this.panel_ASI_SlavesRoot.Controls.Add(this.groupBox5);
            this.panel_ASI_SlavesRoot.Controls.Add(this.groupBox4);
            this.panel_ASI_SlavesRoot.Controls.Add(this.groupBox3);
            this.panel_ASI_SlavesRoot.Controls.Add(this.groupBox2);
            this.panel_ASI_SlavesRoot.Controls.Add(this.progressBar_ScanAnalogPDOs);
            this.panel_ASI_SlavesRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ASI_SlavesRoot.Location = new System.Drawing.Point(0, 0);
            this.panel_ASI_SlavesRoot.Name = "panel_ASI_SlavesRoot";
            this.panel_ASI_SlavesRoot.Size = new System.Drawing.Size(970, 575);
            this.panel_ASI_SlavesRoot.TabIndex = 6;
            // 
            // checkBox_AutoBootInConfigMode
            // 
            this.checkBox_AutoBootInConfigMode.AutoSize = true;
            this.checkBox_AutoBootInConfigMode.Location = new System.Drawing.Point(278, 230);
            this.checkBox_AutoBootInConfigMode.Name = "checkBox_AutoBootInConfigMode";
            this.checkBox_AutoBootInConfigMode.Size = new System.Drawing.Size(147, 17);
            this.checkBox_AutoBootInConfigMode.TabIndex = 27;
            this.checkBox_AutoBootInConfigMode.Text = "Auto Boot in Config Mode";
            this.checkBox_AutoBootInConfigMode.UseVisualStyleBackColor = true;
            this.checkBox_AutoBootInConfigMode.CheckedChanged += new System.EventHandler(this.checkBox_AutoBootInConfigMode_CheckedChanged);
            // 
            // checkBox_AutoBootInProtMode
            // 
            this.checkBox_AutoBootInProtMode.AutoSize = true;
            this.checkBox_AutoBootInProtMode.Location = new System.Drawing.Point(278, 206);
            this.checkBox_AutoBootInProtMode.Name = "checkBox_AutoBootInProtMode";
            this.checkBox_AutoBootInProtMode.Size = new System.Drawing.Size(163, 17);
            this.checkBox_AutoBootInProtMode.TabIndex = 26;
            this.checkBox_AutoBootInProtMode.Text = "Auto Boot in Protected Mode";
            this.checkBox_AutoBootInProtMode.UseVisualStyleBackColor = true;
            this.checkBox_AutoBootInProtMode.CheckedChanged += new System.EventHandler(this.checkBox_AutoBootInProtMode_CheckedChanged);
            // 
            // button_DelFromStartUp
            // 
            this.button_DelFromStartUp.Location = new System.Drawing.Point(278, 266);
            this.button_DelFromStartUp.Name = "button_DelFromStartUp";
            this.button_DelFromStartUp.Size = new System.Drawing.Size(148, 48);
            this.button_DelFromStartUp.TabIndex = 25;
            this.button_DelFromStartUp.Text = "Clear StartUp Data";
            this.button_DelFromStartUp.UseVisualStyleBackColor = true;
            this.button_DelFromStartUp.Click += new System.EventHandler(this.button_DelFromStartUp_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button_SettingsToStartUp);
            this.groupBox5.Location = new System.Drawing.Point(265, 98);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(240, 93);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Store Each Slave Settings ...";
            // 
            // button_SettingsToStartUp
            // 
            this.button_SettingsToStartUp.Location = new System.Drawing.Point(13, 25);
            this.button_SettingsToStartUp.Name = "button_SettingsToStartUp";
            this.button_SettingsToStartUp.Size = new System.Drawing.Size(148, 48);
            this.button_SettingsToStartUp.TabIndex = 16;
            this.button_SettingsToStartUp.Text = "To StartUp Data";
            this.button_SettingsToStartUp.UseVisualStyleBackColor = true;
            this.button_SettingsToStartUp.Click += new System.EventHandler(this.button_SettingsToStartUp_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_LoadSettingsFromCoeSettings);
            this.groupBox4.Controls.Add(this.button_LoadFromStartUp);
            this.groupBox4.Controls.Add(this.button_LoadSettingsFromInfoData);
            this.groupBox4.Location = new System.Drawing.Point(10, 98);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(240, 238);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Load Each Slave Settings ...";
            // 
            // button_LoadSettingsFromCoeSettings
            // 
            this.button_LoadSettingsFromCoeSettings.Location = new System.Drawing.Point(13, 97);
            this.button_LoadSettingsFromCoeSettings.Name = "button_LoadSettingsFromCoeSettings";
            this.button_LoadSettingsFromCoeSettings.Size = new System.Drawing.Size(148, 48);
            this.button_LoadSettingsFromCoeSettings.TabIndex = 21;
            this.button_LoadSettingsFromCoeSettings.Text = "From Projected CoE SlaveSettings";
            this.button_LoadSettingsFromCoeSettings.UseVisualStyleBackColor = true;
            this.button_LoadSettingsFromCoeSettings.Click += new System.EventHandler(this.button_LoadSettingsFromCoeSettings_Click);
            // 
            // button_LoadFromStartUp
            // 
            this.button_LoadFromStartUp.Location = new System.Drawing.Point(13, 25);
            this.button_LoadFromStartUp.Name = "button_LoadFromStartUp";
            this.button_LoadFromStartUp.Size = new System.Drawing.Size(148, 48);
            this.button_LoadFromStartUp.TabIndex = 20;
            this.button_LoadFromStartUp.Text = "From StartUp Data";
            this.button_LoadFromStartUp.UseVisualStyleBackColor = true;
            this.button_LoadFromStartUp.Click += new System.EventHandler(this.button_LoadFromStartUp_Click);
            // 
            // button_LoadSettingsFromInfoData
            // 
            this.button_LoadSettingsFromInfoData.Location = new System.Drawing.Point(13, 169);
            this.button_LoadSettingsFromInfoData.Name = "button_LoadSettingsFromInfoData";
            this.button_LoadSettingsFromInfoData.Size = new System.Drawing.Size(148, 48);
            this.button_LoadSettingsFromInfoData.TabIndex = 19;
            this.button_LoadSettingsFromInfoData.Text = "From Projected CoE InfoData";
            this.button_LoadSettingsFromInfoData.UseVisualStyleBackColor = true;
            this.button_LoadSettingsFromInfoData.Click += new System.EventHandler(this.button_LoadSettingsFromInfoData_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_ScanPDO);
            this.groupBox3.Location = new System.Drawing.Point(265, 9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 78);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Analog PDO Assignment:";
            // 
            // button_ScanPDO
            // 
            this.button_ScanPDO.Location = new System.Drawing.Point(13, 30);
            this.button_ScanPDO.Name = "button_ScanPDO";
            this.button_ScanPDO.Size = new System.Drawing.Size(86, 28);
            this.button_ScanPDO.TabIndex = 2;
            this.button_ScanPDO.Text = "Scan";
            this.toolTip1.SetToolTip(this.button_ScanPDO, "Scanning all ASI slaves and assigning ProcessDataObjects (PDO) for each analog sl" +
                    "ave automatically");
            this.button_ScanPDO.UseVisualStyleBackColor = true;
            this.button_ScanPDO.Click += new System.EventHandler(this.button_ScanPDO_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_ShowAllSlaveData);
            this.groupBox2.Controls.Add(this.checkBox_SlaveViewOption);
            this.groupBox2.Location = new System.Drawing.Point(10, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 78);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Viewing Options:";
            // 
            // checkBox_ShowAllSlaveData
            // 
            this.checkBox_ShowAllSlaveData.AutoSize = true;
            this.checkBox_ShowAllSlaveData.Location = new System.Drawing.Point(13, 45);
            this.checkBox_ShowAllSlaveData.Name = "checkBox_ShowAllSlaveData";
            this.checkBox_ShowAllSlaveData.Size = new System.Drawing.Size(161, 17);
            this.checkBox_ShowAllSlaveData.TabIndex = 16;
            this.checkBox_ShowAllSlaveData.Text = "Show All Data In Slave View";
            this.toolTip1.SetToolTip(this.checkBox_ShowAllSlaveData, "Check to see all available slave data at a glance");
            this.checkBox_ShowAllSlaveData.UseVisualStyleBackColor = true;
            this.checkBox_ShowAllSlaveData.CheckedChanged += new System.EventHandler(this.checkBox_ShowAllSlaveData_CheckedChanged);
            // 
            // checkBox_SlaveViewOption
            // 
            this.checkBox_SlaveViewOption.AutoSize = true;
            this.checkBox_SlaveViewOption.Checked = true;
            this.checkBox_SlaveViewOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SlaveViewOption.Location = new System.Drawing.Point(13, 21);
            this.checkBox_SlaveViewOption.Name = "checkBox_SlaveViewOption";
            this.checkBox_SlaveViewOption.Size = new System.Drawing.Size(202, 17);
            this.checkBox_SlaveViewOption.TabIndex = 15;
            this.checkBox_SlaveViewOption.Text = "Hide Not Existing Slaves In TreeView";
            this.checkBox_SlaveViewOption.UseVisualStyleBackColor = true;
            this.checkBox_SlaveViewOption.CheckedChanged += new System.EventHandler(this.checkBox_SlaveViewOption_CheckedChanged);
            // 
            // progressBar_ScanAnalogPDOs
            // 
            this.progressBar_ScanAnalogPDOs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar_ScanAnalogPDOs.Location = new System.Drawing.Point(0, 557);
            this.progressBar_ScanAnalogPDOs.Name = "progressBar_ScanAnalogPDOs";
            this.progressBar_ScanAnalogPDOs.Size = new System.Drawing.Size(970, 18);
            this.progressBar_ScanAnalogPDOs.Step = 1;
            this.progressBar_ScanAnalogPDOs.TabIndex = 3;
            // 
            // panel_AsiSysOverview
            // 
            this.panel_AsiSysOverview.Controls.Add(this.groupBox1);
            this.panel_AsiSysOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AsiSysOverview.Location = new System.Drawing.Point(0, 0);
            this.panel_AsiSysOverview.Name = "panel_AsiSysOverview";
            this.panel_AsiSysOverview.Size = new System.Drawing.Size(970, 575);
            this.panel_AsiSysOverview.TabIndex = 3;
            this.panel_AsiSysOverview.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.ContextMenuStrip = this.contextMenuStrip_SystemOverview;
            this.groupBox1.Controls.Add(this.flowLayoutPanel2);
            this.groupBox1.Controls.Add(this.slaveProcessDataControl_Slave0);
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(951, 558);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ASI System Overview";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.panel2);
            this.flowLayoutPanel2.Controls.Add(this.panel3);
            this.flowLayoutPanel2.Controls.Add(this.panel4);
            this.flowLayoutPanel2.Controls.Add(this.panel5);
            this.flowLayoutPanel2.Controls.Add(this.panel6);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(5, 530);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(939, 24);
            this.flowLayoutPanel2.TabIndex = 123;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label_DPA);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(124, 16);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AsiExtensionCtrl.Properties.Resources.green_big;
            this.pictureBox1.InitialImage = global::AsiExtensionCtrl.Properties.Resources.green_big;
            this.pictureBox1.Location = new System.Drawing.Point(1, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // label_DPA
            // 
            this.label_DPA.AutoSize = true;
            this.label_DPA.Location = new System.Drawing.Point(17, 0);
            this.label_DPA.Name = "label_DPA";
            this.label_DPA.Size = new System.Drawing.Size(106, 13);
            this.label_DPA.TabIndex = 2;
            this.label_DPA.Text = "Projected and Active";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.label_DNP);
            this.panel2.Location = new System.Drawing.Point(133, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(155, 16);
            this.panel2.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AsiExtensionCtrl.Properties.Resources.yellow_big;
            this.pictureBox2.InitialImage = global::AsiExtensionCtrl.Properties.Resources.yellow_big;
            this.pictureBox2.Location = new System.Drawing.Point(1, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 15);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // label_DNP
            // 
            this.label_DNP.AutoSize = true;
            this.label_DNP.Location = new System.Drawing.Point(17, 0);
            this.label_DNP.Name = "label_DNP";
            this.label_DNP.Size = new System.Drawing.Size(138, 13);
            this.label_DNP.TabIndex = 4;
            this.label_DNP.Text = "Detected, but not Projected";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.label_PND);
            this.panel3.Location = new System.Drawing.Point(294, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(155, 16);
            this.panel3.TabIndex = 2;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::AsiExtensionCtrl.Properties.Resources.red_big;
            this.pictureBox3.InitialImage = global::AsiExtensionCtrl.Properties.Resources.red_big;
            this.pictureBox3.Location = new System.Drawing.Point(1, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 15);
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // label_PND
            // 
            this.label_PND.AutoSize = true;
            this.label_PND.Location = new System.Drawing.Point(17, 0);
            this.label_PND.Name = "label_PND";
            this.label_PND.Size = new System.Drawing.Size(138, 13);
            this.label_PND.TabIndex = 6;
            this.label_PND.Text = "Projected, but not Detected";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pictureBox4);
            this.panel4.Controls.Add(this.label_NEX);
            this.panel4.Location = new System.Drawing.Point(455, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(80, 16);
            this.panel4.TabIndex = 3;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::AsiExtensionCtrl.Properties.Resources.gray_big;
            this.pictureBox4.InitialImage = global::AsiExtensionCtrl.Properties.Resources.gray_big;
            this.pictureBox4.Location = new System.Drawing.Point(1, 1);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 15);
            this.pictureBox4.TabIndex = 9;
            this.pictureBox4.TabStop = false;
            // 
            // label_NEX
            // 
            this.label_NEX.AutoSize = true;
            this.label_NEX.Location = new System.Drawing.Point(17, 0);
            this.label_NEX.Name = "label_NEX";
            this.label_NEX.Size = new System.Drawing.Size(63, 13);
            this.label_NEX.TabIndex = 8;
            this.label_NEX.Text = "Not Existing";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.slaveProcessDataControl21);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Location = new System.Drawing.Point(541, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(156, 18);
            this.panel5.TabIndex = 4;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(52, 1);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(103, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "Projected at StartUp";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.slaveProcessDataControl22);
            this.panel6.Controls.Add(this.label32);
            this.panel6.Location = new System.Drawing.Point(703, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(142, 18);
            this.panel6.TabIndex = 5;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(52, 1);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(88, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "Settings Modified";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(6, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel_A);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel_B);
            this.splitContainer1.Size = new System.Drawing.Size(938, 451);
            this.splitContainer1.SplitterDistance = 458;
            this.splitContainer1.TabIndex = 118;
            // 
            // flowLayoutPanel_A
            // 
            this.flowLayoutPanel_A.AutoScroll = true;
            this.flowLayoutPanel_A.ContextMenuStrip = this.contextMenuStrip_SystemOverview;
            this.flowLayoutPanel_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_A.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_A.Name = "flowLayoutPanel_A";
            this.flowLayoutPanel_A.Size = new System.Drawing.Size(458, 451);
            this.flowLayoutPanel_A.TabIndex = 116;
            // 
            // flowLayoutPanel_B
            // 
            this.flowLayoutPanel_B.AutoScroll = true;
            this.flowLayoutPanel_B.ContextMenuStrip = this.contextMenuStrip_SystemOverview;
            this.flowLayoutPanel_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_B.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_B.Name = "flowLayoutPanel_B";
            this.flowLayoutPanel_B.Size = new System.Drawing.Size(476, 451);
            this.flowLayoutPanel_B.TabIndex = 0;
            // 
            // panel_ASI_Slaves
            // 
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_CmdItfChangeAddr);
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_CmdItfCmd);
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_SlaveBasicInfo);
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_SlaveInfoData);
            this.panel_ASI_Slaves.Controls.Add(this.label29);
            this.panel_ASI_Slaves.Controls.Add(this.comboBox_AnalogPDO);
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_SlaveSettings);
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_StringCmd);
            this.panel_ASI_Slaves.Controls.Add(this.checkBox_Hex);
            this.panel_ASI_Slaves.Controls.Add(this.groupBox_SlaveDiagData);
            this.panel_ASI_Slaves.Controls.Add(this.comboBox_SlaveDataViewSelect);
            this.panel_ASI_Slaves.Controls.Add(this.label_SlaveInfo);
            this.panel_ASI_Slaves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ASI_Slaves.Location = new System.Drawing.Point(0, 0);
            this.panel_ASI_Slaves.Name = "panel_ASI_Slaves";
            this.panel_ASI_Slaves.Size = new System.Drawing.Size(970, 575);
            this.panel_ASI_Slaves.TabIndex = 5;
            // 
            // groupBox_CmdItfChangeAddr
            // 
            this.groupBox_CmdItfChangeAddr.Controls.Add(this.button_DoChangeAddr);
            this.groupBox_CmdItfChangeAddr.Controls.Add(this.comboBox_NewSlaveAddr);
            this.groupBox_CmdItfChangeAddr.Controls.Add(this.textBox_ActSlaveAddr);
            this.groupBox_CmdItfChangeAddr.Controls.Add(this.label2);
            this.groupBox_CmdItfChangeAddr.Controls.Add(this.label1);
            this.groupBox_CmdItfChangeAddr.Location = new System.Drawing.Point(265, 307);
            this.groupBox_CmdItfChangeAddr.Name = "groupBox_CmdItfChangeAddr";
            this.groupBox_CmdItfChangeAddr.Size = new System.Drawing.Size(240, 127);
            this.groupBox_CmdItfChangeAddr.TabIndex = 5;
            this.groupBox_CmdItfChangeAddr.TabStop = false;
            this.groupBox_CmdItfChangeAddr.Text = "Change Address";
            // 
            // button_DoChangeAddr
            // 
            this.button_DoChangeAddr.Location = new System.Drawing.Point(145, 89);
            this.button_DoChangeAddr.Name = "button_DoChangeAddr";
            this.button_DoChangeAddr.Size = new System.Drawing.Size(75, 23);
            this.button_DoChangeAddr.TabIndex = 1;
            this.button_DoChangeAddr.Text = "Change";
            this.button_DoChangeAddr.UseVisualStyleBackColor = true;
            this.button_DoChangeAddr.Click += new System.EventHandler(this.button_DoChangeAddr_Click);
            // 
            // comboBox_NewSlaveAddr
            // 
            this.comboBox_NewSlaveAddr.FormattingEnabled = true;
            this.comboBox_NewSlaveAddr.Location = new System.Drawing.Point(145, 55);
            this.comboBox_NewSlaveAddr.Name = "comboBox_NewSlaveAddr";
            this.comboBox_NewSlaveAddr.Size = new System.Drawing.Size(77, 21);
            this.comboBox_NewSlaveAddr.TabIndex = 0;
            this.comboBox_NewSlaveAddr.SelectionChangeCommitted += new System.EventHandler(this.comboBox_NewSlaveAddr_SelectionChangeCommitted);
            this.comboBox_NewSlaveAddr.Leave += new System.EventHandler(this.comboBox_NewSlaveAddr_SelectionChangeCommitted);
            this.comboBox_NewSlaveAddr.TextChanged += new System.EventHandler(this.comboBox_NewSlaveAddr_TextChanged);
            // 
            // textBox_ActSlaveAddr
            // 
            this.textBox_ActSlaveAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_ActSlaveAddr.Location = new System.Drawing.Point(145, 26);
            this.textBox_ActSlaveAddr.Name = "textBox_ActSlaveAddr";
            this.textBox_ActSlaveAddr.ReadOnly = true;
            this.textBox_ActSlaveAddr.Size = new System.Drawing.Size(60, 20);
            this.textBox_ActSlaveAddr.TabIndex = 2;
            this.textBox_ActSlaveAddr.TabStop = false;
            this.textBox_ActSlaveAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "New Address:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Actually Address:";
            // 
            // groupBox_CmdItfCmd
            // 
            this.groupBox_CmdItfCmd.Controls.Add(this.textBox_CmdItfCmdPara);
            this.groupBox_CmdItfCmd.Controls.Add(this.button_CmdItfCmdStart);
            this.groupBox_CmdItfCmd.Controls.Add(this.textBox_CmdItfCmdTargetAddr);
            this.groupBox_CmdItfCmd.Controls.Add(this.label4);
            this.groupBox_CmdItfCmd.Controls.Add(this.label5);
            this.groupBox_CmdItfCmd.Location = new System.Drawing.Point(522, 217);
            this.groupBox_CmdItfCmd.Name = "groupBox_CmdItfCmd";
            this.groupBox_CmdItfCmd.Size = new System.Drawing.Size(240, 126);
            this.groupBox_CmdItfCmd.TabIndex = 7;
            this.groupBox_CmdItfCmd.TabStop = false;
            this.groupBox_CmdItfCmd.Text = "Write Parameter";
            // 
            // textBox_CmdItfCmdPara
            // 
            this.textBox_CmdItfCmdPara.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CmdItfCmdPara.Location = new System.Drawing.Point(146, 53);
            this.textBox_CmdItfCmdPara.Name = "textBox_CmdItfCmdPara";
            this.textBox_CmdItfCmdPara.Size = new System.Drawing.Size(51, 20);
            this.textBox_CmdItfCmdPara.TabIndex = 0;
            this.textBox_CmdItfCmdPara.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_CmdItfCmdPara.TextChanged += new System.EventHandler(this.textBox_CmdItfCmdPara_TextChanged);
            // 
            // button_CmdItfCmdStart
            // 
            this.button_CmdItfCmdStart.Location = new System.Drawing.Point(144, 89);
            this.button_CmdItfCmdStart.Name = "button_CmdItfCmdStart";
            this.button_CmdItfCmdStart.Size = new System.Drawing.Size(75, 23);
            this.button_CmdItfCmdStart.TabIndex = 1;
            this.button_CmdItfCmdStart.Text = "Start";
            this.button_CmdItfCmdStart.UseVisualStyleBackColor = true;
            this.button_CmdItfCmdStart.Click += new System.EventHandler(this.button_CmdItfCmdStart_Click);
            // 
            // textBox_CmdItfCmdTargetAddr
            // 
            this.textBox_CmdItfCmdTargetAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CmdItfCmdTargetAddr.Location = new System.Drawing.Point(146, 26);
            this.textBox_CmdItfCmdTargetAddr.Name = "textBox_CmdItfCmdTargetAddr";
            this.textBox_CmdItfCmdTargetAddr.ReadOnly = true;
            this.textBox_CmdItfCmdTargetAddr.Size = new System.Drawing.Size(51, 20);
            this.textBox_CmdItfCmdTargetAddr.TabIndex = 2;
            this.textBox_CmdItfCmdTargetAddr.TabStop = false;
            this.textBox_CmdItfCmdTargetAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Parameter:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Target Address:";
            // 
            // groupBox_SlaveBasicInfo
            // 
            this.groupBox_SlaveBasicInfo.Controls.Add(this.textBox_SlaveProfile);
            this.groupBox_SlaveBasicInfo.Controls.Add(this.label30);
            this.groupBox_SlaveBasicInfo.Location = new System.Drawing.Point(8, 107);
            this.groupBox_SlaveBasicInfo.Name = "groupBox_SlaveBasicInfo";
            this.groupBox_SlaveBasicInfo.Size = new System.Drawing.Size(240, 79);
            this.groupBox_SlaveBasicInfo.TabIndex = 1;
            this.groupBox_SlaveBasicInfo.TabStop = false;
            this.groupBox_SlaveBasicInfo.Text = "Basic Information";
            // 
            // textBox_SlaveProfile
            // 
            this.textBox_SlaveProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveProfile.Location = new System.Drawing.Point(158, 25);
            this.textBox_SlaveProfile.Name = "textBox_SlaveProfile";
            this.textBox_SlaveProfile.ReadOnly = true;
            this.textBox_SlaveProfile.Size = new System.Drawing.Size(56, 20);
            this.textBox_SlaveProfile.TabIndex = 9;
            this.textBox_SlaveProfile.TabStop = false;
            this.textBox_SlaveProfile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 27);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(69, 13);
            this.label30.TabIndex = 8;
            this.label30.Text = "Slave Profile:";
            // 
            // groupBox_SlaveInfoData
            // 
            this.groupBox_SlaveInfoData.Controls.Add(this.textBox_InfoParameter);
            this.groupBox_SlaveInfoData.Controls.Add(this.textBox_InfoExtIdCode2);
            this.groupBox_SlaveInfoData.Controls.Add(this.textBox_InfoExtIdCode1);
            this.groupBox_SlaveInfoData.Controls.Add(this.textBox_InfoIdCode);
            this.groupBox_SlaveInfoData.Controls.Add(this.textBox_InfoIoConfig);
            this.groupBox_SlaveInfoData.Controls.Add(this.label10);
            this.groupBox_SlaveInfoData.Controls.Add(this.label11);
            this.groupBox_SlaveInfoData.Controls.Add(this.label12);
            this.groupBox_SlaveInfoData.Controls.Add(this.label13);
            this.groupBox_SlaveInfoData.Controls.Add(this.label14);
            this.groupBox_SlaveInfoData.Location = new System.Drawing.Point(8, 199);
            this.groupBox_SlaveInfoData.Name = "groupBox_SlaveInfoData";
            this.groupBox_SlaveInfoData.Size = new System.Drawing.Size(240, 162);
            this.groupBox_SlaveInfoData.TabIndex = 2;
            this.groupBox_SlaveInfoData.TabStop = false;
            this.groupBox_SlaveInfoData.Text = "Slave Info Data";
            // 
            // textBox_InfoParameter
            // 
            this.textBox_InfoParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_InfoParameter.Location = new System.Drawing.Point(179, 123);
            this.textBox_InfoParameter.Name = "textBox_InfoParameter";
            this.textBox_InfoParameter.ReadOnly = true;
            this.textBox_InfoParameter.Size = new System.Drawing.Size(35, 20);
            this.textBox_InfoParameter.TabIndex = 11;
            this.textBox_InfoParameter.TabStop = false;
            this.textBox_InfoParameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_InfoExtIdCode2
            // 
            this.textBox_InfoExtIdCode2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_InfoExtIdCode2.Location = new System.Drawing.Point(179, 99);
            this.textBox_InfoExtIdCode2.Name = "textBox_InfoExtIdCode2";
            this.textBox_InfoExtIdCode2.ReadOnly = true;
            this.textBox_InfoExtIdCode2.Size = new System.Drawing.Size(35, 20);
            this.textBox_InfoExtIdCode2.TabIndex = 10;
            this.textBox_InfoExtIdCode2.TabStop = false;
            this.textBox_InfoExtIdCode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_InfoExtIdCode1
            // 
            this.textBox_InfoExtIdCode1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_InfoExtIdCode1.Location = new System.Drawing.Point(179, 74);
            this.textBox_InfoExtIdCode1.Name = "textBox_InfoExtIdCode1";
            this.textBox_InfoExtIdCode1.ReadOnly = true;
            this.textBox_InfoExtIdCode1.Size = new System.Drawing.Size(35, 20);
            this.textBox_InfoExtIdCode1.TabIndex = 9;
            this.textBox_InfoExtIdCode1.TabStop = false;
            this.textBox_InfoExtIdCode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_InfoIdCode
            // 
            this.textBox_InfoIdCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_InfoIdCode.Location = new System.Drawing.Point(179, 49);
            this.textBox_InfoIdCode.Name = "textBox_InfoIdCode";
            this.textBox_InfoIdCode.ReadOnly = true;
            this.textBox_InfoIdCode.Size = new System.Drawing.Size(35, 20);
            this.textBox_InfoIdCode.TabIndex = 8;
            this.textBox_InfoIdCode.TabStop = false;
            this.textBox_InfoIdCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_InfoIoConfig
            // 
            this.textBox_InfoIoConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_InfoIoConfig.Location = new System.Drawing.Point(179, 24);
            this.textBox_InfoIoConfig.Name = "textBox_InfoIoConfig";
            this.textBox_InfoIoConfig.ReadOnly = true;
            this.textBox_InfoIoConfig.Size = new System.Drawing.Size(35, 20);
            this.textBox_InfoIoConfig.TabIndex = 7;
            this.textBox_InfoIoConfig.TabStop = false;
            this.textBox_InfoIoConfig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 127);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Parameter:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 102);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "Extended ID Code 2:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Extended ID Code 1:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "ID Code:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "IO Configuration:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 41);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(126, 13);
            this.label29.TabIndex = 11;
            this.label29.Text = "Analog PDO Assignment:";
            // 
            // comboBox_AnalogPDO
            // 
            this.comboBox_AnalogPDO.FormattingEnabled = true;
            this.comboBox_AnalogPDO.Items.AddRange(new object[] {
            "No PDO",
            "IN",
            "OUT",
            "IN-OUT"});
            this.comboBox_AnalogPDO.Location = new System.Drawing.Point(174, 38);
            this.comboBox_AnalogPDO.Name = "comboBox_AnalogPDO";
            this.comboBox_AnalogPDO.Size = new System.Drawing.Size(75, 21);
            this.comboBox_AnalogPDO.TabIndex = 8;
            this.comboBox_AnalogPDO.SelectionChangeCommitted += new System.EventHandler(this.comboBox_AnalogPDO_SelectionChangeCommitted);
            // 
            // groupBox_SlaveSettings
            // 
            this.groupBox_SlaveSettings.ContextMenuStrip = this.contextMenuStrip_SlaveSettings;
            this.groupBox_SlaveSettings.Controls.Add(this.checkBox_SettExtIdCode2Active);
            this.groupBox_SlaveSettings.Controls.Add(this.checkBox_SettExtIdCode1Active);
            this.groupBox_SlaveSettings.Controls.Add(this.checkBox_SettIdCodeActive);
            this.groupBox_SlaveSettings.Controls.Add(this.checkBox_SettIoConfigActive);
            this.groupBox_SlaveSettings.Controls.Add(this.checkBox_SlaveSettingsActive);
            this.groupBox_SlaveSettings.Controls.Add(this.label31);
            this.groupBox_SlaveSettings.Controls.Add(this.textBox_SettParameter);
            this.groupBox_SlaveSettings.Controls.Add(this.textBox_SettExtIdCode2);
            this.groupBox_SlaveSettings.Controls.Add(this.textBox_SettExtIdCode1);
            this.groupBox_SlaveSettings.Controls.Add(this.textBox_SettIdCode);
            this.groupBox_SlaveSettings.Controls.Add(this.textBox_SettIoConfig);
            this.groupBox_SlaveSettings.Controls.Add(this.label9);
            this.groupBox_SlaveSettings.Controls.Add(this.label8);
            this.groupBox_SlaveSettings.Controls.Add(this.label7);
            this.groupBox_SlaveSettings.Controls.Add(this.label6);
            this.groupBox_SlaveSettings.Controls.Add(this.label3);
            this.groupBox_SlaveSettings.Location = new System.Drawing.Point(8, 372);
            this.groupBox_SlaveSettings.Name = "groupBox_SlaveSettings";
            this.groupBox_SlaveSettings.Size = new System.Drawing.Size(240, 184);
            this.groupBox_SlaveSettings.TabIndex = 3;
            this.groupBox_SlaveSettings.TabStop = false;
            this.groupBox_SlaveSettings.Tag = "0";
            this.groupBox_SlaveSettings.Text = "Slave Settings";
            this.toolTip1.SetToolTip(this.groupBox_SlaveSettings, "Modify settings and Apply  or use context menu to load/store Settings ");
            // 
            // contextMenuStrip_SlaveSettings
            // 
            this.contextMenuStrip_SlaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFromStartUpToolStripMenuItem,
            this.loadFromCoESlaveSettingsToolStripMenuItem,
            this.loadFromCoEInfoDataToolStripMenuItem,
            this.toStoreToStartUpToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copySettingsToolStripMenuItem,
            this.pasteSettingsToolStripMenuItem});
            this.contextMenuStrip_SlaveSettings.Name = "contextMenuStrip_SlaveSettings";
            this.contextMenuStrip_SlaveSettings.Size = new System.Drawing.Size(218, 142);
            // 
            // loadFromStartUpToolStripMenuItem
            // 
            this.loadFromStartUpToolStripMenuItem.Name = "loadFromStartUpToolStripMenuItem";
            this.loadFromStartUpToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.loadFromStartUpToolStripMenuItem.Text = "Load From StartUp";
            this.loadFromStartUpToolStripMenuItem.Click += new System.EventHandler(this.loadFromStartUpToolStripMenuItem_Click);
            // 
            // loadFromCoESlaveSettingsToolStripMenuItem
            // 
            this.loadFromCoESlaveSettingsToolStripMenuItem.Name = "loadFromCoESlaveSettingsToolStripMenuItem";
            this.loadFromCoESlaveSettingsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.loadFromCoESlaveSettingsToolStripMenuItem.Text = "Load From CoE Slave Settings";
            this.loadFromCoESlaveSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadFromCoESlaveSettingsToolStripMenuItem_Click);
            // 
            // loadFromCoEInfoDataToolStripMenuItem
            // 
            this.loadFromCoEInfoDataToolStripMenuItem.Name = "loadFromCoEInfoDataToolStripMenuItem";
            this.loadFromCoEInfoDataToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.loadFromCoEInfoDataToolStripMenuItem.Text = "Load From CoE Info Data";
            this.loadFromCoEInfoDataToolStripMenuItem.Click += new System.EventHandler(this.loadFromCoEInfoDataToolStripMenuItem_Click);
            // 
            // toStoreToStartUpToolStripMenuItem
            // 
            this.toStoreToStartUpToolStripMenuItem.Name = "toStoreToStartUpToolStripMenuItem";
            this.toStoreToStartUpToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toStoreToStartUpToolStripMenuItem.Text = "Store To StartUp";
            this.toStoreToStartUpToolStripMenuItem.Click += new System.EventHandler(this.toStoreToStartUpToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(214, 6);
            // 
            // copySettingsToolStripMenuItem
            // 
            this.copySettingsToolStripMenuItem.Name = "copySettingsToolStripMenuItem";
            this.copySettingsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.copySettingsToolStripMenuItem.Text = "Copy Settings";
            this.copySettingsToolStripMenuItem.Click += new System.EventHandler(this.copySettingsToolStripMenuItem_Click);
            // 
            // pasteSettingsToolStripMenuItem
            // 
            this.pasteSettingsToolStripMenuItem.Enabled = false;
            this.pasteSettingsToolStripMenuItem.Name = "pasteSettingsToolStripMenuItem";
            this.pasteSettingsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.pasteSettingsToolStripMenuItem.Text = "Paste Settings";
            this.pasteSettingsToolStripMenuItem.Click += new System.EventHandler(this.pasteSettingsToolStripMenuItem_Click);
            // 
            // checkBox_SettExtIdCode2Active
            // 
            this.checkBox_SettExtIdCode2Active.AutoSize = true;
            this.checkBox_SettExtIdCode2Active.Location = new System.Drawing.Point(218, 127);
            this.checkBox_SettExtIdCode2Active.Name = "checkBox_SettExtIdCode2Active";
            this.checkBox_SettExtIdCode2Active.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SettExtIdCode2Active.TabIndex = 9;
            this.checkBox_SettExtIdCode2Active.Tag = "3";
            this.checkBox_SettExtIdCode2Active.UseVisualStyleBackColor = true;
            this.checkBox_SettExtIdCode2Active.CheckedChanged += new System.EventHandler(this.FormControl_SlaveSettingsChanged);
            // 
            // checkBox_SettExtIdCode1Active
            // 
            this.checkBox_SettExtIdCode1Active.AutoSize = true;
            this.checkBox_SettExtIdCode1Active.Location = new System.Drawing.Point(218, 102);
            this.checkBox_SettExtIdCode1Active.Name = "checkBox_SettExtIdCode1Active";
            this.checkBox_SettExtIdCode1Active.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SettExtIdCode1Active.TabIndex = 8;
            this.checkBox_SettExtIdCode1Active.Tag = "2";
            this.checkBox_SettExtIdCode1Active.UseVisualStyleBackColor = true;
            this.checkBox_SettExtIdCode1Active.CheckedChanged += new System.EventHandler(this.FormControl_SlaveSettingsChanged);
            // 
            // checkBox_SettIdCodeActive
            // 
            this.checkBox_SettIdCodeActive.AutoSize = true;
            this.checkBox_SettIdCodeActive.Location = new System.Drawing.Point(218, 78);
            this.checkBox_SettIdCodeActive.Name = "checkBox_SettIdCodeActive";
            this.checkBox_SettIdCodeActive.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SettIdCodeActive.TabIndex = 7;
            this.checkBox_SettIdCodeActive.Tag = "1";
            this.checkBox_SettIdCodeActive.UseVisualStyleBackColor = true;
            this.checkBox_SettIdCodeActive.CheckedChanged += new System.EventHandler(this.FormControl_SlaveSettingsChanged);
            // 
            // checkBox_SettIoConfigActive
            // 
            this.checkBox_SettIoConfigActive.AutoSize = true;
            this.checkBox_SettIoConfigActive.BackColor = System.Drawing.SystemColors.Control;
            this.checkBox_SettIoConfigActive.Location = new System.Drawing.Point(218, 53);
            this.checkBox_SettIoConfigActive.Name = "checkBox_SettIoConfigActive";
            this.checkBox_SettIoConfigActive.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SettIoConfigActive.TabIndex = 6;
            this.checkBox_SettIoConfigActive.Tag = "0";
            this.checkBox_SettIoConfigActive.UseVisualStyleBackColor = false;
            this.checkBox_SettIoConfigActive.CheckedChanged += new System.EventHandler(this.FormControl_SlaveSettingsChanged);
            // 
            // checkBox_SlaveSettingsActive
            // 
            this.checkBox_SlaveSettingsActive.AutoSize = true;
            this.checkBox_SlaveSettingsActive.Location = new System.Drawing.Point(190, 27);
            this.checkBox_SlaveSettingsActive.Name = "checkBox_SlaveSettingsActive";
            this.checkBox_SlaveSettingsActive.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SlaveSettingsActive.TabIndex = 0;
            this.checkBox_SlaveSettingsActive.Tag = "5";
            this.checkBox_SlaveSettingsActive.UseVisualStyleBackColor = true;
            this.checkBox_SlaveSettingsActive.CheckedChanged += new System.EventHandler(this.FormControl_SlaveSettingsChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 27);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(78, 13);
            this.label31.TabIndex = 12;
            this.label31.Text = "Settings Active";
            // 
            // textBox_SettParameter
            // 
            this.textBox_SettParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SettParameter.Location = new System.Drawing.Point(179, 148);
            this.textBox_SettParameter.Name = "textBox_SettParameter";
            this.textBox_SettParameter.Size = new System.Drawing.Size(35, 20);
            this.textBox_SettParameter.TabIndex = 5;
            this.textBox_SettParameter.Tag = "4";
            this.textBox_SettParameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_SettParameter, "0..15");
            this.textBox_SettParameter.TextChanged += new System.EventHandler(this.textBox_SlaveSettingsChanged);
            // 
            // textBox_SettExtIdCode2
            // 
            this.textBox_SettExtIdCode2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SettExtIdCode2.Location = new System.Drawing.Point(179, 124);
            this.textBox_SettExtIdCode2.Name = "textBox_SettExtIdCode2";
            this.textBox_SettExtIdCode2.Size = new System.Drawing.Size(35, 20);
            this.textBox_SettExtIdCode2.TabIndex = 4;
            this.textBox_SettExtIdCode2.Tag = "3";
            this.textBox_SettExtIdCode2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_SettExtIdCode2, "0..15");
            this.textBox_SettExtIdCode2.TextChanged += new System.EventHandler(this.textBox_SlaveSettingsChanged);
            // 
            // textBox_SettExtIdCode1
            // 
            this.textBox_SettExtIdCode1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SettExtIdCode1.Location = new System.Drawing.Point(179, 99);
            this.textBox_SettExtIdCode1.Name = "textBox_SettExtIdCode1";
            this.textBox_SettExtIdCode1.Size = new System.Drawing.Size(35, 20);
            this.textBox_SettExtIdCode1.TabIndex = 3;
            this.textBox_SettExtIdCode1.Tag = "2";
            this.textBox_SettExtIdCode1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_SettExtIdCode1, "0..15");
            this.textBox_SettExtIdCode1.TextChanged += new System.EventHandler(this.textBox_SlaveSettingsChanged);
            // 
            // textBox_SettIdCode
            // 
            this.textBox_SettIdCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SettIdCode.Location = new System.Drawing.Point(179, 74);
            this.textBox_SettIdCode.Name = "textBox_SettIdCode";
            this.textBox_SettIdCode.Size = new System.Drawing.Size(35, 20);
            this.textBox_SettIdCode.TabIndex = 2;
            this.textBox_SettIdCode.Tag = "1";
            this.textBox_SettIdCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_SettIdCode, "0..15");
            this.textBox_SettIdCode.TextChanged += new System.EventHandler(this.textBox_SlaveSettingsChanged);
            // 
            // textBox_SettIoConfig
            // 
            this.textBox_SettIoConfig.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SettIoConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SettIoConfig.Location = new System.Drawing.Point(179, 49);
            this.textBox_SettIoConfig.Name = "textBox_SettIoConfig";
            this.textBox_SettIoConfig.Size = new System.Drawing.Size(35, 20);
            this.textBox_SettIoConfig.TabIndex = 1;
            this.textBox_SettIoConfig.Tag = "0";
            this.textBox_SettIoConfig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_SettIoConfig, "0..15");
            this.textBox_SettIoConfig.TextChanged += new System.EventHandler(this.textBox_SlaveSettingsChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Parameter:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Extended ID Code 2:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Extended ID Code 1:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "ID Code:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "IO Configuration:";
            // 
            // groupBox_StringCmd
            // 
            this.groupBox_StringCmd.Controls.Add(this.comboBox_StringCmdCommand);
            this.groupBox_StringCmd.Controls.Add(this.label27);
            this.groupBox_StringCmd.Controls.Add(this.textBox_StringCmdData);
            this.groupBox_StringCmd.Controls.Add(this.button_StringCmdStart);
            this.groupBox_StringCmd.Controls.Add(this.textBox_StringCmdAddr);
            this.groupBox_StringCmd.Controls.Add(this.label25);
            this.groupBox_StringCmd.Controls.Add(this.label26);
            this.groupBox_StringCmd.Location = new System.Drawing.Point(522, 33);
            this.groupBox_StringCmd.Name = "groupBox_StringCmd";
            this.groupBox_StringCmd.Size = new System.Drawing.Size(240, 169);
            this.groupBox_StringCmd.TabIndex = 6;
            this.groupBox_StringCmd.TabStop = false;
            this.groupBox_StringCmd.Text = "String Command";
            // 
            // comboBox_StringCmdCommand
            // 
            this.comboBox_StringCmdCommand.FormattingEnabled = true;
            this.comboBox_StringCmdCommand.Location = new System.Drawing.Point(98, 54);
            this.comboBox_StringCmdCommand.Name = "comboBox_StringCmdCommand";
            this.comboBox_StringCmdCommand.Size = new System.Drawing.Size(128, 21);
            this.comboBox_StringCmdCommand.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 57);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(57, 13);
            this.label27.TabIndex = 7;
            this.label27.Text = "Command:";
            // 
            // textBox_StringCmdData
            // 
            this.textBox_StringCmdData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_StringCmdData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StringCmdData.Location = new System.Drawing.Point(98, 83);
            this.textBox_StringCmdData.Multiline = true;
            this.textBox_StringCmdData.Name = "textBox_StringCmdData";
            this.textBox_StringCmdData.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox_StringCmdData.Size = new System.Drawing.Size(128, 35);
            this.textBox_StringCmdData.TabIndex = 1;
            this.textBox_StringCmdData.WordWrap = false;
            // 
            // button_StringCmdStart
            // 
            this.button_StringCmdStart.Location = new System.Drawing.Point(98, 128);
            this.button_StringCmdStart.Name = "button_StringCmdStart";
            this.button_StringCmdStart.Size = new System.Drawing.Size(76, 23);
            this.button_StringCmdStart.TabIndex = 2;
            this.button_StringCmdStart.Text = "Start";
            this.button_StringCmdStart.UseVisualStyleBackColor = true;
            this.button_StringCmdStart.Click += new System.EventHandler(this.button_StringCmdStart_Click);
            // 
            // textBox_StringCmdAddr
            // 
            this.textBox_StringCmdAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StringCmdAddr.Location = new System.Drawing.Point(98, 26);
            this.textBox_StringCmdAddr.Name = "textBox_StringCmdAddr";
            this.textBox_StringCmdAddr.ReadOnly = true;
            this.textBox_StringCmdAddr.Size = new System.Drawing.Size(52, 20);
            this.textBox_StringCmdAddr.TabIndex = 2;
            this.textBox_StringCmdAddr.TabStop = false;
            this.textBox_StringCmdAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 87);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(33, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "Data:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 28);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(82, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Target Address:";
            // 
            // checkBox_Hex
            // 
            this.checkBox_Hex.AutoSize = true;
            this.checkBox_Hex.Location = new System.Drawing.Point(7, 576);
            this.checkBox_Hex.Name = "checkBox_Hex";
            this.checkBox_Hex.Size = new System.Drawing.Size(85, 17);
            this.checkBox_Hex.TabIndex = 9;
            this.checkBox_Hex.Text = "hexadecimal";
            this.checkBox_Hex.UseVisualStyleBackColor = true;
            this.checkBox_Hex.Click += new System.EventHandler(this.checkBox_Hex_CheckedChanged);
            // 
            // groupBox_SlaveDiagData
            // 
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData8);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData7);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData6);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData5);
            this.groupBox_SlaveDiagData.Controls.Add(this.label20);
            this.groupBox_SlaveDiagData.Controls.Add(this.label21);
            this.groupBox_SlaveDiagData.Controls.Add(this.label22);
            this.groupBox_SlaveDiagData.Controls.Add(this.label23);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData4);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData3);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData2);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData1);
            this.groupBox_SlaveDiagData.Controls.Add(this.textBox_SlaveData0);
            this.groupBox_SlaveDiagData.Controls.Add(this.label15);
            this.groupBox_SlaveDiagData.Controls.Add(this.label16);
            this.groupBox_SlaveDiagData.Controls.Add(this.label17);
            this.groupBox_SlaveDiagData.Controls.Add(this.label18);
            this.groupBox_SlaveDiagData.Controls.Add(this.label19);
            this.groupBox_SlaveDiagData.Location = new System.Drawing.Point(265, 33);
            this.groupBox_SlaveDiagData.Name = "groupBox_SlaveDiagData";
            this.groupBox_SlaveDiagData.Size = new System.Drawing.Size(240, 262);
            this.groupBox_SlaveDiagData.TabIndex = 4;
            this.groupBox_SlaveDiagData.TabStop = false;
            this.groupBox_SlaveDiagData.Text = "Slave Diag Data";
            // 
            // textBox_SlaveData8
            // 
            this.textBox_SlaveData8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData8.Location = new System.Drawing.Point(179, 224);
            this.textBox_SlaveData8.Name = "textBox_SlaveData8";
            this.textBox_SlaveData8.ReadOnly = true;
            this.textBox_SlaveData8.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData8.TabIndex = 19;
            this.textBox_SlaveData8.TabStop = false;
            this.textBox_SlaveData8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData7
            // 
            this.textBox_SlaveData7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData7.Location = new System.Drawing.Point(179, 199);
            this.textBox_SlaveData7.Name = "textBox_SlaveData7";
            this.textBox_SlaveData7.ReadOnly = true;
            this.textBox_SlaveData7.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData7.TabIndex = 18;
            this.textBox_SlaveData7.TabStop = false;
            this.textBox_SlaveData7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData6
            // 
            this.textBox_SlaveData6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData6.Location = new System.Drawing.Point(179, 174);
            this.textBox_SlaveData6.Name = "textBox_SlaveData6";
            this.textBox_SlaveData6.ReadOnly = true;
            this.textBox_SlaveData6.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData6.TabIndex = 17;
            this.textBox_SlaveData6.TabStop = false;
            this.textBox_SlaveData6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData5
            // 
            this.textBox_SlaveData5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData5.Location = new System.Drawing.Point(179, 149);
            this.textBox_SlaveData5.Name = "textBox_SlaveData5";
            this.textBox_SlaveData5.ReadOnly = true;
            this.textBox_SlaveData5.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData5.TabIndex = 16;
            this.textBox_SlaveData5.TabStop = false;
            this.textBox_SlaveData5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 227);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(162, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "Data-Exchange Repeat Counter:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 202);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(93, 13);
            this.label21.TabIndex = 14;
            this.label21.Text = "Timeout Statistics:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 177);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(155, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "Data-Exchange Failed Counter:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 152);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(157, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "Leave Data-Exchange Counter:";
            // 
            // textBox_SlaveData4
            // 
            this.textBox_SlaveData4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData4.Location = new System.Drawing.Point(179, 124);
            this.textBox_SlaveData4.Name = "textBox_SlaveData4";
            this.textBox_SlaveData4.ReadOnly = true;
            this.textBox_SlaveData4.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData4.TabIndex = 11;
            this.textBox_SlaveData4.TabStop = false;
            this.textBox_SlaveData4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData3
            // 
            this.textBox_SlaveData3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData3.Location = new System.Drawing.Point(179, 99);
            this.textBox_SlaveData3.Name = "textBox_SlaveData3";
            this.textBox_SlaveData3.ReadOnly = true;
            this.textBox_SlaveData3.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData3.TabIndex = 10;
            this.textBox_SlaveData3.TabStop = false;
            this.textBox_SlaveData3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData2
            // 
            this.textBox_SlaveData2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData2.Location = new System.Drawing.Point(179, 74);
            this.textBox_SlaveData2.Name = "textBox_SlaveData2";
            this.textBox_SlaveData2.ReadOnly = true;
            this.textBox_SlaveData2.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData2.TabIndex = 9;
            this.textBox_SlaveData2.TabStop = false;
            this.textBox_SlaveData2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData1
            // 
            this.textBox_SlaveData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData1.Location = new System.Drawing.Point(179, 49);
            this.textBox_SlaveData1.Name = "textBox_SlaveData1";
            this.textBox_SlaveData1.ReadOnly = true;
            this.textBox_SlaveData1.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData1.TabIndex = 8;
            this.textBox_SlaveData1.TabStop = false;
            this.textBox_SlaveData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SlaveData0
            // 
            this.textBox_SlaveData0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SlaveData0.Location = new System.Drawing.Point(179, 24);
            this.textBox_SlaveData0.Name = "textBox_SlaveData0";
            this.textBox_SlaveData0.ReadOnly = true;
            this.textBox_SlaveData0.Size = new System.Drawing.Size(45, 20);
            this.textBox_SlaveData0.TabIndex = 7;
            this.textBox_SlaveData0.TabStop = false;
            this.textBox_SlaveData0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 127);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Response Counter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 102);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "Timeout Counter:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(115, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Physical Fault Counter:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Status Register:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Communication State:";
            // 
            // comboBox_SlaveDataViewSelect
            // 
            this.comboBox_SlaveDataViewSelect.FormattingEnabled = true;
            this.comboBox_SlaveDataViewSelect.Items.AddRange(new object[] {
            "Basic Information",
            "Address Change",
            "Write Parameter",
            "String Command Interface",
            "Slave Info Data",
            "Slave Settings",
            "Slave Diag Data"});
            this.comboBox_SlaveDataViewSelect.Location = new System.Drawing.Point(8, 72);
            this.comboBox_SlaveDataViewSelect.Name = "comboBox_SlaveDataViewSelect";
            this.comboBox_SlaveDataViewSelect.Size = new System.Drawing.Size(241, 21);
            this.comboBox_SlaveDataViewSelect.TabIndex = 0;
            this.comboBox_SlaveDataViewSelect.Text = "Select Command/Data";
            this.comboBox_SlaveDataViewSelect.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SlaveDataViewSelect_SelectionChangeCommitted);
            // 
            // label_SlaveInfo
            // 
            this.label_SlaveInfo.AutoSize = true;
            this.label_SlaveInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SlaveInfo.Location = new System.Drawing.Point(8, 17);
            this.label_SlaveInfo.Name = "label_SlaveInfo";
            this.label_SlaveInfo.Size = new System.Drawing.Size(46, 13);
            this.label_SlaveInfo.TabIndex = 0;
            this.label_SlaveInfo.Text = "Slave 0:";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // label_NotSupported
            // 
            this.label_NotSupported.AutoSize = true;
            this.label_NotSupported.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NotSupported.Location = new System.Drawing.Point(23, 28);
            this.label_NotSupported.Name = "label_NotSupported";
            this.label_NotSupported.Size = new System.Drawing.Size(201, 20);
            this.label_NotSupported.TabIndex = 4;
            this.label_NotSupported.Text = "Function not supported!";
            // 
            // statusStrip_Status
            // 
            this.statusStrip_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_TargetStatus,
            this.toolStripStatusLabel_AsiPowerStatus,
            this.toolStripStatusLabel_AsiMode,
            this.toolStripStatusLabel_DataExchange,
            this.toolStripStatusLabel_ConfigOK});
            this.statusStrip_Status.Location = new System.Drawing.Point(0, 578);
            this.statusStrip_Status.Name = "statusStrip_Status";
            this.statusStrip_Status.ShowItemToolTips = true;
            this.statusStrip_Status.Size = new System.Drawing.Size(1104, 22);
            this.statusStrip_Status.SizingGrip = false;
            this.statusStrip_Status.TabIndex = 5;
            // 
            // toolStripStatusLabel_TargetStatus
            // 
            this.toolStripStatusLabel_TargetStatus.AutoSize = false;
            this.toolStripStatusLabel_TargetStatus.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_TargetStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_TargetStatus.DoubleClickEnabled = true;
            this.toolStripStatusLabel_TargetStatus.Name = "toolStripStatusLabel_TargetStatus";
            this.toolStripStatusLabel_TargetStatus.Size = new System.Drawing.Size(120, 17);
            this.toolStripStatusLabel_TargetStatus.ToolTipText = "Target Connect Status\r\nONLINE/OFFLINE\r\nDouble click to toggle!";
            this.toolStripStatusLabel_TargetStatus.DoubleClick += new System.EventHandler(this.toolStripStatusLabel_TargetStatus_Click);
            // 
            // toolStripStatusLabel_AsiPowerStatus
            // 
            this.toolStripStatusLabel_AsiPowerStatus.AutoSize = false;
            this.toolStripStatusLabel_AsiPowerStatus.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_AsiPowerStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_AsiPowerStatus.Name = "toolStripStatusLabel_AsiPowerStatus";
            this.toolStripStatusLabel_AsiPowerStatus.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel_AsiPowerStatus.ToolTipText = "ASI Power Status\r\nOK/Failed";
            // 
            // toolStripStatusLabel_AsiMode
            // 
            this.toolStripStatusLabel_AsiMode.AutoSize = false;
            this.toolStripStatusLabel_AsiMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_AsiMode.DoubleClickEnabled = true;
            this.toolStripStatusLabel_AsiMode.Name = "toolStripStatusLabel_AsiMode";
            this.toolStripStatusLabel_AsiMode.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel_AsiMode.ToolTipText = "ASI Active Mode\r\nOffline/Configuration/Protected\r\nDouble click to toggle ASI Prot" +
                "ectedMode/ConfigMode\r\nWorks only, if \"mode\" control variables are unmapped!";
            this.toolStripStatusLabel_AsiMode.DoubleClick += new System.EventHandler(this.toolStripStatusLabel_AsiMode_Click);
            // 
            // toolStripStatusLabel_DataExchange
            // 
            this.toolStripStatusLabel_DataExchange.AutoSize = false;
            this.toolStripStatusLabel_DataExchange.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_DataExchange.DoubleClickEnabled = true;
            this.toolStripStatusLabel_DataExchange.Name = "toolStripStatusLabel_DataExchange";
            this.toolStripStatusLabel_DataExchange.Size = new System.Drawing.Size(135, 17);
            this.toolStripStatusLabel_DataExchange.ToolTipText = "ASI Data Exchange\r\nACTIVE/INACTIVE\r\nDouble click to toggle ACTIVE/INACTIVE\r\nWorks" +
                " only, if variable is unmapped!";
            this.toolStripStatusLabel_DataExchange.DoubleClick += new System.EventHandler(this.toolStripStatusLabel_DataExchange_Click);
            // 
            // toolStripStatusLabel_ConfigOK
            // 
            this.toolStripStatusLabel_ConfigOK.AutoSize = false;
            this.toolStripStatusLabel_ConfigOK.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_ConfigOK.Name = "toolStripStatusLabel_ConfigOK";
            this.toolStripStatusLabel_ConfigOK.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel_ConfigOK.ToolTipText = "ASI Configuration OK";
            this.toolStripStatusLabel_ConfigOK.Visible = false;
            // 
            // slaveProcessDataControl21
            // 
            this.slaveProcessDataControl21.AnalogValue1 = 0;
            this.slaveProcessDataControl21.AnalogValue2 = 0;
            this.slaveProcessDataControl21.AnalogValue3 = 0;
            this.slaveProcessDataControl21.AnalogValue4 = 0;
            this.slaveProcessDataControl21.Input1State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Input2State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Input3State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Input4State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.IoType = AsiExtensionCtrl.SlaveProcessDataControl2.IO_Type.NOTYPE;
            this.slaveProcessDataControl21.Location = new System.Drawing.Point(1, 0);
            this.slaveProcessDataControl21.MaxAnalogValue = 65535;
            this.slaveProcessDataControl21.MinAnalogValue = 0;
            this.slaveProcessDataControl21.Name = "slaveProcessDataControl21";
            this.slaveProcessDataControl21.Output1State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Output2State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Output3State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Output4State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.Size = new System.Drawing.Size(48, 18);
            this.slaveProcessDataControl21.SlaveAddrText = "";
            this.slaveProcessDataControl21.SlaveState = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl21.TabIndex = 7;
            // 
            // slaveProcessDataControl22
            // 
            this.slaveProcessDataControl22.AnalogValue1 = 0;
            this.slaveProcessDataControl22.AnalogValue2 = 0;
            this.slaveProcessDataControl22.AnalogValue3 = 0;
            this.slaveProcessDataControl22.AnalogValue4 = 0;
            this.slaveProcessDataControl22.Input1State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Input2State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Input3State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Input4State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.IoType = AsiExtensionCtrl.SlaveProcessDataControl2.IO_Type.NOTYPE;
            this.slaveProcessDataControl22.Location = new System.Drawing.Point(1, 0);
            this.slaveProcessDataControl22.MaxAnalogValue = 65535;
            this.slaveProcessDataControl22.MinAnalogValue = 0;
            this.slaveProcessDataControl22.Name = "slaveProcessDataControl22";
            this.slaveProcessDataControl22.Output1State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Output2State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Output3State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Output4State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.Size = new System.Drawing.Size(48, 18);
            this.slaveProcessDataControl22.SlaveAddrText = "";
            this.slaveProcessDataControl22.SlaveState = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl22.TabIndex = 7;
            // 
            // slaveProcessDataControl_Slave0
            // 
            this.slaveProcessDataControl_Slave0.AnalogValue1 = 0;
            this.slaveProcessDataControl_Slave0.AnalogValue2 = 0;
            this.slaveProcessDataControl_Slave0.AnalogValue3 = 0;
            this.slaveProcessDataControl_Slave0.AnalogValue4 = 0;
            this.slaveProcessDataControl_Slave0.Input1State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Input2State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Input3State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Input4State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.IoType = AsiExtensionCtrl.SlaveProcessDataControl2.IO_Type.NOTYPE;
            this.slaveProcessDataControl_Slave0.Location = new System.Drawing.Point(9, 19);
            this.slaveProcessDataControl_Slave0.MaxAnalogValue = 65535;
            this.slaveProcessDataControl_Slave0.MinAnalogValue = 0;
            this.slaveProcessDataControl_Slave0.Name = "slaveProcessDataControl_Slave0";
            this.slaveProcessDataControl_Slave0.Output1State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Output2State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Output3State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Output4State = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.Size = new System.Drawing.Size(48, 18);
            this.slaveProcessDataControl_Slave0.SlaveAddrText = "0";
            this.slaveProcessDataControl_Slave0.SlaveState = AsiExtensionCtrl.SlaveProcessDataControl2.StateColors.GRAY;
            this.slaveProcessDataControl_Slave0.TabIndex = 122;
            this.slaveProcessDataControl_Slave0.Tag = "0";
            this.slaveProcessDataControl_Slave0.Click += new System.EventHandler(this.AsiSlaveStatePanel_Click);
            this.slaveProcessDataControl_Slave0.MouseEnter += new System.EventHandler(this.slaveProcessDataControl_Slave0_MouseEnter);
            // 
            // ExtensionPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(770, 400);
            this.Controls.Add(this.statusStrip_Status);
            this.Controls.Add(this.splitContainer0);
            this.Controls.Add(this.label_NotSupported);
            this.Name = "ExtensionPP";
            this.Size = new System.Drawing.Size(1104, 600);
            this.Load += new System.EventHandler(this.ExtensionPP_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ExtensionPP_Paint);
            this.contextMenuStrip_SystemOverview.ResumeLayout(false);
            this.contextMenuStrip_Slaves.ResumeLayout(false);
            this.splitContainer0.Panel1.ResumeLayout(false);
            this.splitContainer0.Panel2.ResumeLayout(false);
            this.splitContainer0.ResumeLayout(false);
            this.panel_TerminalData.ResumeLayout(false);
            this.panel_TerminalData.PerformLayout();
            this.groupBox_Control.ResumeLayout(false);
            this.groupBox_Control.PerformLayout();
            this.groupBox_Status.ResumeLayout(false);
            this.groupBox_Status.PerformLayout();
            this.groupBox_AsiLists.ResumeLayout(false);
            this.panel_ASI_SlavesRoot.ResumeLayout(false);
            this.panel_ASI_SlavesRoot.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_AsiSysOverview.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel_ASI_Slaves.ResumeLayout(false);
            this.panel_ASI_Slaves.PerformLayout();
            this.groupBox_CmdItfChangeAddr.ResumeLayout(false);
            this.groupBox_CmdItfChangeAddr.PerformLayout();
            this.groupBox_CmdItfCmd.ResumeLayout(false);
            this.groupBox_CmdItfCmd.PerformLayout();
            this.groupBox_SlaveBasicInfo.ResumeLayout(false);
            this.groupBox_SlaveBasicInfo.PerformLayout();
            this.groupBox_SlaveInfoData.ResumeLayout(false);
            this.groupBox_SlaveInfoData.PerformLayout();
            this.groupBox_SlaveSettings.ResumeLayout(false);
            this.groupBox_SlaveSettings.PerformLayout();
            this.contextMenuStrip_SlaveSettings.ResumeLayout(false);
            this.groupBox_StringCmd.ResumeLayout(false);
            this.groupBox_StringCmd.PerformLayout();
            this.groupBox_SlaveDiagData.ResumeLayout(false);
            this.groupBox_SlaveDiagData.PerformLayout();
            this.statusStrip_Status.ResumeLayout(false);
            this.statusStrip_Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
