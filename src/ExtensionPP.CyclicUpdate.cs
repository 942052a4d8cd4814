/*
 * Drives the live refresh and the user interaction of the AS-i extension control. A timer tick
 * keeps the ADS client connected and, while the connection and the online view hold, runs
 * CyclicUpdate. CyclicUpdate reads the slave lists, redraws only the panels that are visible, and
 * polls the replies to the address-change, parameter and string commands that the button and menu
 * handlers start. The handlers and the cycle share change flags, the selected slave tag and the
 * three "at work" flags. A handler raises a flag, and a later tick acts on it and clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Microsoft.Win32;

using TCatSysManagerLib;
using TwinCAT.Ads;
using TestAppForm;

namespace AsiExtensionCtrl
{
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3
    {
        /// <summary>
        /// Runs once per timer tick. Online is !m_bManualOffline, so once the view is put into
        /// manual offline, only the status texts and the flag reset at the end still run. Every
        /// change flag is cleared at the bottom, so a change found here affects this one pass only.
        /// </summary>
        private void CyclicUpdate(bool Online)
        {
            // The LDS list is read whenever the view is online, even when the terminal is not, so
            // a change to it can still rebuild the tree further down.
            if (Online)
            {
                // A false result from ReadAndCompareList counts as a change and marks the list and
                // the overall status as changed.
                if (!ReadAndCompareList(ASI_List.ASI_LDS, ref m_arrLDS))
                {
                    m_bLDS_StatusChanged = true;
                    m_bStatusChanged = true;
                }

                // Everything that needs a reachable terminal sits in this block: the LAS and LPS
                // lists, the views, the control pulses and the pending commands.
                if (m_bAdsTerminalOnline)
                {
                    // At this point m_bStatusChanged can only have been set by the LDS check
                    // above. The IO list is read again before the other lists are compared.
                    if (m_bStatusChanged)
                    {
                        ReadAsiSlave_IOList();
                    }

                    if (!ReadAndCompareList(ASI_List.ASI_LAS, ref m_arrLAS))
                    {
                        m_bLAS_StatusChanged = true;
                        m_bStatusChanged = true;
                    }

                    if (!ReadAndCompareList(ASI_List.ASI_LPS, ref m_arrLPS))
                    {
                        m_bLPS_StatusChanged = true;
                        m_bStatusChanged = true;
                    }

                    // Runs after both the LAS and LPS checks, so a change in either one refreshes
                    // the slave data a single time.
                    if (m_bStatusChanged)
                    {
                        UpdateAllSlaveData(false);
                    }

                    if (CheckAsiControl())
                    {
                        m_bASI_ControlChanged = true;
                    }

                    if (CheckAsiStatus())
                    {
                        m_bASI_StatusChanged = true;
                    }

                    // The overview is redrawn on a status change, or on every tick while process
                    // data is shown, because process values can change without any list change.
                    if (panel_AsiSysOverview.Visible)
                    {
                        if (m_bStatusChanged || showProcessDataToolStripMenuItem.Checked)
                        {
                            UpdateAsiSystemOverviewView(false, !showOnlyDetectedSlavesToolStripMenuItem.Checked);
                        }
                    }

                    // m_bShowProcessDataToolStripMenuItem_Checked caches the menu state from the
                    // last pass. Toggling the menu therefore redraws the process data once, even
                    // with no status change.
                    if (m_bShowProcessDataToolStripMenuItem_Checked != showProcessDataToolStripMenuItem.Checked || m_bStatusChanged)
                    {
                        ShowAsiSlaveStateProcessData(showProcessDataToolStripMenuItem.Checked);
                        m_bShowProcessDataToolStripMenuItem_Checked = showProcessDataToolStripMenuItem.Checked;
                    }

                    if (panel_TerminalData.Visible)
                    {
                        CyclicUpdateAsiTerminalDataView();
                    }

                    // The IO configuration of the selected slave is taken from the list again only
                    // when the LDS list changed. The diagnostic data is read again on every tick
                    // while its group box is visible.
                    if (panel_ASI_Slaves.Visible)
                    {
                        if (m_bLDS_StatusChanged)
                        {
                            GetAsiSlave_IO_Config_FromList(ref m_SlaveData[m_nSelectedSlaveTag]);
                            UpdateIOConfigView(m_nSelectedSlaveTag);
                        }

                        if (groupBox_SlaveDiagData.Visible)
                        {
                            T_AsiSlaveDataEx SlaveDataEx;
                            ReadAsiSlaveDiagData(m_nSelectedSlaveTag, out SlaveDataEx);
                            UpdateSlaveDiagDataView(m_nSelectedSlaveTag, SlaveDataEx, checkBox_Hex.Checked);
                        }
                    }

                    // Reset the Go Protected Mode pulse
                    if (string.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].sLinkedWith))
                    {
                        // This runs only when the control bit is not linked to another variable.
                        // If the bit reads true, it is written back to false, so a set from this
                        // control lasts about one timer period.
                        if (m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].Valid && m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].Value)
                        {
                            WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode], false);
                        }
                    }


                    // Reset the Go Configuration Mode pulse
                    if (string.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].sLinkedWith))
                    {
                        // Same pulse reset as above, for the configuration-mode bit.
                        if (m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].Valid && m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].Value)
                        {
                            WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode], false);
                        }
                    }

                    // Polls the reply to an address change started by button_DoChangeAddr_Click or
                    // AddressToolStripMenuItem_Click.
                    if (m_bChangeAddressAtWork)
                    {
                        int aHead, aInfo;

                        // A zero result with aHead 0 and aInfo 0 means success. aHead 0 with a
                        // non-zero aInfo is a command error. A non-zero aHead matches no branch,
                        // so the command stays at work and is polled again next tick.
                        int nResult = CheckChangeAddrResponse(out aHead, out aInfo);
                        if (nResult == 0)
                        {
                            if ((aHead == 0) && (aInfo == 0))
                            {
                                m_bChangeAddressAtWork = false;
                                // A successful address change moves the slave, so the IO list is
                                // read again to pick up the new address.
                                ReadAsiSlave_IOList();
                                Cursor.Current = Cursors.Default;
                            }
                            else if ((aHead == 0) && (aInfo != 0))
                            {
                                Cursor.Current = Cursors.Default;

                                m_bChangeAddressAtWork = false;
                                MessageBox.Show(
                                    "Command Interface Error: 0x" + aInfo.ToString("X"),
                                    "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                            m_bChangeAddressAtWork = false;
                            MessageBox.Show(
                                "ADS-Error: " + m_sAdsErrorMessage,
                                "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Same reply scheme as the address change, for the parameter write started by
                    // button_CmdItfCmdStart_Click.
                    if (m_bWriteParameterAtWork)
                    {
                        int aHead, aInfo;

                        int nResult = CheckWriteParaResponse(out aHead, out aInfo);
                        if (nResult == 0)
                        {
                            if ((aHead == 0) && (aInfo == 0))
                            {
                                m_bWriteParameterAtWork = false;
                                Cursor.Current = Cursors.Default;
                            }
                            else if ((aHead == 0) && (aInfo != 0))
                            {
                                m_bWriteParameterAtWork = false;
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(
                                    "Command Interface Error: 0x" + aInfo.ToString("X"),
                                    "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            m_bWriteParameterAtWork = false;
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(
                                "ADS-Error: " + m_sAdsErrorMessage,
                                "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The start button becomes usable again only once the wait has ended.
                        // While aHead is still non-zero, it stays disabled.
                        button_CmdItfCmdStart.Enabled = !m_bWriteParameterAtWork;
                    }

                    // Same reply scheme for string commands. Here the reply also carries up to
                    // COMMAND_DATA_SIZE bytes of mail data.
                    if (m_bStringCommandAtWork)
                    {
                        int aHead, aInfo;
                        byte[] aMailData = new byte[COMMAND_DATA_SIZE];

                        int nResult = CheckStringCommandResponse(out aHead, out aInfo, ref aMailData);
                        if (nResult == 0)
                        {
                            if ((aHead == 0) && (aInfo == 0))
                            {
                                m_bStringCommandAtWork = false;
                                if (aMailData != null)
                                {
                                    // On success the returned bytes are written back into the data
                                    // text box as space-separated two-digit hex. For example,
                                    // bytes 0x0A 0xFF become "0A FF".
                                    textBox_StringCmdData.Text = ByteArrayToString(aMailData, ' ', "X2");
                                }
                                Cursor.Current = Cursors.Default;
                            }
                            else if (aHead == 0 && aInfo != 0)
                            {
                                m_bStringCommandAtWork = false;
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(
                                    "Command Interface Error: 0x" + aInfo.ToString("X"),
                                    "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            m_bStringCommandAtWork = false;
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(
                                "ADS-Error: " + m_sAdsErrorMessage,
                                "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        button_StringCmdStart.Enabled = !m_bStringCommandAtWork;
                    }
                }

                // The tree is rebuilt on any status change, including an LDS change seen while the
                // terminal is offline. The second argument tells UpdateTreeView whether the view
                // is offline.
                if (m_bStatusChanged)
                {
                    UpdateTreeView(!checkBox_SlaveViewOption.Checked, (!m_bAdsTerminalOnline || m_bManualOffline));
                }

                // When the terminal drops while the view is still online, the view latches into
                // manual offline once. It rebuilds the tree and reselects the panel, using -1 as
                // the slave for a top-level node. From the next tick on, the timer passes Online
                // as false.
                if (!m_bAdsTerminalOnline && !m_bManualOffline)
                {
                    m_bManualOffline = true;
                    UpdateTreeView(!checkBox_SlaveViewOption.Checked, (!m_bAdsTerminalOnline || m_bManualOffline));
                    if (treeView1.SelectedNode.Parent == null)
                    {
                        PanelView(-1, treeView1.SelectedNode.Index);
                    }
                    else
                    {
                        PanelView(m_nSelectedSlaveTag, treeView1.SelectedNode.Index);
                    }
                }
            }

            // The status texts are updated on every tick, online or not.
            UpdateTargetStatusText();
            UpdateAsiStatusText();

            // m_bRefreshGui lets event handlers ask for a repaint that happens on the next tick,
            // together with status-driven repaints.
            if (m_bStatusChanged || m_bRefreshGui)
            {
                Refresh();
                m_bRefreshGui = false;
            }

            m_bStatusChanged = false;
            m_bLDS_StatusChanged = false;
            m_bLAS_StatusChanged = false;
            m_bLPS_StatusChanged = false;
            m_bASI_StatusChanged = false;
            m_bASI_ControlChanged = false;
        }
        
        /// <summary>
        /// Keeps the ADS connection alive and drives the cycle. A lost connection is seen once
        /// through m_bAdsIsConnected: the overview is redrawn with true as the first argument and a
        /// reconnect is tried. After that, Connect is retried on each tick until IsConnected
        /// reports true.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_AdsClient.IsConnected)
                {
                    m_bAdsIsConnected = true;
                }
                else if (m_bAdsIsConnected)
                {
                    m_bAdsIsConnected = false;
                    // Clearing m_bStatusChanged here keeps the changes seen before the connection
                    // dropped from being acted on after a reconnect.
                    m_bStatusChanged = false;

                    UpdateAsiSystemOverviewView(true, !showOnlyDetectedSlavesToolStripMenuItem.Checked);

                    m_AdsClient.Connect(m_sSdoAmsNetId, m_nSdoAmsPort);
                }
                else
                {
                    m_AdsClient.Connect(m_sSdoAmsNetId, m_nSdoAmsPort);
                }

                // After a reconnect attempt in this same tick, m_bAdsIsConnected is still false.
                // The cycle therefore resumes on the first tick where IsConnected is true.
                if (m_bAdsIsConnected)
                {
                    CyclicUpdate(!m_bManualOffline);
                }

                // The message is cleared only after a tick completes. An AdsException keeps its
                // message for the command-reply handling in CyclicUpdate on later ticks.
                m_sAdsErrorMessage = string.Empty;
            }
            catch (AdsException exAds)
            {
                // Returning here also skips the flag reset at the end of CyclicUpdate, so any
                // change flags already set carry over to the next tick. Only AdsException is
                // caught here, so other exceptions are not handled by this method.
                m_sAdsErrorMessage = exAds.Message;
                return;
            }
        }

        /// <summary>
        /// Hovering over a slave control records its Tag as the selected slave.
        /// AsiSlaveStatePanel_Click depends on this value, because it does not read the tag itself.
        /// A tag that cannot be parsed leaves -1, meaning no selection.
        /// </summary>
        private void slaveProcessDataControl_Slave0_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Control aControl = (Control)sender;
                m_nSelectedSlaveTag = ParseString(aControl.Tag.ToString(), false);
            }
            catch
            {
                m_nSelectedSlaveTag = -1;
            }
        }

        /// <summary>
        /// Selects the hovered slave in the tree. It is activated only when the slave is present
        /// and the terminal is online outside manual offline. Any failure, such as a sender of
        /// another type, still selects the node but inactive.
        /// </summary>
        private void AsiSlaveStatePanel_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nSelectedSlaveTag > -1)
                {
                    SlaveProcessDataControl2 aControl = (SlaveProcessDataControl2)sender;
                    bool bActivate = ((AsiSlaveState)aControl.SlaveState != AsiSlaveState.NotPresent)
                                        && (m_bAdsTerminalOnline && !m_bManualOffline);

                    SelectTreeView_SlaveNode(m_nSelectedSlaveTag, bActivate);
                }
            }
            catch
            {
                if (m_nSelectedSlaveTag > -1)
                {
                    SelectTreeView_SlaveNode(m_nSelectedSlaveTag, false);
                }
            }
        }

        /// <summary>
        /// Handles tree clicks. A left click on another slave, or on any top-level node, changes
        /// the selection and chooses the data view. A right click only records the slave, so
        /// context-menu actions target it. A left click on the already selected slave just shows
        /// its panel again.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            int nSelSlave;

            try
            {
                nSelSlave = ParseString(e.Node.Tag.ToString(), false);
                // The hex view is marked for reset on top-level nodes, with no current slave, or
                // before initialization. The flag is consumed only once m_bInitialized is true, so
                // it can carry over to a later click.
                if ((e.Node.Parent == null) || (m_nSelectedSlaveTag < 0) || !m_bInitialized)
                {
                    ResetHexView = true;
                }


                if ((nSelSlave != m_nSelectedSlaveTag) || (e.Node.Parent == null))
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        m_nSelectedSlaveTag = nSelSlave;

                        if (m_bInitialized)
                        {
                            // Offline, or for a slave that is not detected, the view is forced to
                            // the settings page because live data is not available. Otherwise a
                            // view other than settings is cleared to -1 so the user selects it
                            // again.
                            if (!m_bAdsTerminalOnline || m_bManualOffline)
                            {
                                comboBox_SlaveDataViewSelect.SelectedIndex = (int)SlaveDataViewSelection.ASI_Settings;
                            }
                            else if ((m_nSelectedSlaveTag >= 0) && (!m_SlaveData[m_nSelectedSlaveTag].Detected))
                            {
                                comboBox_SlaveDataViewSelect.SelectedIndex = (int)SlaveDataViewSelection.ASI_Settings;
                            }
                            else if (comboBox_SlaveDataViewSelect.SelectedIndex != (int)SlaveDataViewSelection.ASI_Settings)
                            {
                                comboBox_SlaveDataViewSelect.SelectedIndex = -1;
                            }

                            if (ResetHexView)
                            {
                                DefaultHexView();
                                ResetHexView = false;
                            }

                            PanelView(m_nSelectedSlaveTag, e.Node.Index);
                        }
                    }
                    if (e.Button == MouseButtons.Right)
                    {
                        // A negative tag, such as a top-level node, does not replace the current
                        // slave on a right click.
                        if (nSelSlave >= 0)
                        {
                            m_nSelectedSlaveTag = nSelSlave;
                        }
                    }
                }
                else
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        PanelView(m_nSelectedSlaveTag, e.Node.Index);
                    }
                }
            }
            catch
            {
                // A node whose tag cannot be parsed leaves no slave selected. The repaint below is
                // requested in either case.
                m_nSelectedSlaveTag = -1;
            }

            m_bRefreshGui = true;
        }

        /// <summary>
        /// Any new tree selection clears the parameter entry and its error color. This keeps a
        /// value typed for one slave from being sent to another.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            textBox_CmdItfCmdPara.BackColor = SystemColors.Window;
            textBox_CmdItfCmdPara.Text = string.Empty;
            m_bRefreshGui = true;
        }

        /// <summary>
        /// Redraws the terminal data list once for the newly chosen list. The continuous redraw
        /// happens in CyclicUpdate while the panel is visible.
        /// </summary>
        private void comboBox_TD_SelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SingleUpdateAsiTerminalDataView();
        }

        /// <summary>
        /// Jumps from a row of the terminal data list to its slave in the tree. The slave is
        /// activated only if it is active, projected or detected, and the terminal is online
        /// outside manual offline.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            if (comboBox_TD_SelList.SelectedIndex >= 0)
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    // The row Tag holds the slave index and is used directly as the index into
                    // m_SlaveData.
                    int nSelSlave = ParseString(listView1.SelectedItems[0].Tag.ToString(), false);
                    bool bActivate = ((m_SlaveData[nSelSlave].Active || m_SlaveData[nSelSlave].Projected || m_SlaveData[nSelSlave].Detected)
                                            && m_bAdsTerminalOnline && !m_bManualOffline);
                    
                    SelectTreeView_SlaveNode(nSelSlave, bActivate);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree with or without undetected slaves and shows the panel for the current
        /// node again. A top-level node gets -1 as its slave.
        /// </summary>
        private void checkBox_SlaveViewOption_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTreeView(!checkBox_SlaveViewOption.Checked, (!m_bAdsTerminalOnline || m_bManualOffline));
            if (treeView1.SelectedNode.Parent == null)
            {
                PanelView(-1, treeView1.SelectedNode.Index);
            }
            else
            {
                PanelView(m_nSelectedSlaveTag, treeView1.SelectedNode.Index);
            }

            // Mirrors the state to the menu item. The menu item's handler writes it back here, and
            // the loop stops because Checked only raises a change event when the value actually
            // differs.
            showDetectedSlavesOnlyToolStripMenuItem.Checked = checkBox_SlaveViewOption.Checked;

            m_bRefreshGui = true;
        }

        private void showDetectedSlavesOnlyToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The other half of the two-way link between the menu item and the check box.
            checkBox_SlaveViewOption.Checked = showDetectedSlavesOnlyToolStripMenuItem.Checked;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice. The SelectedIndex assignments in
        /// treeView1_NodeMouseClick therefore do not land here, and only a user pick resets the hex
        /// view and redraws.
        /// </summary>
        private void comboBox_SlaveDataViewSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            textBox_CmdItfCmdPara.BackColor = SystemColors.Window;
            textBox_CmdItfCmdPara.Text = string.Empty;
            DefaultHexView();
            UpdateSlaveDataView(m_nSelectedSlaveTag);
        }

        /// <summary>
        /// Any typed text is erased, so the new address can only come from the list selection.
        /// </summary>
        private void comboBox_NewSlaveAddr_TextChanged(object sender, EventArgs e)
        {
            comboBox_NewSlaveAddr.Text = string.Empty;
        }

        /// <summary>
        /// The list leaves out one address value. Indices from ASI_SLAVE_RANGE_A upward map to
        /// index + 1, so that index maps to ASI_SLAVE_RANGE_A + 1. The button is enabled only
        /// online, and only when the mapped address differs from the current one stored in
        /// textBox_ActSlaveAddr.Tag.
        /// </summary>
        private void comboBox_NewSlaveAddr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                int nIndex = comboBox_NewSlaveAddr.SelectedIndex;

                if (m_bAdsTerminalOnline && !m_bManualOffline)
                {
                    if (nIndex >= ASI_SLAVE_RANGE_A)
                    {
                        nIndex++;
                    }

                    button_DoChangeAddr.Enabled = !(nIndex == int.Parse(textBox_ActSlaveAddr.Tag.ToString()));
                }
                else
                {
                    button_DoChangeAddr.Enabled = false;
                }
            }
            catch
            {
                button_DoChangeAddr.Enabled = false;
            }
        }

        /// <summary>
        /// Sends the address-change command using the same index-to-address mapping as the
        /// selection handler. The result is not awaited here: a zero return sets
        /// m_bChangeAddressAtWork, and CyclicUpdate polls the reply and restores the cursor.
        /// </summary>
        private void button_DoChangeAddr_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int nError = 0;
                // With no selection, nothing is sent and the button is only disabled.
                if (comboBox_NewSlaveAddr.SelectedIndex >= 0)
                {
                    if (comboBox_NewSlaveAddr.SelectedIndex < ASI_SLAVE_RANGE_A)
                    {
                        nError = DoChangeAddress(
                            int.Parse(textBox_ActSlaveAddr.Tag.ToString()),
                            comboBox_NewSlaveAddr.SelectedIndex);
                    }
                    else
                    {
                        nError = DoChangeAddress(
                            int.Parse(textBox_ActSlaveAddr.Tag.ToString()),
                            comboBox_NewSlaveAddr.SelectedIndex + 1);
                    }
                    if (nError == 0)
                    {
                        button_DoChangeAddr.Enabled = false;
                        button_DoChangeAddr.Refresh();
                        m_bChangeAddressAtWork = true;
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        // A non-zero return means the command could not be written, so there is no
                        // reply to poll and the wait cursor is reset at once.
                        MessageBox.Show(
                            "Could not write command (" + nError.ToString() + ")!",
                            "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    button_DoChangeAddr.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(
                            exc.Message,
                            "Error: " + exc.Message,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Context-menu path for the same address change. The menu item Tag holds the new address,
        /// and the Tag of the ContextMenuStrip that owns the parent item holds the slave being
        /// moved. Both Tags must hold boxed ints for the casts to work.
        /// </summary>
        private void AddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            ToolStripMenuItem aMenuItem = (ToolStripMenuItem)sender;
            int aNewSlaveTag = (int)aMenuItem.Tag;
            ContextMenuStrip oContextMenuStrip = (ContextMenuStrip)aMenuItem.OwnerItem.Owner;
            int aSlaveTag = (int)oContextMenuStrip.Tag;
            int nError = DoChangeAddress(aSlaveTag, aNewSlaveTag);

            if (nError == 0)
            {
                // Disables the dialog's change button as well, so a second change cannot start
                // while this one is polled in CyclicUpdate.
                button_DoChangeAddr.Enabled = false;
                button_DoChangeAddr.Refresh();
                m_bChangeAddressAtWork = true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(
                    "Could not write command (" + nError.ToString() + ")!",
                    "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            m_bRefreshGui = true;
        }

        /// <summary>
        /// Allows only parameter values below 256, because button_CmdItfCmdStart_Click casts the
        /// value to a byte. For example, 255 is accepted and 256 is flagged. Text that fails to
        /// parse disables the button as well.
        /// </summary>
        private void textBox_CmdItfCmdPara_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ParseString(textBox_CmdItfCmdPara.Text) < 256)
                {
                    button_CmdItfCmdStart.Enabled = true;
                    textBox_CmdItfCmdPara.BackColor = SystemColors.Window;
                }
                else
                {
                    button_CmdItfCmdStart.Enabled = false;
                    textBox_CmdItfCmdPara.BackColor = Color.Salmon;
                }
            }
            catch
            {
                button_CmdItfCmdStart.Enabled = false;
                textBox_CmdItfCmdPara.BackColor = Color.Salmon;
            }
        }

        /// <summary>
        /// Starts a parameter write to the slave address stored in textBox_CmdItfCmdTargetAddr.Tag.
        /// On a zero return the button stays disabled until CyclicUpdate sees the reply.
        /// </summary>
        private void button_CmdItfCmdStart_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                int nError = DoWriteParameter(
                    int.Parse(textBox_CmdItfCmdTargetAddr.Tag.ToString()),
                    (byte)ParseString(textBox_CmdItfCmdPara.Text));

                if (nError == 0)
                {
                    button_CmdItfCmdStart.Enabled = false;
                    button_CmdItfCmdStart.Refresh();
                    m_bWriteParameterAtWork = true;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(
                        "Could not write command (" + nError.ToString() + ")!",
                        "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            m_bRefreshGui = true;
        }

        /// <summary>
        /// Starts a string command. The write command sends the bytes parsed from the text box, and
        /// any other selected command is a read. CyclicUpdate later collects the reply into the
        /// same text box.
        /// </summary>
        private void button_StringCmdStart_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                int nError = 0;
                int nCmdError = 0;
                // The combo index is counted from ASI_StringCmd.ASI_WriteParameterString: that entry
                // writes the typed bytes, later entries are read commands, and no selection (-1)
                // falls below it and is rejected.
                int nCmd = comboBox_StringCmdCommand.SelectedIndex + (int)ASI_StringCmd.ASI_WriteParameterString;

                if (nCmd == (int)ASI_StringCmd.ASI_WriteParameterString)
                {
                    byte[] aMailData = new byte[COMMAND_DATA_SIZE];
                    try
                    {
                        // The text is split on spaces and parsed into bytes. A parse or write
                        // failure ends the method here with a message, so no wait is started.
                        aMailData = StringToByteArray(textBox_StringCmdData.Text, ' ', true);
                        nError = DoWriteStringParameter(int.Parse(textBox_StringCmdAddr.Tag.ToString()), aMailData, out nCmdError);
                    }
                    catch (Exception exc)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (nCmd > (int)ASI_StringCmd.ASI_WriteParameterString)
                {
                    nError = DoReadStringCommand((ASI_StringCmd)nCmd, int.Parse(textBox_StringCmdAddr.Tag.ToString()), out nCmdError);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Select an item from combobox!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Both values must be zero to start the wait: nError for the ADS write, and
                // nCmdError for the status of the string command interface.
                if (nError == 0)
                {
                    if (nCmdError == 0)
                    {
                        button_StringCmdStart.Enabled = false;
                        button_StringCmdStart.Refresh();
                        m_bStringCommandAtWork = true;
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("String Command Itf -> Status is not zero (0x" + nCmdError.ToString("X2") + ")!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Could not write command! Error-ID: " + nError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            m_bRefreshGui = true;
        }

        /// <summary>
        /// Copies Source into Dest and reports whether anything differed. The address is compared
        /// first. Then the A or B data array, chosen by Standard, is compared element by element up
        /// to the shorter Data_A length. On the first difference the whole source array is copied
        /// and the method returns true, so the elements after it are not compared.
        /// </summary>
        private bool CheckAndCopySlaveData(T_AsiSlaveSettings Source, ref T_AsiSlaveSettings Dest, bool Standard)
        {
            bool bDataChanged = false;

            if (Source.ASI_Address != Dest.ASI_Address)
            {
                Dest.ASI_Address = Source.ASI_Address;
                bDataChanged = true;
            }

            for (int i = 0; (i < Source.Data_A.Length) && (i < Dest.Data_A.Length); i++)
            {
                if (Standard)
                {
                    if (Source.Data_A[i] != Dest.Data_A[i])
                    {
                        bDataChanged = true;
                        Source.Data_A.CopyTo(Dest.Data_A, 0);
                        return bDataChanged;
                    }
                }
                else
                {
                    if (Source.Data_B[i] != Dest.Data_B[i])
                    {
                        bDataChanged = true;
                        Source.Data_B.CopyTo(Dest.Data_B, 0);
                        return bDataChanged;
                    }
                }
            }
            return bDataChanged;
        }

        /// <summary>
        /// Builds the stored slave address. When enabled, DefAddress gets the A flag 0x1000 or the
        /// B flag 0x2000 ORed in, so slave 5 becomes 0x1005 as standard or 0x2005 otherwise. When
        /// disabled, the stored address is 0.
        /// </summary>
        private void Projected(bool Enable, uint DefAddress, ref uint SlaveDataAddress, bool Standard)
        {
            if (Enable)
            {
                if (Standard)
                {
                    SlaveDataAddress = (DefAddress | 0x0000001000);
                }
                else
                {
                    SlaveDataAddress = (DefAddress | 0x0000002000);
                }
            }
            else
            {
                SlaveDataAddress = 0x00000000;
            }
        }

        /// <summary>
        /// Masks the value with SLAVE_SETTINGS_DATA_FILTER. When the setting is not active, bit
        /// 0x80 is added to mark it, so a masked 0x03 becomes 0x83.
        /// </summary>
        private uint ValueActivating(bool Enable, int Value)
        {
            if (Enable)
            {
                return ((uint)(Value & SLAVE_SETTINGS_DATA_FILTER));
            }
            else
            {
                return ((uint)((Value & SLAVE_SETTINGS_DATA_FILTER) | 0x00000080));
            }
        }

        /// <summary>
        /// Builds the XML document, writes every slave's settings into m_XmlDoc and hands it back
        /// with true. The method returns false only when ProduceXmlDoc fails, and then nothing is
        /// serialized.
        /// </summary>
        private bool SaveSlaveSettings()
        {
            if (ProduceXmlDoc(false))
            {
                SerializeAllSlaveSettingsToXmlExt(m_XmlDoc);
                ConsumeXmlDoc(m_XmlDoc, true);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies an edit from a settings check box to the selected slave and saves it at once.
        /// Slave 0 and no selection (-1) are ignored. A non-zero TagValue of the group box also
        /// blocks the update.
        /// </summary>
        private void FormControl_SlaveSettingsChanged(object sender, EventArgs e)
        {
            if (m_nSelectedSlaveTag > 0)
            {
                if (TagValue(groupBox_SlaveSettings.Tag) == 0)
                {
                    CheckBox aControl = (CheckBox)sender;
                    Cursor.Current = Cursors.WaitCursor;
                    aControl.Refresh();

                    try
                    {
                        aControl.BackColor = Color.Red;

                        // The sender's Tag is the index into the slave's data array and chooses
                        // which of the four settings is stored.
                        int nTag = ParseString(aControl.Tag.ToString());

                        // Slaves below ASI_SLAVE_RANGE_A store into the A data and its change
                        // flags. Slaves above it use the B data. A tag equal to ASI_SLAVE_RANGE_A
                        // writes neither array but still runs the steps after this block.
                        if (m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A)
                        {
                            switch (nTag)
                            {
                                case (int)E_SlaveSettingsDataRef.IOConfigData:
                                    {
                                        // The value is parsed as hex or decimal according to
                                        // checkBox_Hex, then masked, and marked inactive with 0x80
                                        // when its own active check box is clear.
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettIoConfigActive.Checked, ParseString(textBox_SettIoConfig.Text, checkBox_Hex.Checked));

                                        break;
                                    }
                                case (int)E_SlaveSettingsDataRef.IDCode:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettIdCodeActive.Checked, ParseString(textBox_SettIdCode.Text, checkBox_Hex.Checked));
                                        break;
                                    }
                                case (int)E_SlaveSettingsDataRef.ExtIDCode1:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettExtIdCode1Active.Checked, ParseString(textBox_SettExtIdCode1.Text, checkBox_Hex.Checked));                                        
                                        break;
                                    }
                                case (int)E_SlaveSettingsDataRef.ExtIDCode2:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettExtIdCode2Active.Checked, ParseString(textBox_SettExtIdCode2.Text, checkBox_Hex.Checked));
                                        break;
                                    }
                            }
                            m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.Activating_A[nTag] = true;
                        }
                        else if (m_nSelectedSlaveTag > ASI_SLAVE_RANGE_A)
                        {
                            switch (nTag)
                            {
                                case (int)E_SlaveSettingsDataRef.IOConfigData:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettIoConfigActive.Checked, ParseString(textBox_SettIoConfig.Text, checkBox_Hex.Checked));
                                        break;
                                    }
                                case (int)E_SlaveSettingsDataRef.IDCode:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettIdCodeActive.Checked, ParseString(textBox_SettIdCode.Text, checkBox_Hex.Checked));
                                        break;
                                    }
                                case (int)E_SlaveSettingsDataRef.ExtIDCode1:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettExtIdCode1Active.Checked, ParseString(textBox_SettExtIdCode1.Text, checkBox_Hex.Checked));                                       
                                        break;
                                    }
                                case (int)E_SlaveSettingsDataRef.ExtIDCode2:
                                    {
                                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettExtIdCode2Active.Checked, ParseString(textBox_SettExtIdCode2.Text, checkBox_Hex.Checked));
                                        break;
                                    }
                            }
                            m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.Activating_B[nTag] = true;
                        }

                        // The slave-level active box decides whether the address is stored with
                        // its A or B flag or cleared to 0. The selected tag doubles as the base
                        // address.
                        Projected(checkBox_SlaveSettingsActive.Checked, (uint)m_nSelectedSlaveTag,
                            ref m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.ASI_Address, m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A);

                        toStoreToStartUpToolStripMenuItem.Enabled = true;
                        button_SettingsToStartUp.Enabled = true;
                        // Marks the settings as valid and manually modified, and enables both
                        // store-to-startup controls, before the settings are saved.
                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Valid = true;
                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.DataSource = E_DataSource.ManualModified;

                        SaveSlaveSettings();

                        groupBox_SlaveSettings.Text = "Slave Settings (Manual Modified)";

                        Cursor.Current = Cursors.Default;
                    }
                    catch
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }
    }
}
