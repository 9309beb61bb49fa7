/*
 * Loads the TMS interface settings for one hierarchy node from TMS_PARAMETER by HierStrucID. These
 * are the linked interface, operator and workstation keys, plus eight option flags, each read from
 * one bit of OptionBits. When no row is found, Create does not throw, and the object keeps the
 * eight-bit default.
 */
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Interop;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRvcTmsParameter : DbRecordBase
    {
        public DbKey.TmsParamID TmsParamID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.InterfaceID InterfaceID;
        public Bits OptionBits = new Bits(8);
        public DbKey.OperatorID OperatorID;
        public DbKey.WorkstationID WorkstationID;

        /// <summary>
        /// Bits 1 to 8 are each read by exactly one property, which matches the width of the
        /// default Bits.
        /// </summary>
        public bool SendChkStatus { get { return (OptionBits.CheckBit(1)); } }
        public bool UseFidelioTmsIntfc { get { return (OptionBits.CheckBit(2)); } }
        public bool SendChkTtlStatus { get { return (OptionBits.CheckBit(3)); } }
        public bool SendChkDtlStatus { get { return (OptionBits.CheckBit(4)); } }

        public bool SendCourseInfo { get { return (OptionBits.CheckBit(5)); } }
        public bool SendOfflineTrans { get { return (OptionBits.CheckBit(6)); } }
        public bool AutoSend { get { return (OptionBits.CheckBit(7)); } }
        public bool SendGuestCount { get { return (OptionBits.CheckBit(8)); } }

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "TMS_PARAMETER";
        }

        internal static DbRvcTmsParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcTmsParameter tms = new DbRvcTmsParameter();

            // Create does not read source; id is the HierStrucID to search on.
            TMS_PARAMETER rawRecord = ds.Find_TMS_PARAMETER_By_HierStrucID(id);
            if (rawRecord != null)
            {
                tms.TmsParamID = new DbKey.TmsParamID(rawRecord.TmsParamID);
                tms.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                tms.InterfaceID = new DbKey.InterfaceID(rawRecord.InterfaceID);
                // From here the flag properties reflect the stored value rather than the default.
                tms.OptionBits = new Bits(rawRecord.OptionBits);
                tms.OperatorID = new DbKey.OperatorID(rawRecord.OperatorID);
                tms.WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
            }

            return tms;
        }
    }
}
