/*
 * Moves ASI slave configuration between the cached m_SlaveData array and the slave's XML
 * description. Most methods first call ProduceXmlDoc(false) to get m_XmlDoc and query or edit it
 * with XPath; the writing ones end with ConsumeXmlDoc(m_XmlDoc, true) to hand the edited document
 * back. Analog process data is mapped by the Sm attribute on a slave's TxPdo and RxPdo nodes.
 * Slave settings live in CoE InitCmd startup entries, where an A-range slave and its partner
 * ASI_SLAVE_RANGE_A higher share one entry holding a combined address and both data halves. The
 * full settings array can also be stored as serialized XML under a plug-in node, and failures come
 * back as negative codes or a message box.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Resources;
using System.Xml;
using System.Xml.XPath;
using TCatSysManagerLib;
using System.Xml.Serialization;


using System.IO;
using System.Text;
using TwinCAT.Ads;
using System.Threading;



namespace AsiExtensionCtrl
{
	public partial class ExtensionPP : System.Windows.Forms.UserControl, ITcSmExtensionPP3
	{
        #region XML PDO stuff

        /// <summary>
        /// Derives a slave's current analog PDO mapping from the document. The TxPdo counts as
        /// input when its Sm attribute is 3 and the RxPdo as output when Sm is 2; both together
        /// give ASI_ANALOG_IN_OUT. The result stays ASI_NO_PDO when the document can't be produced,
        /// the tag is out of range, a PDO node is missing, or Sm is absent or not a number.
        /// </summary>
        private void ProduceAnalogPdo(T_SlaveCompactData slavedata, out ASI_Analog_PDO_Config AnalogPdo)
        {
            // Assigned before any early return, since an out parameter must be set on every path.
            AnalogPdo = ASI_Analog_PDO_Config.ASI_NO_PDO;

            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    XPathNavigator nav = m_XmlDoc.CreateNavigator();
                    XPathNodeIterator nodeIter;
                    int nPdoIndex;

                    // Only tags 1 up to ASI_SLAVE_RANGE_A - 1 have analog PDOs here; tag 0 and
                    // B-range tags return with ASI_NO_PDO.
                    if (slavedata.SlaveTag == 0)
                        return; //invalid
                    else if (slavedata.SlaveTag < ASI_SLAVE_RANGE_A)
                        nPdoIndex = 6656 + slavedata.SlaveTag; // 5632 + 1024 + SlaveTag
                    else
                        return;

                    // The index is written as lowercase hex without padding to match the
                    // document's "#x" form; for SlaveTag 5 the TxPdo index is 6656 + 5 = 6661,
                    // queried as '#x1a05'. Only the first match is used.
                    nodeIter = nav.Select("/*/EtherCAT/Slave/ProcessData/TxPdo[Index='#x" + nPdoIndex.ToString("x") + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        try
                        {
                            // MoveToAttribute moves the navigator onto the attribute only when it
                            // exists, so Value below is the Sm text.
                            if (nodeIter.Current.MoveToAttribute("Sm", String.Empty) == true)
                            {
                                int nSm = 0;
                                if (Int32.TryParse(nodeIter.Current.Value, out nSm) == true)
                                {
                                    if (nSm == 3)
                                        AnalogPdo = ASI_Analog_PDO_Config.ASI_ANALOG_IN;
                                }
                            }
                        }
                        catch { }
                    }

                    if (slavedata.SlaveTag == 0)
                        return; //invalid
                    else if (slavedata.SlaveTag < ASI_SLAVE_RANGE_A)
                        nPdoIndex = 5632 + slavedata.SlaveTag;
                    else
                        return;

                    // For SlaveTag 5 the RxPdo index is 5632 + 5 = 5637, queried as '#x1605'.
                    nodeIter = nav.Select("/*/EtherCAT/Slave/ProcessData/RxPdo[Index='#x" + nPdoIndex.ToString("x") + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        try
                        {
                            if (nodeIter.Current.MoveToAttribute("Sm", String.Empty) == true)
                            {
                                int nSm = 0;
                                if (Int32.TryParse(nodeIter.Current.Value, out nSm) == true)
                                {
                                    if (nSm == 2)
                                    {
                                        // The input check ran first, so a slave whose TxPdo
                                        // already counted as input becomes ASI_ANALOG_IN_OUT here.
                                        if (AnalogPdo == ASI_Analog_PDO_Config.ASI_NO_PDO)
                                            AnalogPdo = ASI_Analog_PDO_Config.ASI_ANALOG_OUT;
                                        else
                                            AnalogPdo = ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch(Exception e)
                {
                    // AnalogPdo keeps whatever was set before the exception.
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the requested analog mapping into the document and hands it back with
        /// ConsumeXmlDoc: each PDO whose direction is requested gets its Sm attribute set (3 for
        /// TxPdo, 2 for RxPdo), and the other loses it, so ASI_NO_PDO strips both. Returns 0 on
        /// success, -1 for tag 0 or a B-range tag with nothing written, -2 when an edit or the
        /// write-back throws, and -3 when the document can't be produced.
        /// </summary>
        private int ConsumeAnalogPdo(int SlaveTag, ASI_Analog_PDO_Config AnalogPdo)
        {
            int errCode = 0;

            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    int nPdoIndex;

                    if (SlaveTag == 0)
                        return -1; //invalid
                    else if (SlaveTag < ASI_SLAVE_RANGE_A)
                        nPdoIndex = 6656 + SlaveTag; // 5632 + 1024 + SlaveTag
                    else
                        return -1;

                    XPathNavigator nav = m_XmlDoc.CreateNavigator();
                    // Same index rule as ProduceAnalogPdo, so a mapping written here reads back
                    // the same way; a missing PDO node is skipped without error.
                    XPathNodeIterator nodeIter = nav.Select("/*/EtherCAT/Slave/ProcessData/TxPdo[Index='#x" + nPdoIndex.ToString("x") + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        try
                        {
                            if (nodeIter.Current.MoveToAttribute("Sm", String.Empty) == true)
                            {
                                // DeleteSelf on an attribute navigator removes only the Sm
                                // attribute, which unmaps the PDO but keeps the PDO node itself.
                                // An ASI_ANALOG_IN_OUT request maps both PDOs.
                                if (AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_IN || AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT)
                                    nodeIter.Current.SetValue("3");
                                else
                                    nodeIter.Current.DeleteSelf();
                            }
                            else
                            {
                                // MoveToAttribute failed, so the navigator is still on the PDO
                                // element and CreateAttribute adds Sm to it; nothing is added when
                                // input isn't requested.
                                if (AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_IN || AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT)
                                    nodeIter.Current.CreateAttribute("", "Sm", "", "3");
                            }
                        }
                        catch 
                        { 
                            // An error here doesn't stop the RxPdo step or the write-back below,
                            // but the -2 is still returned.
                            errCode = -2; 
                        }
                    }

                    if (SlaveTag == 0)
                        return -1; //invalid
                    else if (SlaveTag < ASI_SLAVE_RANGE_A)
                        nPdoIndex = 5632 + SlaveTag;
                    else
                        return -1;

                    nodeIter = nav.Select("/*/EtherCAT/Slave/ProcessData/RxPdo[Index='#x" + nPdoIndex.ToString("x") + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        try
                        {
                            if (nodeIter.Current.MoveToAttribute("Sm", String.Empty) == true)
                            {
                                if (AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_OUT || AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT)
                                    nodeIter.Current.SetValue("2");
                                else
                                    nodeIter.Current.DeleteSelf();
                            }
                            else
                            {
                                // As in the TxPdo step, the navigator stays on the element when Sm
                                // is missing.
                                if (AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_OUT || AnalogPdo == ASI_Analog_PDO_Config.ASI_ANALOG_IN_OUT)
                                    nodeIter.Current.CreateAttribute("", "Sm", "", "2");
                            }
                        }
                        catch 
                        { 
                            errCode = -2; 
                        }
                    }

                    // Runs once after both PDOs are handled, so a single write-back carries both
                    // edits; the early -1 returns skip it.
                    ConsumeXmlDoc(m_XmlDoc, true);
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errCode = -2;
                }
            }
            else
                errCode = -3;

            return errCode;
        }

        /// <summary>
        /// Applies a new analog mapping only when it differs from the cached AnalogPdoMapping,
        /// after optional confirmation. The m_SlaveData entry is updated only when ConsumeAnalogPdo
        /// returns 0, so a failed write leaves the old mapping cached.
        /// </summary>
        private void CheckAndConsumeAnalogPDO(T_SlaveCompactData slavedata, ASI_Analog_PDO_Config PDO_Config, bool NoMessageBox)
        {
            if (slavedata.AnalogPdoMapping != PDO_Config)
            {
                DialogResult res;
                // NoMessageBox skips only this first question; the mismatch question below is
                // still asked.
                if (NoMessageBox == false)
                    res = MessageBox.Show("ProcessData will be changed?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                else
                    res = DialogResult.OK;

                if (res == DialogResult.OK)
                {
                    // Removing the mapping is allowed whatever the IO configuration says.
                    if (PDO_Config == ASI_Analog_PDO_Config.ASI_NO_PDO)
                    {
                        if (ConsumeAnalogPdo(slavedata.SlaveTag, PDO_Config) == 0)
                            m_SlaveData[slavedata.SlaveTag].AnalogPdoMapping = PDO_Config;
                    }
                    else if ((((slavedata.IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_IN) > 0) && PDO_Config == ASI_Analog_PDO_Config.ASI_ANALOG_IN)
                        || (((slavedata.IO_Config & ASI_Slave_IO_Config.ASI_ANALOG_OUT) > 0) && PDO_Config == ASI_Analog_PDO_Config.ASI_ANALOG_OUT))
                    {
                        // Reached when input mapping meets the ASI_ANALOG_IN flag of IO_Config or
                        // output mapping meets ASI_ANALOG_OUT; ASI_ANALOG_IN_OUT matches neither
                        // test and always goes to the question below.
                        if (ConsumeAnalogPdo(slavedata.SlaveTag, PDO_Config) == 0)
                            m_SlaveData[slavedata.SlaveTag].AnalogPdoMapping = PDO_Config;
                    }
                    else
                    {
                        // The user can force a mapping that the IO configuration doesn't declare.
                        if (MessageBox.Show("PDO-Config and IO-Config are not match! Proceed?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (ConsumeAnalogPdo(slavedata.SlaveTag, PDO_Config) == 0)
                                m_SlaveData[slavedata.SlaveTag].AnalogPdoMapping = PDO_Config;
                        }
                    }
                }
            }
        }

        #endregion


        #region XML startup entry stuff


        /// <summary>
        /// Reads one InitCmd startup entry into a new T_AsiSlaveSettings without touching
        /// m_SlaveData. Returns 0 on success, -2 when the entry has no Data child, -3 when no entry
        /// with that index exists, -4 on an exception shown to the user, and -5 when the document
        /// can't be produced; on failure SlaveSettings stays the fresh default object.
        /// </summary>
        private int ProduceOneSlaveSettingsStartUpEntry(int SlaveTag, out T_AsiSlaveSettings SlaveSettings)
        {
            SlaveSettings = new T_AsiSlaveSettings();

            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    XPathNavigator nav = m_XmlDoc.CreateNavigator();
                    XPathNodeIterator nodeIter;
                    int InitCmdIdx;

                    // An A-range slave and its partner ASI_SLAVE_RANGE_A higher share one entry:
                    // tag 3 and tag 3 + ASI_SLAVE_RANGE_A both give COE_SLAVE_SETTINGS + 48.
                    if (SlaveTag < ASI_SLAVE_RANGE_A)
                        InitCmdIdx = COE_SLAVE_SETTINGS + SlaveTag * 16;
                    else
                        InitCmdIdx = COE_SLAVE_SETTINGS + (SlaveTag - ASI_SLAVE_RANGE_A) * 16;

                    // The index is queried in decimal, the form NewInitCmdNode writes.
                    nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        // Only the first Data descendant is read.
                        XPathNodeIterator childIter = nodeIter.Current.SelectDescendants("Data", String.Empty, false);
                        if (childIter != null && childIter.MoveNext() == true)
                        {
                            uint ASI_Addr;
                            // The byte layout matches SlaveSettings2ByteArray: address low byte at
                            // 0, high byte at 1, Data_A from byte 2 and Data_B from byte 7. Data
                            // shorter than these offsets need makes the indexing throw, which the
                            // catch turns into -4.
                            byte[] data = StringToByteArray(childIter.Current.Value, '\0', true);

                            ASI_Addr = data[1];
                            // Little-endian: data[0] = 0x05 and data[1] = 0x30 give 0x3005.
                            ASI_Addr = (ASI_Addr << 8) + data[0];

                            SlaveSettings.SettingsChanged.ClearSettingsChanged();
                            SlaveSettings.DataSource = E_DataSource.StartUp;
                            SlaveSettings.Valid = true;
                            // Unlike ProduceOneSlaveSettingsFromStartUp, the combined address is
                            // kept unmasked and both data halves are filled.
                            SlaveSettings.ASI_Address = ASI_Addr;
                            for (int i = 0; i < SlaveSettings.Data_A.Length; i++)
                                SlaveSettings.Data_A[i] = data[i + 2];
                            for (int i = 0; i < SlaveSettings.Data_B.Length; i++)
                                SlaveSettings.Data_B[i] = data[i + 7];
                        }
                        else
                            return -2;
                    }
                    else
                        return -3;
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -4;
                }
            }
            else
                return -5;

            return 0;
        }

        /// <summary>
        /// Loads one entry into the cached m_SlaveData, but only the half that belongs to SlaveTag:
        /// an A tag gets the address and Data_A, a B tag the address and Data_B, and only that
        /// half's change flags are cleared. Return codes are those of
        /// ProduceOneSlaveSettingsStartUpEntry. A tag equal to ASI_SLAVE_RANGE_A matches neither
        /// branch and returns 0 with nothing changed.
        /// </summary>
        private int ProduceOneSlaveSettingsFromStartUp(int SlaveTag)
        {
            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    XPathNavigator nav = m_XmlDoc.CreateNavigator();
                    XPathNodeIterator nodeIter;
                    int InitCmdIdx;

                    if (SlaveTag < ASI_SLAVE_RANGE_A)
                        InitCmdIdx = COE_SLAVE_SETTINGS + SlaveTag * 16;
                    else
                        InitCmdIdx = COE_SLAVE_SETTINGS + (SlaveTag - ASI_SLAVE_RANGE_A) * 16;

                    nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        XPathNodeIterator childIter = nodeIter.Current.SelectDescendants("Data", String.Empty, false);
                        if (childIter != null && childIter.MoveNext() == true)
                        {
                            uint ASI_Addr;
                            byte[] data = StringToByteArray(childIter.Current.Value, '\0', true);

                            ASI_Addr = data[1];
                            ASI_Addr = (ASI_Addr << 8) + data[0];

                            if (SlaveTag < ASI_SLAVE_RANGE_A)
                            {
                                m_SlaveData[SlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged_A();
                                m_SlaveData[SlaveTag].SlaveSettings.DataSource = E_DataSource.StartUp;
                                m_SlaveData[SlaveTag].SlaveSettings.Valid = true;
                                // The mask keeps the A side's bits: a stored 0x3005 becomes 0x1005
                                // here and 0x2005 on the B side, which splits the 0x1005 | 0x2005
                                // that ConsumeOneSlaveSettingsAsStartUp stores for such a pair.
                                m_SlaveData[SlaveTag].SlaveSettings.ASI_Address = ASI_Addr & 0x1fff;
                                for (int i = 0; i < m_SlaveData[SlaveTag].SlaveSettings.Data_A.Length; i++)
                                    m_SlaveData[SlaveTag].SlaveSettings.Data_A[i] = data[i + 2];
                            }
                            else if (SlaveTag > ASI_SLAVE_RANGE_A)
                            {
                                m_SlaveData[SlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged_B();
                                m_SlaveData[SlaveTag].SlaveSettings.DataSource = E_DataSource.StartUp;
                                m_SlaveData[SlaveTag].SlaveSettings.Valid = true;
                                // With 0x2fff the same stored 0x3005 gives 0x2005.
                                m_SlaveData[SlaveTag].SlaveSettings.ASI_Address = ASI_Addr & 0x2fff;
                                for (int i = 0; i < m_SlaveData[SlaveTag].SlaveSettings.Data_B.Length; i++)
                                    m_SlaveData[SlaveTag].SlaveSettings.Data_B[i] = data[i + 7];
                            }
                        }
                        else
                            return -2;
                    }
                    else
                        return -3;
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -4;
                }
            }
            else
                return -5;

            return 0;
        }

        /// <summary>
        /// This function only extracts the slave settings from startup entries from XML 
        /// document into T_SlaveCompactData.SlaveSettings.
        /// </summary>
        private int ExtractAllSlaveSettingsFromStartUp(XmlDocument doc)
        {
            // Returns 0 when every entry was read and -3 when at least one was missing. It returns
            // -2 as soon as an entry lacks Data, leaving later tags unread, and -4 on an
            // exception.
            int nRetCode = 0;
            try
            {
                XPathNavigator nav = doc.CreateNavigator();
                XPathNodeIterator nodeIter;
                int InitCmdIdx;

                // Each entry fills both the A slave and its B partner. A missing entry is skipped,
                // so later slaves are still read, and gives -3 at the end.
                for (int SlaveTag = 1; SlaveTag < ASI_SLAVE_RANGE_A; SlaveTag ++)
                {
                    // Only A-range tags are iterated; each B slave is filled through index
                    // SlaveTag + ASI_SLAVE_RANGE_A, so m_SlaveData must hold at least 2 *
                    // ASI_SLAVE_RANGE_A entries.
                    InitCmdIdx = COE_SLAVE_SETTINGS + SlaveTag * 16;
                    nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
                    if (nodeIter != null && nodeIter.MoveNext() == true)
                    {
                        XPathNodeIterator childIter = nodeIter.Current.SelectDescendants("Data", String.Empty, false);
                        if (childIter != null && childIter.MoveNext() == true)
                        {
                            uint ASI_Addr;
                            byte[] data = StringToByteArray(childIter.Current.Value, '\0', true);

                            ASI_Addr = data[1];
                            ASI_Addr = (ASI_Addr << 8) + data[0];

                            m_SlaveData[SlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged_A();
                            m_SlaveData[SlaveTag].SlaveSettings.DataSource = E_DataSource.StartUp;
                            m_SlaveData[SlaveTag].SlaveSettings.Valid = true;
                            m_SlaveData[SlaveTag].SlaveSettings.ASI_Address = ASI_Addr & 0x1fff;
                            for (int i = 0; i < m_SlaveData[SlaveTag].SlaveSettings.Data_A.Length; i++)
                                m_SlaveData[SlaveTag].SlaveSettings.Data_A[i] = data[i + 2];

                            // The B partner takes Data_B from byte 7 of the same entry and the
                            // same stored address under its own mask.
                            m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.SettingsChanged.ClearSettingsChanged_B();
                            m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.DataSource = E_DataSource.StartUp;
                            m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.Valid = true;
                            m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.ASI_Address = ASI_Addr & 0x2fff;
                            for (int i = 0; i < m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.Data_B.Length; i++)
                                m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.Data_B[i] = data[i + 7];
                        }
                        else
                            return -2;
                    }
                    else
                        nRetCode = -3;
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -4;
            }

            return nRetCode;
        }

        /// <summary>
        /// Runs the extraction on the shared m_XmlDoc; -5 when the document can't be produced,
        /// otherwise the extraction's own codes.
        /// </summary>
        private int ProduceAllSlaveSettingsFromStartUp()
        {
            if (ProduceXmlDoc(false) == true)
                return ExtractAllSlaveSettingsFromStartUp(m_XmlDoc);
            else
                return -5;
        }

        /// <summary>
        /// Packs settings into the 12-byte entry layout the Produce methods read back: address
        /// little-endian in bytes 0-1, Data_A from byte 2, Data_B from byte 7. Each value is cut to
        /// its low byte; an ASI_Address of 0x3005 gives res[0] = 0x05 and res[1] = 0x30.
        /// </summary>
        private byte[] SlaveSettings2ByteArray(T_AsiSlaveDataEx SlaveSettings)
        {
            byte[] res = new byte[12];

            res[0] = (byte)(SlaveSettings.ASI_Address & 0xff);
            res[1] = (byte)((SlaveSettings.ASI_Address >> 8) & 0xff);
            // One loop fills both halves, so it runs Data_A.Length times for Data_B as well; the
            // offsets and the 12-byte array leave five bytes for each half (2-6 and 7-11).
            for (int i = 0; i < SlaveSettings.Data_A.Length; i++)
            {
                res[i + 2] = (byte)(SlaveSettings.Data_A[i] & 0xff);
                res[i + 7] = (byte)(SlaveSettings.Data_B[i] & 0xff);
            }

            return res;
        }

        /// <summary>
        /// Replaces the startup InitCmd entry of SlaveTag's pair with one carrying SlaveSettings as
        /// hex text. Returns 0 on success, -2 for tag 0 and -1 on an exception; the change stays in
        /// doc and is not written back here.
        /// </summary>
        private int AddSlaveSettingsAsStartUp(XmlDocument doc, int SlaveTag, T_AsiSlaveDataEx SlaveSettings)
        {
            int errCode = 0;
            try
            {
                // "x2" gives two hex digits per byte, with the same '\0' separator argument the
                // readers pass to StringToByteArray; the conversion runs before the tag check.
                string SettingsString = ByteArrayToString(SlaveSettings2ByteArray(SlaveSettings), '\0', "x2");

                if (SlaveTag == 0)
                    return -2; //invalid
                
                int InitCmdIdx;
                string strSlaveTag;
                if (SlaveTag < ASI_SLAVE_RANGE_A)
                {
                    InitCmdIdx = COE_SLAVE_SETTINGS + SlaveTag * 16;
                    strSlaveTag = SlaveTag.ToString();
                }
                else
                {
                    // A B tag uses its A partner's index and number, so writing either side
                    // replaces the shared entry.
                    InitCmdIdx = COE_SLAVE_SETTINGS + (SlaveTag - ASI_SLAVE_RANGE_A) * 16;
                    strSlaveTag = (SlaveTag - ASI_SLAVE_RANGE_A).ToString();
                }

                XPathNavigator nav = doc.CreateNavigator();
                XPathNodeIterator nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
                // Deleting first keeps one entry per index, since NewInitCmdNode always appends a
                // new node.
                if (nodeIter != null && nodeIter.MoveNext() == true)
                {
                    //delete already exiting entry
                    nodeIter.Current.DeleteSelf();
                }

					//							 Fixed, CompleteAccess, Transition, Comment,				Timeout, Ccs, Idx,  SubIdx, Data
                NewInitCmdNode(doc, false, true, "PS", "ASI slave settings " + strSlaveTag, 0, 1, InitCmdIdx, 1, SettingsString);
            }
             catch(Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errCode = -1;
            }
            return errCode;
        }

        /// <summary>
        /// Replaces the single entry at index 0x1010 that the Consume methods add after the slave
        /// entries; its Data is a fixed hex string and it is written without CompleteAccess.
        /// Exceptions are not caught here and reach the caller's handler.
        /// </summary>
        private void AddStoreSettingsParameterEntry(XmlDocument doc)
        {
            int InitCmdIdx = 0x1010;

            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
            if (nodeIter != null && nodeIter.MoveNext() == true)
            {
                //delete already exiting entry
                nodeIter.Current.DeleteSelf();
            }

			//							Fixed, CompleteAccess, Transition, Comment,				Timeout, Ccs, Idx,  SubIdx, Data
            NewInitCmdNode(doc, false, false, "PS", "store ASI slave settings ", 0, 1, InitCmdIdx, 1, "73617665");
        }

        /// <summary>
        /// Removes the first entry at index 0x1010, if any; absence is not an error.
        /// </summary>
        private void DeleteStoreSettingsParameterEntry(XmlDocument doc)
        {
            int InitCmdIdx = 0x1010;

            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
            if (nodeIter != null && nodeIter.MoveNext() == true)
            {
                nodeIter.Current.DeleteSelf();
            }
        }

        /// <summary>
        /// Clears the startup slave settings: every A-range index, which covers each B partner as
        /// well, plus the 0x1010 entry. Only the given document is edited; nothing is written back.
        /// </summary>
        private void DeleteAllSlaveSettingsAsStartup(XmlDocument doc)
        {
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator nodeIter;
            int InitCmdIdx;

            for (int SlaveTag = 1; SlaveTag < ASI_SLAVE_RANGE_A; SlaveTag++)
            {
                InitCmdIdx = COE_SLAVE_SETTINGS + SlaveTag * 16;
                nodeIter = nav.Select("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds/InitCmd[Index='" + InitCmdIdx.ToString() + "']");
                if (nodeIter != null && nodeIter.MoveNext() == true)
                {
                    nodeIter.Current.DeleteSelf();
                }
            }

            DeleteStoreSettingsParameterEntry(doc);
        }

        /// <summary>
        /// Builds an InitCmd element and appends it to the first InitCmds node; when the document
        /// has none, the node is built but left unattached without an error. The children always
        /// come in the order Transition, Comment, Timeout, Ccs, Index, SubIndex, Data.
        /// </summary>
        private void NewInitCmdNode(XmlDocument xmlDoc, bool Fixed, bool CompleteAccess, string Transition, string Comment, int Timeout, int Ccs, int Idx, int SubIdx, string Data)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "InitCmd", string.Empty);

            // Fixed and CompleteAccess appear as "1" only when true; false leaves the attribute
            // out rather than writing "0".
            if (Fixed)
            {
                XmlAttribute attrib = xmlDoc.CreateAttribute("Fixed");
                attrib.Value = "1";
                node.Attributes.Append(attrib);
            }

            if (CompleteAccess)
            {
                XmlAttribute attrib = xmlDoc.CreateAttribute("CompleteAccess");
                attrib.Value = "1";
                node.Attributes.Append(attrib);
            }

            XmlNode child = xmlDoc.CreateNode(XmlNodeType.Element, "Transition", string.Empty);
            child.InnerText = Transition;
            node.AppendChild(child);
        
            
            // The comment text is wrapped in CDATA through InnerXml, so characters such as < or &
            // are stored without entity escaping.
            XmlCDataSection cdataComment = xmlDoc.CreateCDataSection(Comment);
            child = xmlDoc.CreateNode(XmlNodeType.Element, "Comment", string.Empty);
            child.InnerXml = cdataComment.OuterXml;
            node.AppendChild(child);

            child = xmlDoc.CreateNode(XmlNodeType.Element, "Timeout", string.Empty);
            child.InnerText = Timeout.ToString();
            node.AppendChild(child);

            child = xmlDoc.CreateNode(XmlNodeType.Element, "Ccs", string.Empty);
            child.InnerText = Ccs.ToString();
            node.AppendChild(child);

            child = xmlDoc.CreateNode(XmlNodeType.Element, "Index", string.Empty);
            // Decimal text, which is why the lookups query Index with InitCmdIdx.ToString(); the
            // 0x1010 entry is stored as 4112.
            child.InnerText = Idx.ToString();
            node.AppendChild(child);

            child = xmlDoc.CreateNode(XmlNodeType.Element, "SubIndex", string.Empty);
            child.InnerText = SubIdx.ToString();
            node.AppendChild(child);

            child = xmlDoc.CreateNode(XmlNodeType.Element, "Data", string.Empty);
            // Data is stored as given; the callers pass hex text.
            child.InnerText = Data; 
            node.AppendChild(child);

            XmlNode parent = xmlDoc.SelectSingleNode("/*/EtherCAT/Slave/Mailbox/CoE/InitCmds");
            if (parent != null)
                parent.AppendChild(node);
        }

        /// <summary>
        /// Writes caller-supplied settings as the startup entry for SlaveTag, adds the 0x1010 entry
        /// and the control entry built from the GUI checkboxes, then hands m_XmlDoc back through
        /// ConsumeXmlDoc. m_SlaveData is not touched. Returns 0, -2 on an exception and -5 when the
        /// document can't be produced.
        /// </summary>
        private int ConsumeOneSlaveSettingsStartUpEntry(int SlaveTag, T_AsiSlaveSettings SlaveSettings)
        {
            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    // A failed add only leaves the flags and DataSource as they were; the
                    // remaining entries are still added and the document is still consumed.
                    if (AddSlaveSettingsAsStartUp(m_XmlDoc, SlaveTag, SlaveSettings) == 0)
                    {
                        SlaveSettings.SettingsChanged.ClearSettingsChanged();
                        SlaveSettings.DataSource = E_DataSource.StartUp;
                    }
                    AddStoreSettingsParameterEntry(m_XmlDoc);

                    // The control entry gets the current checkbox states, so each of these writes
                    // carries them along with the slave entries.
                    bool[] AsiControl = GetGuiCheckboxAsiControl();
                    AddAsiControlStartUpEntry(m_XmlDoc, AsiControl);

                    ConsumeXmlDoc(m_XmlDoc, true);
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -2;
                }
            }
            else
                return -5;

            return 0;
        }

        /// <summary>
        /// Writes one pair's startup entry from the cached m_SlaveData, merging the A slave's
        /// Data_A with the B partner's Data_B whichever side SlaveTag names. Return codes match
        /// ConsumeOneSlaveSettingsStartUpEntry.
        /// </summary>
        private int ConsumeOneSlaveSettingsAsStartUp(int SlaveTag)
        {
            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    T_AsiSlaveSettings SlaveSettings = new T_AsiSlaveSettings();
                    if (SlaveTag < ASI_SLAVE_RANGE_A)
                    {
                        // The two addresses are ORed into the one stored value, e.g. 0x1005 |
                        // 0x2005 = 0x3005; the Produce methods split it again with the 0x1fff and
                        // 0x2fff masks.
                        SlaveSettings.ASI_Address = m_SlaveData[SlaveTag].SlaveSettings.ASI_Address | m_SlaveData[(SlaveTag + ASI_SLAVE_RANGE_A)].SlaveSettings.ASI_Address;
                        m_SlaveData[SlaveTag].SlaveSettings.Data_A.CopyTo(SlaveSettings.Data_A, 0);
                        m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.Data_B.CopyTo(SlaveSettings.Data_B, 0);
                    }
                    else if (SlaveTag > ASI_SLAVE_RANGE_A)
                    {
                        // The B-side counterpart of the merge above; the paired A slave's Data_A
                        // is written with it, so the shared entry keeps both halves.
                        SlaveSettings.ASI_Address = m_SlaveData[SlaveTag].SlaveSettings.ASI_Address | m_SlaveData[(SlaveTag - ASI_SLAVE_RANGE_A)].SlaveSettings.ASI_Address;
                        m_SlaveData[SlaveTag - ASI_SLAVE_RANGE_A].SlaveSettings.Data_A.CopyTo(SlaveSettings.Data_A, 0);
                        m_SlaveData[SlaveTag].SlaveSettings.Data_B.CopyTo(SlaveSettings.Data_B, 0);
                    }

                    if (AddSlaveSettingsAsStartUp(m_XmlDoc, SlaveTag, SlaveSettings) == 0)
                    {
                        // ClearSettingsChanged resets all of this slave's change flags; the
                        // partner's flags and DataSource are left as they were.
                        m_SlaveData[SlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged();
                        m_SlaveData[SlaveTag].SlaveSettings.DataSource = E_DataSource.StartUp;
                    }
                    AddStoreSettingsParameterEntry(m_XmlDoc);

                    bool[] AsiControl = GetGuiCheckboxAsiControl();
                    AddAsiControlStartUpEntry(m_XmlDoc, AsiControl);

                    ConsumeXmlDoc(m_XmlDoc, true);
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -2;
                }
            }
            else
                return -5;

            return 0;
        }
        
        /// <summary>
        /// Rewrites the startup entries of every pair from m_SlaveData, then adds one 0x1010 entry
        /// and one control entry and hands the document back once. Errors are only shown to the
        /// user; there is no return code.
        /// </summary>
        private void ConsumeAllSlaveSettingsAsStartUp()
        {
            if (ProduceXmlDoc(false) == true)
            {
                try
                {
                    T_AsiSlaveSettings SlaveSettings;

                    for (int SlaveTag = 1; SlaveTag < ASI_SLAVE_RANGE_A; SlaveTag++)
                    {
                        SlaveSettings = new T_AsiSlaveSettings();
                        SlaveSettings.ASI_Address = m_SlaveData[SlaveTag].SlaveSettings.ASI_Address | m_SlaveData[(SlaveTag + ASI_SLAVE_RANGE_A)].SlaveSettings.ASI_Address;
                        m_SlaveData[SlaveTag].SlaveSettings.Data_A.CopyTo(SlaveSettings.Data_A, 0);
                        m_SlaveData[SlaveTag + ASI_SLAVE_RANGE_A].SlaveSettings.Data_B.CopyTo(SlaveSettings.Data_B, 0);

                        // On success both sides are marked as coming from startup, each clearing
                        // only its own half's change flags.
                        if (AddSlaveSettingsAsStartUp(m_XmlDoc, SlaveTag, SlaveSettings) == 0)
                        {
                            m_SlaveData[SlaveTag].SlaveSettings.SettingsChanged.ClearSettingsChanged_A();
                            m_SlaveData[(SlaveTag + ASI_SLAVE_RANGE_A)].SlaveSettings.SettingsChanged.ClearSettingsChanged_B();
                            m_SlaveData[SlaveTag].SlaveSettings.DataSource = E_DataSource.StartUp;
                            m_SlaveData[(SlaveTag + ASI_SLAVE_RANGE_A)].SlaveSettings.DataSource = E_DataSource.StartUp;
                        }
                    }

                    AddStoreSettingsParameterEntry(m_XmlDoc);

                    bool[] AsiControl = GetGuiCheckboxAsiControl();
                    AddAsiControlStartUpEntry(m_XmlDoc, AsiControl);

                    // Reached only when nothing threw; an exception mid-loop skips the write-back,
                    // so none of the edits made so far are consumed.
                    ConsumeXmlDoc(m_XmlDoc, true);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        #endregion

        #region Slave Settings in any XML document Extension stuff

        /// <summary>
        /// Replaces every entry's cached settings with a T_AsiSlaveSettings[] deserialized from the
        /// plug-in SlaveSettings node that SerializeAllSlaveSettingsToXmlExt writes. Returns 0 on
        /// success, -3 when the node is absent and -4 on any exception, shown to the user.
        /// </summary>
        [XmlInclude(typeof(T_AsiSlaveSettings[]))]
        private int DeSerializeAllSlaveSettingsFromXmlExt(XmlDocument doc)
        {
            try
            {
                XmlNode node = doc.SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn/SlaveSettings");
                if (node != null)
                {
                    // This array only supplies the type for the serializer; Deserialize returns a
                    // new array that replaces it.
                    T_AsiSlaveSettings[] AsiSlaveArray = new T_AsiSlaveSettings[m_SlaveData.Length];
                    for (int i = 0; i < m_SlaveData.Length; i++)
                    {
                        AsiSlaveArray[i] = new T_AsiSlaveSettings();
                    }

                    StringReader str = new StringReader(node.InnerXml);
                    XmlTextReader xmlReader = new XmlTextReader(str);
                    // With no resolver, external references in the stored XML are not fetched.
                    xmlReader.XmlResolver = null;
                    XmlSerializer ser = new XmlSerializer(AsiSlaveArray.GetType());
                    AsiSlaveArray = (T_AsiSlaveSettings[])ser.Deserialize(xmlReader);
                    xmlReader.Close();
                    str.Close();

                    // Bounded by m_SlaveData.Length: a stored array with fewer items throws once
                    // past its end, after the earlier slots were copied, and the catch returns -4;
                    // extra stored items are ignored.
                    for (int i = 0; i < m_SlaveData.Length; i++)
                        AsiSlaveArray[i].CopyTo(m_SlaveData[i].SlaveSettings);
                }
                else
                    return -3;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -4;
            }

            return 0;
        }

        /// <summary>
        /// Removes the first plug-in SlaveSettings node; returns 0 whether or not one existed, and
        /// -4 on an exception.
        /// </summary>
        private int DeleteAllSlaveSettingsFromXmlExt(XmlDocument doc)
        {
            try
            {
                XPathNavigator nav = doc.CreateNavigator();
                XPathNodeIterator nodeIter = nav.Select("/TreeItem/Xml/PrivalixAsiPlugIn/SlaveSettings");
                if (nodeIter != null)
                {
                    if (nodeIter.MoveNext() == true)
                        nodeIter.Current.DeleteSelf();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -4;
            }

            return 0;
        }

        /// <summary>
        /// Serializes any object with XmlSerializer into memory and returns the text, including the
        /// XML declaration the serializer writes first; a null value throws at GetType.
        /// </summary>
        public string SerializeToXML(object value)
        {
            XmlSerializer xs = new XmlSerializer(value.GetType());

            using (MemoryStream stream = new MemoryStream())
            {
                xs.Serialize(stream, value);
                stream.Position = 0;     // reset for Read() operation

                // The bytes are decoded with Encoding.Default.
                using (StreamReader Reader = new StreamReader(stream, Encoding.Default))
                {
                    return Reader.ReadToEnd();
                }


            }
        }

        /// <summary>
        /// Stores the whole m_SlaveData settings array as serialized XML under the plug-in node
        /// after removing the previous copy; a SlaveSettings node directly under /TreeItem/Xml is
        /// removed as well. Only the first match on each path is removed. Returns 0, or -4 on an
        /// exception.
        /// </summary>
        private int SerializeAllSlaveSettingsToXmlExt(XmlDocument XmlDoc)
        {
            try
            {
                XPathNavigator nav = XmlDoc.CreateNavigator();
                XPathNodeIterator nodeIter = nav.Select("/TreeItem/Xml/SlaveSettings");
                if (nodeIter != null)
                {
                    if (nodeIter.MoveNext() == true)
                        nodeIter.Current.DeleteSelf();
                }

                nodeIter = nav.Select("/TreeItem/Xml/PrivalixAsiPlugIn/SlaveSettings");
                if (nodeIter != null)
                {
                    if (nodeIter.MoveNext() == true)
                        nodeIter.Current.DeleteSelf();
                }

                // Fresh T_AsiSlaveSettings objects are filled via CopyTo, so the serialized type
                // matches the T_AsiSlaveSettings[] that DeSerializeAllSlaveSettingsFromXmlExt
                // reads.
                T_AsiSlaveSettings[] AsiSlaveArray = new T_AsiSlaveSettings[m_SlaveData.Length];
                for (int i = 0; i < m_SlaveData.Length; i++)
                {
                    AsiSlaveArray[i] = new T_AsiSlaveSettings();
                    m_SlaveData[i].SlaveSettings.CopyTo(AsiSlaveArray[i]);
                }

                XmlNode node = XmlDoc.CreateNode(XmlNodeType.Element, "SlaveSettings", string.Empty);

                string str = SerializeToXML(AsiSlaveArray);
                int nPosEnd = str.IndexOf('>');
                // Drops the serializer's XML declaration and the line break after it, whichever
                // it is, so the array element itself becomes the node's inner XML.
                node.InnerXml = str.Substring(str.IndexOf('<', nPosEnd));

                XmlNode plugInNode = null;
                // plugInNode is set through the ref argument; if it came back null, AppendChild
                // would throw and the catch would return -4.
                CheckAndCreatePlugInXmlNode(ref XmlDoc, ref plugInNode);
                plugInNode.AppendChild(node);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -4;
            }

            return 0;
        }

        #endregion
    }
}
