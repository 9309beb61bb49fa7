/*
 * Builds a guest information detail from a raw GUEST_INFORMATION_DETAIL record. It keeps the
 * record's detail id and the guest information id it points to.
 */
using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common.Primitives;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbGuestInformationDetail : CheckDetailItem
    {
        public DbKey.GuestInfoDtlID GuestInfoDtlID;
        public DbKey.GuestInfoID GuestInfoID;

        /// <summary>
        /// Matches the file name regardless of case, so "guest_information_detail" also returns
        /// true. It hides the base class's static method of the same name.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GUEST_INFORMATION_DETAIL")
            {
                return true;
            }
            return false;
        }

        internal static DbGuestInformationDetail Create(DataStoreClient ds, long guestInfoDtlID, object source)
        {
            var p = new DbGuestInformationDetail();

            // Any other source type, including null, throws DataStoreFailedException with
            // PartNotFound.
            if (source is GUEST_INFORMATION_DETAIL)
            {
                GUEST_INFORMATION_DETAIL trec = (GUEST_INFORMATION_DETAIL)source;

                p.GuestInfoDtlID = new DbKey.GuestInfoDtlID(trec.GuestInfoDtlID);
                p.GuestInfoID = new DbKey.GuestInfoID(trec.GuestInfoID);
            }
            else
            {
                throw (new DataStore.DataStoreFailedException(DataStore.DataStoreStatus.PartNotFound, "GUEST_INFORMATION_DETAIL", DataStore.RawFileType.GUEST_INFORMATION_DETAIL));
            }
            return p;
        }
    }
}
