/*
 * Builds a DbStoredValueCard from a raw STORED_VALUE_CARD record, taken from the caller's source
 * object or fetched by storedValueCardID. Its issue, activate, reload, redeem, coupon and other
 * settings are copied across. A second query then loads the card's descriptor rows and maps them
 * into DbStoredValueCardDescriptors children. A missing card throws, while a card with no
 * descriptors gets an empty list.
 */
using System.Collections.Generic;

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbStoredValueCardFactory
    {
        internal static DbStoredValueCard Create(DataStoreClient ds, int storedValueCardID, object source)
        {
            DbStoredValueCard dbStoredValueCard = new DbStoredValueCard();

            STORED_VALUE_CARD storedValueCard = null;
            // When the caller already holds the raw card, passing it as source avoids the first
            // lookup. Any other source, including null, triggers the lookup by storedValueCardID.
            if (source is STORED_VALUE_CARD)
            {
                storedValueCard = (STORED_VALUE_CARD)source;
            }
            else if ((storedValueCard = ds.Find_STORED_VALUE_CARD_By_StoredValueCardID( storedValueCardID )) == null)
            {
                // The exception is tagged with the STORED_VALUE_CARD file type and quotes the ID,
                // for example "... called with 3".
                string logMessage = "'Find_STORED_VALUE_CARD_By_StoredValueCardID( storedValueCardID )' called with " + storedValueCardID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.STORED_VALUE_CARD);
            }

            // Three columns become typed keys: StoredValueCardID, HierStrucID and InterfaceID.
            // Every type, item and receipt setting after them is copied as a plain value.
            dbStoredValueCard.StoredValueCardID = new DbKey.StoredValueCardID(storedValueCard.StoredValueCardID);
            dbStoredValueCard.HierStrucID = new DbKey.HierStrucID(storedValueCard.HierStrucID);
            dbStoredValueCard.ObjectNumber = storedValueCard.ObjectNumber;
            dbStoredValueCard.InterfaceID = new DbKey.InterfaceID(storedValueCard.InterfaceID);
            dbStoredValueCard.IssueType = storedValueCard.IssueType;
            dbStoredValueCard.IssueItem = storedValueCard.IssueItem;
            dbStoredValueCard.IssuePointsType = storedValueCard.IssuePointsType;
            dbStoredValueCard.IssuePointsItem = storedValueCard.IssuePointsItem;
            dbStoredValueCard.IssueReceipts = storedValueCard.IssueReceipts;
            dbStoredValueCard.ActivateType = storedValueCard.ActivateType;
            dbStoredValueCard.ActivateItem = storedValueCard.ActivateItem;
            dbStoredValueCard.ActivateReceipts = storedValueCard.ActivateReceipts;
            dbStoredValueCard.ReloadType = storedValueCard.ReloadType;
            dbStoredValueCard.ReloadItem = storedValueCard.ReloadItem;
            dbStoredValueCard.ReloadReceipts = storedValueCard.ReloadReceipts;
            dbStoredValueCard.RedeemItem = storedValueCard.RedeemItem;
            dbStoredValueCard.RedeemPointsItem = storedValueCard.RedeemPointsItem;
            dbStoredValueCard.RedeemReceipts = storedValueCard.RedeemReceipts;
            dbStoredValueCard.RedeemAuthReceipts = storedValueCard.RedeemAuthReceipts;
            dbStoredValueCard.CashOutItem = storedValueCard.CashOutItem;
            dbStoredValueCard.CouponType = storedValueCard.CouponType;
            dbStoredValueCard.CouponItem = storedValueCard.CouponItem;
            dbStoredValueCard.OtherType = storedValueCard.OtherType;
            dbStoredValueCard.IssueOtherItem = storedValueCard.IssueOtherItem;
            dbStoredValueCard.ActivateOtherItem = storedValueCard.ActivateOtherItem;
            dbStoredValueCard.ReloadOtherItem = storedValueCard.ReloadOtherItem;
            dbStoredValueCard.OtherReceipts = storedValueCard.OtherReceipts;

            // The descriptor query is keyed by the storedValueCardID argument, not by the ID on
            // the record resolved above.
            List<STORED_VALUE_CARD_DESCRIPTOR> descs = ds.Find_STORED_VALUE_CARD_DESCRIPTOR_List_By_StoredValueCardID(storedValueCardID);
            // A fresh list is always assigned, so Descriptors is never null after a successful
            // call. It is empty when no descriptor rows exist.
            dbStoredValueCard.Descriptors = new List<DbStoredValueCardDescriptors>();
            foreach (STORED_VALUE_CARD_DESCRIPTOR desc in descs)
            {
                // Each child is added before it is filled in; because the list holds the
                // reference, the later assignments still reach it.
                DbStoredValueCardDescriptors dbStoredValueCardDesc = new DbStoredValueCardDescriptors();
                dbStoredValueCard.Descriptors.Add(dbStoredValueCardDesc);
                dbStoredValueCardDesc.StoredValueCardDescID = new DbKey.StoredValueCardDescID(desc.StoredValueCardDescID);
                dbStoredValueCardDesc.StoredValueCardID = new DbKey.StoredValueCardID(desc.StoredValueCardID);
                dbStoredValueCardDesc.DescType = desc.DescType;
                dbStoredValueCardDesc.LineNumber = desc.LineNumber;
                // This mapping matches DbStoredValueCardDescriptorsFactory, including the in-place
                // StringNumber initialization through ds. The two should change together.
                dbStoredValueCardDesc.StringNumber.Initialize(ds, desc.StringNumberID);
            }

            return dbStoredValueCard;
        }
    }
}
