/*
 * Holds a revenue center's TMS settings under the TMS_PARAMETER file name: eight flags decoded
 * from one bit set, plus links to an interface, an operator and a workstation.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcTmsParameter : DbRecordBase
    {
        public DbKey.TmsParamID TmsParamID = new DbKey.TmsParamID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        /// <summary>
        /// Every position from 1 to 8 has a read-only property, so setting a flag means changing
        /// OptionBits.
        /// </summary>
        public Bits /* 8 */ OptionBits = new Bits(8);

        public bool SendChkStatus
        {
            get { return OptionBits.CheckBit(1); }
        }

        /// <summary>
        /// UseFidelioTmsIntfc sits at position 2, between two status flags, so the send options do
        /// not form one unbroken run.
        /// </summary>
        public bool UseFidelioTmsIntfc
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool SendChkTtlStatus
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool SendChkDtlStatus
        {
            get { return OptionBits.CheckBit(4); }
        }

        public bool SendCourseInfo
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool SendOfflineTrans
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool AutoSend
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool SendGuestCount
        {
            get { return OptionBits.CheckBit(8); }
        }

        /// <summary>
        /// Only InterfaceID carries the Link marker; the operator and workstation keys are plain
        /// fields. None of the three files is named in ReferencesFile.
        /// </summary>
        public DbKey.InterfaceID InterfaceID = new DbKey.InterfaceID(); // Link
        public DbKey.OperatorID OperatorID = new DbKey.OperatorID();
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "TMS_PARAMETER")
            {
                return true;
            }

            return false;
        }
    }
}
