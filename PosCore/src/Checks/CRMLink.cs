/*
 * Stores a CRMLink as an XML-serialized extensibility detail tagged with ExtName, and rebuilds it
 * from such a detail; ToExtensibility and FromExtensibility are the two directions of that round
 * trip.
 */
using System;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    public class CRMLink
    {
        public const string ExtName = "CRMLink";
        public short SeatNum;
        public long CRMRecordID;
        public string DisplayText;
        public string AccountNumber;

        public DbExtensibilityDataDetail ToExtensibility()
        {
            // The whole object goes into StringData, and SeatNum is also copied onto the detail's
            // own Seat.
            DbExtensibilityDataDetail extDetail = new DbExtensibilityDataDetail(new ExtensibilityDataInfo{ StringData = Serializer.ObjectToXml(this), ExtensibilityAppName = CRMLink.ExtName, DisplayName = this.DisplayText});
            extDetail.Seat = this.SeatNum;
            return extDetail;
        }

        public static CRMLink FromExtensibility(DbExtensibilityDataDetail extDetail)
        {
            // The name check is case-sensitive; a detail from another extension, or XML that fails
            // to deserialize, gives null instead of an exception.
            if (String.Compare(extDetail.ExtensibilityAppName, CRMLink.ExtName) != 0)
            {
                return null;
            }

            CRMLink crmLink = null;
            try
            {
                crmLink = (CRMLink)Serializer.XmlToObject(extDetail.StringData, typeof(CRMLink));
            }
            catch
            {
                crmLink = null;
            }

            return crmLink;
        }
    }
}
