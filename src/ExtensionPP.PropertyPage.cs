/*
 * Provides the Settings property page for a TwinCAT System Manager tree item that views and edits
 * ASI slave settings and control bits. Init reads the item's XML description to get the ADS
 * address and the control PDO addresses, creates one m_SlaveData entry per slave tag, and loads
 * the slave settings from the extension XML, or from the StartUp section if that fails.
 * UpdateData(false) connects ADS, starts the one-second timer and fills the dialog.
 * UpdateData(true) writes the dialog back into the XML, stops the timer and disposes the ADS
 * clients. Between those two calls, the event handlers share m_nSelectedSlaveTag, m_XmlDoc,
 * m_SlaveData and the online and offline flags. They edit settings in memory, write control bits
 * over ADS, or rebuild the XML to store StartUp entries. Two static methods add and remove the
 * registry values that COM registration needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Win32;
using TCatSysManagerLib;
using TwinCAT.Ads;

namespace AsiExtensionCtrl
{
    /// <summary>
    /// Usercontrol for ExtensionProperty Pages
    /// </summary>
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3, ITcSmExtensionPP2, ITcSmExtensionPP
    {
        /// <summary>
        /// getter for the caption of the propertypage
        /// </summary>
        #region ITcSmExtensionPP3 Members
        public string Caption
        {
            // The caption is fixed text and does not depend on the tree item or the loaded data.
            get { return "Settings"; }
        }
        #endregion
        
        #region ITcSmExtensionPP2 Members
        /// <summary>
        /// Empty: a change of activation state has no effect on this page.
        /// </summary>
        public void SetActivate(bool newActivateState)
        {
        }
        #endregion

        #region ITcSmExtensionPP Members
        /// <summary>
        /// Called once per page with the System Manager, the tree item and the extension;
        /// ipExtension is not used. Everything inside the if depends on ProduceXmlDoc(true) filling
        /// m_XmlDoc; when it returns false only an error box is shown and none of the slave arrays
        /// are created.
        /// </summary>
        public void Init(ITcSysManager2 ipSysMan, ITcSmTreeItem ipItem, ITcSmExtension ipExtension)
        {
            Cursor.Current = Cursors.WaitCursor;
            m_IpItem = ipItem;
            m_sTargetAmsNetId = ipSysMan.GetTargetNetId();
            if (ProduceXmlDoc(true))
            {
                try
                {
                    // get special information from Xml-Device-Description
                    m_sTargetName = GetTargetType(m_XmlDoc);
                    XPathNavigator xNav = m_XmlDoc.CreateNavigator();
                    XPathNodeIterator xItr = xNav.Select("/*/EtherCAT/AmsAddress");
                    if (xItr != null && xItr.MoveNext())
                    {
                        // matchSelf is false, so only elements below AmsAddress are searched, and
                        // only the first AmsNetId found is used.
                        XPathNodeIterator xItrAmsAddr = xItr.Current.SelectDescendants("AmsNetId", String.Empty, false);
                        if (xItrAmsAddr != null && xItrAmsAddr.MoveNext())
                        {
                            m_sSdoAmsNetId = xItrAmsAddr.Current.Value;
                            // The port is looked up only after a NetId was found, so an AmsPort
                            // without an AmsNetId is ignored.
                            xItrAmsAddr = xItr.Current.SelectDescendants("AmsPort", String.Empty, false);
                            if (xItrAmsAddr != null && xItrAmsAddr.MoveNext())
                            {
                                // ValueAsInt throws on text that is not an integer; the catch
                                // below then shows the message and skips every later step of Init.
                                m_nSdoAmsPort = xItrAmsAddr.Current.ValueAsInt;
                            }
                        }
                    }
                    // Five entries, indexed by AsiExtensionControlBit, matching the five control checkboxes
                    // (bool[5] elsewhere).
                    m_arrAdsPdoAddress = new T_AdsPdoAddress[5];
                    // Both calls run after the five-entry array is created. The address lookup
                    // reads the XML through the navigator, and the link status is read from the
                    // tree item.
                    GetAsiControlRxPdoAdresses(xNav);
                    GetAsiControlRxPdoVarLinkSatus(m_IpItem);
                    // Create local container for Slave Data
                    m_SlaveData = new T_SlaveCompactData[ASI_MAX_SLAVE_COUNT];
                    for (int nCnt = 0; nCnt < m_SlaveData.Length; nCnt++)
                    {
                        // Each slot gets its own instance, so every slave tag from 0 to
                        // ASI_MAX_SLAVE_COUNT - 1 can be indexed directly without a null check.
                        m_SlaveData[nCnt] = new T_SlaveCompactData();
                    }
                    // -1 marks that no slave is selected. The text box handler acts only on tags
                    // above 0, so edits are ignored until a slave is picked.
                    m_nSelectedSlaveTag = -1;
                    // Update Slave Data
                    UpdateAllSlaveData(true);
                    // Try to deserialize all SlaveSettings form Xml 
                    int nRetCode = DeSerializeAllSlaveSettingsFromXmlExt(m_XmlDoc);
                    // If not success try to initialize SlaveSettings with values from StartUp section
                    if (nRetCode != 0)
                    {
                        // When the settings come from StartUp, there is nothing new to store, so
                        // storing is disabled and reloading is enabled. When both sources fail,
                        // storing is enabled and reloading is disabled.
                        nRetCode = ExtractAllSlaveSettingsFromStartUp(m_XmlDoc);
                        button_SettingsToStartUp.Enabled = !(nRetCode == 0);
                        button_LoadFromStartUp.Enabled = nRetCode == 0;
                    }
                    else
                    {
                        button_SettingsToStartUp.Enabled = true;
                        button_LoadFromStartUp.Enabled = true;
                    }
                    // Selects the first root node so the page opens on the overview rather than on
                    // a slave.
                    treeView1.SelectedNode = treeView1.Nodes[0];
                }
                catch (Exception ex)
                {
                    // Any exception from the XPath reads or the helper calls ends Init here. It is
                    // shown to the user and not rethrown.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("Could not produce Xml!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on both paths and releases this page's COM reference to the System Manager.
            // ipItem is kept in m_IpItem and is not released here.
            Marshal.ReleaseComObject(ipSysMan);
        }

        /// <summary>
        /// The extra flags and the language ID are ignored, so this behaves exactly like Init.
        /// </summary>
        public void Init2(ITcSysManager2 ipSysMan, ITcSmTreeItem ipItem, ITcSmExtension ipExtension, bool bConfigIdActual, bool bSuperUser, int languageId)
        {
            Init(ipSysMan, ipItem, ipExtension);
        }

        /// sets the databinding between the properties of the control and external references
        public void UpdateData(bool bSaveAndValidate)
        {
            // false loads the page from the target and the XML; true saves it back and
            // disconnects. Only AdsException is caught, so other exceptions reach the caller.
            try
            {
                if (!bSaveAndValidate)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Counts load calls. The save branch decrements it, so a matched load and save
                    // leave it unchanged.
                    ConnectTrace++;
                    m_AdsClient = new TcAdsClient();
                    // Connects to the NetId and port read from the XML in Init, not to the target
                    // NetId. A failure throws AdsException, which skips the rest of this branch.
                    m_AdsClient.Connect(m_sSdoAmsNetId, m_nSdoAmsPort);
                    // ADS calls on this client wait at most 1000 ms. The timer below ticks at the
                    // same 1000 ms interval.
                    m_AdsClient.Timeout = 1000;
                    timer1.Interval = 1000;
                    timer1.Enabled = true;
                    m_AdsIOClient = new TcAdsClient();
                    bool[] arrValues = new bool[5];
                    // The XML is regenerated because it may have changed since Init. The return
                    // value is ignored, so on failure the previous m_XmlDoc is used.
                    ProduceXmlDoc(false);
                    ProduceAsiControlFromStartUp(ref arrValues);
                    DialogSettingsFromXmlExt(m_XmlDoc);
                    // Cleared for a second load, when the flag is still set from the first.
                    m_bInitialized = false;
                    // While m_bInitialized is false, the AutoBoot checkbox handlers skip writing a
                    // StartUp entry. Any CheckedChanged raised while the saved values are applied
                    // therefore writes nothing to the XML.
                    SetGuiCheckboxAsiControl(arrValues);
                    m_bInitialized = true;           
                    // Set only after the connect succeeded. The AdsException path sets it to false
                    // instead.
                    m_bAdsTerminalOnline = true;
                    label_NotSupported.Visible = false;
                    splitContainer0.Visible = true;
                    // A root node calls PanelView with -1 and the node's index. A slave node
                    // passes the selected slave tag and its own index.
                    if (treeView1.SelectedNode.Parent == null)
                    {
                        PanelView(-1, treeView1.SelectedNode.Index);
                    }
                    else
                    {
                        PanelView(m_nSelectedSlaveTag, treeView1.SelectedNode.Index);
                    }
                    // Sets the status flag and then runs one update at once, so the panel shows
                    // current data as soon as the page opens.
                    m_bStatusChanged = true;
                    CyclicUpdate(true);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // 0 means the dialog settings were written into m_XmlDoc. Only then is the XML
                    // handed back; otherwise the timer is stopped and the clients disposed without
                    // saving.
                    if (DialogSettingsToXmlExt(ref m_XmlDoc) == 0)
                    {
                        // consume all Data without processdata informations, these will be produced in sysmanager
                        ConsumeXmlDoc(GetXmlConfigWithoutProcessData(), false);
                    }
                    // Balances the increment in the load branch.
                    ConnectTrace--;
                    timer1.Enabled = false;
                    m_AdsClient.Dispose();
                    m_AdsIOClient.Dispose();
                }
                // Reached only when no AdsException was thrown, so a successful load or save
                // clears the previous error text.
                m_sAdsErrorMessage = String.Empty;
            }
            catch (AdsException ex)
            {
                // The page is treated as offline. Handlers that write over ADS check this flag
                // before writing.
                m_bAdsTerminalOnline = false;
                m_sAdsErrorMessage = ex.Message;
            }
        }
        #endregion
        /// <summary>
        /// Eventhandler for Changes at Textboxes in groupbox SlaveData
        /// </summary>
        private void textBox_SlaveSettingsChanged(object sender, EventArgs e)
        {
            // Acts only for a selected slave above tag 0, and only while TagValue of the group
            // box's Tag is 0. Otherwise, changing the text has no effect on the stored data.
            if (m_nSelectedSlaveTag > 0 && TagValue(this.groupBox_SlaveSettings.Tag) == 0)
            {
                TextBox tb = (TextBox)sender;
                try
                {
                    // ParseString reads hex when the Hex box is checked. Bad text throws before
                    // anything is stored, which sends control to the catch at the end.
                    int nDecValue = ParseString(tb.Text, checkBox_Hex.Checked);
                    // A value above SLAVE_SETTINGS_DATA_FILTER is still stored but drawn in red.
                    if (nDecValue > SLAVE_SETTINGS_DATA_FILTER)
                    {
                        tb.ForeColor = Color.Red;
                    }
                    else
                    {
                        tb.ForeColor = SystemColors.WindowText;
                    }                    
                    // The box's Tag is an E_SlaveSettingsDataRef value. It indexes both the data
                    // array and the matching SettingsChanged flag.
                    int nTag = ParseString(tb.Tag.ToString());         
                    tb.BackColor = SystemColors.Window;
                    // Tags below ASI_SLAVE_RANGE_A write the A data, and tags above it write the B
                    // data, of the same settings object.
                    if (m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A)
                    {
                        switch (nTag)
                        {
                            case (int)E_SlaveSettingsDataRef.IOConfigData:
                                // The four code fields pass through ValueActivating with their own
                                // "active" checkbox, while the ASI address is stored exactly as
                                // parsed.
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettIoConfigActive.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.IDCode:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettIdCodeActive.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.ExtIDCode1:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettExtIdCode1Active.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.ExtIDCode2:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = ValueActivating(checkBox_SettExtIdCode2Active.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.AsiAddress:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A[nTag] = (UInt32)nDecValue;
                                break;
                            default:
                                break;
                        }
                        // Flags only this one field as changed, so the other fields keep their
                        // change state.
                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.Value_A[nTag] = true;
                    }
                    else if (m_nSelectedSlaveTag > ASI_SLAVE_RANGE_A)
                    {
                        switch (nTag)
                        {
                            case (int)E_SlaveSettingsDataRef.IOConfigData:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettIoConfigActive.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.IDCode:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettIdCodeActive.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.ExtIDCode1:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettExtIdCode1Active.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.ExtIDCode2:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = ValueActivating(checkBox_SettExtIdCode2Active.Checked, nDecValue);
                                break;
                            case (int)E_SlaveSettingsDataRef.AsiAddress:
                                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B[nTag] = (UInt32)nDecValue;
                                break;
                            default:
                                break;
                        }
                        m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.Value_B[nTag] = true;
                    }
                    // Recomputes ASI_Address in place from the slave-active checkbox, the slave
                    // tag and whether the tag is in the A range.
                    Projected(checkBox_SlaveSettingsActive.Checked, (UInt32)m_nSelectedSlaveTag, ref m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.ASI_Address, m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A);
                    toStoreToStartUpToolStripMenuItem.Enabled = true;
                    button_SettingsToStartUp.Enabled = true;
                    // The edited settings become valid and are marked as manual edits. Then they
                    // are saved and redrawn, with false passed as the last view argument.
                    m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Valid = true;
                    m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.DataSource = E_DataSource.ManualModified;
                    SaveSlaveSettings();
                    UpdateSlaveSettingsView(m_nSelectedSlaveTag, m_SlaveData[m_nSelectedSlaveTag].SlaveSettings, checkBox_Hex.Checked, false);
                }
                catch
                {
                    // After a parse error, the box turns salmon with normal text colour and the
                    // stored value stays unchanged.
                    tb.BackColor = Color.Salmon;
                    tb.ForeColor = SystemColors.WindowText;
                }
            }
        }     
        /// <summary>
        /// eventhandler for checkbox "Hex value" onchanged of each groupbox of SlaveView
        /// </summary>
        private void checkBox_Hex_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the selected slave so every value switches between hex and decimal display.
            UpdateSlaveDataView(m_nSelectedSlaveTag);
        }
        
        private void checkBox_Control_CheckedChanged(object sender, EventArgs e)
        {
            // Writes only when the terminal is online and the user has not switched the page to
            // manual offline.
            if (m_bAdsTerminalOnline && !m_bManualOffline)
            {
                try
                {
                    CheckBox cb = (CheckBox)sender;
                    int nTag = Int32.Parse(cb.Tag.ToString());
                    // Writes only for a valid PDO address, and only when the checkbox differs from
                    // the last value held for that bit, so setting a box to the value just read
                    // causes no write. A bit linked to another variable (sLinkedWith set) is never
                    // written from here.
                    if (m_arrAdsPdoAddress[nTag].Valid && m_arrAdsPdoAddress[nTag].Value != cb.Checked && String.IsNullOrEmpty(m_arrAdsPdoAddress[nTag].sLinkedWith))
                    {
                        // Any exception, for example an invalid Tag, is swallowed by the empty
                        // catch below.
                        WriteControlPdo(m_arrAdsPdoAddress[nTag], cb.Checked);
                    }
                }
                catch { }
            }
            // Runs even when nothing was written, so the terminal view always reflects the
            // checkbox change.
            SingleUpdateAsiTerminalDataView();
        }

        /// <summary>
        /// Eventhandler for ComboBox AnalogPDO changes
        /// </summary>
        private void comboBox_AnalogPDO_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Selections from ASI_ANALOG_IN_OUT upward are refused with a warning, and nothing is
            // changed.
            if (comboBox_AnalogPDO.SelectedIndex >= (int)ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT)
            {
                MessageBox.Show("IN and OUT PDOs are not allowed!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ASI_Analog_PDO_Config newValue = (ASI_Analog_PDO_Config)comboBox_AnalogPDO.SelectedIndex;
                CheckAndConsumeAnalogPDO(m_SlaveData[m_nSelectedSlaveTag], newValue, false);
                // The box is set back to the slave's AnalogPdoMapping after the check, so it shows
                // the mapping as it stands, which may differ from what the user picked.
                comboBox_AnalogPDO.SelectedIndex = (int)m_SlaveData[m_nSelectedSlaveTag].AnalogPdoMapping;
            }                  
        }

        #region SystemOverview

        /// <summary>
        /// Toggles manual offline mode. In offline mode, the write handlers do nothing even when
        /// ADS is connected.
        /// </summary>
        private void toolStripStatusLabel_TargetStatus_Click(object sender, EventArgs e)
        {
            m_bManualOffline = !m_bManualOffline;
            if (m_bManualOffline && checkBox_SlaveViewOption.Checked)
            {
                // Going offline while the slave view option is checked only unchecks that option;
                // the tree and panel are not rebuilt in this handler.
                checkBox_SlaveViewOption.Checked = false;
            }
            else
            {
                // The tree is drawn as offline when either the ADS connection failed or the user
                // chose manual offline.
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

        /// <summary>
        /// The click acts only online by choice and only when neither mode bit is linked to another
        /// variable.
        /// </summary>
        private void toolStripStatusLabel_AsiMode_Click(object sender, EventArgs e)
        {
            if (!m_bManualOffline && String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].sLinkedWith) && String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].sLinkedWith))
            {
                // The two conditions below test the protected-mode status with opposite values and
                // use status read before this click, so one click writes at most one control bit.
                // The first click requests Go Protected Mode; a later click, once protected mode is
                // seen, requests Go Configuration Mode. Both need data exchange inactive.
                if (m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].Valid && !m_arrASI_Control[(int)AsiExtensionControlBit.GoProtectedMode] && !m_arrASI_Status[(int)E_AsiExtension_Status.DataExchangeActive] && !m_arrASI_Status[(int)E_AsiExtension_Status.ProtectedMode])
                {
                    WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode], true);
                }
                if (m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].Valid && !m_arrASI_Control[(int)AsiExtensionControlBit.GoConfigMode] && m_arrASI_Status[(int)E_AsiExtension_Status.ProtectedMode] && !m_arrASI_Status[(int)E_AsiExtension_Status.DataExchangeActive])
                {
                    WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode], true);
                }
            }
        }

        /// <summary>
        /// Requests protected mode without checking the current mode. The status-label click does
        /// check it.
        /// </summary>
        private void button_GoProtectedMode_Click(object sender, EventArgs e)
        {
            if (!m_bManualOffline && m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].Valid && String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].sLinkedWith))
            {
                WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode], true);
            }
        }

        /// <summary>
        /// Requests configuration mode with the same guards as the protected-mode button: not
        /// manually offline, valid address, and not linked.
        /// </summary>
        private void button_GoConfigMode_Click(object sender, EventArgs e)
        {
            if (!m_bManualOffline && m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].Valid && String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].sLinkedWith))
            {
                WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode], true);
            }
        }

        private void toolStripStatusLabel_DataExchange_Click(object sender, EventArgs e)
        {
            if (!m_bManualOffline && String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.DataExchangeActive].sLinkedWith))
            {
                // Writes the inverse of the last value held for this bit, so each click toggles
                // data exchange.
                WriteControlPdo(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.DataExchangeActive], !m_arrAdsPdoAddress[(int)AsiExtensionControlBit.DataExchangeActive].Value);
            }
        }

        private void button_ScanPDO_Click(object sender, EventArgs e)
        {
            if (m_bAdsTerminalOnline && !m_bManualOffline)
            {                
                // The scan can change the PDO mapping of many slaves, so it runs only after the
                // user confirms with OK.
                if (MessageBox.Show("ProcessData of all detected slaves may be changed!", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    TreeNode node = treeView1.SelectedNode;
                    progressBar_ScanAnalogPDOs.Value = 0;
                    progressBar_ScanAnalogPDOs.Visible = true;
                    progressBar_ScanAnalogPDOs.Refresh();
                    // Scans slave tags 1 to ASI_SLAVE_RANGE_A - 1 only. Tag 0 and the B range are
                    // not scanned.
                    for (int nCnt = 1; nCnt < ASI_SLAVE_RANGE_A; nCnt++)
                    {
                        if (m_SlaveData[nCnt].Detected)
                        {
                            ASI_Analog_PDO_Config nConfig = ASI_Analog_PDO_Config.ASI_NO_PDO;
                            // Analog input is checked first. A slave with both input and output
                            // bits gets the input PDO only.
                            if ((m_SlaveData[nCnt].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_IN) > 0)
                            {                             
                                nConfig = ASI_Analog_PDO_Config.ASI_ANALOG_IN;
                                CheckAndConsumeAnalogPDO(m_SlaveData[nCnt], nConfig, true);
                            }
                            else if ((m_SlaveData[nCnt].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_OUT) > 0)
                            {                             
                                nConfig = ASI_Analog_PDO_Config.ASI_ANALOG_OUT;
                                CheckAndConsumeAnalogPDO(m_SlaveData[nCnt], nConfig, true);
                            }
                        }
                        // Advances once per tag, detected or not, so the bar moves evenly across
                        // the whole range.
                        progressBar_ScanAnalogPDOs.Increment(1);
                    }
                    // Restores the node that was selected before the scan started.
                    treeView1.SelectedNode = node;
                    progressBar_ScanAnalogPDOs.Visible = false;
                    Cursor.Current = Cursors.Default;
                }                
            }
        }

        private void scanAnalogPDOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the tree to the third root node before scanning, so that its panel is shown
            // while the scan runs.
            treeView1.SelectedNode = treeView1.Nodes[2];
            treeView1.Refresh();
            button_ScanPDO_Click(sender, e);
            m_bStatusChanged = true;
        }       

        private void showProcessDataToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Turning process data on needs an online terminal, but turning it off always works.
            // The stored flag changes only when the view actually changed.
            if ((m_bAdsTerminalOnline && !m_bManualOffline) || !showProcessDataToolStripMenuItem.Checked)
            {
                ShowAsiSlaveStateProcessData(showProcessDataToolStripMenuItem.Checked);
                m_bShowProcessDataToolStripMenuItem_Checked = showProcessDataToolStripMenuItem.Checked;
            }
            m_bRefreshGui = true;
        }

        private void showOnlyDetectedSlavesToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The second argument is the inverse of the menu check, so a checked item hides slaves
            // that were not detected.
            UpdateAsiSystemOverviewView(false, !showOnlyDetectedSlavesToolStripMenuItem.Checked);
            m_bRefreshGui = true;
        }

        private void basicInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mi = (ToolStripMenuItem)sender;
                ContextMenuStrip ctMnu = (ContextMenuStrip)mi.Owner;
                // The slave number comes from the context menu's Tag and the menu index from the
                // item's Tag. Any parse or index error is dropped in the catch.
                m_nSelectedSlaveTag = ParseString(ctMnu.Tag.ToString(), false);
                int nMenuIndex = ParseString(mi.Tag.ToString(), false);
                // The slave node is opened in an active state when the slave is active, projected
                // or detected.
                bool bActivate = (m_SlaveData[m_nSelectedSlaveTag].Active || m_SlaveData[m_nSelectedSlaveTag].Projected || m_SlaveData[m_nSelectedSlaveTag].Detected);
                SelectTreeView_SlaveNode(m_nSelectedSlaveTag, bActivate, nMenuIndex);
                m_bStatusChanged = true;
            }
            catch(Exception)
            {
            }
        }  
        #endregion
        #region SlaveDataView

        private void checkBox_ShowAllSlaveData_CheckedChanged(object sender, EventArgs e)
        {
            OrganizeSlaveDataGroupBoxesView(checkBox_ShowAllSlaveData.Checked);
            if (treeView1.SelectedNode.Parent == null)
            {
                PanelView(-1, treeView1.SelectedNode.Index);
            }
            else
            {
                PanelView(m_nSelectedSlaveTag, treeView1.SelectedNode.Index);
            }
            // Keeps the menu item in step with the checkbox. Setting Checked to the value it
            // already has raises no event, so the two handlers do not call each other endlessly.
            showAllSlaveDataToolStripMenuItem.Checked = checkBox_ShowAllSlaveData.Checked;
            m_bRefreshGui = true;
        }

        private void showAllSlaveDataToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Routes the menu click through the checkbox handler, which rebuilds the view.
            checkBox_ShowAllSlaveData.Checked = showAllSlaveDataToolStripMenuItem.Checked;
        }

        private void button_SettingsToStartUp_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ConsumeAllSlaveSettingsAsStartUp();
            // Disabled after storing until the next edit. The text box handler enables it again.
            button_SettingsToStartUp.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        private void button_LoadFromStartUp_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ProduceAllSlaveSettingsFromStartUp();
            Cursor.Current = Cursors.Default;
        }

        private void button_DelFromStartUp_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The XML is rebuilt first. If that fails, nothing is deleted and only the panel is
            // redrawn.
            if (ProduceXmlDoc(false))
            {
                DeleteAllSlaveSettingsAsStartup(m_XmlDoc);
                // All five control values are false, so the control StartUp entry is rewritten
                // with every bit cleared.
                bool[] bCheckbox = new bool[5];

                AddAsiControlStartUpEntry(m_XmlDoc, bCheckbox);
                ConsumeXmlDoc(m_XmlDoc, true);
            }
            PanelView(m_nSelectedSlaveTag, treeView1.SelectedNode.Index);
            Cursor.Current = Cursors.Default;
        }

        private void button_LoadSettingsFromInfoData_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Fills the settings of all projected slaves from their CoE info data. Store is then
            // enabled so the result can be written to StartUp.
            ReadAllProjectedCoeInfoDataAndCopyToSlaveSettings();
            toStoreToStartUpToolStripMenuItem.Enabled = true;
            SaveSlaveSettings();
            Cursor.Current = Cursors.Default;
        }

        private void button_LoadSettingsFromCoeSettings_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Same flow as the info-data button, but reads the CoE slave settings of all slaves.
            ReadAllCoeSlaveSettingsAndCopyTo();
            toStoreToStartUpToolStripMenuItem.Enabled = true;
            SaveSlaveSettings();
            Cursor.Current = Cursors.Default;
        }

        private void loadFromStartUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A nonzero return means no StartUp entry exists for this slave. The view is still
            // refreshed and saved afterwards.
            if (ProduceOneSlaveSettingsFromStartUp(m_nSelectedSlaveTag) != 0)
            {
                MessageBox.Show("No StartUp entry found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateSlaveDataView(m_nSelectedSlaveTag);
            toStoreToStartUpToolStripMenuItem.Enabled = true;
            SaveSlaveSettings();
            Cursor.Current = Cursors.Default;
        }

        private void loadFromCoESlaveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            T_AsiSlaveDataEx tmpSlaveData;
            // ReadAsiSettingsFromCoE reads over ADS, so it returns a nonzero code when the
            // terminal is offline. That code is shown to the user.
            int nRet = ReadAsiSettingsFromCoE(m_nSelectedSlaveTag, out tmpSlaveData);
            if (nRet == 0)
            {
                if (m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A)
                {
                    // Only the half that belongs to the selected tag is copied: A data for A-range
                    // tags and B data otherwise. The other half stays as it was.
                    tmpSlaveData.CopyA2A(m_SlaveData[m_nSelectedSlaveTag].SlaveSettings);
                }
                else
                {
                    tmpSlaveData.CopyB2B(m_SlaveData[m_nSelectedSlaveTag].SlaveSettings);
                }
                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.DataSource = E_DataSource.CoE_Online_Settings;
                // The settings now match their source, so every field's change flag is cleared.
                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged();
            }
            else
            {
                MessageBox.Show("Error occurred! ReturnCode: " + nRet.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateSlaveDataView(m_nSelectedSlaveTag);
            toStoreToStartUpToolStripMenuItem.Enabled = true;
            SaveSlaveSettings();
            Cursor.Current = Cursors.Default;
        }

        private void loadFromCoEInfoDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            T_AsiSlaveDataEx tmpSlaveData;
            int nRet = ReadAsiInfoData(m_nSelectedSlaveTag, out tmpSlaveData);
            if (nRet == 0)
            {
                if (m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A)
                {
                    // Only the Data array is copied from the info data. ASI_Address and the other
                    // settings fields stay as they were.
                    tmpSlaveData.Data_A.CopyTo(m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A, 0);
                }
                else
                {
                    tmpSlaveData.Data_B.CopyTo(m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B, 0);
                }
                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.DataSource = E_DataSource.CoE_Online_InfoData;
                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged();
            }
            else
            {
                MessageBox.Show("Error occurred! ReturnCode: " + nRet.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateSlaveDataView(m_nSelectedSlaveTag);
            toStoreToStartUpToolStripMenuItem.Enabled = true;
            SaveSlaveSettings();
            Cursor.Current = Cursors.Default;
        }
        
        private void toStoreToStartUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int nRet = 0;
            T_AsiSlaveSettings slvSettings = new T_AsiSlaveSettings();
            if (m_nSelectedSlaveTag < ASI_SLAVE_RANGE_A)
            {
                // A-range slaves use their own tag as the StartUp entry number.
                nRet = ProduceOneSlaveSettingsStartUpEntry(m_nSelectedSlaveTag, out slvSettings);
                if (nRet == 0)
                {
                    // The stored address is masked with 0x2FFF and ORed with this slave's address.
                    // For example, stored 0x3001 and slave address 0x0001 give 0x3001 & 0x2FFF =
                    // 0x2001, then | 0x0001 = 0x2001. Bit 0x1000 therefore comes only from this
                    // slave, while 0x2000 keeps the stored value.
                    slvSettings.ASI_Address = (slvSettings.ASI_Address & 0x2FFFu) | m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.ASI_Address;
                    m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_A.CopyTo(slvSettings.Data_A, 0);
                }
            }
            else
            {
                // B-range slaves subtract ASI_SLAVE_RANGE_A, so an A slave and a B slave with the
                // same number share one StartUp entry.
                nRet = ProduceOneSlaveSettingsStartUpEntry(m_nSelectedSlaveTag - ASI_SLAVE_RANGE_A, out slvSettings);
                if (nRet == 0)
                {
                    // The mask is 0x1FFF here, so bit 0x2000 comes only from this slave, while
                    // 0x1000 keeps the stored value, which is the mirror of the A case.
                    slvSettings.ASI_Address = (slvSettings.ASI_Address & 0x1FFFu) | m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.ASI_Address;
                    m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Data_B.CopyTo(slvSettings.Data_B, 0);
                }
            }
            // The default of Yes matters only when an entry was found. The question is asked only
            // when it was not.
            DialogResult dlgAddStartUp = DialogResult.Yes;
            if (nRet != 0)
            {
                dlgAddStartUp = MessageBox.Show("No StartUp entry found! It must be a StartUp entry created for each Slave! Do you want to create?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (nRet == 0)
            {
                // The merged entry is written back, and the slave is marked as coming from StartUp
                // with no pending changes.
                ConsumeOneSlaveSettingsStartUpEntry(m_nSelectedSlaveTag, slvSettings);
                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.DataSource = E_DataSource.StartUp;
                m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged();
            }
            else if (dlgAddStartUp == DialogResult.Yes)
            {
                // Answering Yes creates StartUp entries for all slaves, not just the selected one.
                ConsumeAllSlaveSettingsAsStartUp();
            }
            // Runs on every path, including when the user answered No.
            SaveSlaveSettings();
            UpdateSlaveDataView(m_nSelectedSlaveTag);
            Cursor.Current = Cursors.Default;
        }

        private void checkBox_AutoBootInProtMode_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Repaints the box at once, because the XML work below can take time under the wait
            // cursor.
            checkBox_AutoBootInProtMode.Refresh();
            if (checkBox_AutoBootInProtMode.Checked)
            {
                // The two auto-boot modes exclude each other. Unchecking the other box runs its
                // handler too, which stores the StartUp entry first.
                checkBox_AutoBootInConfigMode.Checked = false;
                checkBox_AutoBootInConfigMode.Refresh();
            }
            // During loading, m_bInitialized is false and no StartUp entry is written.
            if (m_bInitialized)
            {
                bool[] bCheckbox = GetGuiCheckboxAsiControl();
                
                // The XML is rebuilt, so the control entry is added to the current document before
                // it is handed back.
                if (ProduceXmlDoc(false))
                {
                    AddAsiControlStartUpEntry(m_XmlDoc, bCheckbox);
                    ConsumeXmlDoc(m_XmlDoc, true);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void checkBox_AutoBootInConfigMode_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            checkBox_AutoBootInConfigMode.Refresh();
            if (checkBox_AutoBootInConfigMode.Checked)
            {
                // This mirrors the protected-mode handler: checking this box clears the other one,
                // and a write happens only once m_bInitialized is set.
                checkBox_AutoBootInProtMode.Checked = false;
                checkBox_AutoBootInProtMode.Refresh();
            }
            if (m_bInitialized)
            {
                bool[] bCheckbox = GetGuiCheckboxAsiControl();

                if (ProduceXmlDoc(false))
                {
                    AddAsiControlStartUpEntry(m_XmlDoc, bCheckbox);
                    ConsumeXmlDoc(m_XmlDoc, true);
                }
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region Extras
        private void copySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopySlaveSettingsToClipboard(m_nSelectedSlaveTag, m_SlaveData[m_nSelectedSlaveTag].SlaveSettings);
            // Paste is enabled only when the copy produced valid clipboard settings.
            pasteSettingsToolStripMenuItem.Enabled = m_SlaveSettingsClipboard.Valid;
        }

        private void pasteSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Valid is taken from the clipboard, so pasting invalid settings marks the slave
            // invalid too.
            CopySlaveSettingsFromClipboard(m_nSelectedSlaveTag, m_SlaveData[m_nSelectedSlaveTag].SlaveSettings);
            m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.DataSource = E_DataSource.ManualModified;
            m_SlaveData[m_nSelectedSlaveTag].SlaveSettings.Valid = m_SlaveSettingsClipboard.Valid;
            toStoreToStartUpToolStripMenuItem.Enabled = true;       
            // This redraw passes true as the last view argument, while the text box handler passes
            // false.
            UpdateSlaveSettingsView(m_nSelectedSlaveTag, m_SlaveData[m_nSelectedSlaveTag].SlaveSettings, checkBox_Hex.Checked, true);
            SaveSlaveSettings();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region mainForm

        private void ExtensionPP_Paint(object sender, PaintEventArgs e)
        {
            // The split container is refreshed on each paint of the control.
            splitContainer0.Refresh();
        }

        private void ExtensionPP_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region COM Registration

        // called if an registry entry is necessary!
        [ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            // The key arrives as a full registry path. Removing the HKEY_CLASSES_ROOT\ prefix
            // makes it relative to Registry.ClassesRoot.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // An empty Control subkey is the standard COM marker that lets containers list the
            // class as an ActiveX control.
            RegistryKey ctrl = regKey.CreateSubKey("Control");
            ctrl.Close();

            RegistryKey inprocServer32 = regKey.OpenSubKey("InprocServer32", true);
            // CodeBase lets COM find the assembly by its path even when it is not in the global
            // assembly cache.
            inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
            inprocServer32.Close();

            regKey.Close();
        }

        // called if an registry entry is not necessary!
        [ComUnregisterFunction]
        public static void UnregisterClass(string key)
        {
            // The prefix is removed in the same way as in RegisterClass, so both methods open the
            // same key.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // open the CLSID\{guid} key for write access
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // and delete the contained Control key and the CodeBase value
            regKey.DeleteSubKey("Control", false);
            RegistryKey inprocServer32 = regKey.OpenSubKey("InprocServer32", true);
            if (inprocServer32 != null)
            {
                // false means a missing CodeBase value is ignored, just as DeleteSubKey above
                // ignores a missing Control key.
                inprocServer32.DeleteValue("CodeBase", false);
                inprocServer32.Close();
            }
            regKey.Close();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
