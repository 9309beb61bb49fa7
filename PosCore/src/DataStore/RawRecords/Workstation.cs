/*
 * Presents one workstation configuration row as read-only typed properties over a BinaryDataSet.
 * The constructor fixes the data set and row, and every getter reads its column afresh through the
 * accessor matching its type, indexed by the Workstation enum cast to int. The row mixes
 * identifiers, option strings, network strings, timeouts, booleans and two byte-array key columns.
 * A column's property type and the accessor it calls must change together, and reordering the enum
 * silently shifts what every property reads.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Like the other raw record classes, it stores nothing but the data set reference and row
    /// index, so it reflects whatever the data set holds at the time of each read.
    /// </summary>
    class WORKSTATION
    {
        /// <summary>
        /// Assigned once in the constructor and not modified anywhere in this class.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;

        public int WorkstationID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.WorkstationID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.HierStrucID); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.ObjectNumber); }
        }

        public long DeviceID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.DeviceID); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.NameID); }
        }

        /// <summary>
        /// WkstaType and WkstaSubType use the 16-bit accessor, unlike the mostly 32-bit integer
        /// columns that follow.
        /// </summary>
        public short WkstaType
        {
            get { return m_bds.GetInt16(m_row, (int)Workstation.WkstaType); }
        }

        public short WkstaSubType
        {
            get { return m_bds.GetInt16(m_row, (int)Workstation.WkstaSubType); }
        }

        /// <summary>
        /// MaxCheckDetail and NextTransNum are returned as stored. This read-only wrapper does not
        /// advance NextTransNum.
        /// </summary>
        public int MaxCheckDetail
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.MaxCheckDetail); }
        }

        public int NextTransNum
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.NextTransNum); }
        }

        /// <summary>
        /// ThaiTaxRdNum is a string column, so any leading zeros or formatting are kept as the data
        /// set returns them.
        /// </summary>
        public string ThaiTaxRdNum
        {
            get { return m_bds.GetString(m_row, (int)Workstation.ThaiTaxRdNum); }
        }

        public int CashierNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.CashierNumber); }
        }

        public string NameInternal
        {
            get { return m_bds.GetString(m_row, (int)Workstation.NameInternal); }
        }

        public string PhysicalID
        {
            get { return m_bds.GetString(m_row, (int)Workstation.PhysicalID); }
        }

        public int ErrorWorkstationNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.ErrorWorkstationNumber); }
        }

        /// <summary>
        /// HhtOptionBits, UwsOptionBits and OptionBits are three separate unparsed strings, and
        /// callers must pick the one they need.
        /// </summary>
        public string HhtOptionBits
        {
            get { return m_bds.GetString(m_row, (int)Workstation.HhtOptionBits); }
        }

        /// <summary>
        /// ExtendedCharSet is a boolean column, separate from the 32-bit CharacterSet further down.
        /// </summary>
        public bool ExtendedCharSet
        {
            get { return m_bds.GetBoolean(m_row, (int)Workstation.ExtendedCharSet); }
        }

        public int KeyboardNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.KeyboardNumber); }
        }

        /// <summary>
        /// KeyboardFile is a plain string. This class does not open or check the file it names.
        /// </summary>
        public string KeyboardFile
        {
            get { return m_bds.GetString(m_row, (int)Workstation.KeyboardFile); }
        }

        /// <summary>
        /// CashDrawers is a 32-bit count, and the per-drawer employee, till ID and till GUID
        /// columns below are fixed at two each.
        /// </summary>
        public int CashDrawers
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.CashDrawers); }
        }

        /// <summary>
        /// CashDrwrEmpl1ID and CashDrwrEmpl2ID are 64-bit, the same width as EmployeeID in
        /// TEAM_DETAIL and TIMECARD.
        /// </summary>
        public long CashDrwrEmpl1ID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.CashDrwrEmpl1ID); }
        }

        public long CashDrwrEmpl2ID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.CashDrwrEmpl2ID); }
        }

        public string UwsOptionBits
        {
            get { return m_bds.GetString(m_row, (int)Workstation.UwsOptionBits); }
        }

        /// <summary>
        /// PcwsAddress, PcwsGateway and PcwsNetmask are returned as raw strings. No address parsing
        /// or validation happens here.
        /// </summary>
        public string PcwsAddress
        {
            get { return m_bds.GetString(m_row, (int)Workstation.PcwsAddress); }
        }

        /// <summary>
        /// SarChkNumMin and SarChkNumMax are read independently, and nothing here ensures the
        /// minimum does not exceed the maximum.
        /// </summary>
        public int SarChkNumMin
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.SarChkNumMin); }
        }

        public int SarChkNumMax
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.SarChkNumMax); }
        }

        public long PosapiEmployeeID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.PosapiEmployeeID); }
        }

        /// <summary>
        /// LocationID is 64-bit, distinct from the 32-bit LocationFromTop and LocationFromLeft
        /// columns at the end of the record.
        /// </summary>
        public long LocationID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.LocationID); }
        }

        public int LangID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.LangID); }
        }

        public int DbUpdateFrequency
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.DbUpdateFrequency); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, (int)Workstation.OptionBits); }
        }

        public int WorkstationThemeID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.WorkstationThemeID); }
        }

        /// <summary>
        /// WSPubKey and WSPrivKey return whatever array GetBytes yields for the column. This
        /// wrapper makes no copy of its own.
        /// </summary>
        public byte[] WSPubKey
        {
            get { return m_bds.GetBytes(m_row, (int)Workstation.WSPubKey); }
        }

        public byte[] WSPrivKey
        {
            get { return m_bds.GetBytes(m_row, (int)Workstation.WSPrivKey); }
        }

        /// <summary>
        /// Configuration is a single string column, returned without parsing.
        /// </summary>
        public string Configuration
        {
            get { return m_bds.GetString(m_row, (int)Workstation.Configuration); }
        }

        /// <summary>
        /// InactivityTimeout, InactivityDialogTimeout, CashDrwrBeepTimeout, CashDrwrNotifyTimeout
        /// and ReportTimeout are plain 32-bit integers with no unit conversion applied.
        /// </summary>
        public int InactivityTimeout
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.InactivityTimeout); }
        }

        public int InactivityDialogTimeout
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.InactivityDialogTimeout); }
        }

        public int AutoOnlineTransLimit
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.AutoOnlineTransLimit); }
        }

        public int CashDrwrBeepTimeout
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.CashDrwrBeepTimeout); }
        }

        public int CashDrwrNotifyTimeout
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.CashDrwrNotifyTimeout); }
        }

        public int LogVerbosity
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.LogVerbosity); }
        }

        public int LineFeedsBeforeFormFeed
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.LineFeedsBeforeFormFeed); }
        }

        /// <summary>
        /// ResolutionRows and ResolutionColumns are separate 32-bit columns with no pairing or
        /// range check.
        /// </summary>
        public int ResolutionRows
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.ResolutionRows); }
        }

        public int ResolutionColumns
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.ResolutionColumns); }
        }

        public int CharacterSet
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.CharacterSet); }
        }

        public int DisplayMode
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.DisplayMode); }
        }

        public int MacroLoopCount
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.MacroLoopCount); }
        }

        public int ReportTimeout
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.ReportTimeout); }
        }

        public int Platform
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.Platform); }
        }

        /// <summary>
        /// SecAuthKeyID and SecAuthOldKeyID are both 64-bit and read independently.
        /// </summary>
        public long SecAuthKeyID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.SecAuthKeyID); }
        }

        public int ServiceID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.ServiceID); }
        }

        /// <summary>
        /// DrawerOneTillID and DrawerTwoTillID are 32-bit integers, while DrawerOneTillGuid and
        /// DrawerTwoTillGuid are strings. Each drawer therefore has two separately stored
        /// identifiers.
        /// </summary>
        public int DrawerOneTillID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.DrawerOneTillID); }
        }

        public int DrawerTwoTillID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.DrawerTwoTillID); }
        }

        public string PcwsGateway
        {
            get { return m_bds.GetString(m_row, (int)Workstation.PcwsGateway); }
        }

        public string PcwsNetmask
        {
            get { return m_bds.GetString(m_row, (int)Workstation.PcwsNetmask); }
        }

        public int OrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.OrdTypeIndex); }
        }

        public long SecAuthOldKeyID
        {
            get { return m_bds.GetInt64(m_row, (int)Workstation.SecAuthOldKeyID); }
        }

        public int BarcodeFormatSetObjNum
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.BarcodeFormatSetObjNum); }
        }

        public int WorkstationClassNum
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.WorkstationClassNum); }
        }

        /// <summary>
        /// LogModules and LogUrl are raw strings. LogVerbosity and LogMinDiskFreeSpace are separate
        /// integer columns.
        /// </summary>
        public string LogModules
        {
            get { return m_bds.GetString(m_row, (int)Workstation.LogModules); }
        }

        public string LogUrl
        {
            get { return m_bds.GetString(m_row, (int)Workstation.LogUrl); }
        }

        /// <summary>
        /// ArchiveLogs and PostMsgStats use the boolean accessor. PostMsgStatsFreq and
        /// MaxMsgStatsBakFileSize are read regardless of PostMsgStats.
        /// </summary>
        public bool ArchiveLogs
        {
            get { return m_bds.GetBoolean(m_row, (int)Workstation.ArchiveLogs); }
        }

        public bool PostMsgStats
        {
            get { return m_bds.GetBoolean(m_row, (int)Workstation.PostMsgStats); }
        }

        public int PostMsgStatsFreq
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.PostMsgStatsFreq); }
        }

        public int MaxMsgStatsBakFileSize
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.MaxMsgStatsBakFileSize); }
        }

        public int LogMinDiskFreeSpace
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.LogMinDiskFreeSpace); }
        }

        /// <summary>
        /// OverrideDefaultRevCtrID is 32-bit, the same width as V_HIERARCHY.RevCtrID.
        /// </summary>
        public int OverrideDefaultRevCtrID
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.OverrideDefaultRevCtrID); }
        }

        public string DrawerOneTillGuid
        {
            get { return m_bds.GetString(m_row, (int)Workstation.DrawerOneTillGuid); }
        }

        public string DrawerTwoTillGuid
        {
            get { return m_bds.GetString(m_row, (int)Workstation.DrawerTwoTillGuid); }
        }

        public int LocationFromTop
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.LocationFromTop); }
        }

        public int LocationFromLeft
        {
            get { return m_bds.GetInt32(m_row, (int)Workstation.LocationFromLeft); }
        }

        /// <summary>
        /// Performs no checks on bds or row. Problems appear only when a property is first read.
        /// </summary>
        public WORKSTATION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
