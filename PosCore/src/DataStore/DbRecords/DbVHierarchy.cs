/*
 * Turns a raw V_HIERARCHY row into a hierarchy record. The record holds the node's key, three
 * parent values, property and revenue centre numbers, an object number, a resolved name and a
 * hierarchy name.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbVHierarchy : DbRecordBase
    {
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Parent1 to Parent3 and PropHierStrucID stay plain longs, not DbKey wrappers. To compare
        /// them with a HierStrucID key, cast the key to long, as DbAssemblyConfig does with
        /// ContentDataID.
        /// </summary>
        [NonSerialized]
        public long Parent1;
        [NonSerialized]
        public long Parent2;
        [NonSerialized]
        public long Parent3;
        [NonSerialized]
        public long PropHierStrucID;
        [NonSerialized]
        public int PropertyID;
        [NonSerialized]
        public int RevCtrID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        /// <summary>
        /// HierName is the raw string copied as stored. Name is a separate entry resolved through
        /// the client from NameID.
        /// </summary>
        [NonSerialized]
        public string HierName;

        /// <summary>
        /// Matches V_HIERARCHY without regard to case; any other name, or null, returns false.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "V_HIERARCHY", true))
                return (true);
            return (false);
        }

        public override int GetObjectNumber()
        {
            return (ObjectNumber);
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound for a null or wrongly typed source.
        /// Otherwise it copies every column and resolves Name through ds.
        /// </summary>
        internal static DbVHierarchy Create(DataStoreClient ds, long hierStrucID, object source)
        {
            DbVHierarchy dbType = new DbVHierarchy();
            if (source is V_HIERARCHY)
            {
                V_HIERARCHY raw = (V_HIERARCHY)source;
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.Parent1 = raw.Parent1;
                dbType.Parent2 = raw.Parent2;
                dbType.Parent3 = raw.Parent3;
                dbType.PropHierStrucID = raw.PropHierStrucID;
                dbType.PropertyID = raw.PropertyID;
                dbType.RevCtrID = raw.RevCtrID;
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.Name.Initialize(ds,raw.NameID);
                dbType.HierName = raw.HierName;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "V_HIERARCHY", RawFileType.V_HIERARCHY);
            }
            return dbType;
        }

    }
}
