/*
 * Refreshes the AS-i extension property page: status-strip labels, control checkboxes and buttons,
 * the AS-i list view picked in comboBox_TD_SelList, and the slave settings, info, diagnosis and
 * profile group boxes. It also converts byte arrays to and from delimited strings and exchanges
 * the tree item's XML with m_IpItem. Every view method reads shared fields: m_bManualOffline,
 * m_bAdsTerminalOnline, m_arrASI_Status, m_arrASI_Control and m_arrAdsPdoAddress.
 * CyclicUpdateAsiTerminalDataView redraws only parts whose changed flags are set, while
 * SingleUpdateAsiTerminalDataView redraws everything and calls ReadTerminalData. For XML,
 * ProduceXmlDoc caches the item's XML in m_XmlDoc, which GetXmlConfigWithoutProcessData copies, so
 * ProduceXmlDoc must have succeeded first.
 */
namespace AsiExtensionCtrl
{
	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using TCatSysManagerLib;

	
	using System.Xml;
	using System.Xml.Serialization;

	public partial class ExtensionPP : UserControl, ITcSmExtensionPP, ITcSmExtensionPP2, ITcSmExtensionPP3
	{
		/// <summary>
		/// Only m_bManualOffline picks the text and colour; m_bAdsTerminalOnline is not consulted,
		/// so the label reads ONLINE whenever manual offline is off.
		/// </summary>
		private void UpdateTargetStatusText()
		{
			if (m_bManualOffline)
			{ // manual offline mode
				toolStripStatusLabel_TargetStatus.Text = m_sTargetName + " OFFLINE";
				toolStripStatusLabel_TargetStatus.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{ // online mode
				toolStripStatusLabel_TargetStatus.Text = m_sTargetName + " ONLINE";
				toolStripStatusLabel_TargetStatus.BackColor = System.Drawing.Color.LightGreen;
			}
		}

		/// <summary>
		/// In manual offline all four labels are cleared, greyed and hidden. Online, each label is
		/// driven by one or two bits of m_arrASI_Status, indexed by E_AsiExtension_Status.
		/// </summary>
		private void UpdateAsiStatusText()
		{
			if (m_bManualOffline)
			{ // manual offline mode
				toolStripStatusLabel_AsiPowerStatus.Text = "";
				toolStripStatusLabel_AsiPowerStatus.BackColor = System.Drawing.SystemColors.Control;
				toolStripStatusLabel_AsiPowerStatus.Visible = false;
				toolStripStatusLabel_AsiMode.Text = "";
				toolStripStatusLabel_AsiMode.BackColor = System.Drawing.SystemColors.Control;
				toolStripStatusLabel_AsiMode.Visible = false;
				toolStripStatusLabel_DataExchange.Text = "";
				toolStripStatusLabel_DataExchange.BackColor = System.Drawing.SystemColors.Control;
				toolStripStatusLabel_DataExchange.Visible = false;
				toolStripStatusLabel_ConfigOK.Text = "";
				toolStripStatusLabel_ConfigOK.BackColor = System.Drawing.SystemColors.Control;
				toolStripStatusLabel_ConfigOK.Visible = false;
			}
			else
			{ // online mode
				toolStripStatusLabel_AsiPowerStatus.Visible = true;
				if (m_arrASI_Status[(int)E_AsiExtension_Status.PowerFail])
				{
					toolStripStatusLabel_AsiPowerStatus.Text = "ASI Power Fail";
					toolStripStatusLabel_AsiPowerStatus.BackColor = System.Drawing.Color.OrangeRed;
				}
				else
				{
					toolStripStatusLabel_AsiPowerStatus.Text = "ASI Power OK";
					toolStripStatusLabel_AsiPowerStatus.BackColor = System.Drawing.Color.LightGreen;
				}
				toolStripStatusLabel_AsiMode.Visible = true;
				// Mode precedence: GoOfflineMode wins over ProtectedMode, and Config Mode is shown
				// only when both bits are clear.
				if (m_arrASI_Status[(int)E_AsiExtension_Status.GoOfflineMode])
				{
					toolStripStatusLabel_AsiMode.Text = "ASI Offline Mode";
					toolStripStatusLabel_AsiMode.BackColor = System.Drawing.SystemColors.Control;
				}
				else if (m_arrASI_Status[(int)E_AsiExtension_Status.ProtectedMode])
				{
					toolStripStatusLabel_AsiMode.Text = "ASI Protected Mode";
					toolStripStatusLabel_AsiMode.BackColor = System.Drawing.Color.LightGreen;
				}
				else if (!m_arrASI_Status[(int)E_AsiExtension_Status.ProtectedMode] && !m_arrASI_Status[(int)E_AsiExtension_Status.GoOfflineMode])
				{
					toolStripStatusLabel_AsiMode.Text = "ASI Config Mode";
					toolStripStatusLabel_AsiMode.BackColor = System.Drawing.Color.LightSkyBlue;
				}
				// While GoOfflineMode is set, the data exchange label stays hidden whatever
				// DataExchangeActive says.
				if (m_arrASI_Status[(int)E_AsiExtension_Status.GoOfflineMode])
				{   // hide it in offline mode
					toolStripStatusLabel_DataExchange.Visible = false;
				}
				else if (m_arrASI_Status[(int)E_AsiExtension_Status.DataExchangeActive])
				{
					toolStripStatusLabel_DataExchange.Visible = true;
					toolStripStatusLabel_DataExchange.Text = "ASI Data Exc ACTIVE";
					toolStripStatusLabel_DataExchange.BackColor = System.Drawing.Color.LightGreen;
				}
				else
				{
					toolStripStatusLabel_DataExchange.Visible = true;
					toolStripStatusLabel_DataExchange.Text = "ASI Data Exc INACTIVE";
					toolStripStatusLabel_DataExchange.BackColor = System.Drawing.SystemColors.Control;
				}

				// No "not OK" text exists: without ValidSettings the label is simply hidden.
				if (m_arrASI_Status[(int)E_AsiExtension_Status.ValidSettings])
				{
					toolStripStatusLabel_ConfigOK.Visible = true;
					toolStripStatusLabel_ConfigOK.Text = "ASI Config OK";
					toolStripStatusLabel_ConfigOK.BackColor = System.Drawing.Color.LightGreen;
				}
				else
				{
					toolStripStatusLabel_ConfigOK.Visible = false;
				}
			}
		}

		/// <summary>
		/// Does nothing while m_arrASI_Control is null. For each control bit, the widget shows the
		/// bit's value and is editable only when the matching m_arrAdsPdoAddress entry has an empty
		/// sLinkedWith. A linked entry disables the widget and appends "*" to its caption.
		/// </summary>
		private void UpdateAsiControlView()
		{
			if (m_arrASI_Control != null)
			{
				checkBox_AutoProgEna.Checked = m_arrASI_Control[(int)AsiExtensionControlBit.AutoProgrammingEna];
				checkBox_AutoProgEna.Enabled = (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.AutoProgrammingEna].sLinkedWith));
				if (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.AutoProgrammingEna].sLinkedWith))
				{
					checkBox_AutoProgEna.Text = "Auto Programming Enable";
				}
				else
				{
					checkBox_AutoProgEna.Text = "Auto Programming Enable*";
				}

