/*
 * Turns one raw CM_RECEPTACLE row into a typed receptacle record holding keys, object number,
 * name, receptacle type and location codes, a template object number, option bits and a starting
 * amount. Create does the copy and Deactivated reads option bit 1. The DbRecordBase overrides
 * expose the object number and name.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_RECEPTACLE RVC DB record.
    /// </summary>
    public class DbCmReceptacle : DbRecordBase
    {
        public DbKey.CmReceptacleID CmReceptacleID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Type and Location are kept as raw byte codes; no mapping to meanings happens here.
        /// </summary>
        public byte CmReceptacleType;
        /// <summary>
        /// Links to a template by object number rather than by DbKey, so callers resolve it with a
        /// separate lookup.
        /// </summary>
        public int CmReceptacleTemplateObjNum;
        public byte Location;
        public Bits OptionBits = new Bits(1);
        /// <summary>
        /// Copied as a decimal straight from the row, with no rounding or range check.
        /// </summary>
        public decimal StartAmount;

        public bool Deactivated                                 { get { return OptionBits.CheckBit(1); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_RECEPTACLE") return true;
            return false;
        }
        #region DbRecordBase Overrides
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }
        public override bool SupportsObjectNumber()
        {
            return true;
        }
        public override DbStringEntry GetName()
        {
            return Name;
        }
        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Only a RawRecords.CM_RECEPTACLE source is mapped; null or any other type throws
        /// DataStoreFailedException with PartNotFound for the CM_RECEPTACLE file.
        /// </summary>
        internal static DbCmReceptacle Create(DataStoreClient ds, long cmReceptacleID, object source)
        {
            DbCmReceptacle result = new DbCmReceptacle();
            if (source is RawRecords.CM_RECEPTACLE)
            {
                RawRecords.CM_RECEPTACLE rec = (RawRecords.CM_RECEPTACLE)source;
                result.CmReceptacleID = new DbKey.CmReceptacleID(rec.CmReceptacleID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.Name.Initialize(ds, rec.NameID);
                result.CmReceptacleType = rec.CmReceptacleType;
                result.CmReceptacleTemplateObjNum = rec.CmReceptacleTemplateObjNum;
                result.Location = rec.Location;
                result.OptionBits = new Bits(rec.OptionBits);
                result.StartAmount = rec.StartAmount;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_RECEPTACLE", RawFileType.CM_RECEPTACLE);
            }
            return result;
        }
    }
}
