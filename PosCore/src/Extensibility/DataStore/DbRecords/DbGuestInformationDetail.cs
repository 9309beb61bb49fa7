/*
 * Holds one guest information detail row made of two DbKey fields. It is a plain class, not a
 * DbRecordBase, and ReferencesFile matches GUEST_INFORMATION_DETAIL in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbGuestInformationDetail
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GUEST_INFORMATION_DETAIL")
            {
                return true;
            }
            return false;
        }

        public DbKey.GuestInfoDtlID GuestInfoDtlID = new DbKey.GuestInfoDtlID();
        public DbKey.GuestInfoID GuestInfoID = new DbKey.GuestInfoID();
    }
}
