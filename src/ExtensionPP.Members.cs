/*
 * Declares the state of the ExtensionPP property page and fills in what the designer can't: one
 * list row and one address entry per AS-i slave, plus a lamp control for every slave but slave 0.
 * It also resolves the box's control PDOs, the RxPdo entries of object 0xF200, from the tree
 * item's XML. GetAsiControlRxPdoAdresses stores each entry's ADS address, and
 * GetAsiControlRxPdoVarLinkSatus stores the variable each entry is linked with. Both write into
 * m_arrAdsPdoAddress by control bit, so that array, and m_XmlDoc for the second method, must exist
 * before either runs. Throughout, a slave is named by a tag from 0 to 63, and tag 32 belongs to no
 * slave.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using TCatSysManagerLib;
using TwinCAT.Ads;

namespace AsiExtensionCtrl
{
    [Guid("3C0B2D8E-6A41-4F7E-9B52-1D7C8E2A4F60"), ComVisible(true), ProgId("AsiExtension.ExtensionPP")]
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3, ITcSmExtensionPP2, ITcSmExtensionPP
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_SystemOverview;
        private System.Windows.Forms.ToolStripMenuItem showOnlyDetectedSlavesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showProcessDataToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Slaves;
        private System.Windows.Forms.ToolStripMenuItem showDetectedSlavesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllSlaveDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanAnalogPDOToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer0;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel_TerminalData;
        private System.Windows.Forms.TextBox textBox_ExtensionDllVersion;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox_FirmwareVersion;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox_Control;
        private System.Windows.Forms.Button button_GoConfigMode;
        private System.Windows.Forms.Button button_GoProtectedMode;
        private System.Windows.Forms.CheckBox checkBox_DataExchActive;
        private System.Windows.Forms.CheckBox checkBox_GoOfflineMode;
        private System.Windows.Forms.CheckBox checkBox_AutoProgEna;
        private System.Windows.Forms.GroupBox groupBox_Status;
        private System.Windows.Forms.TextBox textBox_ASI_Phase;
        private System.Windows.Forms.Label label_ASI_Phase;
        private System.Windows.Forms.CheckBox checkBox_SyncError;
        private System.Windows.Forms.CheckBox checkBox_NormalOp;
        private System.Windows.Forms.CheckBox checkBox_OfflineReady;
        private System.Windows.Forms.CheckBox checkBox_SlaveWithAddr0;
        private System.Windows.Forms.CheckBox checkBox_ProMoActive;
        private System.Windows.Forms.CheckBox checkBox_AutoAddrAva;
        private System.Windows.Forms.CheckBox checkBox_AutoAddrEna;
        private System.Windows.Forms.CheckBox checkBox_PowerFail;
        private System.Windows.Forms.CheckBox checkBox_ConfigOK;
        private System.Windows.Forms.GroupBox groupBox_AsiLists;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ComboBox comboBox_TD_SelList;
        private System.Windows.Forms.Panel panel_ASI_SlavesRoot;
        private System.Windows.Forms.CheckBox checkBox_AutoBootInConfigMode;
        private System.Windows.Forms.CheckBox checkBox_AutoBootInProtMode;
        private System.Windows.Forms.Button button_DelFromStartUp;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button_SettingsToStartUp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_LoadSettingsFromCoeSettings;
        private System.Windows.Forms.Button button_LoadFromStartUp;
        private System.Windows.Forms.Button button_LoadSettingsFromInfoData;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_ScanPDO;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_ShowAllSlaveData;
        private System.Windows.Forms.CheckBox checkBox_SlaveViewOption;
        private System.Windows.Forms.ProgressBar progressBar_ScanAnalogPDOs;
        private System.Windows.Forms.Panel panel_AsiSysOverview;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_DPA;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_DNP;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label_PND;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label_NEX;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_A;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_B;
        private System.Windows.Forms.Panel panel_ASI_Slaves;
        private System.Windows.Forms.GroupBox groupBox_CmdItfChangeAddr;
        private System.Windows.Forms.Button button_DoChangeAddr;
        private System.Windows.Forms.ComboBox comboBox_NewSlaveAddr;
        private System.Windows.Forms.TextBox textBox_ActSlaveAddr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_CmdItfCmd;
        private System.Windows.Forms.TextBox textBox_CmdItfCmdPara;
        private System.Windows.Forms.Button button_CmdItfCmdStart;
        private System.Windows.Forms.TextBox textBox_CmdItfCmdTargetAddr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox_SlaveBasicInfo;
        private System.Windows.Forms.TextBox textBox_SlaveProfile;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox_SlaveInfoData;
        private System.Windows.Forms.TextBox textBox_InfoParameter;
        private System.Windows.Forms.TextBox textBox_InfoExtIdCode2;
        private System.Windows.Forms.TextBox textBox_InfoExtIdCode1;
        private System.Windows.Forms.TextBox textBox_InfoIdCode;
        private System.Windows.Forms.TextBox textBox_InfoIoConfig;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBox_AnalogPDO;
        private System.Windows.Forms.GroupBox groupBox_SlaveSettings;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_SlaveSettings;
        private System.Windows.Forms.ToolStripMenuItem loadFromStartUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFromCoESlaveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFromCoEInfoDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toStoreToStartUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteSettingsToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox_SettExtIdCode2Active;
        private System.Windows.Forms.CheckBox checkBox_SettExtIdCode1Active;
        private System.Windows.Forms.CheckBox checkBox_SettIdCodeActive;
        private System.Windows.Forms.CheckBox checkBox_SettIoConfigActive;
        private System.Windows.Forms.CheckBox checkBox_SlaveSettingsActive;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_SettParameter;
        private System.Windows.Forms.TextBox textBox_SettExtIdCode2;
        private System.Windows.Forms.TextBox textBox_SettExtIdCode1;
        private System.Windows.Forms.TextBox textBox_SettIdCode;
        private System.Windows.Forms.TextBox textBox_SettIoConfig;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_StringCmd;
        private System.Windows.Forms.ComboBox comboBox_StringCmdCommand;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_StringCmdData;
        private System.Windows.Forms.Button button_StringCmdStart;
        private System.Windows.Forms.TextBox textBox_StringCmdAddr;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox checkBox_Hex;
        private System.Windows.Forms.GroupBox groupBox_SlaveDiagData;
        private System.Windows.Forms.TextBox textBox_SlaveData8;
        private System.Windows.Forms.TextBox textBox_SlaveData7;
        private System.Windows.Forms.TextBox textBox_SlaveData6;
        private System.Windows.Forms.TextBox textBox_SlaveData5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox_SlaveData4;
        private System.Windows.Forms.TextBox textBox_SlaveData3;
        private System.Windows.Forms.TextBox textBox_SlaveData2;
        private System.Windows.Forms.TextBox textBox_SlaveData1;
        private System.Windows.Forms.TextBox textBox_SlaveData0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox_SlaveDataViewSelect;
        private System.Windows.Forms.Label label_SlaveInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_NotSupported;
        private System.Windows.Forms.StatusStrip statusStrip_Status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_TargetStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_AsiPowerStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_AsiMode;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DataExchange;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ConfigOK;
        private AsiExtensionCtrl.SlaveProcessDataControl2 slaveProcessDataControl21;
        private AsiExtensionCtrl.SlaveProcessDataControl2 slaveProcessDataControl22;
        /// <summary>
        /// Slave 0's lamp comes from the designer, because the constructor builds lamps only for
        /// tags 1 to 63; it gets its context menu at the end of the constructor.
        /// </summary>
        private AsiExtensionCtrl.SlaveProcessDataControl2 slaveProcessDataControl_Slave0;
        #endregion

        #region Constants
        /// <summary>
        /// Counts tags and includes the unused tag 32, so the constructor's loop yields 63 slaves.
        /// </summary>
        private const int ASI_MAX_SLAVE_COUNT = 64;
        // Tags 0-31 are the A slaves 0-31, this tag is the gap, and tags 33-63 are the B slaves 1B-31B.
        private const int ASI_SLAVE_RANGE_A = 32;
        // The low nibble holds a slave setting's value.
        private const int SLAVE_SETTINGS_DATA_FILTER = 0x0F;
        // Number of values per half of a slave's diag data.
        private const int SLAVE_DIAG_DATA_COUNT = 9;
        #endregion

        #region Members
        private ITcSmTreeItem m_IpItem;
        /// <summary>
        /// The box's XML; GetAsiControlRxPdoVarLinkSatus reads the control PDO entries from it with
        /// CONTROL_PDO_ENTRIES.
        /// </summary>
        private XmlDocument m_XmlDoc;
        private string m_sTargetAmsNetId;
        private string m_sTargetName;
        // The AMS address of the box, where the terminal's CoE objects are reached.
        private string m_sSdoAmsNetId;
        /// <summary>
        /// Pairs with m_sSdoAmsNetId to form the box's AMS address.
        /// </summary>
        private int m_nSdoAmsPort;
        /// <summary>
        /// Indexed by control bit, that is the entry's SubIndex minus 1; only slots filled by
        /// GetAsiControlRxPdoAdresses get Valid set to true.
        /// </summary>
        private T_AdsPdoAddress[] m_arrAdsPdoAddress;
        private T_SlaveCompactData[] m_SlaveData;
        /// <summary>
        /// Starts at -1, which lies outside the tag range 0-63.
        /// </summary>
        private int m_nSelectedSlaveTag = -1;
        private TcAdsClient m_AdsClient;
        private TcAdsClient m_AdsIOClient;
        private int ConnectTrace;
        private bool ResetHexView;

        private bool m_bInitialized;
        private bool m_bAdsTerminalOnline;
        private bool m_bManualOffline;
        private bool m_bAdsIsConnected;
        private bool m_bStatusChanged;
        private bool m_bLDS_StatusChanged;
        private bool m_bLAS_StatusChanged;
        private bool m_bLPS_StatusChanged;
        private bool m_bASI_StatusChanged;
        private bool m_bASI_ControlChanged;
        private bool m_bRefreshGui;
        private bool m_bShowProcessDataToolStripMenuItem_Checked;
        /// <summary>
        /// The CommandTests show this flag staying set across timer ticks while the box's command
        /// response is pending, and clearing once the response status reads zero.
        /// </summary>
        private bool m_bChangeAddressAtWork;
        private bool m_bWriteParameterAtWork;
        private bool m_bStringCommandAtWork;
        /// <summary>
        /// Starts empty rather than null, so it can be read before any ADS error has occurred.
        /// </summary>
        private string m_sAdsErrorMessage = string.Empty;

        // The lists hold one entry per slave without the gap: index i is tag i below
        // ASI_SLAVE_RANGE_A and tag i + 1 from there on.
        private bool[] m_arrLDS;
        private bool[] m_arrLAS;
        private bool[] m_arrLPS;
        private bool[] m_arrIOList;
        private bool[] m_arrSafetyIOList;
        /// <summary>
        /// Created in the constructor with nine entries, one per status flag; m_arrASI_Control gets
        /// five, one per AsiExtensionControlBit.
        /// </summary>
        private bool[] m_arrASI_Status;
        private short m_nASI_StatusPhase;
        private bool[] m_arrASI_Control;
        private SlaveSettingsClipboardData m_SlaveSettingsClipboard;
        #endregion

        #region Enums
        // The five control PDOs of m_arrAdsPdoAddress and m_arrASI_Control; the control check boxes
        // carry Tags 0-2. The two mode bits are pulses, reset by the next cyclic pass.
        private enum AsiExtensionControlBit : int
        {
            /// <summary>
            /// SubIndex 1 of object 0xF200 maps to bit 0, and so on up to SubIndex 5 for
            /// GoConfigMode.
            /// </summary>
            AutoProgrammingEna = 0,
            GoOfflineMode = 1,
            DataExchangeActive = 2,
            GoProtectedMode = 3,
            GoConfigMode = 4,
        }

        // The nine status flags in UpdateAsiStatusView's order.
        private enum E_AsiExtension_Status : int
        {
            /// <summary>
            /// Indices 2, 3, 5 and 8 of the nine status flags have no name in this enum.
            /// </summary>
            ValidSettings = 0,
            PowerFail = 1,
            ProtectedMode = 4,
            GoOfflineMode = 6,
            DataExchangeActive = 7,
        }

        // The Tags of the slave settings text boxes.
        private enum E_SlaveSettingsDataRef : int
        {
            /// <summary>
            /// These values double as the Tags of the matching settings text boxes, and AsiAddress
            /// = 4 follows the four data fields.
            /// </summary>
            IOConfigData = 0,
            IDCode = 1,
            ExtIDCode1 = 2,
            ExtIDCode2 = 3,
            AsiAddress = 4,
        }
        #endregion

        /// <summary>
        /// Builds the runtime slave controls after the designer's InitializeComponent, which must
        /// run first because the loop adds to listView1, comboBox_NewSlaveAddr and both flow
        /// panels.
        /// </summary>
        public ExtensionPP()
        {
            InitializeComponent();
            // Skipping the gap gives the list and the address combo 63 entries each; an index
            // below 32 equals the tag, and from 32 on it is the tag minus 1, so combo index 32 is
            // tag 33, shown as "1B".
            for (int nTag = 0; nTag < ASI_MAX_SLAVE_COUNT; nTag++)
            {
                if (nTag == ASI_SLAVE_RANGE_A)
                    continue;
                ListViewItem item = new ListViewItem(SlaveNodeAddress(nTag));
                // Every row starts with the text "False" in its second column.
                item.SubItems.Add(false.ToString());
                item.Tag = nTag;
                listView1.Items.Add(item);
                comboBox_NewSlaveAddr.Items.Add(SlaveNodeAddress(nTag));
                // Tag 0 gets no new lamp, because slaveProcessDataControl_Slave0 stands for it.
                if (nTag > 0)
                {
                    SlaveProcessDataControl2 lamp = new SlaveProcessDataControl2();
                    // The lamp's Tag holds the tag as text, while the list item's Tag holds it as
                    // an int.
                    lamp.Tag = nTag.ToString();
                    lamp.SlaveAddrText = SlaveNodeAddress(nTag);
                    // The analog range spans the full unsigned 16-bit span, 0 to 65535.
                    lamp.MaxAnalogValue = 65535;
                    lamp.MinAnalogValue = 0;
                    lamp.ContextMenuStrip = NewContextStrip(nTag);
                    lamp.Click += new System.EventHandler(this.AsiSlaveStatePanel_Click);
                    lamp.MouseEnter += new System.EventHandler(this.slaveProcessDataControl_Slave0_MouseEnter);
                    // Tags 1-31 go to panel A and tags 33-63 to panel B.
                    if (nTag < ASI_SLAVE_RANGE_A)
                        flowLayoutPanel_A.Controls.Add(lamp);
                    else
                        flowLayoutPanel_B.Controls.Add(lamp);
                }
            }
            // In ASI_StringCmd order, counted from ASI_WriteParameterString.
            comboBox_StringCmdCommand.Items.AddRange(new object[] {
                "Write Parameter String",
                "Read Parameter String",
                "Read Diagnosis String",
                "Read ID String"});
            slaveProcessDataControl_Slave0.ContextMenuStrip = NewContextStrip(0);
            m_SlaveSettingsClipboard = new SlaveSettingsClipboardData();
            m_arrASI_Status = new bool[9];
            m_arrASI_Control = new bool[5];
        }

        #region Helpers
        /// <summary>
        /// Reads decimal text unless the text itself starts with "0x".
        /// </summary>
        public static int ParseString(string Value)
        {
            return ParseString(Value, false);
        }

        /// <summary>
        /// Parses decimal text, or hex text when Hex is set or the text starts with "0x". Text that
        /// is no number throws.
        /// </summary>
        public static int ParseString(string Value, bool Hex)
        {
            // Surrounding blanks are dropped, so " 12 " parses as 12; a null Value throws at this
            // call.
            string s = Value.Trim();
            // The prefix forces hex whatever the flag says: "0x1F" becomes "1F", which parses as
            // 31.
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(2);
                Hex = true;
            }
            // AllowHexSpecifier accepts neither a sign nor the "0x" prefix, which is why the
            // prefix is stripped above; hex "FFFFFFFF" parses as -1, and a value beyond Int32
            // throws OverflowException. The decimal branch accepts a leading sign, so "-5" gives
            // -5.
            return Hex ? int.Parse(s, NumberStyles.AllowHexSpecifier) : int.Parse(s, NumberStyles.AllowLeadingSign);
        }

        /// <summary>
        /// Gives "Slave5B" for tag 37, without the space that SlaveNodeText puts in.
        /// </summary>
        private string SlaveNodeName(int Tag)
        {
            return "Slave" + SlaveNodeAddress(Tag);
        }

        private string SlaveNodeText(int Tag)
        {
            return "Slave " + SlaveNodeAddress(Tag);
        }

        /// <summary>The slave's address as the user reads it: "5" for tag 5, "5B" for tag 37.</summary>
        private string SlaveNodeAddress(int Tag)
        {
            // The test is "greater than", so tag 33 gives "1B" while tag 32 itself would come back
            // as "32".
            if (Tag > ASI_SLAVE_RANGE_A)
                return (Tag - ASI_SLAVE_RANGE_A).ToString() + "B";
            return Tag.ToString();
        }
        #endregion

        #region Control PDOs
        // The control PDOs are the box's RxPdo entries of object 0xF200, subindex n + 1 for control
        // bit n; each names its ADS address in an AdsAddress element.
        private const string CONTROL_PDO_ENTRIES = "/*/EtherCAT/Slave/ProcessData/RxPdo/Entry[Index='#xf200']";

        /// <summary>
        /// EtherCAT XML writes hex as "#x10"; rewriting that to "0x10" lets ParseString read it as
        /// 16, while plain "3" stays decimal. A missing child element makes SelectSingleNode return
        /// null, and .Value then throws.
        /// </summary>
        private static int XmlNumber(XPathNavigator Node, string Name)
        {
            return ParseString(Node.SelectSingleNode(Name).Value.Replace("#x", "0x"));
        }

        private void GetAsiControlRxPdoAdresses(XPathNavigator Nav)
        {
            XPathNodeIterator entries = Nav.Select(CONTROL_PDO_ENTRIES);
            while (entries.MoveNext())
            {
                // SubIndex 1 gives slot 0, AutoProgrammingEna.
                int n = XmlNumber(entries.Current, "SubIndex") - 1;
                XPathNavigator address = entries.Current.SelectSingleNode("AdsAddress");
                // An entry with an out-of-range SubIndex or no AdsAddress element is skipped, and
                // its slot keeps whatever it held before.
                if (n < 0 || n >= m_arrAdsPdoAddress.Length || address == null)
                    continue;
                m_arrAdsPdoAddress[n].AmsNetID = address.SelectSingleNode("AmsNetId").Value;
                m_arrAdsPdoAddress[n].Port = XmlNumber(address, "AmsPort");
                m_arrAdsPdoAddress[n].IdxGrp = XmlNumber(address, "IndexGroup");
                m_arrAdsPdoAddress[n].IdxOffs = XmlNumber(address, "IndexOffset");
                m_arrAdsPdoAddress[n].Length = XmlNumber(address, "Length");
                // Valid is set only after every field has parsed; if a parse throws partway, the
                // fields written so far stay but Valid is left unchanged.
                m_arrAdsPdoAddress[n].Valid = true;
            }
        }

        /// <summary>
        /// Asks the host, through the box's tree item, which variable each control PDO is linked
        /// with ("PDO name^entry name"). A variable the host does not know is taken as not linked.
        /// </summary>
        private void GetAsiControlRxPdoVarLinkSatus(ITcSmTreeItem IpItem)
        {
            // Reads m_XmlDoc rather than taking a navigator, so the box's XML must already be
            // loaded.
            XPathNodeIterator entries = m_XmlDoc.CreateNavigator().Select(CONTROL_PDO_ENTRIES);
            while (entries.MoveNext())
            {
                int n = XmlNumber(entries.Current, "SubIndex") - 1;
                if (n < 0 || n >= m_arrAdsPdoAddress.Length)
                    continue;
                // The name joins the parent RxPdo's Name and the entry's Name, giving for example
                // "ASI Control^Offline Mode".
                string sName = entries.Current.SelectSingleNode("../Name").Value + "^" + entries.Current.SelectSingleNode("Name").Value;
                try
                {
                    XmlDocument varXml = new XmlDocument();
                    // The variable's own XML is asked for with ProduceXml(false); a missing
                    // LinkedWith element then yields an empty string.
                    varXml.LoadXml(IpItem.LookupChild(sName).ProduceXml(false));
                    XmlNode link = varXml.SelectSingleNode("/TreeItem/VarDef/LinkedWith");
                    m_arrAdsPdoAddress[n].sLinkedWith = (link == null) ? string.Empty : link.InnerText;
                }
                catch (COMException)
                {
                    m_arrAdsPdoAddress[n].sLinkedWith = string.Empty;
                }
            }
        }
        #endregion
    }
}
