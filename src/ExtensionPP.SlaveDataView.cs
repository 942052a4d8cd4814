/*
 * Handles the slave side of the extension's property page. It keeps four view options in a plug-in
 * node of the tree item's XML. It reads and writes a five-bit control value as a CoE InitCmd entry
 * at index 0xF200 in the slave's startup list, and copies slave settings through the
 * m_SlaveSettingsClipboard field. It also decides which panels and group boxes are shown.
 * PanelView is the entry point. It chooses a panel, and for a slave tag it refreshes IO_Config in
 * m_SlaveData, then UpdateIOConfigView and UpdateSlaveDataView. The device is only read when
 * m_bAdsTerminalOnline is set and m_bManualOffline is not; otherwise empty data objects are shown.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Net.NetworkInformation;

using TCatSysManagerLib;

using TwinCAT.Ads;

#endregion

namespace AsiExtensionCtrl
{
    #region Extension
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3
    {        
        #region XML Methods
        /// <summary>
        /// XmlExtNode is an output. On return it holds the existing node or a newly created one.
        /// Each level is searched before it is created, so repeated calls never add a second Xml or
        /// plug-in element.
        /// </summary>
        private void CheckAndCreatePlugInXmlNode(ref XmlDocument XmlDoc, ref XmlNode XmlExtNode)
        {
            // The plug-in keeps its own data under /TreeItem/Xml/PrivalixAsiPlugIn, and the
            // missing levels are created on the way. The document must already have a TreeItem
            // root, or xmlTreeItem is null.
            XmlExtNode = XmlDoc.SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn");  

            if (XmlExtNode == null)
            {
                // This branch runs only when the absolute path failed. The levels are then looked
                // up one by one, so an Xml element that already exists is reused and only the
                // missing child is added.
                XmlNode xmlTreeItem = XmlDoc.SelectSingleNode("TreeItem");
                XmlNode xmlXml = xmlTreeItem.SelectSingleNode("Xml");

                if (xmlXml == null)
                {
                    xmlXml = XmlDoc.CreateNode(XmlNodeType.Element, "Xml", string.Empty);
                    xmlTreeItem.AppendChild(xmlXml);
                }

                XmlExtNode = xmlXml.SelectSingleNode("PrivalixAsiPlugIn");

                if (XmlExtNode == null)
                {
                    XmlExtNode = XmlDoc.CreateNode(XmlNodeType.Element, "PrivalixAsiPlugIn", string.Empty);
                    xmlXml.AppendChild(XmlExtNode);
                }
            }
        }

        /// <summary>
        /// Writes the four view options as the text of a fresh DialogSettings element under the
        /// plug-in node. The document is changed in place. Returns 0 on success. On any exception
        /// it shows a message box and returns -4.
        /// </summary>
        private int DialogSettingsToXmlExt(ref XmlDocument XmlDoc)
        {
            try
            {
                XmlNode			xmlNode			= null;

                CheckAndCreatePlugInXmlNode(ref XmlDoc, ref xmlNode);

                XmlNode			xmlData			= null;

                xmlData = xmlNode.SelectSingleNode("DialogSettings");

                // The old DialogSettings element is removed first, so the node keeps exactly one.
                // Without this, each save would append another copy, and SelectSingleNode in
                // DialogSettingsFromXmlExt would keep reading the oldest one.
                if (xmlData != null)
                {
                    xmlNode.RemoveChild(xmlData);
                }

                xmlData = XmlDoc.CreateNode(XmlNodeType.Element, "DialogSettings", string.Empty);

                XmlNode	xmlOption;
                xmlOption = XmlDoc.CreateNode(XmlNodeType.Element, "SlaveViewOption", string.Empty);
                // bool.ToString writes "True" or "False". DialogSettingsFromXmlExt reads this back
                // with bool.Parse.
                xmlOption.InnerText = checkBox_SlaveViewOption.Checked.ToString();
                xmlData.AppendChild(xmlOption);
                xmlOption = XmlDoc.CreateNode(XmlNodeType.Element, "ShowAllSlaveData", string.Empty);
                xmlOption.InnerText = checkBox_ShowAllSlaveData.Checked.ToString();
                xmlData.AppendChild(xmlOption);
                xmlOption = XmlDoc.CreateNode(XmlNodeType.Element, "ShowProcessData", string.Empty);
                xmlOption.InnerText = showProcessDataToolStripMenuItem.Checked.ToString();
                xmlData.AppendChild(xmlOption);
                xmlOption = XmlDoc.CreateNode(XmlNodeType.Element, "ShowOnlyDetectedSlaves", string.Empty);
                xmlOption.InnerText = showOnlyDetectedSlavesToolStripMenuItem.Checked.ToString();
                xmlData.AppendChild(xmlOption);	

                // The new element is attached only after all four options are built. If an
                // exception comes earlier, the old element is already removed and no new one is
                // attached.
                xmlNode.AppendChild(xmlData);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -4;
            }

            return 0;
        }

        /// <summary>
        /// Reads back what DialogSettingsToXmlExt wrote. An option is applied only if its element
        /// exists, so a missing element leaves its control as it is. A missing DialogSettings
        /// element changes nothing and returns 0. Text that bool.Parse rejects shows a message box
        /// and returns -4; options parsed before it stay applied.
        /// </summary>
        private int DialogSettingsFromXmlExt(XmlDocument XmlDoc)
        {
            try
            {
                XmlNode		xmlData	= XmlDoc.SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn/DialogSettings");

                if (xmlData != null)
                {
                    XmlNode	xmlOption;
                    xmlOption = xmlData.SelectSingleNode("SlaveViewOption");
                    if (xmlOption != null)
                    {
                        checkBox_SlaveViewOption.Checked = bool.Parse(xmlOption.InnerText);
                    }
                    xmlOption = xmlData.SelectSingleNode("ShowAllSlaveData");
                    if (xmlOption != null)
                    {
                        checkBox_ShowAllSlaveData.Checked = bool.Parse(xmlOption.InnerText);
                    }
                    xmlOption = xmlData.SelectSingleNode("ShowProcessData");
                    if (xmlOption != null)
                    {
                        showProcessDataToolStripMenuItem.Checked = bool.Parse(xmlOption.InnerText);
                    }
                    xmlOption = xmlData.SelectSingleNode("ShowOnlyDetectedSlaves");
                    if (xmlOption != null)
                    {
                        showOnlyDetectedSlavesToolStripMenuItem.Checked = bool.Parse(xmlOption.InnerText);
                    }
               }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -4;
            }

            return 0;
        }

        /// <summary>
        /// Returns the inner text of the slave's Info/Type node, or an empty string when the node
        /// is absent.
        /// </summary>
        private string GetTargetType(XmlDocument XmlDoc)
        {
            XmlNode xmlNode = XmlDoc.SelectSingleNode("/TreeItem/EtherCAT/Slave/Info/Type");

            if (xmlNode != null)
            {
                return xmlNode.InnerText;
            }

            return string.Empty;
        }
        #endregion

        #region SlaveSettingsClipboard
        /// <summary>
        /// The clipboard holds one half of a slave's settings words and one active flag. Tags below
        /// ASI_SLAVE_RANGE_A use Data_A and bit 0x1000 of ASI_Address; other tags use Data_B and
        /// bit 0x2000. Example: ASI_Address 0x1000 gives Active true for a tag below the range
        /// limit, but false for a tag at or above it. Valid is set on every copy.
        /// </summary>
        private void CopySlaveSettingsToClipboard(int SlaveTag, T_AsiSlaveSettings SlaveSettings)
        {
            if (SlaveTag < ASI_SLAVE_RANGE_A)
            {
                // CopyTo writes into the clipboard's existing array from index 0, so that array
                // must be at least as long as Data_A or Data_B.
                SlaveSettings.Data_A.CopyTo(m_SlaveSettingsClipboard.Data, 0);
                m_SlaveSettingsClipboard.Active = (SlaveSettings.ASI_Address & 0x1000) > 0;
            }
            else
            {
                SlaveSettings.Data_B.CopyTo(m_SlaveSettingsClipboard.Data, 0);
                m_SlaveSettingsClipboard.Active = (SlaveSettings.ASI_Address & 0x2000) > 0;
            }
            
            m_SlaveSettingsClipboard.Valid = true;
        }

        /// <summary>
        /// Pastes the clipboard into the A or B half chosen by the same tag test as the copy. The
        /// changed-flags are computed against the current words, then activating flag 5 is set to
        /// the clipboard's active state, then the words are overwritten, and finally Projected gets
        /// the active flag and ASI_Address, with true for the A half.
        /// </summary>
        private void CopySlaveSettingsFromClipboard(int SlaveTag, T_AsiSlaveSettings SlaveSettings)
        {
            if (SlaveTag < ASI_SLAVE_RANGE_A)
            {
                // This must run before the CopyTo below. Once the destination holds the clipboard
                // words, every comparison would report no change.
                CompareAndSetSettingsChanged(m_SlaveSettingsClipboard.Data, SlaveSettings.Data_A, ref SlaveSettings.SettingsChanged.Activating_A, ref SlaveSettings.SettingsChanged.Value_A);
                SlaveSettings.SettingsChanged.Activating_A[5] = m_SlaveSettingsClipboard.Active;
                m_SlaveSettingsClipboard.Data.CopyTo(SlaveSettings.Data_A, 0);
                Projected(m_SlaveSettingsClipboard.Active, (uint)SlaveTag, ref SlaveSettings.ASI_Address, true);
            }
            else
            {
                CompareAndSetSettingsChanged(m_SlaveSettingsClipboard.Data, SlaveSettings.Data_B, ref SlaveSettings.SettingsChanged.Activating_B, ref SlaveSettings.SettingsChanged.Value_B);
                SlaveSettings.SettingsChanged.Activating_B[5] = m_SlaveSettingsClipboard.Active;
                m_SlaveSettingsClipboard.Data.CopyTo(SlaveSettings.Data_B, 0);
                Projected(m_SlaveSettingsClipboard.Active, (uint)SlaveTag, ref SlaveSettings.ASI_Address, false);
            }
        }

        /// <summary>
        /// For each index of SrcData, SC_Activating[i] is true when bit 0x0080 differs between
        /// source and destination. SC_Value[i] is true when the DataFilter results differ. Example:
        /// source 0x0085 against destination 0x0005 sets SC_Activating[i] true. The loop length
        /// comes from SrcData, so DestData and both flag arrays must be at least as long. The flag
        /// arrays are filled in place.
        /// </summary>
        private void CompareAndSetSettingsChanged(uint[] SrcData, uint[] DestData, ref bool[] SC_Activating, ref bool[] SC_Value)
        {
            for (int i = 0; i < SrcData.Length; i++)
            {
                SC_Activating[i] = !((SrcData[i] & 0x0080) == (DestData[i] & 0x0080));
                // SC_Value compares each word's low nibble.
                SC_Value[i] = !(DataFilter(SrcData[i], SLAVE_SETTINGS_DATA_FILTER) == DataFilter(DestData[i], SLAVE_SETTINGS_DATA_FILTER));
            }
        }
        #endregion

        #region AsiControlStartUp
        /// <summary>
        /// Fills AsiControl from the startup list. It rebuilds m_XmlDoc with ProduceXmlDoc(false),
        /// takes the first InitCmd whose Index matches, takes its first Data descendant, and
        /// spreads the low five bits of the first byte into AsiControl[0..4]. Return codes: 0
        /// success, -2 no Data, -3 no matching InitCmd, -4 exception (after a message box), -5
        /// ProduceXmlDoc returned false. AsiControl is untouched for -2, -3 and -5.
        /// </summary>
        private int ProduceAsiControlFromStartUp(ref bool[] AsiControl)
        {
            if (ProduceXmlDoc(false))
            {
                try
                {
                    System.Xml.XPath.XPathNavigator		nav				= m_XmlDoc.CreateNavigator();
                    System.Xml.XPath.XPathNodeIterator	nodeIter		= null;

                    int	key = 0xF200;
                    // key.ToString() gives the decimal text "61952", so the XPath matches only an
                    // Index element whose text is exactly that decimal string.
                    // AddAsiControlStartUpEntry builds its search the same way.
                    nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + key.ToString() + "']");

                    if (nodeIter != null && nodeIter.MoveNext())
                    {
                        // SelectDescendants looks at any depth below the InitCmd, not including
                        // the InitCmd itself. Only the first Data element found is used.
                        System.Xml.XPath.XPathNodeIterator dataIter = nodeIter.Current.SelectDescendants("Data", string.Empty, false);

                        if (dataIter != null && dataIter.MoveNext())
                        {
                            byte[] value = StringToByteArray(dataIter.Current.Value, '\0', true);

                            for (int i = 0; i < 5; i++)
                            {
                                // Bit i of the first byte goes to AsiControl[i]. Example: a first
                                // byte of 0x18 sets AsiControl[3] and [4] to true and [0]–[2] to
                                // false. AsiControl must have at least five elements.
                                AsiControl[i] = (value[0] >> i & 1) == 1;
                            }
                        }
                        else
                        {
                            return -2;
                        }
                    }
                    else
                    {
                        return -3;
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return -4;
                }
            }
            else
            {
                return -5;
            }

            return 0;
        }

        /// <summary>
        /// Writes AsiControl back into doc as a startup entry. Bits 0–4 are packed into value[0];
        /// value[1] stays zero. The first matching InitCmd is deleted, and a new one is added only
        /// when some bit is set. Example: only AsiControl[3] true gives value[0] = 0x08. Any
        /// exception returns -1 without a message; success returns 0.
        /// </summary>
        private int AddAsiControlStartUpEntry(XmlDocument doc, bool[] AsiControl)
        {
            try
            {
                int	key = 0xF200;

                System.Xml.XPath.XPathNavigator nav = doc.CreateNavigator();
                System.Xml.XPath.XPathNodeIterator nodeIter;

                //// produce control value for bootstrap configuration
                byte[] value = new byte[2];
                for (int i = 0; i < 5; i++)
                    value[0] |= (byte)((AsiControl[i] ? 1 : 0) << i);

                // strValue covers both bytes, so the written data always carries the zero second
                // byte after the control byte.
                string strValue = ByteArrayToString(value, '\0', "x2");

                // delete old entry
                nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + key.ToString() + "']");
                // Only the first match is deleted; other entries with the same Index stay. When
                // all bits are clear, no entry remains afterwards, and
                // ProduceAsiControlFromStartUp then returns -3.
                if (nodeIter != null && nodeIter.MoveNext())
                    nodeIter.Current.DeleteSelf();

                // only add to xml if control value != 0
                if (value[0] > 0)
                    NewInitCmdNode(doc, false, true, "PS", "Preset ASI-Control", 0, 1, key, 1, strValue);
            }
            catch
            {
                return -1;
            }
 
            return 0;
        }

        /// <summary>
        /// Only indices 3 and 4 have checkboxes; indices 0–2 are always false here. Writing this
        /// array with AddAsiControlStartUpEntry therefore clears any bits 0–2 that were read from
        /// the startup list.
        /// </summary>
        private bool[] GetGuiCheckboxAsiControl()
        {
            bool[] AsiControl = new bool[5];
            AsiControl[3] = checkBox_AutoBootInProtMode.Checked;
            AsiControl[4] = checkBox_AutoBootInConfigMode.Checked;
            return AsiControl;
        }

        /// <summary>
        /// AsiControl must have at least five elements. Bits 0–2 have no checkbox and are not
        /// shown.
        /// </summary>
        private void SetGuiCheckboxAsiControl(bool[] AsiControl)
        {
            checkBox_AutoBootInProtMode.Checked = AsiControl[3];
            checkBox_AutoBootInConfigMode.Checked = AsiControl[4];
        }
        #endregion

        #region IO Configuration View
        /// <summary>
        /// For a negative tag, shows an error label and disables the PDO combo box. Otherwise it
        /// reads info data when online, or uses an empty T_AsiSlaveDataEx(0, 5) offline. It stores
        /// a freshly produced AnalogPdoMapping and the node name in m_SlaveData, then sets the
        /// label and the combo box state from IO_Config. There is no upper bound check here;
        /// PanelView only calls it with tags below ASI_MAX_SLAVE_COUNT.
        /// </summary>
        private void UpdateIOConfigView(int SlaveTag)
        {
            if (SlaveTag >= 0)
            {             
                // get canopen mailbox data
                T_AsiSlaveDataEx infoData = new T_AsiSlaveDataEx(0, 5);
                if (m_bAdsTerminalOnline && !m_bManualOffline)
                    ReadAsiInfoData(SlaveTag, out infoData);

                ProduceAnalogPdo(m_SlaveData[SlaveTag], out m_SlaveData[SlaveTag].AnalogPdoMapping);
                UpdateAnalogPdoView(SlaveTag, infoData);

                m_SlaveData[SlaveTag].Name = SlaveNodeText(SlaveTag);

                // The IO_Config bits are checked in order of priority: analog in, analog out,
                // analog and digital. Only the first bit that matches sets the label, and the
                // safety bit adds SAFETY on top of it.
                if (m_SlaveData[SlaveTag].IO_Config == ASI_Slave_IO_Config.ASI_NOT_SUP)
                {
                    // Offline, the label reads ": Offline" and the combo box stays enabled.
                    // Online, the label reads "IO-Type: Not Defined" and the combo box is
                    // disabled.
                    label_SlaveInfo.Text = m_SlaveData[SlaveTag].Name + (!m_bAdsTerminalOnline || m_bManualOffline ? ": Offline" : "  IO-Type: Not Defined");
                    comboBox_AnalogPDO.Enabled = !m_bAdsTerminalOnline || m_bManualOffline;
                }
                else if ((m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_IN) > 0)
                {
                    label_SlaveInfo.Text = m_SlaveData[SlaveTag].Name + "  IO-Type: Analog IN";
                    // For analog in and analog out, tag 0 always disables the combo box and every
                    // other tag enables it.
                    comboBox_AnalogPDO.Enabled = (SlaveTag > 0);
                }
                else if ((m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_OUT) > 0)
                {
                    label_SlaveInfo.Text = m_SlaveData[SlaveTag].Name + "  IO-Type: Analog OUT";
                    comboBox_AnalogPDO.Enabled = (SlaveTag > 0);
                }
                else if ((m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG) > 0)
                {
                    label_SlaveInfo.Text = m_SlaveData[SlaveTag].Name + "  IO-Type: Analog";
                    // For the analog and digital types, the combo box is usable only when the
                    // mapping just produced is positive. If IO_Config matches none of the tested
                    // cases, the label and the combo box keep their previous state.
                    comboBox_AnalogPDO.Enabled = (m_SlaveData[SlaveTag].AnalogPdoMapping > 0);
                }
                else if ((m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_DIGITAL) > 0)
                {
                    label_SlaveInfo.Text = m_SlaveData[SlaveTag].Name + "  IO-Type: Digital";
                    comboBox_AnalogPDO.Enabled = (m_SlaveData[SlaveTag].AnalogPdoMapping > 0);
                }

                if ((m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_SAFETY) > 0)
                {
                    label_SlaveInfo.Text = label_SlaveInfo.Text + " SAFETY";
                }
            }
            else
            {
                label_SlaveInfo.Text = "slave index error";
                comboBox_AnalogPDO.Enabled = false;
            }
        }
        #endregion

        #region SlaveDataView
        /// <summary>
        /// Sets the default number format when the view selection changes: hex for info data and
        /// settings, decimal for diagnosis data. Any other selection leaves checkBox_Hex as it is.
        /// </summary>
        private void DefaultHexView()
        {
            switch (comboBox_SlaveDataViewSelect.SelectedIndex)
            {
                case (int)SlaveDataViewSelection.ASI_InfoData:
                    checkBox_Hex.Checked = true;
                    break;
                case (int)SlaveDataViewSelection.ASI_DiagData:
                    checkBox_Hex.Checked = false;
                    break;
                case (int)SlaveDataViewSelection.ASI_Settings:
                    checkBox_Hex.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes the slave panel for one tag. If ShowAllSlaveData is checked, every group box
        /// is filled in a 900-wide scroll area. Otherwise only the group chosen in
        /// comboBox_SlaveDataViewSelect is shown, in a 450-wide area. Device data is read only when
        /// online; offline views get empty data objects. A negative tag changes nothing.
        /// </summary>
        private void UpdateSlaveDataView(int SlaveTag)
        {
            if (SlaveTag >= 0)
            {
                if (checkBox_ShowAllSlaveData.Checked)
                {
                    // Only the minimum scroll width changes; the current height is kept.
                    AutoScrollMinSize = new Size(900, AutoScrollMinSize.Height);

                    // get canopen mailbox data
                    T_AsiSlaveDataEx InfoData = new T_AsiSlaveDataEx(0, 5);
                    if (m_bAdsTerminalOnline && !m_bManualOffline)
                        ReadAsiInfoData(SlaveTag, out InfoData);

                    // info data
                    UpdateSlaveBasicInfoView(SlaveTag, InfoData);
                    UpdateSlaveInfoDataView(SlaveTag, InfoData, checkBox_Hex.Checked);

                    // change slave address
                    textBox_ActSlaveAddr.Text = SlaveNodeAddress(SlaveTag);
                    textBox_ActSlaveAddr.Tag = SlaveTag;

                    // With R = ASI_SLAVE_RANGE_A, a tag above R selects index SlaveTag - 1, so tag
                    // R+3 selects R+2. Tags up to R select their own index.
                    if (SlaveTag > ASI_SLAVE_RANGE_A)
                        comboBox_NewSlaveAddr.SelectedIndex = SlaveTag - 1;
                    else
                        comboBox_NewSlaveAddr.SelectedIndex = SlaveTag;

                    // command interface
                    textBox_CmdItfCmdTargetAddr.Text = SlaveNodeAddress(SlaveTag);
                    textBox_CmdItfCmdTargetAddr.Tag = SlaveTag;

                    // Checks the parameter text. Empty text disables the start button with a
                    // normal background. A value ParseString reads below 0x100, for example 200,
                    // enables the button only when online. A larger value, for example 300, or
                    // text that makes ParseString throw, disables the button and turns the
                    // background salmon.
                    try
                    {
                        if (textBox_CmdItfCmdPara.Text == string.Empty)
                        {
                            button_CmdItfCmdStart.Enabled = false;
                            textBox_CmdItfCmdPara.BackColor = SystemColors.Window;
                        }
                        else if (ParseString(textBox_CmdItfCmdPara.Text) < 0x100)
                        {
                            button_CmdItfCmdStart.Enabled = m_bAdsTerminalOnline && !m_bManualOffline;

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

                    // diagnosis
                    T_AsiSlaveDataEx	DiagData = new T_AsiSlaveDataEx(0, SLAVE_DIAG_DATA_COUNT);
                    if (m_bAdsTerminalOnline && !m_bManualOffline)
                        ReadAsiSlaveDiagData(SlaveTag, out DiagData);
                    UpdateSlaveDiagDataView(SlaveTag, DiagData, checkBox_Hex.Checked);

                    // slave setting settings 
                    checkBox_Hex.Location = new Point(8, groupBox_SlaveSettings.Location.Y + groupBox_SlaveSettings.Size.Height + 7);
                    checkBox_Hex.Visible = true;

                    groupBox_SlaveSettings.Visible = true;
                    // The settings come from the cached m_SlaveData, not from the device, so they
                    // are shown offline as well.
                    UpdateSlaveSettingsView(SlaveTag, m_SlaveData[SlaveTag].SlaveSettings, checkBox_Hex.Checked, true);

                    // string command
                    textBox_StringCmdAddr.Text = SlaveNodeAddress(SlaveTag);
                    textBox_StringCmdAddr.Tag = SlaveTag;
                    // The command choice is reset to index 3 on every refresh, so an earlier
                    // selection is not kept.
                    comboBox_StringCmdCommand.SelectedIndex = 3;
                    // Only slaves of profile S-7.4 (ASI_ANALOG_S7_4) take string commands.
                    button_StringCmdStart.Enabled = m_bAdsTerminalOnline && !m_bManualOffline 
                                                    && (m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_S7_4) > 0;
                }
                else
                {
                    // All seven group boxes are hidden first, so only the one for the current
                    // selection becomes visible again. A selection index that matches no case
                    // leaves them all hidden.
                    AutoScrollMinSize = new Size(450, AutoScrollMinSize.Height);

                    // hide all groupBoxes
                    groupBox_CmdItfChangeAddr.Visible   = false;
                    groupBox_CmdItfCmd.Visible          = false;
                    groupBox_SlaveSettings.Visible      = false;
                    groupBox_SlaveInfoData.Visible      = false;
                    groupBox_SlaveDiagData.Visible      = false;
                    groupBox_StringCmd.Visible          = false;
                    groupBox_SlaveBasicInfo.Visible     = false;

                    T_AsiSlaveDataEx InfoData;

                    switch (comboBox_SlaveDataViewSelect.SelectedIndex)
                    {
                        // Index -1 means nothing is selected yet. Placeholder text is shown and
                        // basic info is the default view.
                        case -1:
                            comboBox_SlaveDataViewSelect.Text = "Select Command/Data";
                            groupBox_SlaveBasicInfo.Visible = true;
                            checkBox_Hex.Visible = false;
                            // get canopen mailbox data
                            InfoData = new T_AsiSlaveDataEx(0, 5);
                            if (m_bAdsTerminalOnline && !m_bManualOffline)
                                ReadAsiInfoData(SlaveTag, out InfoData);
                            UpdateSlaveBasicInfoView(SlaveTag, InfoData);
                            break;
                        // This case works like -1 but does not hide checkBox_Hex, so the checkbox
                        // keeps whatever visibility it had before.
                        case (int)SlaveDataViewSelection.ASI_Basci_Info:
                            groupBox_SlaveBasicInfo.Visible = true;
                            // get canopen mailbox data
                            InfoData = new T_AsiSlaveDataEx(0, 5);
                            if (m_bAdsTerminalOnline && !m_bManualOffline)
                                ReadAsiInfoData(SlaveTag, out InfoData);
                            UpdateSlaveBasicInfoView(SlaveTag, InfoData);
                            break;
                        case (int)SlaveDataViewSelection.ASI_CmdItf_AddrChange:
                            groupBox_CmdItfChangeAddr.Visible = true;
                            checkBox_Hex.Visible = false;

                            // change slave address
                            textBox_ActSlaveAddr.Text = SlaveNodeAddress(SlaveTag);
                            textBox_ActSlaveAddr.Tag = SlaveTag;

                            if (SlaveTag > ASI_SLAVE_RANGE_A)
                                comboBox_NewSlaveAddr.SelectedIndex = SlaveTag - 1;
                            else
                                comboBox_NewSlaveAddr.SelectedIndex = SlaveTag;

                            break;
                        case (int)SlaveDataViewSelection.ASI_CmdItf_Parameter:
                            groupBox_CmdItfCmd.Visible = true;
                            checkBox_Hex.Visible = false;

                            // command interface
                            textBox_CmdItfCmdTargetAddr.Text = SlaveNodeAddress(SlaveTag);
                            textBox_CmdItfCmdTargetAddr.Tag = SlaveTag;

                            try
                            {
                                if (textBox_CmdItfCmdPara.Text == string.Empty)
                                {
                                    button_CmdItfCmdStart.Enabled = false;
                                    textBox_CmdItfCmdPara.BackColor = SystemColors.Window;
                                }
                                else if (ParseString(textBox_CmdItfCmdPara.Text) < 0x100)
                                {
                                    button_CmdItfCmdStart.Enabled = m_bAdsTerminalOnline && !m_bManualOffline;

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
                            break;
                        // Diagnosis reads SLAVE_DIAG_DATA_COUNT entries when online; offline it
                        // shows an empty set of that size.
                        case (int)SlaveDataViewSelection.ASI_DiagData:
                            groupBox_SlaveDiagData.Visible = true;
                            checkBox_Hex.Location = new Point(8, groupBox_SlaveDiagData.Location.Y + groupBox_SlaveDiagData.Size.Height + 7);
                            checkBox_Hex.Visible = true;
                            T_AsiSlaveDataEx DiagData = new T_AsiSlaveDataEx(0, SLAVE_DIAG_DATA_COUNT);
                            if (m_bAdsTerminalOnline && !m_bManualOffline)
                                ReadAsiSlaveDiagData(SlaveTag, out DiagData);
                            UpdateSlaveDiagDataView(SlaveTag, DiagData, checkBox_Hex.Checked);
                            break;
                        case (int)SlaveDataViewSelection.ASI_InfoData:
                            groupBox_SlaveInfoData.Visible = true;
                            checkBox_Hex.Location = new Point(8, groupBox_SlaveInfoData.Location.Y + groupBox_SlaveInfoData.Size.Height + 7);
                            checkBox_Hex.Visible = true;
                            // get canopen mailbox data
                            InfoData = new T_AsiSlaveDataEx(0, 5);
                            if (m_bAdsTerminalOnline && !m_bManualOffline)
                                ReadAsiInfoData(SlaveTag, out InfoData);
                            UpdateSlaveInfoDataView(SlaveTag, InfoData, checkBox_Hex.Checked);
                            break;
                        // Settings come from the cache in m_SlaveData and need no device read, so
                        // this view also works offline.
                        case (int)SlaveDataViewSelection.ASI_Settings:
                            groupBox_SlaveSettings.Visible = true;
                            checkBox_Hex.Location = new Point(8, groupBox_SlaveSettings.Location.Y + groupBox_SlaveSettings.Size.Height + 7);
                            checkBox_Hex.Visible = true;
                            UpdateSlaveSettingsView(SlaveTag, m_SlaveData[SlaveTag].SlaveSettings, checkBox_Hex.Checked, true);
                            break;
                        case (int)SlaveDataViewSelection.ASI_StringCmdItf:
                            groupBox_StringCmd.Visible = true;
                            checkBox_Hex.Visible = false;

                            // string command
                            textBox_StringCmdAddr.Text = SlaveNodeAddress(SlaveTag);
                            textBox_StringCmdAddr.Tag = SlaveTag;
                            comboBox_StringCmdCommand.SelectedIndex = 3;
                            // String commands need an online terminal and a slave whose IO_Config
                            // has the ASI_ANALOG_S7_4 bit.
                            button_StringCmdStart.Enabled = m_bAdsTerminalOnline && !m_bManualOffline
                                                            && (m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_S7_4) > 0;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A negative Tag selects a panel by Idx: 0 terminal data, 1 system overview, 2 slaves
        /// root; any other Idx does nothing. A Tag from 0 up to ASI_MAX_SLAVE_COUNT - 1 shows the
        /// slave panel. Larger tags change nothing. Each branch shows exactly one of the four
        /// panels and hides the other three.
        /// </summary>
        private void PanelView(int Tag, int Idx)
        {
            if (Tag < 0)
            {
                switch (Idx)
                {
                    case 0:       //Terminal Data
                        AutoScrollMinSize = new Size(675, AutoScrollMinSize.Height);
                        panel_ASI_Slaves.Visible = false;
                        panel_AsiSysOverview.Visible = false;
                        panel_ASI_SlavesRoot.Visible = false;
                        panel_TerminalData.Visible = true;
                        SingleUpdateAsiTerminalDataView();
                        break;
                    case 1:       //Slave Overview
                        AutoScrollMinSize = new Size(550, AutoScrollMinSize.Height);
                        panel_ASI_Slaves.Visible = false;
                        panel_TerminalData.Visible = false;
                        panel_ASI_SlavesRoot.Visible = false;
                        panel_AsiSysOverview.Visible = true;
                        UpdateAsiStatusText();
                        // The first argument is true when offline. The second asks for all slaves,
                        // the inverse of the "only detected slaves" menu item.
                        UpdateAsiSystemOverviewView((!m_bAdsTerminalOnline || m_bManualOffline), !showOnlyDetectedSlavesToolStripMenuItem.Checked);
                        break;
                    case 2:          //Slaves Root
                        AutoScrollMinSize = new Size(650, AutoScrollMinSize.Height);
                        panel_ASI_Slaves.Visible = false;
                        panel_AsiSysOverview.Visible = false;
                        panel_TerminalData.Visible = false;
                        panel_ASI_SlavesRoot.Visible = true;

                        // These three buttons need the device, so they are enabled only when the
                        // terminal is online and not manually offline.
                        button_ScanPDO.Enabled = m_bAdsTerminalOnline && !m_bManualOffline;
                        button_LoadSettingsFromCoeSettings.Enabled = m_bAdsTerminalOnline && !m_bManualOffline;
                        button_LoadSettingsFromInfoData.Enabled = m_bAdsTerminalOnline && !m_bManualOffline;

                        bool[] AsiControl = new bool[5];
                        // The return code is ignored. On -2, -3 or -5, AsiControl keeps its
                        // all-false start, so both boot checkboxes end up cleared.
                        ProduceAsiControlFromStartUp(ref AsiControl);
                        SetGuiCheckboxAsiControl(AsiControl);
                        break;
                }
            }
            else if (Tag >= 0 && Tag < ASI_MAX_SLAVE_COUNT)
            {
                panel_AsiSysOverview.Visible = false;
                panel_TerminalData.Visible = false;
                panel_ASI_SlavesRoot.Visible = false;
                panel_ASI_Slaves.Visible = true;
                // IO_Config is refreshed from the list first because both views below branch on
                // it. UpdateIOConfigView runs before UpdateSlaveDataView and stores the new name
                // and AnalogPdoMapping in m_SlaveData.
                GetAsiSlave_IO_Config_FromList(ref m_SlaveData[Tag]);
                UpdateIOConfigView(Tag);
                UpdateSlaveDataView(Tag);
            }
        }
        #endregion
    }
    #endregion
}
