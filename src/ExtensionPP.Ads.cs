using System;
using System.Text;
using System.Windows.Forms;
using TCatSysManagerLib;
using TwinCAT.Ads;

namespace AsiExtensionCtrl
{
    /// <summary>
    /// The page's ADS/CoE layer. m_AdsClient reaches the terminal's CoE objects at the box's AMS
    /// address, m_AdsIOClient the control PDOs at their own ADS addresses. An ADS failure keeps its
    /// message in m_sAdsErrorMessage; the methods that return an int give 0 for success.
    /// </summary>
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3
    {
        #region Objects of the terminal
        // CoE over ADS: index group 0xF302, index offset (index << 16) | subindex.
        private const int COE_INDEX_GROUP = 0xF302;
        // Per slave number n (0-31; slave n and slave nB share one object): index + n * 16,
        // subindex 1. The settings are laid out as SlaveSettings2ByteArray writes them, 12 bytes.
        private const int COE_SLAVE_SETTINGS = 0x8000;
        // 10 bytes: IO configuration, ID code, extended ID codes 1 and 2, parameter; A, then B.
        private const int COE_SLAVE_INFO_DATA = 0x9000;
        // 18 bytes: the 9 diag values of UpdateSlaveDiagDataView; A, then B.
        private const int COE_SLAVE_DIAG_DATA = 0xA000;
        // 16 bytes: 8 UINT16 (little endian), channel k's status at word 2k and its value at 2k + 1.
        private const int COE_ANALOG_INPUTS = 0x6000;
        private const int COE_ANALOG_OUTPUTS = 0x7000;
        // Of the whole master, subindex 1. The digital data: 31 bytes, one per slave number 1-31,
        // the A slave's 4 bits low, the B slave's high.
        private const int COE_DIGITAL_INPUTS = 0xF600;
        private const int COE_DIGITAL_OUTPUTS = 0xF700;
        // 4 bytes: UINT16 with status flag k at bit k (UpdateAsiStatusView's order), INT16 the phase.
        private const int COE_MASTER_STATUS = 0xF100;
        // Subindex 0: the firmware version as text.
        private const int COE_FIRMWARE_VERSION = 0x100A;
        // The command interface: subindex 1 the request [command, slave tag, data...], subindex 2
        // the status of a string command (1 byte), subindex 3 the response [head, info, length,
        // data...] with head 0 = finished and info 0 = no error.
        private const int COE_COMMAND = 0xFB00;
        private const int CMD_CHANGE_ADDRESS = 0x01;
        private const int CMD_WRITE_PARAMETER = 0x02;
        // The ASI_List objects: 8 bytes, bit k for slave k and bit 32 + k for slave kB.
        private const int ASI_LIST_SIZE = 8;
        private const int DIGITAL_DATA_SIZE = 31;
        private const int COMMAND_DATA_SIZE = 248;
        #endregion

        #region ADS access
        private static long CoeOffset(int Index, int SubIndex)
        {
            return ((long)Index << 16) | (long)SubIndex;
        }

        /// <summary>
        /// Reads up to Length bytes; a failure, or fewer than MinLength bytes, gives null.
        /// </summary>
        private byte[] ReadAds(TcAdsClient Client, long IdxGrp, long IdxOffs, int Length, int MinLength)
        {
            try
            {
                AdsStream stream = new AdsStream(Length);
                int n = Client.Read(IdxGrp, IdxOffs, stream);
                if (n < MinLength)
                {
                    m_sAdsErrorMessage = "Object 0x" + IdxGrp.ToString("X") + "/0x" + IdxOffs.ToString("X") + " holds less than " + MinLength.ToString() + " bytes";
                    return null;
                }
                byte[] data = new byte[n];
                Array.Copy(stream.GetBuffer(), data, n);
                return data;
            }
            catch (AdsException ex)
            {
                m_sAdsErrorMessage = ex.Message;
                return null;
            }
        }

        private int WriteAds(TcAdsClient Client, long IdxGrp, long IdxOffs, byte[] Data)
        {
            try
            {
                Client.Write(IdxGrp, IdxOffs, new AdsStream(Data));
            }
            catch (AdsException ex)
            {
                m_sAdsErrorMessage = ex.Message;
                return -1;
            }
            return 0;
        }

        private byte[] ReadCoE(int Index, int SubIndex, int Length)
        {
            return ReadAds(m_AdsClient, COE_INDEX_GROUP, CoeOffset(Index, SubIndex), Length, Length);
        }

        private static int SlaveNumber(int Tag)
        {
            return (Tag > ASI_SLAVE_RANGE_A) ? Tag - ASI_SLAVE_RANGE_A : Tag;
        }

        private static bool[] Bits(byte[] Data)
        {
            bool[] bits = new bool[Data.Length * 8];
            for (int i = 0; i < bits.Length; i++)
                bits[i] = ((Data[i / 8] >> (i % 8)) & 1) != 0;
            return bits;
        }

        /// <summary>The control PDOs all sit at one ADS device, the one the first of them names.</summary>
        private TcAdsClient IOClient(T_AdsPdoAddress Pdo)
        {
            if (!m_AdsIOClient.IsConnected)
                m_AdsIOClient.Connect(Pdo.AmsNetID, Pdo.Port);
            return m_AdsIOClient;
        }
        #endregion

        #region Lists and IO configuration
        /// <summary>
        /// Reads a list into AList (ASI_MAX_SLAVE_COUNT - 1 entries, none for the gap) and returns
        /// false when it differs from the one before. The list read tells whether the terminal
        /// answers: a failure leaves the page offline, and a terminal that answers again counts as
        /// changed, so the page is rebuilt online.
        /// </summary>
        private bool ReadAndCompareList(ASI_List List, ref bool[] AList)
        {
            byte[] data = ReadCoE((int)List, 1, ASI_LIST_SIZE);
            if (data == null)
            {
                m_bAdsTerminalOnline = false;
                return true;
            }
            bool bUnchanged = m_bAdsTerminalOnline && (AList != null);
            m_bAdsTerminalOnline = true;
            bool[] list = ListFromBits(data);
            for (int i = 0; bUnchanged && i < list.Length; i++)
                bUnchanged = (list[i] == AList[i]);
            AList = list;
            return bUnchanged;
        }

        private static bool[] ListFromBits(byte[] Data)
        {
            bool[] bits = Bits(Data);
            bool[] list = new bool[ASI_MAX_SLAVE_COUNT - 1];
            for (int i = 0; i < list.Length; i++)
                list[i] = bits[(i < ASI_SLAVE_RANGE_A) ? i : i + 1];
            return list;
        }

        private int ReadAsiSlave_IOList()
        {
            byte[] analog = ReadCoE((int)ASI_List.ASI_ANALOG, 1, ASI_LIST_SIZE);
            if (analog != null)
                m_arrIOList = ListFromBits(analog);
            byte[] safety = ReadCoE((int)ASI_List.ASI_SAFETY, 1, ASI_LIST_SIZE);
            if (safety != null)
                m_arrSafetyIOList = ListFromBits(safety);
            return (analog != null && safety != null) ? 0 : -1;
        }

        /// <summary>
        /// A detected slave is analog or digital as the analog list says, plus safety from the
        /// safety list; any other slave has no IO configuration.
        /// </summary>
        private void GetAsiSlave_IO_Config_FromList(ref T_SlaveCompactData Slave)
        {
            int i = (Slave.SlaveTag > ASI_SLAVE_RANGE_A) ? Slave.SlaveTag - 1 : Slave.SlaveTag;
            if (!Slave.Detected || m_arrIOList == null)
            {
                Slave.IO_Config = ASI_Slave_IO_Config.ASI_NOT_SUP;
                return;
            }
            Slave.IO_Config = m_arrIOList[i] ? ASI_Slave_IO_Config.ASI_ANALOG : ASI_Slave_IO_Config.ASI_DIGITAL;
            if (m_arrSafetyIOList != null && m_arrSafetyIOList[i])
                Slave.IO_Config |= ASI_Slave_IO_Config.ASI_SAFETY;
        }

        /// <summary>
        /// Adds what the profile in the info data tells: S-7.3 and S-7.4 (IO code 7, ID code 3 or
        /// 4), and for an analog slave the direction, input when bit 3 of extended ID code 2 is set
        /// (S-7.3.C, S-7.3.D), else output. Invalid info data leaves the configuration as it is.
        /// </summary>
        private void UpdateAnalog_IO_Config(ref T_SlaveCompactData Slave, T_AsiSlaveDataEx InfoData)
        {
            if (!InfoData.Valid)
                return;
            uint[] profile = (Slave.SlaveTag < ASI_SLAVE_RANGE_A) ? InfoData.Data_A : InfoData.Data_B;
            Slave.IO_Config &= ~(ASI_Slave_IO_Config.ASI_ANALOG_IN | ASI_Slave_IO_Config.ASI_ANALOG_OUT
                | ASI_Slave_IO_Config.ASI_ANALOG_S7_3 | ASI_Slave_IO_Config.ASI_ANALOG_S7_4);
            if (profile[0] == 7 && profile[1] == 3)
                Slave.IO_Config |= ASI_Slave_IO_Config.ASI_ANALOG_S7_3;
            else if (profile[0] == 7 && profile[1] == 4)
                Slave.IO_Config |= ASI_Slave_IO_Config.ASI_ANALOG_S7_4;
            if ((Slave.IO_Config & ASI_Slave_IO_Config.ASI_ANALOG) > 0)
                Slave.IO_Config |= ((profile[3] & 0x8) != 0) ? ASI_Slave_IO_Config.ASI_ANALOG_IN : ASI_Slave_IO_Config.ASI_ANALOG_OUT;
        }
        #endregion

        #region Slave objects
        /// <summary>
        /// Reads a per-slave object: AddressBytes of address word, then Count values of the A
        /// slave and Count values of the B slave, one byte each.
        /// </summary>
        private int ReadSlaveObject(int Index, int Tag, int AddressBytes, int Count, out T_AsiSlaveDataEx Data)
        {
            Data = new T_AsiSlaveDataEx(0, Count);
            byte[] raw = ReadCoE(Index + SlaveNumber(Tag) * 16, 1, AddressBytes + 2 * Count);
            if (raw == null)
                return -1;
            if (AddressBytes == 2)
                Data.ASI_Address = (uint)(raw[0] | (raw[1] << 8));
            for (int i = 0; i < Count; i++)
            {
                Data.Data_A[i] = raw[AddressBytes + i];
                Data.Data_B[i] = raw[AddressBytes + Count + i];
            }
            Data.Valid = true;
            return 0;
        }

        private int ReadAsiInfoData(int Tag, out T_AsiSlaveDataEx Data)
        {
            return ReadSlaveObject(COE_SLAVE_INFO_DATA, Tag, 0, 5, out Data);
        }

        private int ReadAsiSlaveDiagData(int Tag, out T_AsiSlaveDataEx Data)
        {
            return ReadSlaveObject(COE_SLAVE_DIAG_DATA, Tag, 0, SLAVE_DIAG_DATA_COUNT, out Data);
        }

        private int ReadAsiSettingsFromCoE(int Tag, out T_AsiSlaveDataEx Data)
        {
            return ReadSlaveObject(COE_SLAVE_SETTINGS, Tag, 2, 5, out Data);
        }

        /// <summary>Copies each projected slave's info data into its settings.</summary>
        private int ReadAllProjectedCoeInfoDataAndCopyToSlaveSettings()
        {
            for (int nTag = 1; nTag < ASI_MAX_SLAVE_COUNT; nTag++)
            {
                if (nTag == ASI_SLAVE_RANGE_A || !m_SlaveData[nTag].Projected)
                    continue;
                T_AsiSlaveDataEx info;
                if (ReadAsiInfoData(nTag, out info) != 0)
                    return -1;
                T_AsiSlaveSettings settings = m_SlaveData[nTag].SlaveSettings;
                if (nTag < ASI_SLAVE_RANGE_A)
                    info.Data_A.CopyTo(settings.Data_A, 0);
                else
                    info.Data_B.CopyTo(settings.Data_B, 0);
                settings.DataSource = E_DataSource.CoE_Online_InfoData;
                settings.SettingsChanged.ClearSettingsChanged();
            }
            return 0;
        }

        /// <summary>Copies the terminal's settings objects into the settings of every slave whose differ.</summary>
        private int ReadAllCoeSlaveSettingsAndCopyTo()
        {
            for (int n = 1; n < ASI_SLAVE_RANGE_A; n++)
            {
                T_AsiSlaveDataEx data;
                if (ReadAsiSettingsFromCoE(n, out data) != 0)
                    return -1;
                CopyCoeSlaveSettings(data, n, true);
                CopyCoeSlaveSettings(data, n + ASI_SLAVE_RANGE_A, false);
            }
            return 0;
        }

        private void CopyCoeSlaveSettings(T_AsiSlaveDataEx Data, int Tag, bool Standard)
        {
            T_AsiSlaveSettings source = new T_AsiSlaveSettings();
            // Each half takes its own data and its own bits of the shared address word.
            if (Standard)
                Data.CopyA2A(source);
            else
                Data.CopyB2B(source);
            T_AsiSlaveSettings dest = m_SlaveData[Tag].SlaveSettings;
            if (CheckAndCopySlaveData(source, ref dest, Standard))
            {
                dest.Valid = true;
                dest.DataSource = E_DataSource.CoE_Online_Settings;
                dest.SettingsChanged.ClearSettingsChanged();
            }
        }
        #endregion

        #region Process data
        private bool[] ReadAllAsiDigitalInputs()
        {
            byte[] raw = ReadCoE(COE_DIGITAL_INPUTS, 1, DIGITAL_DATA_SIZE);
            return (raw == null) ? null : Bits(raw);
        }

        private bool[] ReadAllAsiDigitalOutputs()
        {
            byte[] raw = ReadCoE(COE_DIGITAL_OUTPUTS, 1, DIGITAL_DATA_SIZE);
            return (raw == null) ? null : Bits(raw);
        }

        private int ReadAsiSlaveAnalogInputData(int Tag, out ushort[] Values)
        {
            return ReadAnalogData(COE_ANALOG_INPUTS, Tag, out Values);
        }

        private int ReadAsiSlaveAnalogOutputData(int Tag, out ushort[] Values)
        {
            return ReadAnalogData(COE_ANALOG_OUTPUTS, Tag, out Values);
        }

        private int ReadAnalogData(int Index, int Tag, out ushort[] Values)
        {
            Values = new ushort[8];
            byte[] raw = ReadCoE(Index + SlaveNumber(Tag) * 16, 1, 2 * Values.Length);
            if (raw == null)
                return -1;
            for (int i = 0; i < Values.Length; i++)
                Values[i] = (ushort)(raw[2 * i] | (raw[2 * i + 1] << 8));
            return 0;
        }
        #endregion

        #region Master status and control
        private int ReadAsiStatus(ref bool[] Status, ref short Phase)
        {
            byte[] raw = ReadCoE(COE_MASTER_STATUS, 1, 4);
            if (raw == null)
                return -1;
            int flags = raw[0] | (raw[1] << 8);
            for (int i = 0; i < Status.Length; i++)
                Status[i] = ((flags >> i) & 1) != 0;
            Phase = (short)(raw[2] | (raw[3] << 8));
            return 0;
        }

        /// <summary>Reads the control PDOs that have an address; the others stay false.</summary>
        private int ReadAsiControl(ref bool[] Control)
        {
            for (int i = 0; i < Control.Length; i++)
            {
                T_AdsPdoAddress pdo = m_arrAdsPdoAddress[i];
                if (!pdo.Valid)
                    continue;
                byte[] raw = ReadAds(IOClient(pdo), pdo.IdxGrp, pdo.IdxOffs, pdo.Length, 1);
                if (raw == null)
                    return -1;
                Control[i] = (raw[0] != 0);
            }
            return 0;
        }

        private int WriteControlPdo(T_AdsPdoAddress Pdo, bool Value)
        {
            byte[] data = new byte[Math.Max(Pdo.Length, 1)];
            data[0] = (byte)(Value ? 1 : 0);
            return WriteAds(IOClient(Pdo), Pdo.IdxGrp, Pdo.IdxOffs, data);
        }

        /// <summary>Shows the firmware version and reads the master's status and control flags.</summary>
        private void ReadTerminalData()
        {
            byte[] version = ReadAds(m_AdsClient, COE_INDEX_GROUP, CoeOffset(COE_FIRMWARE_VERSION, 0), 64, 0);
            textBox_FirmwareVersion.Text = (version == null) ? string.Empty : Encoding.ASCII.GetString(version).TrimEnd('\0');
            CheckAsiStatus();
            CheckAsiControl();
        }
        #endregion

        #region Command interface
        private int WriteCommand(byte[] Request)
        {
            return WriteAds(m_AdsClient, COE_INDEX_GROUP, CoeOffset(COE_COMMAND, 1), Request);
        }

        private int DoChangeAddress(int Tag, int NewTag)
        {
            return WriteCommand(new byte[] { CMD_CHANGE_ADDRESS, (byte)Tag, (byte)NewTag });
        }

        private int DoWriteParameter(int Tag, byte Parameter)
        {
            return WriteCommand(new byte[] { CMD_WRITE_PARAMETER, (byte)Tag, Parameter });
        }

        private int DoWriteStringParameter(int Tag, byte[] Data, out int Status)
        {
            byte[] data = Data ?? new byte[0];
            byte[] request = new byte[3 + data.Length];
            request[0] = (byte)ASI_StringCmd.ASI_WriteParameterString;
            request[1] = (byte)Tag;
            request[2] = (byte)data.Length;
            data.CopyTo(request, 3);
            return StartStringCommand(request, out Status);
        }

        private int DoReadStringCommand(ASI_StringCmd Command, int Tag, out int Status)
        {
            return StartStringCommand(new byte[] { (byte)Command, (byte)Tag }, out Status);
        }

        private int StartStringCommand(byte[] Request, out int Status)
        {
            Status = 0;
            if (WriteCommand(Request) != 0)
                return -1;
            byte[] status = ReadCoE(COE_COMMAND, 2, 1);
            if (status == null)
                return -1;
            Status = status[0];
            return 0;
        }

        /// <summary>Reads the command response; a reply without data gives null.</summary>
        private int ReadCommandResponse(out int Head, out int Info, out byte[] Reply)
        {
            Head = 0;
            Info = 0;
            Reply = null;
            byte[] raw = ReadAds(m_AdsClient, COE_INDEX_GROUP, CoeOffset(COE_COMMAND, 3), 3 + COMMAND_DATA_SIZE, 2);
            if (raw == null)
                return -1;
            Head = raw[0];
            Info = raw[1];
            int n = (raw.Length > 2) ? Math.Min(raw[2], raw.Length - 3) : 0;
            if (n > 0)
            {
                Reply = new byte[n];
                Array.Copy(raw, 3, Reply, 0, n);
            }
            return 0;
        }

        private int CheckChangeAddrResponse(out int Head, out int Info)
        {
            byte[] reply;
            return ReadCommandResponse(out Head, out Info, out reply);
        }

        private int CheckWriteParaResponse(out int Head, out int Info)
        {
            byte[] reply;
            return ReadCommandResponse(out Head, out Info, out reply);
        }

        private int CheckStringCommandResponse(out int Head, out int Info, ref byte[] Data)
        {
            return ReadCommandResponse(out Head, out Info, out Data);
        }
        #endregion
    }
}
