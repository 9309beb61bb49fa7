/*
 * Turns a raw KDS_BUMPBAR_BUTTON row into a bump bar button record. Each button carries the key of
 * its owning style, a scan code, a function number and a parameter string.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsBumpbarButton : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsBumpbarButtonID KdsBumpbarButtonID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Key of the owning bump bar style. DbKdsBumpbarStyle.Create gathers buttons by this value
        /// into its Buttons list.
        /// </summary>
        [NonSerialized]
        public DbKey.KdsBumpbarStyleID KdsBumpbarStyleID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public int ScancodeValue;
        [NonSerialized]
        public int KdsFunction;
        [NonSerialized]
        public string Parameters;

        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "KDS_BUMPBAR_BUTTON", true))
                return (true);
            return (false);
        }

        public override int GetObjectNumber()
        {
            return (ObjectNumber);
        }

        /// <summary>
        /// Unlike the style records, this class overrides neither GetName nor SupportsName, so name
        /// requests fall to DbRecordBase.
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Throws PartNotFound for a null or wrongly typed source. DbKdsBumpbarStyle.Create copies
        /// the same columns inline, so a column added here must be added there as well.
        /// </summary>
        internal static DbKdsBumpbarButton Create(DataStoreClient ds, long kdsBumpbarButtonID, object source)
        {
            DbKdsBumpbarButton dbType = new DbKdsBumpbarButton();
            if (source is KDS_BUMPBAR_BUTTON)
            {
                KDS_BUMPBAR_BUTTON raw = (KDS_BUMPBAR_BUTTON)source;
                dbType.KdsBumpbarButtonID = new DbKey.KdsBumpbarButtonID(raw.KdsBumpbarButtonID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.KdsBumpbarStyleID = new DbKey.KdsBumpbarStyleID(raw.KdsBumpbarStyleID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.ScancodeValue = raw.ScancodeValue;
                dbType.KdsFunction = raw.KdsFunction;
                dbType.Parameters = raw.Parameters;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_BUMPBAR_BUTTON", RawFileType.KDS_BUMPBAR_BUTTON);
            }
            return dbType;
        }

    }
}
