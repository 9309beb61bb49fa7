/*
 * Holds a set of decimal totals and a cover count: three lists of 16 slots and one list of 64 tax
 * slots, each filled with zeros by the constructor, plus single decimal totals. All of them are
 * exposed through read/write properties.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Common.Classes {
    public class PmsItmzrs {
        const Int32 NUM_SLS_ITMZRS = 16;
        const Int32 NUM_TAX_TABLES = 64;
        Int32 PmsCovCnt;
        Decimal PmsChgTip = 0.0m;
        /// <summary>
        /// The capacity argument only reserves room; the constructor's zero fills are what make
        /// indexes 0 to 15 usable.
        /// </summary>
        List<decimal> PmsSlsItmzr = new List<decimal>(NUM_SLS_ITMZRS);
        List<decimal> PmsDscSlsItmzr = new List<decimal>(NUM_SLS_ITMZRS);
        List<decimal> PmsTotDscItmzr = new List<decimal>(NUM_SLS_ITMZRS);
        List<decimal> PmsTaxItmzr = new List<decimal>(NUM_TAX_TABLES);
        Decimal PmsDscItmzr = 0.0m;
        Decimal PmsSvcItmzr = 0.0m;
        Decimal PmsAsvcItmzr = 0.0m;
        Decimal PmsPostedSvcItmzr = 0.0m;

        public PmsItmzrs() {
            for (int i = 0; i < NUM_SLS_ITMZRS; i++) {
                PmsSlsItmzr.Add(0.0m);
                PmsDscSlsItmzr.Add(0.0m);
                PmsTotDscItmzr.Add(0.0m);
            }
            for (int i = 0; i < NUM_TAX_TABLES; i++) {
                PmsTaxItmzr.Add(0.0m);
            }
        }
        
        public Int32 CoverCount { get => PmsCovCnt; set => PmsCovCnt = value; }
        public Decimal ChargeTip { get => PmsChgTip; set => PmsChgTip = value; }
        /// <summary>
        /// The getters hand out the stored list itself, so changes made by a caller show up here.
        /// The setters accept a list of any length, including null.
        /// </summary>
        public List<decimal> SalesItemizers { get => PmsSlsItmzr; set => PmsSlsItmzr = value; }
        public List<decimal> DiscountSalesItemizer { get => PmsDscSlsItmzr; set => PmsDscSlsItmzr = value; }
        public List<decimal> TotalDiscountItemizer { get => PmsTotDscItmzr; set => PmsTotDscItmzr = value; }
        public List<decimal> TaxItemizer { get => PmsTaxItmzr; set => PmsTaxItmzr = value; }
        public Decimal DiscountItemizer { get => PmsDscItmzr; set => PmsDscItmzr = value; }
        public Decimal ServiceChargeItemizer { get => PmsSvcItmzr; set => PmsSvcItmzr = value; }
        public Decimal AutoServiceChargeItemizer { get => PmsAsvcItmzr; set => PmsAsvcItmzr = value; }
        public Decimal PostedServiceChargeItemizer { get => PmsPostedSvcItmzr; set => PmsPostedSvcItmzr = value; }
    }
}
