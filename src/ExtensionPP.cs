/*
 * Builds and refreshes the per-slave views of this control: context menus, a tree of slave nodes,
 * colored overview tiles, a list view of flags, and master status check boxes. Slave tags run from
 * 0 to ASI_MAX_SLAVE_COUNT - 1, and ASI_SLAVE_RANGE_A is skipped everywhere. The shared
 * m_SlaveData array, indexed by tag, holds each slave's Detected, Active and Projected flags, IO
 * config and settings. UpdateSlaveData writes that array, and UpdateTreeView and
 * UpdateAsiSystemOverviewView only read it, so a refresh must come first for the views to be
 * current. CheckAsiStatus and CheckAsiControl keep the last flags read and report whether anything
 * changed since the previous read.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using TCatSysManagerLib;
using TwinCAT.Ads;

namespace AsiExtensionCtrl
{
    /// <summary>Summary description for ExtensionPP.</summary>
    public partial class ExtensionPP : System.Windows.Forms.UserControl , ITcSmExtensionPP3
    {
        #region Dynamic generated ContextMenuStrip

        /// <summary>
        /// Builds the "Address Change" submenu with one entry per slave address,
        /// ASI_MAX_SLAVE_COUNT - 1 entries in all. Each entry's Tag is the slave tag of its address,
        /// skipping the ASI_SLAVE_RANGE_A gap. The entry whose tag equals the owning slave's Tag is
        /// disabled, so a slave is not offered its own address.
        /// </summary>
        private ToolStripMenuItem[] NewAddressToolStripMenuItems(int Tag)
        {
            ToolStripMenuItem[] items = new ToolStripMenuItem[ASI_MAX_SLAVE_COUNT - 1];
            for (int i = 0; i < ASI_MAX_SLAVE_COUNT - 1; i++)
            {
                int nTag = (i < ASI_SLAVE_RANGE_A) ? i : i + 1;
                items[i] = new System.Windows.Forms.ToolStripMenuItem();
                items[i].Name = "AddressToolStripMenuItems" + SlaveNodeAddress(nTag);
                items[i].Size = new System.Drawing.Size(120, 22);
                items[i].Text = SlaveNodeAddress(nTag);
                items[i].Tag = nTag;
                // Every address entry shares one Click handler, and the entries differ only by the
                // slave tag stored in their Tag.
                items[i].Click += new System.EventHandler(AddressToolStripMenuItem_Click);
                items[i].Enabled = (nTag != Tag);
            }
            return items;
        }
        /// <summary>
        /// Builds one strip of seven items whose Tags are 1 to 7 in display order, while the
        /// strip's own Tag holds the slave tag. Item names add Tag * 100 + position so they stay
        /// distinct across slaves: slave 5's "Write Parameter" is named
        /// "writeParameterToolStripMenuItem503". Every top-level item is wired to
        /// basicInformationToolStripMenuItem_Click, so that handler must tell the items apart by
        /// their Tag.
        /// </summary>
        private ContextMenuStrip NewContextStrip(int Tag)
        {
            System.Windows.Forms.ToolStripMenuItem basicInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            basicInformationToolStripMenuItem.Name = "basicInformationToolStripMenuItem" + (Tag * 100 + 1).ToString();
            basicInformationToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            basicInformationToolStripMenuItem.Text = "Basic Information";
            basicInformationToolStripMenuItem.Tag = 1;
            basicInformationToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem addressChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // The address submenu is built for this Tag, so the entry for the slave's own address
            // comes out disabled.
            addressChangeToolStripMenuItem.DropDownItems.AddRange(NewAddressToolStripMenuItems(Tag));
            addressChangeToolStripMenuItem.Name = "addressChangeToolStripMenuItem" + (Tag*100+2).ToString();
            addressChangeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            addressChangeToolStripMenuItem.Text = "Address Change";
            addressChangeToolStripMenuItem.Tag = 2;
            addressChangeToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem writeParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            writeParameterToolStripMenuItem.Name = "writeParameterToolStripMenuItem" + (Tag * 100 + 3).ToString();
            writeParameterToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            writeParameterToolStripMenuItem.Text = "Write Parameter";
            writeParameterToolStripMenuItem.Tag = 3;
            writeParameterToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem stringCommandItfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stringCommandItfToolStripMenuItem.Name = "stringCommandItfToolStripMenuItem" + (Tag*100+4).ToString();
            stringCommandItfToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            stringCommandItfToolStripMenuItem.Text = "String Command Itf";
            stringCommandItfToolStripMenuItem.Tag = 4;
            stringCommandItfToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem slaveInfoDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            slaveInfoDataToolStripMenuItem.Name = "slaveInfoDataToolStripMenuItem" + (Tag*100+5).ToString();
            slaveInfoDataToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            slaveInfoDataToolStripMenuItem.Text = "Slave Info Data";
            slaveInfoDataToolStripMenuItem.Tag = 5;
            slaveInfoDataToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem slaveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            slaveSettingsToolStripMenuItem.Name = "slaveSettingsToolStripMenuItem" + (Tag*100+6).ToString();
            slaveSettingsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            slaveSettingsToolStripMenuItem.Text = "Slave Settings";
            slaveSettingsToolStripMenuItem.Tag = 6;
            slaveSettingsToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem slaveDiagDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            slaveDiagDataToolStripMenuItem.Name = "slaveDiagDataToolStripMenuItem" + (Tag*100+7).ToString();
            slaveDiagDataToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            slaveDiagDataToolStripMenuItem.Text = "Slave Diag Data";
            slaveDiagDataToolStripMenuItem.Tag = 7;
            slaveDiagDataToolStripMenuItem.Click += new System.EventHandler(basicInformationToolStripMenuItem_Click);
            System.Windows.Forms.ContextMenuStrip contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            // Layout is suspended while the items are added and resumed before the strip is
            // returned, so the strip lays out once.
            contextMenuStrip.SuspendLayout();
            contextMenuStrip.Tag = Tag;
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            basicInformationToolStripMenuItem,
            addressChangeToolStripMenuItem,
            writeParameterToolStripMenuItem,
            stringCommandItfToolStripMenuItem,
            slaveInfoDataToolStripMenuItem,
            slaveSettingsToolStripMenuItem,
            slaveDiagDataToolStripMenuItem});
            contextMenuStrip.Name = "contextMenuStrip" + Tag.ToString();
            contextMenuStrip.Size = new System.Drawing.Size(168, 158);
            contextMenuStrip.ResumeLayout();
            return contextMenuStrip;
        }

        #endregion

        #region READ ADS version of private void UpdateSlaveData(int SlaveTag)

        /// <summary>
        /// Creates a node named and tagged with the slave tag and gives it its own fresh context
        /// menu. An Idx below zero appends the node at the end, and any other Idx inserts it at
        /// that position. The node's font is derived from the parent Node.NodeFont, which is why
        /// the tree methods set RootNode.NodeFont before adding children.
        /// </summary>
        private void AddNode(ref TreeNode Node, int Idx, int Tag, bool Bold, bool MenuEnable)
        {
            TreeNode node = new TreeNode(SlaveNodeText(Tag));
            node.Name = SlaveNodeName(Tag);
            node.Tag = Tag;
            node.ContextMenuStrip = NewContextStrip(Tag);
            EnableToolStripMenuItem(MenuEnable, node.ContextMenuStrip);
            if (Bold)
            {
                node.NodeFont = new Font(Node.NodeFont, FontStyle.Bold);
            }
            else
            {
                node.NodeFont = new Font(Node.NodeFont, FontStyle.Regular);
            }
            if (Idx < 0)
            {
                Node.Nodes.Add(node);
            }
            else
            {
                Node.Nodes.Insert(Idx, node);
            }
        }
        private void EnableToolStripMenuItem(bool Enable, ContextMenuStrip MenuStrip)
        {
            // The loop casts every item to ToolStripMenuItem and its Tag to int, which holds for
            // strips built by NewContextStrip.
            foreach (ToolStripMenuItem MenuItem in MenuStrip.Items)
            {
                // Tag 6 is "Slave Settings". It stays enabled even when Enable is false, so
                // settings can still be opened for a slave that is not present: with Enable false,
                // 6 of the 7 items are greyed out.
                MenuItem.Enabled = ((Enable) || ((int)MenuItem.Tag==6));
            }
        }

        #endregion

        #region TreeView

        /// <summary>
        /// The slave list is the last root node of treeView1. Nodes are created only when that list
        /// is empty, so a second call leaves an existing list untouched.
        /// </summary>
        private void ShowOfflineTreeView()
        {
            TreeNode RootNode = treeView1.Nodes[treeView1.Nodes.Count - 1];
            RootNode.NodeFont = treeView1.Font;
            if (RootNode.Nodes.Count == 0)
            {
                for (int i = 0; i < ASI_MAX_SLAVE_COUNT; i++)
                {
                    if (i != ASI_SLAVE_RANGE_A)
                    {
                        // Offline nodes are added regular and with only "Slave Settings" enabled.
                        // The following offline UpdateSlaveData sets only the tag and name, and
                        // leaves the presence flags as they were.
                        AddNode(ref RootNode, -1, i, false, false);
                        UpdateSlaveData(i,true);
                    }
                }
            }
        }
        private void UpdateSlaveData(int SlaveTag, bool offline)
        {
            // Tags outside m_SlaveData are routed to the else branch.
            if ((SlaveTag >= 0) && (SlaveTag < m_SlaveData.Length))
            {
                m_SlaveData[SlaveTag].SlaveTag = SlaveTag;
                m_SlaveData[SlaveTag].Name=SlaveNodeName(SlaveTag);
                if (!offline)
                {
                    int i = SlaveTag;
                    // The m_arrLDS, m_arrLAS and m_arrLPS lists have no entry for
                    // ASI_SLAVE_RANGE_A, so tags above it are shifted down by one. For example, if
                    // ASI_SLAVE_RANGE_A were 32, tag 33 would read index 32, while tag 31 would
                    // read index 31.
                    if (SlaveTag > ASI_SLAVE_RANGE_A)
                    {
                        i = SlaveTag - 1;
                    }
                    // A null list counts as false for every slave, so a missing list marks all
                    // slaves as not detected, not active or not projected.
                    m_SlaveData[SlaveTag].Detected = ((m_arrLDS != null) && (m_arrLDS[i]));
                    m_SlaveData[SlaveTag].Active = ((m_arrLAS != null) && (m_arrLAS[i]));
                    m_SlaveData[SlaveTag].Projected = ((m_arrLPS != null) && (m_arrLPS[i]));

                    // IO and analog config are refreshed only for detected slaves, and only when
                    // the IO list has been read. For other slaves, IO_Config keeps its previous
                    // value.
                    if (m_SlaveData[SlaveTag].Detected && (m_arrIOList != null))
                    {
                        GetAsiSlave_IO_Config_FromList(ref m_SlaveData[SlaveTag]);

                        T_AsiSlaveDataEx data;
                        // The info data read here is passed straight to UpdateAnalog_IO_Config,
                        // which runs after the digital IO config has been taken from the list.
                        ReadAsiInfoData(SlaveTag,out data);
                        UpdateAnalog_IO_Config(ref m_SlaveData[SlaveTag], data);
                    }
                }
            }
            else
            {
                m_SlaveData[SlaveTag].Detected = false;
                m_SlaveData[SlaveTag].Active = false;
                m_SlaveData[SlaveTag].Projected = false;
            }
        }
        /// <summary>
        /// Refreshes m_SlaveData for every tag except ASI_SLAVE_RANGE_A, in ascending order.
        /// </summary>
        private void UpdateAllSlaveData(bool Offline)
        {
            for (int i = 0; i < ASI_MAX_SLAVE_COUNT; i++)
            {
                if (i != ASI_SLAVE_RANGE_A)
                {
                    UpdateSlaveData(i,Offline);
                }
            }
        }
        /// <summary>
        /// Runs in three modes. Offline without ShowAll empties the slave list. An empty list is
        /// built from scratch in tag order. Otherwise the existing nodes are merged in place, tag
        /// by tag, keeping them sorted by tag. A node is bold only when its slave is valid, ShowAll
        /// is set and the view is online, so bold marks real slaves within the full list. A node's
        /// menu is fully enabled only for a valid slave while online.
        /// </summary>
        private void UpdateTreeView(bool ShowAll, bool Offline)
        {
            TreeNode RootNode = treeView1.Nodes[treeView1.Nodes.Count - 1];
            RootNode.NodeFont = treeView1.Font;

            // These menu items depend on online data. The two check items stay enabled while
            // checked, even offline, so they can still be turned off.
            scanAnalogPDOToolStripMenuItem.Enabled = !Offline;
            showOnlyDetectedSlavesToolStripMenuItem.Enabled = !Offline || showOnlyDetectedSlavesToolStripMenuItem.Checked;
            showProcessDataToolStripMenuItem.Enabled = !Offline || showProcessDataToolStripMenuItem.Checked;
            
            // BeginUpdate is paired with EndUpdate at the end of the method, so the tree redraws
            // once after all node changes.
            treeView1.BeginUpdate();
            if (Offline && !ShowAll)
            {
                RootNode.Nodes.Clear();
            }
            else
                if (RootNode.Nodes.Count == 0)
            {
                // The fresh build runs in two loops, below and above ASI_SLAVE_RANGE_A, so nodes
                // are appended in ascending tag order with that tag left out.
                for (int i = 0; i < ASI_SLAVE_RANGE_A; i++)
                {
                    // A slave is valid when any of its three presence flags is set. Invalid slaves
                    // get a node only when ShowAll is set.
                    bool isValidSlave = m_SlaveData[i].Projected || m_SlaveData[i].Detected || m_SlaveData[i].Active;
                    if (isValidSlave || ShowAll)
                    {
                        AddNode(ref RootNode, -1, i, (isValidSlave && ShowAll && !Offline) , isValidSlave && !Offline);
                    }
                    else
                    {
                        if (ShowAll)
                        {
                            if (Offline)
                            {
                                AddNode(ref RootNode, -1, i, false, false);
                            }
                        }
                    }
                }
                for (int i = ASI_SLAVE_RANGE_A + 1; i < ASI_MAX_SLAVE_COUNT; i++)
                {
                    bool isValidSlave = m_SlaveData[i].Projected || m_SlaveData[i].Detected || m_SlaveData[i].Active;
                    if (isValidSlave || ShowAll)
                    {
                        AddNode(ref RootNode, -1, i, (isValidSlave && ShowAll && !Offline), isValidSlave && !Offline);
                    }
                    else
                    {
                        if (ShowAll)
                        {
                            if (Offline)
                            {
                                AddNode(ref RootNode, -1, i, false, false);
                            }
                        }
                    }
                }
            }
            else
            {
                // The merge pass visits the tags in ascending order, so each missing node can be
                // placed before the first existing node with a larger tag.
                for (int i = 0; i < ASI_SLAVE_RANGE_A; i++)
                {
                    // The try is per tag, so an exception for one tag, for example a node whose
                    // Tag is not an int, skips only that tag.
                    try
                    {
                        bool isValidSlave = m_SlaveData[i].Projected || m_SlaveData[i].Detected || m_SlaveData[i].Active;
                        // Invalid slaves are removed only online without ShowAll. Offline without
                        // ShowAll never reaches this point, because that case cleared the list
                        // above.
                        if (!isValidSlave && !ShowAll && !Offline)
                        {
                            RootNode.Nodes.RemoveByKey(SlaveNodeName(i));
                        }
                        else
                        {
                            bool NodeIsManipulated = false;
                            foreach (TreeNode node in RootNode.Nodes)
                            {
                                // When a node with this tag already exists, it is restyled, its
                                // menu is re-enabled or disabled, and its text is refreshed, with
                                // no new node added.
                                if (i == (int)node.Tag)
                                {
                                    if (isValidSlave && ShowAll && !Offline)
                                    {
                                        node.NodeFont = new Font(node.NodeFont, FontStyle.Bold);
                                    }
                                    else
                                    {
                                        node.NodeFont = new Font(node.NodeFont, FontStyle.Regular);
                                    }
                                    EnableToolStripMenuItem(isValidSlave && !Offline, node.ContextMenuStrip);
                                    node.Text = SlaveNodeText(i);
                                    NodeIsManipulated = true;
                                    break;
                                }
                                else
                                    if (i < (int)node.Tag)
                                {
                                    if (isValidSlave || ShowAll)
                                    {
                                        AddNode(ref RootNode, RootNode.Nodes.IndexOf(node), i,
                                                                   (isValidSlave && ShowAll && !Offline), isValidSlave && !Offline);
                                    }
                                    else
                                    {
                                        if (ShowAll)
                                        {
                                            if (Offline)
                                            {
                                                AddNode(ref RootNode, RootNode.Nodes.IndexOf(node), i, false, false);
                                            }
                                        }
                                    }
                                    NodeIsManipulated = true;
                                    // The loop breaks right after the insert or the update, so it
                                    // does not go on over a collection it has just changed.
                                    break;
                                }
                            }
                            // No node had an equal or larger tag, so this tag belongs at the end
                            // of the list.
                            if ((!NodeIsManipulated) && (isValidSlave || ShowAll))
                            {
                                AddNode(ref RootNode, -1, i, (isValidSlave && ShowAll && !Offline), isValidSlave && !Offline);
                            }
                            else
                                if (!NodeIsManipulated)
                                {
                                    if (ShowAll)
                                    {
                                        if (Offline)
                                        {
                                            AddNode(ref RootNode, -1, i, false, false);
                                        }
                                    }
                                }
                        }
                    }
                    catch
                    {
                    }
                }
                //Slaves with B ADR range
                for (int i = ASI_SLAVE_RANGE_A + 1; i < ASI_MAX_SLAVE_COUNT; i++)
                {
                    try
                    {
                        bool isValidSlave = m_SlaveData[i].Projected || m_SlaveData[i].Detected || m_SlaveData[i].Active;
                        if (!isValidSlave && !ShowAll && !Offline)
                        {
                            RootNode.Nodes.RemoveByKey(SlaveNodeName(i));
                        }
                        else
                        {
                            bool NodeIsManipulated = false;
                            foreach (TreeNode node in RootNode.Nodes)
                            {
                                if (i == (int)node.Tag)
                                {
                                    if (isValidSlave && ShowAll && !Offline)
                                    {
                                        node.NodeFont = new Font(node.NodeFont, FontStyle.Bold);
                                    }
                                    else
                                    {
                                        node.NodeFont = new Font(node.NodeFont, FontStyle.Regular);
                                    }
                                    EnableToolStripMenuItem(isValidSlave && !Offline, node.ContextMenuStrip);
                                    node.Text = SlaveNodeText(i);
                                    NodeIsManipulated = true;
                                    break;
                                }
                                else
                                    if (i < (int)node.Tag)
                                    {
                                        // This inserts before the first node with a larger tag, as
                                        // in the A-range loop.
                                        if (isValidSlave || ShowAll)
                                        {
                                            AddNode(ref RootNode, RootNode.Nodes.IndexOf(node), i,
                                                                       isValidSlave && ShowAll && !Offline,isValidSlave && !Offline);
                                        }
                                        else
                                            if (ShowAll)
                                            {

                                                if (Offline)
                                                {
                                                    AddNode(ref RootNode, RootNode.Nodes.IndexOf(node), i,
                                                    false, false);
                                                }
                                            }
                                        NodeIsManipulated = true;
                                        break;
                                    }
                            }
                            // This appends when no node with an equal or larger tag exists.
                            if (!NodeIsManipulated && (isValidSlave || ShowAll))
                            {
                                AddNode(ref RootNode, -1, i, isValidSlave && ShowAll && !Offline,
                                                           isValidSlave && !Offline);
                            }
                            else
                                if (!NodeIsManipulated)
                            {
                                if (ShowAll)
                                {
                                    if (Offline)
                                    {
                                        AddNode(ref RootNode, -1, i, false, false);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            // The slave list is expanded only online. Offline, it keeps its current expand state.
            if (!Offline)
            {
                RootNode.Expand();
            }
            treeView1.EndUpdate();
            // After the update, the tree scrolls so the selected node is at the top.
            treeView1.TopNode = treeView1.SelectedNode;
        }

        private void SelectTreeView_SlaveNode(int Tag, bool Active)
        {
            // The slave node is found by name in the subtree of the third root node, searching all
            // levels. Only the first match is selected.
            TreeNode[] Nodes = treeView1.Nodes[2].Nodes.Find(SlaveNodeName(Tag), true);
            if (Nodes.Length > 0)
            {
                treeView1.SelectedNode = Nodes[0];
                // An inactive slave with a valid tag opens the ASI settings view. An active slave,
                // or an out-of-range tag, clears the view selection to -1.
                if (!Active && (Tag >= 0) && (Tag < ASI_MAX_SLAVE_COUNT))
                {
                    comboBox_SlaveDataViewSelect.SelectedIndex = (int)SlaveDataViewSelection.ASI_Settings;
                }
                else
                {
                    comboBox_SlaveDataViewSelect.SelectedIndex = -1;
                }
                DefaultHexView();
                PanelView(Tag, 3);
            }
        }

        /// <summary>
        /// Same as the two-argument overload, except that an active slave selects view MenuIndex -
        /// 1. For example, MenuIndex 3 selects combo entry 2.
        /// </summary>
        private void SelectTreeView_SlaveNode(int Tag, bool Active, int MenuIndex)
        {
            TreeNode[] Nodes = treeView1.Nodes[2].Nodes.Find(SlaveNodeName(Tag), true);
            if (Nodes.Length > 0)
            {
                treeView1.SelectedNode = Nodes[0];
                if (!Active && (Tag >= 0) && (Tag < ASI_MAX_SLAVE_COUNT))
                {
                    comboBox_SlaveDataViewSelect.SelectedIndex = (int)SlaveDataViewSelection.ASI_Settings;
                }
                else if (Active)
                {
                    comboBox_SlaveDataViewSelect.SelectedIndex = MenuIndex - 1;
                }
                else
                {
                    comboBox_SlaveDataViewSelect.SelectedIndex = -1;
                }
                DefaultHexView();
                PanelView(Tag, 3);
            }
        }

        #endregion

        #region SlaveProcessDataControls View
        private void SetAsiSlaveProcessDataControlBackColor(SlaveProcessDataControl2 Spdc, T_AsiSlaveSettings SlaveSettings,int SlaveTag)
        {
            // A slave counts as projected in its startup data when the low byte of ASI_Address is
            // non-zero and the range bit matches the slave's side: 0x1000 for tags below
            // ASI_SLAVE_RANGE_A, 0x2000 for tags above it. For example, 0x1005 is projected for an
            // A-range tag, but not for a tag above ASI_SLAVE_RANGE_A, because 0x2000 is clear. Tag
            // ASI_SLAVE_RANGE_A itself is never projected.
            bool configuredAsProjected =((SlaveSettings.ASI_Address & 0xFF) > 0) &&
                    (((SlaveTag < ASI_SLAVE_RANGE_A) && ((SlaveSettings.ASI_Address & 0x1000) > 0)) ||
                      ((SlaveTag > ASI_SLAVE_RANGE_A) && ((SlaveSettings.ASI_Address & 0x2000) > 0)));
            // Startup data is light blue when projected and otherwise matches the panel. Manually
            // modified or online CoE data is papaya whip. Any other source matches the panel.
            if (SlaveSettings.DataSource == E_DataSource.StartUp)
            {
                if (configuredAsProjected)
                {
                    Spdc.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.LightBlue);
                }
                else
                {
                    Spdc.BackColor = panel_AsiSysOverview.BackColor;
                }
            }
            else if ((SlaveSettings.DataSource == E_DataSource.ManualModified)
                || (SlaveSettings.DataSource == E_DataSource.CoE_Online_InfoData)
                || (SlaveSettings.DataSource == E_DataSource.CoE_Online_Settings))
            {
                Spdc.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.PapayaWhip);
            }
            else
            {
                Spdc.BackColor = panel_AsiSysOverview.BackColor;
            }
        }
        /// <summary>
        /// The tooltip has three parts: the slave name, a line naming the settings source, and a
        /// double-click hint. A DataSource not handled below adds no source line. Projected status
        /// is checked with the same rule as in SetAsiSlaveProcessDataControlBackColor.
        /// </summary>
        private string SlaveProcessControl_ToolTipText(T_SlaveCompactData SlaveData)
        {
            string s = SlaveNodeName(SlaveData.SlaveTag)+"\n";
            bool configuredAsProjected =((SlaveData.SlaveSettings.ASI_Address & 0xFF) > 0) &&
                    (((SlaveData.SlaveTag < ASI_SLAVE_RANGE_A) && ((SlaveData.SlaveSettings.ASI_Address & 0x1000) > 0)) ||
                      ((SlaveData.SlaveTag > ASI_SLAVE_RANGE_A) && ((SlaveData.SlaveSettings.ASI_Address & 0x2000) > 0)));
            if (SlaveData.SlaveSettings.DataSource == E_DataSource.Default)
            {
                s=s + "Settings loaded with Default-Data";
            }
            else if (SlaveData.SlaveSettings.DataSource == E_DataSource.StartUp)
            {
                s=s + "Settings loaded with StartUp-Data";
                if (configuredAsProjected)
                {
                    s = s + "\nSlave configured as Projected at StartUp-Data";
                }
            }
            else if (SlaveData.SlaveSettings.DataSource == E_DataSource.CoE_Online_InfoData)
            {
                s=s + "Settings loaded with Online CoE Info-Data and not saved at StartUp!";
            }
            else if (SlaveData.SlaveSettings.DataSource == E_DataSource.CoE_Online_Settings)
            {
                s=s + "Settings loaded with Online CoE SlaveSettings and not saved at StartUp!";
            }
            else if (SlaveData.SlaveSettings.DataSource == E_DataSource.ManualModified)
            {
                s=s + "Settings were manual Modified and not saved at StartUp!";
            }
            s=s+"\nDouble click to show slave details";
            return s;
        }
        /// <summary>
        /// Slave 0 has its own tile outside the two flow panels, so it is colored first with the
        /// same state rules. The checks run in order, and the first match wins. Detected but not
        /// projected gives YELLOW. Projected but not detected gives RED. Projected and active gives
        /// GREEN. Anything else gives GRAY, such as detected and projected but not active. With
        /// Default set, every tile is GRAY.
        /// </summary>
        private void UpdateAsiSystemOverviewView(bool Default,bool AllVisible)
        {
            if (!Default)
            {
                if (m_SlaveData[0].Detected & !m_SlaveData[0].Projected)
                {
                    slaveProcessDataControl_Slave0.SlaveState = SlaveProcessDataControl2.StateColors.YELLOW;
                }
                else if (!m_SlaveData[0].Detected & m_SlaveData[0].Projected)
                {
                    slaveProcessDataControl_Slave0.SlaveState = SlaveProcessDataControl2.StateColors.RED;
                }
                else if (m_SlaveData[0].Projected & m_SlaveData[0].Active)
                {
                    slaveProcessDataControl_Slave0.SlaveState = SlaveProcessDataControl2.StateColors.GREEN;
                }
                else
                {
                    slaveProcessDataControl_Slave0.SlaveState = SlaveProcessDataControl2.StateColors.GRAY;
                }
            }
            else
            {
                slaveProcessDataControl_Slave0.SlaveState = SlaveProcessDataControl2.StateColors.GRAY;
            }
            slaveProcessDataControl_Slave0.SetToolTip(SlaveProcessControl_ToolTipText(m_SlaveData[0]));
            slaveProcessDataControl_Slave0.BackColor = panel_AsiSysOverview.BackColor;
            // Slave 0's whole menu is enabled only when its tile is not GRAY.
            slaveProcessDataControl_Slave0.ContextMenuStrip.Enabled =
                (slaveProcessDataControl_Slave0.SlaveState != SlaveProcessDataControl2.StateColors.GRAY);

            // These menu items depend on online data. The two check items stay enabled while
            // checked, so they can still be turned off in default mode.
            showProcessDataToolStripMenuItem.Enabled = !Default || showProcessDataToolStripMenuItem.Checked;
            showOnlyDetectedSlavesToolStripMenuItem.Enabled = !Default || showOnlyDetectedSlavesToolStripMenuItem.Checked;
            scanAnalogPDOToolStripMenuItem.Enabled = !Default;

            // The arrays start empty and are read only when process data is shown outside default
            // mode. UpdateAsiSlaveStateProcessData is called only under the same condition, so it
            // never sees the empty arrays.
            bool[] DigitalInputs = new bool[0];
            bool[] DigitalOutputs = new bool[0];
            if (showProcessDataToolStripMenuItem.Checked && (Default == false))
            {
                DigitalInputs = ReadAllAsiDigitalInputs();
                DigitalOutputs = ReadAllAsiDigitalOutputs();
            }

            // The adapter lets the panel's controls be walked as a list. A control that is not a
            // SlaveProcessDataControl2, or whose Tag does not parse, throws inside the try and is
            // skipped.
            ArrayList l = ArrayList.Adapter(flowLayoutPanel_A.Controls);
            foreach (Control c in l)
            {
                try
                {
                    SlaveProcessDataControl2 Spdc = (SlaveProcessDataControl2)c;
                    int slaveTag = ParseString(Spdc.Tag.ToString());

                    SlaveProcessDataControl2.StateColors SlaveState;
                    if (!Default)
                    {
                        // This uses the same state order as slave 0: YELLOW, then RED, then GREEN,
                        // else GRAY.
                        if (m_SlaveData[slaveTag].Detected & !m_SlaveData[slaveTag].Projected)
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.YELLOW;
                        }
                        else if (!m_SlaveData[slaveTag].Detected & m_SlaveData[slaveTag].Projected)
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.RED;
                        }
                        else if (m_SlaveData[slaveTag].Projected & m_SlaveData[slaveTag].Active)
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.GREEN;
                        }
                        else
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.GRAY;
                        }
                    }
                    else
                    {
                        SlaveState = SlaveProcessDataControl2.StateColors.GRAY;
                    }
                    Spdc.SlaveState = SlaveState;
                    
                    SetAsiSlaveProcessDataControlBackColor(Spdc, m_SlaveData[slaveTag].SlaveSettings,slaveTag);
                    Spdc.SetToolTip(SlaveProcessControl_ToolTipText(m_SlaveData[slaveTag]));
                    // With AllVisible clear, only tiles whose state has a numeric value above zero
                    // stay visible.
                    Spdc.Visible = AllVisible || ((int)SlaveState > 0);
                    // A GRAY tile keeps only "Slave Settings" enabled. The next line then disables
                    // the whole strip when the tree has no node for the slave, which overrides the
                    // per-item setting.
                    EnableToolStripMenuItem(!(SlaveState == SlaveProcessDataControl2.StateColors.GRAY), Spdc.ContextMenuStrip);
                    Spdc.ContextMenuStrip.Enabled = (treeView1.Nodes[2].Nodes.Find(SlaveNodeName(slaveTag), true).Length > 0);

                    // Process data is refreshed only for visible tiles, so hidden slaves cost no
                    // reads.
                    if (showProcessDataToolStripMenuItem.Checked && Spdc.Visible && (Default == false))
                    {
                        UpdateAsiSlaveStateProcessData(Spdc, slaveTag, DigitalInputs, DigitalOutputs);
                    }
                }
                catch { }
            }
            // Panel B holds the tiles for tags above ASI_SLAVE_RANGE_A and goes through exactly
            // the same steps as panel A.
            l = ArrayList.Adapter(flowLayoutPanel_B.Controls);
            foreach (Control c in l)
            {
                try
                {
                    SlaveProcessDataControl2 Spdc = (SlaveProcessDataControl2)c;
                    int slaveTag = ParseString(Spdc.Tag.ToString());

                    SlaveProcessDataControl2.StateColors SlaveState;
                    if (!Default)
                    {
                        if (m_SlaveData[slaveTag].Detected & !m_SlaveData[slaveTag].Projected)
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.YELLOW;
                        }
                        else if (!m_SlaveData[slaveTag].Detected & m_SlaveData[slaveTag].Projected)
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.RED;
                        }
                        else if (m_SlaveData[slaveTag].Projected & m_SlaveData[slaveTag].Active)
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.GREEN;
                        }
                        else
                        {
                            SlaveState = SlaveProcessDataControl2.StateColors.GRAY;
                        }
                    }
                    else
                    {
                        SlaveState = SlaveProcessDataControl2.StateColors.GRAY;
                    }
                    Spdc.SlaveState = SlaveState;

                    SetAsiSlaveProcessDataControlBackColor(Spdc, m_SlaveData[slaveTag].SlaveSettings,slaveTag);
                    Spdc.SetToolTip(SlaveProcessControl_ToolTipText(m_SlaveData[slaveTag]));
                    Spdc.Visible = AllVisible || ((int)SlaveState > 0);
                    EnableToolStripMenuItem(!(SlaveState == SlaveProcessDataControl2.StateColors.GRAY), Spdc.ContextMenuStrip);
                    Spdc.ContextMenuStrip.Enabled = (treeView1.Nodes[2].Nodes.Find(SlaveNodeName(slaveTag), true).Length > 0);

                    if (showProcessDataToolStripMenuItem.Checked && Spdc.Visible && (Default == false))
                    {
                        UpdateAsiSlaveStateProcessData(Spdc, slaveTag, DigitalInputs, DigitalOutputs);
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Sets each tile's display type from the slave's IO_Config. ANALOG_IN takes precedence
        /// over ANALOG_OUT, and DIGITAL is the fallback. ShowDetails false sets every tile to
        /// NOTYPE. Non-tile controls throw inside the try and are skipped.
        /// </summary>
        private void ShowAsiSlaveStateProcessData(bool ShowDetails)
        {
            ArrayList l = ArrayList.Adapter(flowLayoutPanel_A.Controls);
            foreach (Control c in l)
            {
                try
                {
                    SlaveProcessDataControl2 SPDC = (SlaveProcessDataControl2)c;
                    int slaveTag = ParseString(SPDC.Tag.ToString());
                    if (ShowDetails)
                    {
                        if (((m_SlaveData[slaveTag].IO_Config)&(ASI_Slave_IO_Config.ASI_ANALOG_IN))>0)
                        {
                            SPDC.IoType = SlaveProcessDataControl2.IO_Type.ANALOG_IN;
                        }
                        else if (((m_SlaveData[slaveTag].IO_Config)&(ASI_Slave_IO_Config.ASI_ANALOG_OUT))>0)
                        {
                            SPDC.IoType = SlaveProcessDataControl2.IO_Type.ANALOG_OUT;
                        }
                        else
                        {
                            SPDC.IoType = SlaveProcessDataControl2.IO_Type.DIGITAL;
                        }
                    }
                    else
                    {
                        SPDC.IoType = SlaveProcessDataControl2.IO_Type.NOTYPE;
                    }
                }
                catch { }
            }

            l = ArrayList.Adapter(flowLayoutPanel_B.Controls);
            foreach (Control c in l)
            {
                try
                {
                    SlaveProcessDataControl2 SPDC = (SlaveProcessDataControl2)c;
                    int slaveTag = ParseString(SPDC.Tag.ToString());
                    if (ShowDetails)
                    {
                        if (((m_SlaveData[slaveTag].IO_Config) & (ASI_Slave_IO_Config.ASI_ANALOG_IN)) > 0)
                        {
                            SPDC.IoType = SlaveProcessDataControl2.IO_Type.ANALOG_IN;
                        }
                        else if (((m_SlaveData[slaveTag].IO_Config) & (ASI_Slave_IO_Config.ASI_ANALOG_OUT)) > 0)
                        {
                            SPDC.IoType = SlaveProcessDataControl2.IO_Type.ANALOG_OUT;
                        }
                        else
                        {
                            SPDC.IoType = SlaveProcessDataControl2.IO_Type.DIGITAL;
                        }
                    }
                    else
                    {
                        SPDC.IoType = SlaveProcessDataControl2.IO_Type.NOTYPE;
                    }
                }
                catch { }
            }
        }

        private void UpdateAsiSlaveStateProcessData(SlaveProcessDataControl2 PDControl, int SlaveTag, bool[] DigitalInputs,bool[] DigitalOutputs)
        {
            // An undetected slave has its four input and four output indicators cleared first. The
            // method then goes on, so a digital slave is repainted from the arrays anyway.
            if (!m_SlaveData[SlaveTag].Detected)
            {
                for (int i = 0; i < 4; i++)
                {
                    PDControl.SetInputStateColor(i, false);
                    PDControl.SetOutputStateColor(i, false);
                }
            }

            // Digital takes precedence: a slave with the digital bit never reaches the analog
            // branches.
            if (((m_SlaveData[SlaveTag].IO_Config)&(ASI_Slave_IO_Config.ASI_DIGITAL))>0 && 
                    (DigitalInputs!=null) && (DigitalOutputs!=null))
            {
                int Idx;
                // The digital arrays hold eight bits per block. A-range slaves use the low four
                // bits and B-range slaves the high four, so A-range tag n and tag
                // ASI_SLAVE_RANGE_A + n share block n - 1. For example, tag 2 reads bits 8 to 11,
                // and tag ASI_SLAVE_RANGE_A + 2 reads bits 12 to 15.
                if (SlaveTag < ASI_SLAVE_RANGE_A)
                {
                    Idx = (SlaveTag - 1) * 8;
                }
                else
                {
                    Idx = (SlaveTag - ASI_SLAVE_RANGE_A -1) * 8 + 4;
                }
                for (int i=0;i<4;i++)
                {
                    PDControl.SetInputStateColor(i, DigitalInputs[Idx + i]);
                    PDControl.SetOutputStateColor(i, DigitalOutputs[Idx + i]);
                }
            }
            else if (((m_SlaveData[SlaveTag].IO_Config)&(ASI_Slave_IO_Config.ASI_ANALOG_IN))>0)
            {
                ushort[] AnalogInputsAsiSlave;
                // The analog values are shown only when the read returns 0. On any other code, the
                // tile keeps its previous values.
                int rc = ReadAsiSlaveAnalogInputData(SlaveTag, out AnalogInputsAsiSlave);
                if (rc == 0)
                {
                    // Elements 1, 3, 5 and 7 become the four channel values, so the array returned
                    // must hold at least eight elements.
                    PDControl.AnalogValue1 = AnalogInputsAsiSlave[1];
                    PDControl.AnalogValue2 = AnalogInputsAsiSlave[3];
                    PDControl.AnalogValue3 = AnalogInputsAsiSlave[5];
                    PDControl.AnalogValue4 = AnalogInputsAsiSlave[7];
                }
            }
            else if (((m_SlaveData[SlaveTag].IO_Config)&(ASI_Slave_IO_Config.ASI_ANALOG_OUT))>0)
            {
                ushort[] AnalogOutputsAsiSlave;
                // The same rules apply as for analog inputs: return code 0 is required, and
                // elements 1, 3, 5 and 7 are used.
                int rc = ReadAsiSlaveAnalogOutputData(SlaveTag, out AnalogOutputsAsiSlave);
                if (rc == 0)
                {
                    PDControl.AnalogValue1 = AnalogOutputsAsiSlave[1];
                    PDControl.AnalogValue2 = AnalogOutputsAsiSlave[3];
                    PDControl.AnalogValue3 = AnalogOutputsAsiSlave[5];
                    PDControl.AnalogValue4 = AnalogOutputsAsiSlave[7];
                }
            }
        }

        #endregion 

        #region Lists - View
        /// <summary>
        /// Resets the first ASI_MAX_SLAVE_COUNT - 1 rows to "False" in a regular font, so listView1
        /// must hold at least that many rows. Both columns take their font from column 1.
        /// </summary>
        private void UpdateListView()
        {
            for (int i = 0; i < (ASI_MAX_SLAVE_COUNT - 1); i++)
            {
                listView1.Items[i].SubItems[1].Text = false.ToString();
                listView1.Items[i].SubItems[0].Font = new Font(listView1.Items[i].SubItems[1].Font, FontStyle.Regular);
                listView1.Items[i].SubItems[1].Font = new Font(listView1.Items[i].SubItems[1].Font, FontStyle.Regular);
            }
        }
        /// <summary>
        /// Writes each flag's text into column 1 and makes the row bold when the flag is true. A
        /// null list leaves the view unchanged. AList must hold at least ASI_MAX_SLAVE_COUNT - 1
        /// entries, one per row.
        /// </summary>
        private void UpdateListView( ref bool[] AList)
        {
            if (AList != null)
            {
                for (int i = 0; i < (ASI_MAX_SLAVE_COUNT - 1); i++)
                {
                    listView1.Items[i].SubItems[1].Text = AList[i].ToString();
                    if (AList[i])
                    {
                        listView1.Items[i].SubItems[0].Font = new Font(listView1.Items[i].SubItems[1].Font, FontStyle.Bold);
                        listView1.Items[i].SubItems[1].Font = new Font(listView1.Items[i].SubItems[1].Font, FontStyle.Bold);
                    }
                    else
                    {

                        listView1.Items[i].SubItems[0].Font = new Font(listView1.Items[i].SubItems[1].Font, FontStyle.Regular);
                        listView1.Items[i].SubItems[1].Font = new Font(listView1.Items[i].SubItems[1].Font, FontStyle.Regular);
                    }
                }
                listView1.Refresh();
            }
        }
        #endregion

        #region Asi Status Control
        /// <summary>
        /// Reads the nine status flags and the active config phase, and compares them with the copy
        /// kept from the last successful read. It returns true when any flag or the phase differs,
        /// and also on the first successful read, when no copy exists yet. A failed read (non-zero
        /// return) returns false and keeps the old copy.
        /// </summary>
        private bool CheckAsiStatus()
        {
            bool[] ArrAsiStatus=new bool[9];
            short AsiActiveConfigPhase=0;
            bool Changed=false;
            if (ReadAsiStatus(ref ArrAsiStatus,ref AsiActiveConfigPhase) == 0)
            {
                if(m_arrASI_Status!=null)
                {
                    for(int i=0;i<ArrAsiStatus.Length;i++)
                    {
                        if (ArrAsiStatus[i] != m_arrASI_Status[i])
                        {
                            Changed = true;
                        }
                    }
                    if (AsiActiveConfigPhase != m_nASI_StatusPhase)
                    {
                        Changed = true;
                    }
                }
                else
                {
                    Changed = true;
                }

                // A fresh array is stored on each successful read, so the next comparison is made
                // against this read.
                m_arrASI_Status = ArrAsiStatus;
                m_nASI_StatusPhase = AsiActiveConfigPhase;
            }
            return Changed;
        }

        /// <summary>
        /// Reads the five control flags and reports a change in the same way as CheckAsiStatus:
        /// true on the first successful read or on any differing flag, and false on a failed read.
        /// Each flag is also copied into m_arrAdsPdoAddress, which must hold at least five entries.
        /// That copy happens only when a previous read exists, so it is skipped on the first
        /// successful read.
        /// </summary>
        private bool CheckAsiControl()
        {
            bool[] ArrAsiControl = new bool[5];
            bool Changed = false;
            if (ReadAsiControl(ref ArrAsiControl) == 0)
            {
                if (m_arrASI_Control != null)
                {
                    for (int i = 0; i < ArrAsiControl.Length; i++)
                    {
                        m_arrAdsPdoAddress[i].Value = ArrAsiControl[i];
                        if (ArrAsiControl[i] != m_arrASI_Control[i])
                        {
                            Changed = true;
                        }
                    }
                }
                else
                {
                    Changed = true;
                }
                m_arrASI_Control = ArrAsiControl;
            }
            return Changed;
        }

        /// <summary>
        /// Shows the status kept by CheckAsiStatus: flags 0 to 8 go to the nine check boxes in
        /// order, and the phase goes to the text box. Before the first successful read, the array
        /// is null and nothing changes.
        /// </summary>
        private void UpdateAsiStatusView()
        {
            if (m_arrASI_Status != null)
            {
                checkBox_ConfigOK.Checked = m_arrASI_Status[0];
                checkBox_PowerFail.Checked = m_arrASI_Status[1];
                checkBox_AutoAddrEna.Checked = m_arrASI_Status[2];
                checkBox_AutoAddrAva.Checked = m_arrASI_Status[3];
                checkBox_ProMoActive.Checked = m_arrASI_Status[4];
                checkBox_SlaveWithAddr0.Checked = m_arrASI_Status[5];
                checkBox_OfflineReady.Checked = m_arrASI_Status[6];
                checkBox_NormalOp.Checked = m_arrASI_Status[7];
                checkBox_SyncError.Checked = m_arrASI_Status[8];
                textBox_ASI_Phase.Text = m_nASI_StatusPhase.ToString();
            }
        }
        #endregion
	}
}
