/*
 * Turns one raw dining table status definition row into a typed record. Create checks the source
 * type, wraps each raw ID in its DbKey type, resolves the name through the data store and copies
 * the display overrides and option bits. The two bit properties read OptionBits as Create left it.
 * ReferencesFile reports the raw file name this record depends on, and ReloadFile asks the data
 * store client to reload a file by name.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiningTableStatusDef : DbRecordBase
    {
        #region KEYS
        public DbKey.DiningTableStatusDefID DiningTableStatusDefID;
        public DbKey.DiningTableStatusDefSetID DiningTableStatusDefSetID;
        #endregion KEYS
        #region DETAILS
        public DbStringEntry Name;
        public int StatusDefIndex;
        public DbKey.HierStrucID HierStrucID;
        public String ObjectKey;
        public String OverrideImageName;
        public String OverrideColor;
        public String OverrideFgndColor;
        #endregion DETAILS

        #region BITS
        /// <summary>
        /// This default holds only for instances built some other way; Create replaces it with a
        /// new Bits made from the raw row's OptionBits.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        #endregion BITS

        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("DINING_TABLE_STATUS");
        }

              #region CUSTOM_BITS
        /// <summary>
        /// Reads bit 1 of OptionBits, so it reflects the raw row's option value as loaded by
        /// Create.
        /// </summary>
        public bool StretchImage
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool ShowTextHorizontally
        {
            get { return OptionBits.CheckBit(2); }
        }

        #endregion CUSTOM_BITS

        #region CUSTOM_METHODS 

        /// <summary>
        /// The match ignores case because args is upper-cased first. args must not be null, since
        /// ToUpper is called on it directly.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DINING_TABLE_STATUS_DEF") { return true; }


            return false;
        }

        #endregion CUSTOM_METHODS

        #region REQUIRED_DBRECORD_METHODS
        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
        #endregion REQUIRED_DBRECORD_METHODS

        #region CREATE

        #region CREATE_FROM_EGATEWAY
        internal static DbDiningTableStatusDef Create(Elmetor.PosCore.DataStore.DataStoreClient ds, int diningTableStatusDefID, Object source)
        {
            DbDiningTableStatusDef newRec = new DbDiningTableStatusDef();

            // A null source also fails the is test, so it takes the throw branch instead of
            // yielding an empty record.
            if (source is DINING_TABLE_STATUS_DEF)
            {
                DINING_TABLE_STATUS_DEF raw = (DINING_TABLE_STATUS_DEF)source;
                newRec.DiningTableStatusDefID = new DbKey.DiningTableStatusDefID(raw.DiningTableStatusDefID);
                newRec.DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID(raw.DiningTableStatusDefSetID);
                // The name is resolved through the data store from the raw NameID rather than
                // copied as text.
                newRec.Name.Initialize(ds, raw.NameID);
                newRec.StatusDefIndex = raw.StatusDefIndex;
                newRec.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newRec.ObjectKey = raw.ObjectKey;
                newRec.OverrideImageName = raw.OverrideImageName;
                newRec.OverrideColor = raw.OverrideColor;
                newRec.OptionBits = new Bits(raw.OptionBits);
                newRec.OverrideFgndColor = raw.OverrideFgndColor;
            }
            else
            {
                throw new Elmetor.PosCore.DataStore.DataStoreFailedException(Elmetor.PosCore.DataStore.DataStoreStatus.PartNotFound, "DINING_TABLE_STATUS_DEF", Elmetor.PosCore.DataStore.RawFileType.DINING_TABLE_STATUS_DEF);
            }
            return newRec;
        }
 #endregion CREATE_FROM_EGATEWAY


        #endregion CREATE

    }
}
