/*
 * Loads the delivery, takeout and curbside settings for one hierarchy node from DTO_PARAMETER by
 * HierStrucID. The settings are three order-type indexes and a one-bit option word read through
 * Option1.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Interop;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRvcDTOParameter : DbRecordBase
    {
        public DbKey.DTOParamID DTOParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// One-bit default. Option1 tests bit 1, and Create swaps in the stored bits when a row is
        /// found.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public int DeliveryOrdTypeIndex;
        public int TakeoutOrdTypeIndex;
        public int CurbsideOrdTypeIndex;

        public bool Option1 { get { return (OptionBits.CheckBit(1)); } }

        public static bool ReferencesFile(string args)
        {
            return args.ToUpper() == "DTO_PARAMETER";
        }

        // Create and populate a DbRvcDTOParameter object
        internal static DbRvcDTOParameter Create(DataStoreClient ds, long id, Object source)
        {
            DbRvcDTOParameter dtoParameter = new DbRvcDTOParameter();

            // The id is used as the HierStrucID, and source is unused. A missing row leaves the
            // fields at their defaults instead of throwing.
            DTO_PARAMETER rawRecord = ds.Find_DTO_PARAMETER_By_HierStrucID(id);

            if (rawRecord != null)
            {
                dtoParameter.DTOParamID = new DbKey.DTOParamID(rawRecord.DTOParamID);
                dtoParameter.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                dtoParameter.OptionBits = new Bits(rawRecord.OptionBits);
                dtoParameter.DeliveryOrdTypeIndex = rawRecord.DeliveryOrdTypeIndex;
                dtoParameter.TakeoutOrdTypeIndex = rawRecord.TakeoutOrdTypeIndex;
                dtoParameter.CurbsideOrdTypeIndex = rawRecord.CurbsideOrdTypeIndex;
            }

            return dtoParameter;
        }
    }
}
