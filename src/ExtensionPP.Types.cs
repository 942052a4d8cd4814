/*
 * Defines the per-slave data types the ASI extension control uses, and the enums that name its
 * list indices, IO configurations, analog PDO choices, data sources, string command codes and
 * slave view pages. Slave data is kept as two parallel halves, Data_A and Data_B. The Copy methods
 * either move both halves or only one half into an existing object, so the destination keeps its
 * own arrays. T_AsiSlaveSettings builds on the base data type and adds a record of where the
 * values came from and per-field change flags for each half. Each slave's name, configuration and
 * settings are grouped in T_SlaveCompactData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TCatSysManagerLib;


namespace AsiExtensionCtrl
{
    public partial class ExtensionPP : UserControl, ITcSmExtensionPP3
    {
        /// <summary>
        /// Holds one slave's address, a validity flag and two equally sized UInt32 arrays, A and B.
        /// </summary>
        public class T_AsiSlaveDataEx
        {
            public Boolean Valid;
            public UInt32 ASI_Address;						// Address of the Slave
            public UInt32[] Data_A;
            public UInt32[] Data_B;

            public T_AsiSlaveDataEx()
            {
                this.Valid = false;
                this.ASI_Address = 0;
                this.Data_A = new UInt32[9];
                this.Data_B = new UInt32[9];
                for (int i = 0; i < 9; i++)
                {
                    this.Data_A[i] = 0;
                    this.Data_B[i] = 0;
                }
            }
            /// <summary>
            /// Fills the address and every element of both 9-element arrays with the same value, so
            /// new T_AsiSlaveDataEx(5) has ASI_Address 5 and eighteen 5s.
            /// </summary>
            public T_AsiSlaveDataEx(UInt32 InitVal)
            {
                this.Valid = false;
                this.ASI_Address = InitVal;
                this.Data_A = new UInt32[9];
                this.Data_B = new UInt32[9];
                for (int i = 0; i < 9; i++)
                {
                    this.Data_A[i] = InitVal;
                    this.Data_B[i] = InitVal;
                }
            }
            /// <summary>
            /// Like the one-argument constructor, but the array length is given by Count. Count 0
            /// gives empty arrays, and a negative Count makes the array allocation throw.
            /// </summary>
            public T_AsiSlaveDataEx(UInt32 InitVal, int Count)
            {
                this.Valid = false;
                this.ASI_Address = InitVal;
                this.Data_A = new UInt32[Count];
                this.Data_B = new UInt32[Count];
                for (int i = 0; i < Count; i++)
                {
                    this.Data_A[i] = InitVal;
                    this.Data_B[i] = InitVal;
                }
            }

            /// <summary>
            /// Copies element by element into the destination's existing arrays, which must be at
            /// least as long as this object's arrays, or Array.CopyTo throws.
            /// </summary>
            public void CopyTo(T_AsiSlaveDataEx SlaveData)
            {
                SlaveData.ASI_Address = this.ASI_Address;
                SlaveData.Valid = this.Valid;
                this.Data_A.CopyTo(SlaveData.Data_A, 0);
                this.Data_B.CopyTo(SlaveData.Data_B, 0);
            }

            public void CopyA2A(T_AsiSlaveDataEx SlaveData)
            {
                // Copies only the A half and masks the address. For example, 0x3005 & 0x1fff gives
                // 0x1005, which keeps bit 0x1000 and clears bit 0x2000.
                SlaveData.ASI_Address = this.ASI_Address & 0x1fff;
                SlaveData.Valid = this.Valid;
                this.Data_A.CopyTo(SlaveData.Data_A, 0);
            }

            public void CopyB2B(T_AsiSlaveDataEx SlaveData)
            {
                // Mirror of CopyA2A for the B half. For example, 0x3005 & 0x2fff gives 0x2005,
                // which keeps bit 0x2000 and clears bit 0x1000.
                SlaveData.ASI_Address = this.ASI_Address & 0x2fff;
                SlaveData.Valid = this.Valid;
                this.Data_B.CopyTo(SlaveData.Data_B, 0);
            }
        }

        /// <summary>
        /// Records, per settings field and per half, whether the activation flag or the value has
        /// changed. Each of the four arrays has DATASIZE entries.
        /// </summary>
        public class T_CSlaveSettingsChanged
        {
            private const int DATASIZE = 6;
            public Boolean[] Activating_A;
            public Boolean[] Activating_B;
            public Boolean[] Value_A;
            public Boolean[] Value_B;

            public T_CSlaveSettingsChanged()
            {
                this.Activating_A = new Boolean[DATASIZE];
                this.Activating_B = new Boolean[DATASIZE];
                this.Value_A = new Boolean[DATASIZE];
                this.Value_B = new Boolean[DATASIZE];
                // Starts every flag as false for both halves.
                this.ClearSettingsChanged();
            }
            public void ClearSettingsChanged_A()
            {
                for (int i = 0; i < DATASIZE; i++)
                {
                    this.Activating_A[i] = false;
                    this.Value_A[i] = false;
                }
            }
            public void ClearSettingsChanged_B()
            {
                for (int i = 0; i < DATASIZE; i++)
                {
                    this.Activating_B[i] = false;
                    this.Value_B[i] = false;
                }
            }
            /// <summary>
            /// Resets both halves, A first and then B.
            /// </summary>
            public void ClearSettingsChanged()
            {
                this.ClearSettingsChanged_A();
                this.ClearSettingsChanged_B();
            }
        }

        public class T_AsiSlaveSettings : T_AsiSlaveDataEx
        {
            //  Address
            //	0:  SetASIParameter
            //	1:  IO - Config Status
            //	2:  Parameter 0-3
            //	3:  Parameter 4-7
            //	4:  Parameter 8-11
            //	5:  ActivateMasterSettings

            public E_DataSource DataSource;
            public T_CSlaveSettingsChanged SettingsChanged;

            /// <summary>
            /// base() first allocates 9-element arrays, and these are replaced here with 5-element
            /// arrays. Settings objects therefore hold 5 values per half, which is the size
            /// SlaveSettingsClipboardData also uses.
            /// </summary>
            public T_AsiSlaveSettings() : base()
            {
                this.Data_A = new UInt32[5];
                this.Data_B = new UInt32[5];
                for (int i = 0; i < 5; i++)
                {
                    this.Data_A[i] = 0;
                    this.Data_B[i] = 0;
                }
                //default ASI-Setting
                this.Data_A[4] = 0x0f;
                this.Data_B[4] = 0x07;
                this.DataSource = E_DataSource.Default;
                this.SettingsChanged = new T_CSlaveSettingsChanged();
            }
            /// <summary>
            /// Copies the values, the data source and all four change-flag arrays. Copying into a
            /// plain T_AsiSlaveDataEx would resolve to the base overload instead of this one.
            /// </summary>
            public void CopyTo(T_AsiSlaveSettings SlaveSettings)
            {
                base.CopyTo(SlaveSettings);
                SlaveSettings.DataSource = this.DataSource;
                this.SettingsChanged.Activating_A.CopyTo(SlaveSettings.SettingsChanged.Activating_A, 0);
                this.SettingsChanged.Value_A.CopyTo(SlaveSettings.SettingsChanged.Value_A, 0);
                this.SettingsChanged.Activating_B.CopyTo(SlaveSettings.SettingsChanged.Activating_B, 0);
                this.SettingsChanged.Value_B.CopyTo(SlaveSettings.SettingsChanged.Value_B, 0);
            }
            /// <summary>
            /// Copies only the A-side values and A-side change flags. The shared DataSource field
            /// is overwritten as well.
            /// </summary>
            public void CopyA2A(T_AsiSlaveSettings SlaveSettings)
            {
                base.CopyA2A(SlaveSettings);
                SlaveSettings.DataSource = this.DataSource;
                this.SettingsChanged.Activating_A.CopyTo(SlaveSettings.SettingsChanged.Activating_A, 0);
                this.SettingsChanged.Value_A.CopyTo(SlaveSettings.SettingsChanged.Value_A, 0);
            }
            /// <summary>
            /// Copies only the B-side values and B-side change flags. The shared DataSource field
            /// is overwritten as well.
            /// </summary>
            public void CopyB2B(T_AsiSlaveSettings SlaveSettings)
            {
                base.CopyB2B(SlaveSettings);
                SlaveSettings.DataSource = this.DataSource;
                this.SettingsChanged.Activating_B.CopyTo(SlaveSettings.SettingsChanged.Activating_B, 0);
                this.SettingsChanged.Value_B.CopyTo(SlaveSettings.SettingsChanged.Value_B, 0);
            }
        }

        /// <summary>
        /// Groups one slave's identity, IO configuration, analog PDO mapping and settings.
        /// Detected, Active and Projected start false, and SlaveTag starts at 0.
        /// </summary>
        public class T_SlaveCompactData
        {
            public Int32 SlaveTag;
            public String Name;
            public ASI_Slave_IO_Config IO_Config;
            public ASI_Analog_PDO_Config AnalogPdoMapping;
            public T_AsiSlaveSettings SlaveSettings;
            public Boolean Detected;
            public Boolean Active;
            public Boolean Projected;

            public T_SlaveCompactData()
            {
                this.IO_Config = ASI_Slave_IO_Config.ASI_NOT_SUP;
                this.AnalogPdoMapping = ASI_Analog_PDO_Config.ASI_NO_PDO;
                this.SlaveSettings = new T_AsiSlaveSettings();
                this.Name = String.Empty;
            }
        }
        /// <summary>
        /// As a struct, every assignment copies all fields, so a changed copy does not affect the
        /// original.
        /// </summary>
        private struct T_AdsPdoAddress
        {
            public Boolean Valid;
            public Boolean Value;
            public String AmsNetID;
            public Int32 Port;
            public Int32 IdxGrp;
            public Int32 IdxOffs;
            public Int32 Length;
            public String sLinkedWith;
        }

        private enum ASI_List : int
        {
            ASI_LDS = 0xF101,
            ASI_LAS = 0xF102,
            ASI_LPS = 0xF103,
            ASI_ANALOG = 0xF901,
            ASI_SAFETY = 0xF902,
        }

        /// <summary>
        /// Every nonzero value is a distinct power of two, from 1 through 256.
        /// </summary>
        public enum ASI_Slave_IO_Config : int
        {
            ASI_NOT_SUP = 0,			// ASI_NOT_SUPPORTED
            ASI_DIGITAL = 1,			// 12bit digital 4/4
            ASI_ANALOG = 2,				// 12bit digital 3/4 + 1 Analog
            ASI_ANALOG_IN = 4,		// 12bit analog with 4 Input Bits
            ASI_ANALOG_OUT = 8,		// 12bit analog with 4 Output Bits
            ASI_ANALOG_S7_3 = 16,	// 12bit digital 3/3 + 2 Analog
            ASI_ANALOG_S7_4 = 32,	// 12bit digital 4/4 + 2 Analog
            ASI_OTHER = 64,				// 12bit digital 3/4 + 1 Special Data
            ASI_SAFETY = 128,			// 12bit includes Actors and Sensors
            ASI_FREE = 256,         // 12bit no I/O data 
        }

        /// <summary>
        /// ASI_ANALOG_IN_OUT (3) equals ASI_ANALOG_IN | ASI_ANALOG_OUT (1 | 2). The order 0..3
        /// matches the items of comboBox_AnalogPDO.
        /// </summary>
        public enum ASI_Analog_PDO_Config : int
        {
            ASI_NO_PDO = 0,
            ASI_ANALOG_IN = 1,
            ASI_ANALOG_OUT = 2,
            ASI_ANALOG_IN_OUT = 3
        }

        public enum E_DataSource : int
        {
            Default = 0,
            CoE_Online_Settings = 1,
            CoE_Online_InfoData = 2,
            StartUp = 3,
            ManualModified = 4
        }

        /// <summary>
        /// Stores one half of a slave's settings: 5 values plus flags. Valid starts false.
        /// </summary>
        private class SlaveSettingsClipboardData
        {
            public Boolean Valid;
            public Boolean Active;
            public UInt32[] Data;
            public SlaveSettingsClipboardData()
            {
                Data = new UInt32[5];
            }
        }

        private enum ASI_StringCmd : int
        {
            ASI_WriteParameterString = 0x0a,
            ASI_ReadParameterString = 0x0b,
            ASI_ReadDiagnosisString = 0x0c,
            ASI_ReadIDString = 0x0d,
        }

        /// <summary>
        /// The values 0..6 follow the order of the items in comboBox_SlaveDataViewSelect, so a
        /// selected index corresponds to a member.
        /// </summary>
        private enum SlaveDataViewSelection : int
        {
            ASI_Basci_Info=0,
            ASI_CmdItf_AddrChange=1,
            ASI_CmdItf_Parameter=2,
            ASI_StringCmdItf=3,
            ASI_InfoData=4,
            ASI_Settings=5,
            ASI_DiagData=6,
        }
    }
}
