/*
 * Builds stored value card objects from raw records. DbStoredValueCardDescriptors maps one
 * STORED_VALUE_CARD_DESCRIPTOR row. DbStoredValueCard maps one STORED_VALUE_CARD row and then
 * attaches every descriptor row the data store finds for the card ID. Descriptor text comes from
 * DbStringEntry.Initialize, using the row's string ID. The parent's Create repeats the descriptor
 * mapping inline instead of calling the child's Create, so the two mappings must be kept in step.
 */
using
    System;
using 
    System.Collections.Generic;
using 
    Elmetor.PosCore;
using
    Elmetor.PosCore.DataStore;
using 
    Elmetor.PosCore.DataStore.RawRecords;

namespace 
    Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Holds one descriptor row. It is keyed by its own ID and points back to its card through
    /// StoredValueCardID; DescType and LineNumber are kept as plain numbers.
    /// </summary>
    public class DbStoredValueCardDescriptors : DbRecordBase
    {
        public  DbKey.StoredValueCardDescID                             StoredValueCardDescID;
        public  DbKey.StoredValueCardID                                 StoredValueCardID;
        public  Int32                                                   DescType;
        public  Int32                                                   LineNumber;
        /// <summary>
        /// Starts as a new instance so that Create can call Initialize on it directly.
        /// </summary>
        public  DbStringEntry                                           StringNumber = new DbStringEntry();

        /// <summary>
        /// Upper-cases args before comparing, so case does not matter. args must not be null.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "STORED_VALUE_CARD_DESCRIPTOR")       return true;
            else                                                        return false;
        }

        /// <summary>
        /// Field values come from source only, and ds is used just to resolve StringNumber.
        /// </summary>
        internal static DbStoredValueCardDescriptors Create(DataStoreClient ds, Int64 storedValueCardDescID, Object source)
        {
            DbStoredValueCardDescriptors                            dbObj = new DbStoredValueCardDescriptors();

            // A null source or any other record type throws DataStoreFailedException with
            // PartNotFound.
            if (source is STORED_VALUE_CARD_DESCRIPTOR)
            {
                STORED_VALUE_CARD_DESCRIPTOR                        rec = (STORED_VALUE_CARD_DESCRIPTOR)source;

                dbObj.StoredValueCardDescID                     = new DbKey.StoredValueCardDescID(rec.StoredValueCardDescID);
                dbObj.StoredValueCardID                         = new DbKey.StoredValueCardID(rec.StoredValueCardID);
                dbObj.DescType                                  = rec.DescType;
                dbObj.LineNumber                                = rec.LineNumber;
                // The data store is passed along so the entry can be resolved from the row's
                // string ID.
                dbObj.StringNumber.Initialize(ds,rec.StringNumberID);       // StringNumber
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "STORED_VALUE_CARD_DESCRIPTOR", RawFileType.STORED_VALUE_CARD_DESCRIPTOR);

            return dbObj;
        }
    }

    /// <summary>
    /// Holds the card's own columns plus its descriptor rows, which Create loads as a second step
    /// after the card record.
    /// </summary>
    public class DbStoredValueCard : DbRecordBase
    {
        public  DbKey.StoredValueCardID                                 StoredValueCardID;
        public  DbKey.HierStrucID                                       HierStrucID;
        public  Int32                                                   ObjectNumber;
        public  DbKey.InterfaceID                                       InterfaceID;
        /// <summary>
        /// Each field from here to OtherReceipts mirrors the STORED_VALUE_CARD column of the same
        /// name and width. Changing a column type means changing both the field and its assignment
        /// in Create.
        /// </summary>
        public  Int16                                                   IssueType;
        public  Int64                                                   IssueItem;
        public  Int16                                                   IssuePointsType;
        public  Int64                                                   IssuePointsItem;
        public  Int32                                                   IssueReceipts;
        public  Int16                                                   ActivateType;
        public  Int64                                                   ActivateItem;
        public  Int32                                                   ActivateReceipts;
        public  Int16                                                   ReloadType;
        public  Int64                                                   ReloadItem;
        public  Int32                                                   ReloadReceipts;
        public  Int64                                                   RedeemItem;
        public  Int64                                                   RedeemPointsItem;
        public  Int32                                                   RedeemReceipts;
        public  Int32                                                   RedeemAuthReceipts;
        public  Int64                                                   CashOutItem;
        public  Int16                                                   CouponType;
        public  Int64                                                   CouponItem;
        public  Int16                                                   OtherType;
        public  Int64                                                   IssueOtherItem;
        public  Int64                                                   ActivateOtherItem;
        public  Int64                                                   ReloadOtherItem;
        public  Int32                                                   OtherReceipts;
        /// <summary>
        /// Create replaces this list, so the initializer only matters for objects made without
        /// Create.
        /// </summary>
        public  List<DbStoredValueCardDescriptors>                      Descriptors         = new List<DbStoredValueCardDescriptors>();

        /// <summary>
        /// Returns true for the card file and also for the descriptor file, because Create reads
        /// rows from both.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "STORED_VALUE_CARD")              return true;
            if (args.ToUpper() == "STORED_VALUE_CARD_DESCRIPTOR")   return true;
            return false;
        }

        /// <summary>
        /// The object number comes straight from the record. No name override is given here, so
        /// DbRecordBase decides name support.
        /// </summary>
        public override Int32                                       GetObjectNumber()           { return this.ObjectNumber; }
        public override Boolean                                     SupportsObjectNumber()      { return true; }


        /// <summary>
        /// storedValueCardID, an Int32, is the value used to find descriptor rows, while the card's
        /// key comes from source. Both must refer to the same card, or another card's descriptors
        /// get attached.
        /// </summary>
        internal static DbStoredValueCard Create(DataStoreClient ds, Int32 storedValueCardID, Object source)
        {
            DbStoredValueCard                           dbObj = new DbStoredValueCard();

            // The type check runs before the descriptor lookup, so a bad source fails without
            // reading descriptor data.
            if (source is STORED_VALUE_CARD)
            {
                STORED_VALUE_CARD                       rec = (STORED_VALUE_CARD)source;

                dbObj.StoredValueCardID                 = new DbKey.StoredValueCardID(rec.StoredValueCardID);
                dbObj.HierStrucID                       = new DbKey.HierStrucID(rec.HierStrucID);
                dbObj.ObjectNumber                      = rec.ObjectNumber;
                // InterfaceID is wrapped in a DbKey like the other ID columns. The Type, Item and
                // Receipts values stay plain numbers.
                dbObj.InterfaceID                       = new DbKey.InterfaceID(rec.InterfaceID);
                dbObj.IssueType                         = rec.IssueType;
                dbObj.IssueItem                         = rec.IssueItem;
                dbObj.IssuePointsType                   = rec.IssuePointsType;
                dbObj.IssuePointsItem                   = rec.IssuePointsItem;
                dbObj.IssueReceipts                     = rec.IssueReceipts;
                dbObj.ActivateType                      = rec.ActivateType;
                dbObj.ActivateItem                      = rec.ActivateItem;
                dbObj.ActivateReceipts                  = rec.ActivateReceipts;
                dbObj.ReloadType                        = rec.ReloadType;
                dbObj.ReloadItem                        = rec.ReloadItem;
                dbObj.ReloadReceipts                    = rec.ReloadReceipts;
                dbObj.RedeemItem                        = rec.RedeemItem;
                dbObj.RedeemPointsItem                  = rec.RedeemPointsItem;
                dbObj.RedeemReceipts                    = rec.RedeemReceipts;
                dbObj.RedeemAuthReceipts                = rec.RedeemAuthReceipts;
                dbObj.CashOutItem                       = rec.CashOutItem;
                dbObj.CouponType                        = rec.CouponType;
                dbObj.CouponItem                        = rec.CouponItem;
                dbObj.OtherType                         = rec.OtherType;
                dbObj.IssueOtherItem                    = rec.IssueOtherItem;
                dbObj.ActivateOtherItem                 = rec.ActivateOtherItem;
                dbObj.ReloadOtherItem                   = rec.ReloadOtherItem;
                dbObj.OtherReceipts                     = rec.OtherReceipts;
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "STORED_VALUE_CARD", RawFileType.STORED_VALUE_CARD);
    
            // Load all Descriptors
            List<STORED_VALUE_CARD_DESCRIPTOR>  descriptorList = ds.Find_STORED_VALUE_CARD_DESCRIPTOR_List_By_StoredValueCardID(storedValueCardID);

            // A new list is made on each call, and zero matching rows leave the card with no
            // descriptors.
            dbObj.Descriptors = new List<DbStoredValueCardDescriptors>();
            foreach (STORED_VALUE_CARD_DESCRIPTOR rec in descriptorList)
            {
                //  Create and fill in the child members
                DbStoredValueCardDescriptors    childObj = new DbStoredValueCardDescriptors();
                // The child is added before it is filled. The list holds the reference, so the
                // later assignments still show through it.
                dbObj.Descriptors.Add(childObj);

                // This is the same mapping as DbStoredValueCardDescriptors.Create, and a change to
                // either must be made in both.
                childObj.StoredValueCardDescID          = new DbKey.StoredValueCardDescID(rec.StoredValueCardDescID);
                childObj.StoredValueCardID              = new DbKey.StoredValueCardID(rec.StoredValueCardID);
                childObj.DescType                       = rec.DescType;
                childObj.LineNumber                     = rec.LineNumber;
                // Each descriptor resolves its own string through the data store, with one
                // Initialize call per row.
                childObj.StringNumber.Initialize(ds,rec.StringNumberID);       // StringNumber
            }

            return dbObj;
            }
    }
}
