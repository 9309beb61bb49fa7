using System;
using Elmetor.PosCore.DataStore.DbRecords;

namespace  Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// Run-time data attached to a discount: employee meal info, detail link and a reference label.
    /// </summary>
    public class DEDscRunTimeData
    {
        // Employee meal discounts
        public DbKey.EmployeeID MealEmplId;

        public long MealEmplObjNum;

        public int DetailLink = 0;

        /// <summary>
        /// Empty, not null, by default.
        /// </summary>
        public string RefNum = String.Empty;           // Ref num used to display the name of the line item.. Seat# or Table#
    }
}