				checkBox_GoOfflineMode.Checked = m_arrASI_Control[(int)AsiExtensionControlBit.GoOfflineMode];
				checkBox_GoOfflineMode.Enabled = (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoOfflineMode].sLinkedWith));
				if (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoOfflineMode].sLinkedWith))
				{
					checkBox_GoOfflineMode.Text = "Offline Mode";
				}
				else
				{
					checkBox_GoOfflineMode.Text = "Offline Mode*";
				}

				checkBox_DataExchActive.Checked = m_arrASI_Control[(int)AsiExtensionControlBit.DataExchangeActive];
				checkBox_DataExchActive.Enabled = String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.DataExchangeActive].sLinkedWith);
				if (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.DataExchangeActive].sLinkedWith))
				{
					checkBox_DataExchActive.Text = "Data Exchange Active";
				}
				else
				{
					checkBox_DataExchActive.Text = "Data Exchange Active*";
				}

				// The two mode buttons also need the address entry's Valid flag, which the three
				// checkboxes above do not check.
				button_GoProtectedMode.Enabled = String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].sLinkedWith) && m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].Valid;
				if (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoProtectedMode].sLinkedWith))
				{
					button_GoProtectedMode.Text = "Go Protected Mode";
				}
				else
				{
					button_GoProtectedMode.Text = "Go Protected Mode*";
				}

				button_GoConfigMode.Enabled = String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].sLinkedWith) && m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].Valid;
				if (String.IsNullOrEmpty(m_arrAdsPdoAddress[(int)AsiExtensionControlBit.GoConfigMode].sLinkedWith))
				{
					button_GoConfigMode.Text = "Go Configuration Mode";
				}
				else
				{
					button_GoConfigMode.Text = "Go Configuration Mode*";
				}
			}
		}

		/// <summary>
		/// GetExecutingAssembly returns the assembly holding this code, so the text box shows that
		/// DLL's version, not the host application's.
		/// </summary>
		private void SchowAsiExtDllVersion()
		{
			// show the AsiExtensionCtrl.dlls version
			// get the assembly
			System.Reflection.Assembly DllAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			// get the version
			string DllVersion = DllAssembly.GetName().Version.ToString();
			textBox_ExtensionDllVersion.Text = DllVersion;

		}

		// cyclically updated
		private void CyclicUpdateAsiTerminalDataView()
		{
			// The cyclic path redraws only the parts whose changed flags are set. LAS and LPS have
			// their own flags; the LDS flag gates the other lists.
			if (m_bAdsTerminalOnline && (m_bManualOffline == false))
			{
				groupBox_Status.Enabled = true;
				groupBox_Control.Enabled = true;
				// Combo index order: 0 LDS, 1 LAS, 2 LPS, 3 IO list, 4 safety IO list. Any other
				// index, including -1 for no selection, redraws no list.
				switch (comboBox_TD_SelList.SelectedIndex)
				{
					case 0:
						if (m_bLDS_StatusChanged)
						{
							UpdateListView(ref m_arrLDS);
						}
						break;
					case 1:
						if (m_bLAS_StatusChanged)
						{
							UpdateListView(ref m_arrLAS);
						}
						break;
					case 2:
						if (m_bLPS_StatusChanged)
						{
							UpdateListView(ref m_arrLPS);
						}
						break;
					case 3:
						if (m_bLDS_StatusChanged)
						{
							UpdateListView(ref m_arrIOList);
						}
						break;
					case 4:
						if (m_bLDS_StatusChanged)
						{
							UpdateListView(ref m_arrSafetyIOList);
						}
						break;
					default:
						break;
				}
				if (m_bASI_StatusChanged)
				{
					UpdateAsiStatusView();
				}
				if (m_bASI_ControlChanged)
				{
					UpdateAsiControlView();
				}
			}
			else
			{
				groupBox_Status.Enabled = false;
				groupBox_Control.Enabled = false;
				// With the terminal offline or manual offline set, the parameterless
				// UpdateListView overload runs on every cycle. groupBox_AsiLists is left untouched
				// here; only the on-demand path toggles it.
				UpdateListView();
			}
		}

		// on demand updated
		private void SingleUpdateAsiTerminalDataView()
		{
			// Unlike the cyclic path, every part is redrawn regardless of changed flags, and
			// groupBox_AsiLists is enabled as well.
			if (m_bAdsTerminalOnline && (m_bManualOffline == false))
			{
				groupBox_Status.Enabled = true;
				groupBox_Control.Enabled = true;
				groupBox_AsiLists.Enabled = true;
				switch (comboBox_TD_SelList.SelectedIndex)
				{
					case 0:
						UpdateListView(ref m_arrLDS);
						break;
					case 1:
						UpdateListView(ref m_arrLAS);
						break;
					case 2:
						UpdateListView(ref m_arrLPS);
						break;
					case 3:
						UpdateListView(ref m_arrIOList);
						break;
					case 4:
						UpdateListView(ref m_arrSafetyIOList);
						break;
					default:
						// An unmatched selection falls back to the parameterless overload here,
						// whereas the cyclic path draws nothing.
						UpdateListView();
						break;
				}
				// The list view is filled before ReadTerminalData runs, while the version, status
				// and control views are filled after it.
				ReadTerminalData();
				// fill the entries
				SchowAsiExtDllVersion();
				UpdateAsiStatusView();
				UpdateAsiControlView();
			}
			else
			{
				UpdateListView();
				groupBox_AsiLists.Enabled = false;
				groupBox_Status.Enabled = false;
				groupBox_Control.Enabled = false;
			}
		}

		/// <summary>
		/// With ViewAll, all seven slave group boxes are shown at fixed pixel positions in three
		/// columns (x = 8, 265 and 522) and the view selector is disabled. Otherwise all are
		/// hidden, stacked at one spot and the selector is enabled.
		/// </summary>
		private void OrganizeSlaveDataGroupBoxesView(bool ViewAll)
		{
			if (ViewAll)
			{
				groupBox_CmdItfChangeAddr.Visible = true;
				groupBox_CmdItfCmd.Visible = true;
				groupBox_SlaveSettings.Visible = true;
				groupBox_SlaveInfoData.Visible = true;
				groupBox_SlaveDiagData.Visible = true;
				groupBox_StringCmd.Visible = true;
				groupBox_SlaveBasicInfo.Visible = true;
				groupBox_SlaveBasicInfo.Location = new System.Drawing.Point(8, 104);
				groupBox_SlaveInfoData.Location = new System.Drawing.Point(8, 188);
				groupBox_SlaveSettings.Location = new System.Drawing.Point(8, 356);
				groupBox_SlaveDiagData.Location = new System.Drawing.Point(265, 33);
				groupBox_CmdItfChangeAddr.Location = new System.Drawing.Point(265, 301);
				groupBox_CmdItfCmd.Location = new System.Drawing.Point(265, 434);
				groupBox_StringCmd.Location = new System.Drawing.Point(522, 33);
				comboBox_SlaveDataViewSelect.Enabled = false;
			}
			else // only visible the selected data
			{
				groupBox_CmdItfChangeAddr.Visible = false;
				groupBox_CmdItfCmd.Visible = false;
				groupBox_SlaveSettings.Visible = false;
				groupBox_SlaveInfoData.Visible = false;
				groupBox_SlaveDiagData.Visible = false;
				groupBox_StringCmd.Visible = false;
				groupBox_SlaveBasicInfo.Visible = false;

				// Every box shares this single location, so at most one is meant to be made
				// visible afterwards.
				System.Drawing.Point Location = new System.Drawing.Point(8, 106);
				groupBox_CmdItfChangeAddr.Location = Location;
				groupBox_CmdItfCmd.Location = Location;
				groupBox_SlaveSettings.Location = Location;
				groupBox_SlaveInfoData.Location = Location;
				groupBox_SlaveDiagData.Location = Location;
				groupBox_StringCmd.Location = Location;
				groupBox_SlaveBasicInfo.Location = Location;
				comboBox_SlaveDataViewSelect.Enabled = true;
			}
		}

		/// <summary>
		/// Plain bitwise AND, e.g. Data 0x8F with Filter 0x0F gives 0x0F.
		/// </summary>
		private uint DataFilter(uint Data, uint Filter)
		{
			return Data & Filter;
		}

		/// <summary>
		/// Just increments the contect of the tag
		/// </summary>
		/// <param name="Tag">object??</param>
		/// <returns></returns>
		private object IncTag(object Tag)
		{
			// Tag is rendered with ToString and parsed with ParseString, then returned boxed as an
			// int one higher. A null Tag throws a NullReferenceException at ToString.
			int Value = ParseString(Tag.ToString());
			Value++;
			return Value;
		}

		/// <summary>
		/// Just decrements the contect of the tag
		/// </summary>
		/// <param name="Tag"></param>
		/// <returns>object??</returns>
		private object DecTag(object Tag)
		{
			// Mirror of IncTag, returning the parsed value minus one as a boxed int.
			int Value = ParseString(Tag.ToString());
			Value--;
			return Value;
		}

		/// <summary>
		/// Just returns the tag as int
		/// </summary>
		/// <param name="Tag">object??</param>
		/// <returns></returns>
		private int TagValue(object Tag)
		{
			return ParseString(Tag.ToString());
		}

		// data view update methods for the different data groupboxes
		private void UpdateSlaveSettingsView(int SlaveTag, T_AsiSlaveSettings SlaveAsiData, bool Hex, bool ColorReset)
		{
			// groupBox_SlaveSettings.Tag is raised here and lowered again by DecTag at the end.
			// While this method runs, the tag is one higher than before the call.
			groupBox_SlaveSettings.Tag = IncTag(groupBox_SlaveSettings.Tag);

			// Format "D" writes decimal and "X" uppercase hex with a "0x" prefix, e.g. 26 becomes
			// "26" or "0x1A".
			string textdisplay = "D";
			string preFix = "";
			if (Hex)
			{
				textdisplay = "X";
				preFix = "0x";
			}
			uint[] Data;
			bool[] ActivatingData;
			bool[] DataChanged;
			// All three buffers are sized from the A-side arrays and also receive the B-side data.
			// CopyTo throws if a B array is longer than its A counterpart.
			Data = new uint[SlaveAsiData.Data_A.Length];
			ActivatingData = new bool[SlaveAsiData.SettingsChanged.Activating_A.Length];
			DataChanged = new bool[SlaveAsiData.SettingsChanged.Value_A.Length];
			// SlaveTag below ASI_SLAVE_RANGE_A selects the A data and tests bit 4096 of
			// ASI_Address; otherwise the B data and bit 8192 are used.
			if (SlaveTag < ASI_SLAVE_RANGE_A)
			{ // A Server
				checkBox_SlaveSettingsActive.Checked = ((SlaveAsiData.ASI_Address & 4096u) != 0);
				SlaveAsiData.Data_A.CopyTo(Data, 0);
				SlaveAsiData.SettingsChanged.Activating_A.CopyTo(ActivatingData, 0);
				SlaveAsiData.SettingsChanged.Value_A.CopyTo(DataChanged, 0);
			}
			else // B Server
			{
				checkBox_SlaveSettingsActive.Checked = ((SlaveAsiData.ASI_Address & 8192u) != 0);
				SlaveAsiData.Data_B.CopyTo(Data, 0);
				SlaveAsiData.SettingsChanged.Activating_B.CopyTo(ActivatingData, 0);
				SlaveAsiData.SettingsChanged.Value_B.CopyTo(DataChanged, 0);
			}

			// An "active" box is checked when bit 128 of its value is clear, so a set 128 bit
			// shows as inactive. Data[4], the parameter, has no such box.
			checkBox_SettIoConfigActive.Checked = ((Data[0] & 128u) == 0);
			checkBox_SettIdCodeActive.Checked = ((Data[1] & 128u) == 0);
			checkBox_SettExtIdCode1Active.Checked = ((Data[2] & 128u) == 0);
			checkBox_SettExtIdCode2Active.Checked = ((Data[3] & 128u) == 0);

			textBox_SettIoConfig.Text = preFix + DataFilter(Data[0], SLAVE_SETTINGS_DATA_FILTER).ToString(textdisplay);
			textBox_SettIdCode.Text = preFix + DataFilter(Data[1], SLAVE_SETTINGS_DATA_FILTER).ToString(textdisplay);
			textBox_SettExtIdCode1.Text = preFix + DataFilter(Data[2], SLAVE_SETTINGS_DATA_FILTER).ToString(textdisplay);
			textBox_SettExtIdCode2.Text = preFix + DataFilter(Data[3], SLAVE_SETTINGS_DATA_FILTER).ToString(textdisplay);
			textBox_SettParameter.Text = preFix + DataFilter(Data[4], SLAVE_SETTINGS_DATA_FILTER).ToString(textdisplay);

			// ColorReset touches only BackColor. ForeColor is always set below: red marks a value
			// whose DataChanged flag is set.
			if (ColorReset)
			{
				textBox_SettIoConfig.BackColor = System.Drawing.SystemColors.Window;
				textBox_SettIdCode.BackColor = System.Drawing.SystemColors.Window;
				textBox_SettExtIdCode1.BackColor = System.Drawing.SystemColors.Window;
				textBox_SettExtIdCode2.BackColor = System.Drawing.SystemColors.Window;
				textBox_SettParameter.BackColor = System.Drawing.SystemColors.Window;
			}
			if (DataChanged[0])
			{
				textBox_SettIoConfig.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				textBox_SettIoConfig.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			if (DataChanged[1])
			{
				textBox_SettIdCode.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				textBox_SettIdCode.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			if (DataChanged[2])
			{
				textBox_SettExtIdCode1.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				textBox_SettExtIdCode1.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			if (DataChanged[3])
			{
				textBox_SettExtIdCode2.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				textBox_SettExtIdCode2.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			if (DataChanged[4])
			{
				textBox_SettParameter.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				textBox_SettParameter.ForeColor = System.Drawing.SystemColors.WindowText;
			}

			// ActivatingData entries 0 to 3 drive the four value checkboxes and entry 5 drives the
			// slave-active box. Entry 4 is not read, but the array needs at least six elements.
			if (ActivatingData[0])
			{
				checkBox_SettIoConfigActive.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				checkBox_SettIoConfigActive.BackColor = System.Drawing.SystemColors.Control;
			}
			if (ActivatingData[1])
			{
				checkBox_SettIdCodeActive.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				checkBox_SettIdCodeActive.BackColor = System.Drawing.SystemColors.Control;
			}
			if (ActivatingData[2])
			{
				checkBox_SettExtIdCode1Active.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				checkBox_SettExtIdCode1Active.BackColor = System.Drawing.SystemColors.Control;
			}
			if (ActivatingData[3])
			{
				checkBox_SettExtIdCode2Active.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				checkBox_SettExtIdCode2Active.BackColor = System.Drawing.SystemColors.Control;
			}
			if (ActivatingData[5])
			{
				checkBox_SlaveSettingsActive.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				checkBox_SlaveSettingsActive.BackColor = System.Drawing.SystemColors.Control;
			}
			// A DataSource value outside these five cases leaves the previous caption in place.
			switch (SlaveAsiData.DataSource)
			{
				case E_DataSource.Default:
					groupBox_SlaveSettings.Text = "Slave Settings (Default)";
					break;
				case E_DataSource.CoE_Online_Settings:
					groupBox_SlaveSettings.Text = "Slave Settings (CoE-Online-Settings)";
					break;
				case E_DataSource.CoE_Online_InfoData:
					groupBox_SlaveSettings.Text = "Slave Settings (CoE-Online-InfoData)";
					break;
				case E_DataSource.StartUp:
					groupBox_SlaveSettings.Text = "Slave Settings (StartUp)";
					break;
				case E_DataSource.ManualModified:
					groupBox_SlaveSettings.Text = "Slave Settings (Manual Modified)";
					break;
				default:
					break;
			}
			// The CoE loads need an online terminal, manual offline off and SlaveTag above 0,
			// while the startup load needs only SlaveTag above 0.
			loadFromCoEInfoDataToolStripMenuItem.Enabled = m_bAdsTerminalOnline && (m_bManualOffline == false) && (SlaveTag > 0);
			loadFromCoESlaveSettingsToolStripMenuItem.Enabled = m_bAdsTerminalOnline && (m_bManualOffline == false) && (SlaveTag > 0);
			loadFromStartUpToolStripMenuItem.Enabled = (SlaveTag > 0);
			// The store item's current Enabled state is ANDed in, so this method can disable the
			// item but never enable it.
			toStoreToStartUpToolStripMenuItem.Enabled = toStoreToStartUpToolStripMenuItem.Enabled && (SlaveTag > 0);
			groupBox_SlaveSettings.Tag = DecTag(groupBox_SlaveSettings.Tag);
		}

		/// <summary>
		/// Shows the five raw A or B values, chosen by SlaveTag as in the settings view. Unlike the
		/// settings view, no DataFilter mask is applied.
		/// </summary>
		private void UpdateSlaveInfoDataView(int SlaveTag, T_AsiSlaveDataEx SlaveAsiData, bool Hex)
		{
			string textdisplay = "D";
			string preFix = "";
			if (Hex)
			{
				textdisplay = "X";
				preFix = "0x";
			}
			// Invalid data blanks all five boxes and returns before either data array is touched.
			if (SlaveAsiData.Valid == false)
			{
				textBox_InfoIoConfig.Text = string.Empty;
				textBox_InfoIdCode.Text = string.Empty;
				textBox_InfoExtIdCode1.Text = string.Empty;
				textBox_InfoExtIdCode2.Text = string.Empty;
				textBox_InfoParameter.Text = string.Empty;
				return;
			}
			if (SlaveTag < ASI_SLAVE_RANGE_A)
			{ // A slave
				textBox_InfoIoConfig.Text = preFix + SlaveAsiData.Data_A[0].ToString(textdisplay);
				textBox_InfoIdCode.Text = preFix + SlaveAsiData.Data_A[1].ToString(textdisplay);
				textBox_InfoExtIdCode1.Text = preFix + SlaveAsiData.Data_A[2].ToString(textdisplay);
				textBox_InfoExtIdCode2.Text = preFix + SlaveAsiData.Data_A[3].ToString(textdisplay);
				textBox_InfoParameter.Text = preFix + SlaveAsiData.Data_A[4].ToString(textdisplay);
			}
			else // B slave
			{
				textBox_InfoIoConfig.Text = preFix + SlaveAsiData.Data_B[0].ToString(textdisplay);
				textBox_InfoIdCode.Text = preFix + SlaveAsiData.Data_B[1].ToString(textdisplay);
				textBox_InfoExtIdCode1.Text = preFix + SlaveAsiData.Data_B[2].ToString(textdisplay);
				textBox_InfoExtIdCode2.Text = preFix + SlaveAsiData.Data_B[3].ToString(textdisplay);
				textBox_InfoParameter.Text = preFix + SlaveAsiData.Data_B[4].ToString(textdisplay);
			}
		}

		private void UpdateSlaveDiagDataView(int SlaveTag, T_AsiSlaveDataEx SlaveAsiData, bool Hex)
		{
			string textdisplay = "D";
			string preFix = "";
			if (Hex)
			{
				textdisplay = "X";
				preFix = "0x";
			}
			// The freshly allocated array is immediately replaced by a reference to Data_A or
			// Data_B, so no copy is made.
			uint[] Data;
			Data = new uint[SlaveAsiData.Data_A.Length];
			if (SlaveTag < ASI_SLAVE_RANGE_A)
			{ // A Server
				Data = SlaveAsiData.Data_A;
			}
			else // B Server
			{
				Data = SlaveAsiData.Data_B;
			}

			// Each TextBox picks its element by the number parsed from its name starting at
			// character index 17. For example, a name whose tail from index 17 reads "3" shows
			// Data[3].
			foreach (Control c in groupBox_SlaveDiagData.Controls)
			{
				try
				{
					if (c.GetType() == typeof(TextBox))
					{
						TextBox SlaveDataBox = (TextBox)c;
						// A name that is too short, has a non-numeric tail, or gives an index
						// beyond Data's length throws. The empty catch below swallows it and that
						// box is left unchanged.
						int Idx = int.Parse(SlaveDataBox.Name.Substring(17));
						if (Idx >= 0 && Idx < SLAVE_DIAG_DATA_COUNT)
						{
							if (SlaveAsiData.Valid)
							{
								SlaveDataBox.Text = preFix + Data[Idx].ToString(textdisplay);
							}
							else
							{
								SlaveDataBox.Text = string.Empty;
							}
						}
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// First refreshes m_SlaveData[SlaveTag].IO_Config from SlaveAsiData, then sets the analog
		/// PDO combo. The combo index is the ASI_Analog_PDO_Config value cast to int, so the combo
		/// items must follow the enum order.
		/// </summary>
		private int UpdateAnalogPdoView(int SlaveTag, T_AsiSlaveDataEx SlaveAsiData)
		{
			int ret = 0;
			// IO-Config
			UpdateAnalog_IO_Config(ref m_SlaveData[SlaveTag], SlaveAsiData);
			// Non-zero when either the analog-in or the analog-out bit is set.
			if ((m_SlaveData[SlaveTag].IO_Config & (ASI_Slave_IO_Config.ASI_ANALOG_IN | ASI_Slave_IO_Config.ASI_ANALOG_OUT)) > 0)
			{ // a Analog Slave
				comboBox_AnalogPDO.SelectedIndex = (int)m_SlaveData[SlaveTag].AnalogPdoMapping;
				comboBox_AnalogPDO.Enabled = true;
				// Mismatches only show a modal warning, which blocks the UI thread until
				// dismissed. The analog branch still returns 0 and leaves the combo enabled.
				if (m_SlaveData[SlaveTag].AnalogPdoMapping == ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT)
				{
					System.Windows.Forms.MessageBox.Show("Analog IN-OUT PDOs are not supported! Please check!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (m_SlaveData[SlaveTag].AnalogPdoMapping == ASI_Analog_PDO_Config.ASI_ANALOG_IN && (m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_IN) == 0)
				{
					System.Windows.Forms.MessageBox.Show("Analog IN PDO found, but Slave is Analog-OUT! Please check!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (m_SlaveData[SlaveTag].AnalogPdoMapping == ASI_Analog_PDO_Config.ASI_ANALOG_OUT && (m_SlaveData[SlaveTag].IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_OUT) == 0)
				{
					System.Windows.Forms.MessageBox.Show("Analog OUT PDO found, but Slave is Analog-IN! Please check!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{ // no analog IO
				// Returns -1 in two cases: the data is invalid, or the slave is not analog yet a
				// mapping is configured. In both the configured mapping stays visible and
				// editable.
				if (SlaveAsiData.Valid == false)
				{ // EEPROM not valid, but must handle analog slaves
					comboBox_AnalogPDO.SelectedIndex = (int)m_SlaveData[SlaveTag].AnalogPdoMapping;
					comboBox_AnalogPDO.Enabled = true;
					ret = -1;
				}
				else if (m_SlaveData[SlaveTag].AnalogPdoMapping > 0)
				{ // if there is compiled a analog pdo -> error
					System.Windows.Forms.MessageBox.Show("Analog PDO active, but profile S-7.x not supported! Please check!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					comboBox_AnalogPDO.SelectedIndex = (int)m_SlaveData[SlaveTag].AnalogPdoMapping;
					comboBox_AnalogPDO.Enabled = true;
					ret = -1;
				}
				else
				{
					// The only non-analog case that disables the combo, with no mapping shown and
					// a return of 0.
					comboBox_AnalogPDO.SelectedIndex = (int)ASI_Analog_PDO_Config.ASI_NO_PDO;
					comboBox_AnalogPDO.Enabled = false;
					ret = 0;
				}
			}
			return ret;
		}

		/// <summary>
		/// Builds "S-" plus Data[0] and Data[1] in hex from the A or B side, e.g. 7 and 0xE give
		/// "S-7.E". Valid is not checked here.
		/// </summary>
		private void UpdateSlaveBasicInfoView(int SlaveTag, T_AsiSlaveDataEx SlaveAsiData)
		{
			if (SlaveTag >= ASI_SLAVE_RANGE_A)
			{
				textBox_SlaveProfile.Text = "S-" + SlaveAsiData.Data_B[0].ToString("X") + "." + SlaveAsiData.Data_B[1].ToString("X");
			}
			else
			{
				textBox_SlaveProfile.Text = "S-" + SlaveAsiData.Data_A[0].ToString("X") + "." + SlaveAsiData.Data_A[1].ToString("X");
			}
		}


		/// <summary>
		/// Converts a byte[] into a seperated string representation. Any format suppoeted (e.g. "X2" for hex-1-Byte look at online-help).
		/// </summary>
		/// <param name="Seperator">Seperator-char between entries</param>
		/// <param name="Value"> byte-array</param>
		/// <param name="format">byte- look at the online help for c#</param>
		/// <returns></returns>
		private string ByteArrayToString(byte[] Value, char Seperator, string format)
		{
			// A separator of char 0 means no separator. All elements but the last are written with
			// a trailing separator, then the last is written alone. For example, {0x0A, 0xFF} with
			// '-' and "X2" gives "0A-FF". Value must hold at least one element, because the final
			// line always reads Value[k].
			string retString = string.Empty;
			int k = 0;
			for (; k < (Value.Length - 1); k++)
			{
				if (Seperator == 0)
					retString = retString + Value[k].ToString(format);
				else
					retString = retString + Value[k].ToString(format) + Seperator;
			}
			retString = retString + Value[k].ToString(format);
			return retString;
		}

		/// <summary>
		/// Converts a seperated string representation into a byte[].
		/// e.g. Entries shall be written as Hex-represantation without "0x"
		/// </summary>
		/// <param name="sValue">ByteString-Value seperated by Seperator</param>
		/// <param name="hex">Hex-representation (true) if oct-representation is needed (false)</param>
		/// <param name="Seperator">seperator-Char</param>
		/// <returns></returns>
		private byte[] StringToByteArray(string sValue, char Seperator, bool hex)
		{
			// An empty string returns null rather than an empty array. Otherwise retVal grows by
			// one element per token, and each token is converted by ParseString with the hex flag
			// and cast to byte.
			byte[] retVal = null;

			if (sValue.Length > 0)
			{
				retVal = new byte[0];

				string sLoop = string.Empty;
				int Index = 0;
				foreach (char c in sValue)
				{
					// Without a separator, the input is cut into fixed chunks of 2 characters when
					// hex is true and 3 otherwise. A full chunk is emitted only when the next
					// character arrives, before that character is appended. For example, "0AFF"
					// emits "0A" on the third character, and "FF" is handled after the loop.
					if (Seperator == 0)
					{
						if (hex && sLoop.Length == 2)
						{
							SubArray.Resize(ref retVal, Index + 1);
							retVal[Index] = (byte)ParseString(sLoop, hex);
							sLoop = string.Empty;
							Index++;
						}
						else if (!hex && sLoop.Length == 3)
						{
							SubArray.Resize(ref retVal, Index + 1);
							retVal[Index] = (byte)ParseString(sLoop, hex);
							sLoop = string.Empty;
							Index++;
						}
						sLoop = sLoop + c;
					}
					else
					{
						// With a separator, empty tokens from adjacent separators are skipped,
						// e.g. "0A--FF" yields two bytes. Tokens may have any length.
						if (c == Seperator)
						{
							if (sLoop.Length > 0)
							{
								SubArray.Resize(ref retVal, Index + 1);
								retVal[Index] = (byte)ParseString(sLoop, hex);
								sLoop = string.Empty;
								Index++;
							}
						}
						else
						{
							sLoop = sLoop + c;
						}
					}
				}
				// The leftover chunk is emitted whatever its length, so "0AF" without a separator
				// gives two bytes, from "0A" and "F".
				if (hex && sLoop.Length == 2)
				{
					SubArray.Resize(ref retVal, Index + 1);
					retVal[Index] = (byte)ParseString(sLoop, hex);
				}
				else if (!hex && sLoop.Length == 3)
				{
					SubArray.Resize(ref retVal, Index + 1);
					retVal[Index] = (byte)ParseString(sLoop, hex);
				}
				else if (sLoop.Length > 0)
				{
					SubArray.Resize(ref retVal, Index + 1);
					retVal[Index] = (byte)ParseString(sLoop, hex);
				}
			}
			return retVal;
		}

		/// <summary>  
		/// This function reproduces the XML document from EtherCAT Multi Link Tree Item
		/// </summary>
		private bool ProduceXmlDoc(bool bReload )
		{
			try
			{
				// The document is rebuilt when bReload is set or nothing is cached. An existing
				// XmlDocument object is reused and LoadXml replaces its content.
				if ((bReload) || (m_XmlDoc == null))
				{
					if (m_XmlDoc == null)
					{
						m_XmlDoc = new System.Xml.XmlDocument();
					}
					string strXml = m_IpItem.ProduceXml(false);
					m_XmlDoc.LoadXml(strXml);
				}
			}
			catch ( System.Exception ex)
			{
				string emsg = ex.Message;
				// Any failure drops the cache and returns false, so the next call rebuilds
				// m_XmlDoc from scratch.
				m_XmlDoc = null;
				return false;
			}
			return true;
		}

		/// <summary>   
		/// This function sends the data in the XML Document to the EtherCAT Multi Link Tree   
		/// </summary>
		private bool ConsumeXmlDoc(System.Xml.XmlDocument xmlDoc, bool bModified)
		{
			try
			{
				// For an unmodified document, a NoCompare="TRUE" attribute is added to the root
				// TreeItem element of the caller's own xmlDoc, which changes it in place.
				// Appending an attribute that already exists replaces it rather than duplicating
				// it.
				if (!bModified)
				{
					System.Xml.XmlNode treeItemNode = xmlDoc.SelectSingleNode("TreeItem");
					if (treeItemNode != null)
					{
						System.Xml.XmlAttribute newAttrib = xmlDoc.CreateAttribute("NoCompare");
						newAttrib.Value = "TRUE";
						treeItemNode.Attributes.Append(newAttrib);
					}
				}
				// Any exception from the XML work or from m_IpItem.ConsumeXml becomes a false
				// return.
				m_IpItem.ConsumeXml(xmlDoc.OuterXml);

			}
			catch ( System.Exception )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// This function creates a new .NET XML Document Object for the EtherCAT TreeItem.
		/// </summary>
		/// <returns>New XML Document Object</returns>
		private System.Xml.XmlDocument CreateTreeItemXmlDoc()
		{
			// Produces a version 1.0 declaration with no encoding or standalone value, followed by
			// an empty root element named TreeItem. That root is what ConsumeXmlDoc looks for.
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlNode docNode = doc.CreateXmlDeclaration("1.0", String.Empty, String.Empty);
			doc.AppendChild(docNode);
			System.Xml.XmlNode treeItemNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "TreeItem", String.Empty);
			doc.AppendChild(treeItemNode);
			return doc;
		} // private XmlDocument CreateTreeItemXmlDoc()


		/// <summary>
		/// The function returns Xml configuration of EtherCAT Tree with reduced process data (ProcessData isn't included)
		/// </summary>
		/// <returns>Xml reduced document</returns>
		private System.Xml.XmlDocument GetXmlConfigWithoutProcessData()
		{
			// Reads m_XmlDoc, so ProduceXmlDoc must have filled it first. A null cache throws
			// here, is caught, and the method returns null.
			try
			{
				System.Xml.XmlDocument XmlDataDoc = new System.Xml.XmlDocument();
				System.Xml.XmlNode docNode = XmlDataDoc.CreateXmlDeclaration("1.0", String.Empty, String.Empty);
				XmlDataDoc.AppendChild(docNode);
				System.Xml.XmlNode TreeItemNode = m_XmlDoc.SelectSingleNode("/TreeItem");
				// ImportNode with deep = true copies the whole tree, so removing ProcessData below
				// does not alter m_XmlDoc.
				System.Xml.XmlNode XmlTreeItemNode = XmlDataDoc.ImportNode(TreeItemNode, true);
				XmlDataDoc.AppendChild(XmlTreeItemNode);

				// Find the slave's ProcessData element
				System.Xml.XmlNode Slave = XmlDataDoc.SelectSingleNode("//TreeItem/EtherCAT/Slave");

				// Only the first Slave in document order under TreeItem/EtherCAT, and only its
				// first ProcessData child, is removed. If either is absent, the copy is returned
				// unchanged.
				if (Slave != null)
				{
					System.Xml.XmlNode SlaveProcData = Slave.SelectSingleNode("ProcessData");

					if (SlaveProcData != null)
					{
						Slave.RemoveChild(SlaveProcData);
					}
				}
				return XmlDataDoc;
			}
			catch ( System.Exception ex)
			{
                string errMsg = ex.Message;
			}
			return null;
		} // private XmlDocument GetXmlConfigWithoutProcessData()

	}
}
