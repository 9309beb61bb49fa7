/*
 * Gathers the parameter records of one revenue center into one object, identified by its hierarchy
 * structure, unit and parent structure. Each parameter group is a separate Db record type embedded
 * as a field, and list-valued settings are held as lists or list types. ReferencesFile answers
 * true for one file name per group plus the hierarchy files. It therefore tells whether a named
 * file touches any part of this aggregate.
 */
#region

using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion
// ReSharper disable All

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRevenueCenterParameter : DbRecordBase
    {
        /// <summary>
        /// HierStrucID identifies this revenue center's structure, and ParentHierStrucID uses the
        /// same key type for its parent, so the two must not be swapped when they are filled.
        /// </summary>
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.HierUnitID HierUnitID = new DbKey.HierUnitID();
        public DbKey.HierStrucID ParentHierStrucID = new DbKey.HierStrucID();

        public DbStringEntry Name = new DbStringEntry(); // Link

        /// <summary>
        /// The group types whose code appears here, such as DbRvcTaxParameter and
        /// DbRvcCreditParameter, each carry their own HierStrucID. This class does not tie those
        /// keys to its own.
        /// </summary>
        public DbRvcHierarchyParameter General = new DbRvcHierarchyParameter(); // Link
        public DbRvcChargeTenderParameter ChargeTender = new DbRvcChargeTenderParameter(); // Link
        public DbRvcPostingParameter Posting = new DbRvcPostingParameter(); // Link
        public DbRvcFormatParameter Format = new DbRvcFormatParameter(); // Link
        public DbRvcAutofireParameter Autofire = new DbRvcAutofireParameter(); // Link
        public DbRvcConfirmParameter Confirm = new DbRvcConfirmParameter(); // Link
        public DbRvcTaxParameter Tax = new DbRvcTaxParameter(); // Link
        public DbRvcCreditParameter Credit = new DbRvcCreditParameter(); // Link
        public DbRvcTmsParameter Tms = new DbRvcTmsParameter(); // Link
        public DbRvcCheckNumberParameter CheckNumber = new DbRvcCheckNumberParameter(); // Link
        public DbRvcTaiwanGui TaiwanGui = new DbRvcTaiwanGui(); // Link
        public DbRvcDTOParameter DTO = new DbRvcDTOParameter(); // Link

        /// <summary>
        /// Order types, auto menu levels and serial numbers use collection types. Transfer centers
        /// and interface links are plain lists that start with no items.
        /// </summary>
        public RevenueCenterOrderTypes OrderTypes = new RevenueCenterOrderTypes(); // Link
        public AutoMenuLevels AutoMenuLevels = new AutoMenuLevels(); // Link
        public List<DbAddTransferRevenueCenter> AddTransferRevenueCenters = new List<DbAddTransferRevenueCenter>(); // Link
        public List<DbInterfaceLink> InterfaceLinks = new List<DbInterfaceLink>(); // Link
        public SerialNumberList SerialNumbers = new SerialNumberList(); // Link

        /// <summary>
        /// ObjectNumber starts at 0. Unlike DbCustomReport, this class does not override
        /// GetObjectNumber.
        /// </summary>
        public int ObjectNumber = 0;

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "HIERARCHY_STRUCTURE")
            {
                // HIERARCHY_STRUCTURE and HIERARCHY_UNIT cover the three key fields, and each
                // group field has its own file name below. Matching uses the upper-cased argument,
                // so mixed case is accepted.
                return true;
            }

            if (args.ToUpper() == "HIERARCHY_UNIT")
            {
                return true;
            }

            if (args.ToUpper() == "HIERARCHY_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "CHARGE_TENDER_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "POSTING_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "FORMAT_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "AUTOFIRE_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "CONFIRM_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "TAX_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "CREDIT_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "TMS_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "CHECK_NUMBER_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "TAIWAN_GUI")
            {
                return true;
            }

            if (args.ToUpper() == "DTO_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "ORDER_TYPE_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "AUTO_MENU_LEVEL")
            {
                return true;
            }

            if (args.ToUpper() == "ADD_TRANSFER_REVENUE_CENTER")
            {
                return true;
            }

            if (args.ToUpper() == "INTERFACE_LINK")
            {
                return true;
            }

            if (args.ToUpper() == "SERIAL_NUMBER")
            {
                return true;
            }

            // Any other name returns false. The checks are independent, so their order does not
            // change the result.
            return false;
        }
    }
}
