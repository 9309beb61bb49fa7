using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DiscountEngine;
using PosCoreHost;
using Xunit;

namespace PosCore.Tests
{
    /// <summary>Rules under the jobs: combination pricing in the discount engine, and sorting and consolidating check detail.</summary>
    [Collection("PosCore")]
    public class PosCoreCheckRulesTests
    {
        private static Lazy<DataStoreClient> Ds => PosCoreJobsTests.Ds;

        private static int s_link;

        /// <summary>A menu item as the workstation rings it: priced from the menu (preset), with its own detail link.</summary>
        private static DbMenuItemDetail Item(int number, int seat, short printGroup, decimal price)
        {
            var mi = new DbMenuItemDetail { Name = new DbStringEntry("Item " + number), MiObjNum = number, MenuItemDefID = new DbKey.MenuItemDefID(number), SalesCount = 1, Total = price,
                SlsItmzrIndex = 1, SubMenuLvlIndex = 1, Seat = seat, PrintGroup = printGroup, DetailLink = ++s_link };
            mi.Preset = true;
            return mi;
        }

        /// <summary>Runs the discount engine with one combination: any two items of the configured group 30 for the given price.</summary>
        private static DEResults Combination(decimal price, params decimal[] prices)
        {
            var check = new GuestCheck();
            foreach (decimal p in prices) check.Detail.AddParentItem(Item(1001, 1, 0, p));
            var configured = Ds.Value.ReadDiscountByNum(10);
            var combo = new DbDiscount { ObjectNumber = 11, Name = configured.Name, Enabled = true, RvcGroupMask = "1", MainLevels = configured.MainLevels, SubLevels = configured.SubLevels,
                RuleType = DiscountAutoRule.CombinationPricing, AwardType = DiscountAutoAward.AmountOff, Amount = price, Priority = 1,
                TriggerMenuItemGroupObjNum = 30, TriggerMenuItemGroupObjNum2 = 30 };
            return Check.Discounts(Ds.Value, check, combo);
        }

        /// <summary>12.50 and 4.25 for 10.00: 6.75 off, spread over the two items by price.</summary>
        [Fact]
        public void Combination_pricing_prices_the_set_and_spreads_the_difference()
        {
            var d = Combination(10m, 12.50m, 4.25m).Discount.Single();
            Assert.Equal((11, 6.75m), (d.DiscountDef.ObjectNumber, d.DiscountTotal));
            Assert.Equal(new[] { 5.04m, 1.71m }, d.MenuItems.Select(m => m.DiscountTotal));
        }

        /// <summary>One item cannot fill both places of the set; a set price at or over the items' total awards nothing.</summary>
        [Theory]
        [InlineData(10, new[] { 12.50 })]
        [InlineData(20, new[] { 12.50, 4.25 })]
        public void Combination_pricing_awards_nothing(double price, double[] prices)
        {
            Assert.Empty(Combination((decimal)price, prices.Select(p => (decimal)p).ToArray()).Discount);
        }

        /// <summary>Sorts and consolidates the check for the guest check printer, as PrintGuestCheck does; sort code: (type + 1) >> 1, odd consolidates.</summary>
        [Theory]
        [InlineData(2, new[] { "1 x 1002 seat 1 4.25", "1 x 1001 seat 1 12.50", "1 x 1001 seat 2 12.50", "1 x 1001 seat 2 12.50" })]
        [InlineData(1, new[] { "1 x 1002 seat 1 4.25", "1 x 1001 seat 1 12.50", "2 x 1001 seat 2 25.00" })]
        [InlineData(3, new[] { "3 x 1001 seat 2 37.50", "1 x 1002 seat 1 4.25" })]
        public void Check_detail_is_sorted_by_seat_or_print_group_and_like_items_consolidated(int checkSort, string[] expected)
        {
            var check = new GuestCheck();
            check.Detail.AddParentItem(Item(1001, 2, 1, 12.50m));
            check.Detail.AddParentItem(Item(1002, 1, 2, 4.25m));
            check.Detail.AddParentItem(Item(1001, 2, 1, 12.50m));
            check.Detail.AddParentItem(Item(1001, 1, 1, 12.50m));
            var rvc = new DbRevenueCenterParameter();
            rvc.Format.CheckSort = checkSort;
            var parameters = new SortAndConsolidateParameters();
            parameters.SetForGuestCheck(rvc, false);
            List<SortedDetailBase> list;
            new CheckDetailSorter().Sort(parameters, check, null, 2, out list, CultureInfo.InvariantCulture.NumberFormat);
            Assert.Equal(expected, list.Select(d => $"{d.Count} x {((DbMenuItemDetail)d.DetailItem).MiObjNum} seat {d.Seat} {d.Amount}"));
        }
    }
}
