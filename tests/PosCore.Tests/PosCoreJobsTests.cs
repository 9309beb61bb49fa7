/*
 * Tests the PosCore library against a configuration file opened through PosCoreHost's
 * Program.Open. It covers data-store reads, check totals and tax, discounts, guest check, SRM and
 * journal text, posting, SIM and Python scripts, extension loading, KDS lists, count sheets and
 * data distribution. Most tests ring the same check with Check.Ring: a 12.50 burger and a 4.25
 * soda under an 18% service charge and one 8.25% tax. So 16.75 in sales, 3.02 service charge,
 * 19.77 taxable, 1.63 tax and 21.40 due come up again and again. Ds shares one store for the
 * class; tests that need added or changed tables call Open, which writes a fresh file each time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Printing;
using Elmetor.PosCore.Text;
using PosCoreHost;
using Xunit;

namespace PosCore.Tests
{
    /// <summary>The data store stand-in keeps one store per settings, so these share one configuration file.</summary>
    [Collection("PosCore")]
    public class PosCoreJobsTests
    {
        /// <summary>
        /// Built once, on the first Ds.Value in any test, and then shared; the Guid in the file
        /// name keeps it apart from files written by Open.
        /// </summary>
        internal static readonly Lazy<DataStoreClient> Ds = new Lazy<DataStoreClient>(() =>
        {
            string file = Path.Combine(Path.GetTempPath(), "poscore-tests-" + Guid.NewGuid() + ".xml");
            // The configuration is written before Program.Open reads it; opening first would find
            // no file.
            Configuration.Write(file);
            return Program.Open(file);
        });

        /// <summary>A client over the test configuration with the tables that addTables adds or replaces.</summary>
        static DataStoreClient Open(Action<DataSet> addTables)
        {
            // A new Guid on each call gives each changed configuration its own file, and so its
            // own store.
            string file = Path.Combine(Path.GetTempPath(), "poscore-tests-" + Guid.NewGuid() + ".xml");
            Configuration.Write(file);
            var set = new DataSet();
            // The configuration is read into a DataSet so that addTables can add, replace or
            // remove tables before the file is written back.
            set.ReadXml(file);
            addTables(set);
            // WriteSchema keeps each column's type in the file, so Int64, Int16 and DateTime
            // columns come back typed when the store reads them.
            set.WriteXml(file, XmlWriteMode.WriteSchema);
            return Program.Open(file);
        }

        [Fact]
        public void DataStoreClient_reads_raw_rows_into_records()
        {
            var tax = Ds.Value.ReadTaxRecords().Single();
            // The one tax record: index 1, 8.25%, code T1.
            Assert.Equal((1, 0.0825m, "T1"), (tax.TaxIndex, tax.Percentage, tax.TaxCodes));
            var emp = Ds.Value.ReadEmployeeByNum(101);
            Assert.Equal("Ada Lovelace", emp.FirstName + " " + emp.LastName);
            var dsc = Ds.Value.ReadDiscountByNum(10);
            // Discount 10 is 10% off once the check reaches 15.00; the discount tests below rely
            // on both values.
            Assert.Equal((0.10m, 15m), (dsc.Percentage, dsc.TriggerTotal));
        }

        [Fact]
        public void Keyed_reads_answer_for_all_their_arguments_and_revenue_center()
        {
            // Each table gets two rows that differ in the key asked for, so a read that ignored
            // one of its arguments would return the wrong row in one of the two asserts.
            DataStoreClient ds = Open(set =>
            {
                Configuration.Table(set, "WS_HEU_ALG_CONFIG", "ConfigID:Int32 HierStrucID:Int32 WorkstationID:Int32 ConfigName:String ConfigValue:Int32",
                    new[] { new object[] { 1, 1, 1, "A", 10 }, new object[] { 2, 1, 1, "B", 20 } });
                Configuration.Table(set, "ORDER_TYPE_PARAMETER", "OrdTypParamID:Int32 HierStrucID:Int64 OptionBits:String - - TaxMask:String OrdTypeIndex:Int32 OtIsActive:Boolean OrderDeviceMask:String KdsHighlightSchemeID:Int32 OrderMethodObjNum:Int32 OverrideQuoteTime:Int32",
                    new[] { new object[] { 1, 1L, "0", 0, 0, "", 1, true, "", 0, 0, 0 }, new object[] { 2, 1L, "0", 0, 0, "", 2, true, "", 0, 0, 0 } });
                Configuration.Table(set, "ORDER_DEVICE", "OrderDeviceID:Int32 HierStrucID:Int64 OrdDvcIndex:Int16 HeaderID:Int64 OrdDvcType:Int16 SortType:Int16 MaxChitLines:Int16 OptionBits:String DeviceID:Int64 BackupDeviceID:Int64 RedirectOrderDeviceID:Int32 VduScreenConfig:Int16 VduOrderTimeout:Int32 VduOptionBits:String LangID:Int32 - - KdsOrderDeviceParamsID:Int64 PrimaryType:Int16 PrimaryID:Int64 BackupType:Int16 BackupID:Int64 - LineFeedsBeforeOrder:Int32 LineFeedsAfterOrder:Int32 DOMType:Int16 CustomName:String PmcRedirectOrderDeviceID:Int32 PmcOptionBits:String Lang2ID:Int32 Lang3ID:Int32 SecondaryBackupID:Int64 CondimentSortType:Int32 MenuItemPrintingType:Int32",
                    new[] { new object[] { 1, 1L, (short)1, 0L, (short)0, (short)0, (short)0, "0", 0L, 0L, 0, (short)0, 0, "0", 1, 0, 0, 0L, (short)0, 0L, (short)0, 0L, 0, 0, 0, (short)0, "", 0, "0", 1, 1, 0L, 0, 0 }, new object[] { 2, 1L, (short)2, 0L, (short)0, (short)0, (short)0, "0", 0L, 0L, 0, (short)0, 0, "0", 1, 0, 0, 0L, (short)0, 0L, (short)0, 0L, 0, 0, 0, (short)0, "", 0, "0", 1, 1, 0L, 0, 0 } });
                // The team's HierStrucID is 2, so it belongs to revenue center 2 only.
                Configuration.Table(set, "TEAM_DEF", "TeamID:Int32 HierStrucID:Int64 TeamNumber:Int32 TeamName:String ObjectNumber:Int32",
                    new[] { new object[] { 1, 2L, 7, "Patio", 70 } });
                // Row 1 has event type 2 and row 2 has event type 1, so id and type are crossed.
                Configuration.Table(set, "GROUP_EVENT_SUB_TYPE", "GroupEventSubTypeID:Int64 HierStrucID:Int64 ObjectNumber:Int32 NameID:Int64 GroupEventTypeID:Int64",
                    new object[] { 1L, 1L, 1, 0L, 2L }, new object[] { 2L, 1L, 2, 0L, 1L });
                // Ids and indexes are crossed: instance 1 has index 2 and currency 2, and instance
                // 2 has index 1 and currency 1.
                Configuration.Table(set, "CURRENCY_INSTANCE", "CurrInstID:Int32 CurrInstIndex:Int32 HierStrucID:Int64 OptionBits:String CurrencyID:Int32",
                    new object[] { 1, 2, 1L, "0", 2 }, new object[] { 2, 1, 1L, "0", 1 });
                // Timecard 1 belongs to employee 2 and timecard 2 to employee 1.
                Configuration.Table(set, "TIMECARD", "TimecardID:Int64 HierStrucID:Int64 EmployeeID:Int64 Status:String ActiveRate:Int32 BreakClockOut:DateTime PrintTime:DateTime PrintVersion:Int32 LineFind:Int32 Page:Int32 ClockStatus:Int32 JobCodeID:Int32",
                    new object[] { 1L, 1L, 2L, "", 0, DateTime.MinValue, DateTime.MinValue, 0, 0, 0, 0, 0 }, new object[] { 2L, 1L, 1L, "", 0, DateTime.MinValue, DateTime.MinValue, 0, 0, 0, 0, 0 });
            });

            Assert.Equal(10, ds.ReadPropertyWSConfig(1, 1, "A").ConfigValue);
            Assert.Equal(20, ds.ReadPropertyWSConfig(1, 1, "B").ConfigValue);
            Assert.Equal(1, ds.ReadOrderTypeParameterByHierAndIndex(new DbKey.HierStrucID(1), 1).OrdTypeIndex);
            Assert.Equal(2, ds.ReadOrderTypeParameterByHierAndIndex(new DbKey.HierStrucID(1), 2).OrdTypeIndex);
            Assert.Equal(1, ds.ReadOrderDeviceByHierAndIndex(new DbKey.HierStrucID(1), 1).OrdDvcIndex);
            Assert.Equal(2, ds.ReadOrderDeviceByHierAndIndex(new DbKey.HierStrucID(1), 2).OrdDvcIndex);
            // Team 7 is filtered by revenue center: center 1 gets null, center 2 gets the Patio
            // team.
            Assert.Null(ds.ReadTeamByObjectNumberFilteredPerRvc(7, 1));
            Assert.Equal("Patio", ds.ReadTeamByObjectNumberFilteredPerRvc(7, 2).TeamName);
            // Records already cached by their own ids, which equal the other key asked for.
            ds.ReadGroupEventSubTypeByID(new DbKey.GroupEventSubTypeID(1));
            ds.ReadCurrencyInstanceByID(new DbKey.CurrInstID(1));
            ds.ReadCurrencyInstanceByID(new DbKey.CurrInstID(2));
            ds.ReadEmployeeTimecard(new DbKey.EmployeeID(2));
            // Event type 1 must give row 2 (object 2), not the row with id 1 read just before.
            Assert.Equal(2, ds.ReadAllGroupEventSubTypes(new DbKey.GroupEventTypeID(1)).ObjectNumber);
            // Index 1 is currency instance 2, not the instance with id 1.
            Assert.Equal(1, ds.ReadCurrencyInstanceByIndex(1).CurrInstIndex);
            // Currency 2 is instance 1.
            Assert.Equal(2, (int)ds.ReadCurrencyInstanceByCurrencyID(new DbKey.CurrencyID(2)).CurrencyID);
            // Employee 1's timecard is timecard 2, whose EmployeeID is 1.
            Assert.Equal(1L, (long)ds.ReadEmployeeTimecard(new DbKey.EmployeeID(1)).EmployeeID);
        }

        [Fact]
        public void Records_carry_their_string_name_and_reservation_period_effectivity()
        {
            DataStoreClient ds = Open(set =>
            {
                // String number 4207 links this row to the text row below, which holds "Terrace"
                // in language 1.
                Configuration.Table(set, "STRING_NUMBERS", "StringNumberID:Int64 HierStrucID:Int64 FileNum:Int32 ObjectNumber:Int32 DefSequenceNum:Int32 PrSequenceNum:Int32 - PosRef:Int64",
                    new object[] { 4207L, 1L, 0, 1, 0, 0, 0, 0L });
                Configuration.Table(set, "STRING_TABLE", "StringID:Int64 StringNumberID:Int64 LangID:Int32 - - HierStrucID:Int64 PosRef:Int64 StringText:String",
                    new object[] { 1L, 4207L, 1, 0, 0, 1L, 0L, "Terrace" });
                // Seating limit 1 points to reservation period 1, which points to effectivity 3,
                // so a read has to follow both links.
                Configuration.Table(set, "GMS_SEATING_LIMIT", "SeatingLimitID:Int64 ReservationPeriodID:Int64 HierStrucID:Int64 TimeBegin:Int16 TimeEnd:Int16 Capacity:Int16 Quantity:Int16",
                    new object[] { 1L, 1L, 1L, (short)0, (short)0, (short)4, (short)1 });
                Configuration.Table(set, "GMS_RESERVATION_PERIOD", "ReservationPeriodID:Int64 HierStrucID:Int64 EffectivityID:Int64 ObjectNumber:Int32 NameID:Int64",
                    new object[] { 1L, 1L, 3L, 1, 0L });
                // The effectivity runs from the start to the end of 2000.
                Configuration.Table(set, "EFFECTIVITY", "EffectivityID:Int64 HierStrucID:Int64 StartDateTime:DateTime EndDateTime:DateTime ActiveStartTime:Int32 ActiveEndTime:Int32 RecurrenceDayOfWeek:String EffectivityComment:String",
                    new object[] { 3L, 1L, new DateTime(2000, 1, 1), new DateTime(2000, 12, 31), 0, 0, "1111111", "" });
            });

            Assert.Equal("Terrace", ds.ReadStringNumber(new DbKey.StringNumberID(4207)).StringNumber.GetText(1));
            DbEffectivity period = ds.ReadGMSSeatingLimitByID(0, new DbKey.SeatingLimitID(1)).ReservationPeriod.Effectivity;
            // A date inside 2000 is effective; the same day in 2001 is not.
            Assert.Equal((true, false), (period.IsEffective(new DateTime(2000, 6, 1)), period.IsEffective(new DateTime(2001, 6, 1))));
        }

        [Theory]
        [InlineData(999)]
        public void Missing_record_read_gives_null_and_ObjectNotFound(int number)
        {
            // Service charge 999 is not in the configuration: the read gives null, and the status
            // is kept on LastDataStoreResult rather than thrown.
            Assert.Null(Ds.Value.ReadServiceChargeByNum(number));
            Assert.Equal(DataStoreStatus.ObjectNotFound, Ds.Value.LastDataStoreResult.Status);
        }

        [Fact]
        public void Read_of_a_row_that_cannot_be_parsed_gives_null_and_Exception()
        {
            DataStoreClient ds = Open(set =>
            {
                // The service charge table is swapped for one with only three columns, too few for
                // a record to be built from its row.
                set.Tables.Remove("SERVICE_CHARGE");
                Configuration.Table(set, "SERVICE_CHARGE", "SvcChgID:Int32 HierStrucID:Int64 ObjectNumber:Int32", new object[] { 1, 1L, 5 });
            });

            Assert.Null(ds.ReadServiceChargeByNum(5));
            // A row that cannot be turned into a record gives null too, and the status (Exception)
            // tells it apart from a missing row.
            Assert.Equal(DataStoreStatus.Exception, ds.LastDataStoreResult.Status);
        }

        [Fact]
        public void Void_reason_unknown_to_the_revenue_center_leaves_the_reason_name()
        {
            ITranslatableString name = null;
            // Void reason 7 is not in revenue center 1, so the ref name is left as it was, here
            // null.
            DataStoreClient.GetReasonName(new DbKey.VoidReasonID(7), ref name, Ds.Value, 1);
            Assert.Null(name);
        }

        [Fact]
        public void BaseTotaler_totals_two_items_a_service_charge_and_add_on_tax()
        {
            var bt = Check.Total(Ds.Value, Check.Ring(Ds.Value));
            // Worked: 12.50 + 4.25 = 16.75; 18% of it is 3.015, rounded to 3.02; 19.77 of taxable
            // sales includes the service charge; 8.25% of 19.77 is 1.631, rounded to 1.63.
            Assert.Equal((16.75m, 3.02m, 19.77m, 1.63m), (bt.SalesTotal, bt.ServiceChargeTotal, bt.TaxableSales[0], bt.TaxTotal));
        }

        /// <summary>One 8.25% rate of each kind on the check of 16.75 in items and 3.02 service charge: add-on, inclusive (per item, taken out of taxable), VAT (on the check), breakpoint (19.67 after the free 0.10: 78 passes of 0.25 and two steps into the next).</summary>
        [Theory]
        [InlineData(ETaxType.FLAT, true, 1.63, 0, 19.77)]
        [InlineData(ETaxType.VAT, true, 1.50, 1.50, 18.27)]
        [InlineData(ETaxType.VAT, false, 1.51, 0, 19.77)]
        [InlineData(ETaxType.BPOINT, true, 1.58, 0, 19.77)]
        public void BaseTotaler_tax_kinds(ETaxType type, bool addOn, double tax, double inclusive, double taxable)
        {
            // The tax and currency settings are made here and not read from the store, so each
            // case sets only its own tax type.
            var tp = new DbTaxParameters();
            tp.Taxes.TaxRate[0].TaxType = type;
            tp.Taxes.TaxRate[0].Percentage = 0.0825m;
            // Option bit 1 is set for the rows marked addOn; with it, VAT is taken per item out of
            // the price.
            if (addOn) tp.ForeignOptionBits.SetBit(1);
            // Breakpoints: the first 0.10 free, then one cent at each of 0.10 and 0.15 more, repeating.
            tp.Taxes.TaxRate[0].TestSetBreakpoints(new[] { 10, 10, 15 }.Concat(new int[29]).ToArray());
            tp.Taxes.TaxRate[0].RepeatStartIndex = 2;
            tp.Taxes.TaxRate[0].RepeatEndIndex = 3;
            var currency = new DbCurrencyParameters();
            // A scale factor of 2 keeps amounts to two decimal places.
            currency.BaseCurrency.ScaleFactor = 2;
            var bt = new BaseTotals();
            new BaseTotaler(null, null, currency, tp).CalculateAllTransactionTotals(bt, Check.Ring(Ds.Value), 0);
            // Worked: flat tax is 19.77 × 0.0825 = 1.63. VAT on the check is 19.77 × 0.0825 /
            // 1.0825 = 1.5067, or 1.51. Per item it is 0.95 + 0.32 + 0.23 = 1.50, taken out of
            // taxable: 19.77 - 1.50 = 18.27.
            Assert.Equal(((decimal)tax, (decimal)inclusive, (decimal)taxable), (bt.Tax[0], bt.ItemInclusiveTaxTotal, bt.TaxableSales[0]));
        }

        /// <summary>Inclusive 8.25% per item: each item's own rate line holds its own tax, not the check's running tax.</summary>
        [Fact]
        public void BaseTotaler_gives_each_item_its_own_inclusive_tax()
        {
            var tp = new DbTaxParameters();
            tp.Taxes.TaxRate[0].TaxType = ETaxType.VAT;
            tp.Taxes.TaxRate[0].Percentage = 0.0825m;
            tp.ForeignOptionBits.SetBit(1);
            var currency = new DbCurrencyParameters();
            currency.BaseCurrency.ScaleFactor = 2;
            GuestCheck check = Check.Ring(Ds.Value);
            new BaseTotaler(null, null, currency, tp).CalculateAllTransactionTotals(new BaseTotals(), check, 0);
            // Worked: 12.50 × 0.0825 / 1.0825 = 0.9526, or 0.95; 4.25 gives 0.3239, or 0.32. Each
            // item keeps its own share, not a running sum.
            Assert.Equal(new[] { 0.95m, 0.32m }, check.Detail.GetMenuItemList().Select(m => m.TaxDataPerRate[0].Tax));
        }

        /// <summary>A serving period without a tax mask after one that switched rate 1 off leaves the item's rates as they are.</summary>
        [Fact]
        public void Serving_period_without_tax_mask_drops_the_previous_mask()
        {
            var period = new CurrentServingPeriod();
            // The mask starts with a 0 and has 63 ones after it, so CheckBit(1) reads that first
            // position as off.
            period.Set(new DbServingPeriod { TaxMask = "0" + new string('1', 63) });
            DbMenuItemDetail item = Check.Item(Ds.Value, 1001, "Burger", 12.50m);
            period.ApplyTaxMask(item);
            Assert.False(item.TaxEnabled.CheckBit(1));
            period.Set(new DbServingPeriod());
            // A new item is made because ApplyTaxMask already changed the first one; the second
            // period must leave the new item's rate 1 on.
            item = Check.Item(Ds.Value, 1001, "Burger", 12.50m);
            period.ApplyTaxMask(item);
            Assert.True(item.TaxEnabled.CheckBit(1));
        }

        /// <summary>A tax class whose TAX_CLASS_TAX rows name taxes 1 and 3 gives a mask with both bits.</summary>
        [Fact]
        public void TaxMask_of_a_tax_class_holds_every_listed_tax()
        {
            // The rows are built in memory with names and types that match TAX_CLASS_TAX, so the
            // mask can be built without a store file.
            var rows = new Elmetor.EGatewayHandlerCommon.BinaryDataSet("TAX_CLASS_TAX", new[] { "TaxClassTaxID", "HierStrucID", "TaxClassID", "-", "-", "TaxIndex" },
                new[] { typeof(int), typeof(long), typeof(int), typeof(int), typeof(int), typeof(short) });
            rows.AddRow(new object[] { 1, 1L, 1, 0, 0, (short)1 });
            rows.AddRow(new object[] { 2, 1L, 1, 0, 0, (short)3 });
            // The interceptor gives an empty tax list, so Initialize reads no tax records from a
            // store.
            var ds = new Elmetor.PosCore.Extensibility.DataStore.DataStoreClient { ReadTaxRecordsInterceptor = () => new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbTax>() };
            var mask = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.TaxMask();
            // Both rows name tax class 1; their TaxIndex values, 1 and 3, set bits 1 and 3 and
            // leave bit 2 clear.
            mask.Initialize(ds, null, new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS_TAX> { new Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS_TAX(rows, 0), new Elmetor.PosCore.Extensibility.DataStore.RawRecords.TAX_CLASS_TAX(rows, 1) });
            Assert.Equal((true, false, true), (mask.CheckBit(1), mask.CheckBit(2), mask.CheckBit(3)));
        }

        /// <summary>The untaxed check total 19.77 rounded half up to five cents, or to ten with round-to-nearest-0.</summary>
        [Theory]
        [InlineData(new[] { 4 }, -0.02)]
        [InlineData(new[] { 4, 5 }, 0.03)]
        public void BaseTotaler_rounds_the_total_due(int[] currencyBits, double rounding)
        {
            var currency = new DbCurrencyParameters();
            currency.BaseCurrency.ScaleFactor = 2;
            // The option bits are set one by one: bit 4 alone, then bits 4 and 5.
            foreach (int bit in currencyBits) currency.OptionBits.SetBit(bit);
            var bt = new BaseTotals();
            new BaseTotaler(null, null, currency, new DbTaxParameters()).CalculateAllTransactionTotals(bt, Check.Ring(Ds.Value), 0);
            // With no tax the amount due is 19.77. To five cents it becomes 19.75 (-0.02); to ten
            // cents it becomes 19.80 (+0.03).
            Assert.Equal((decimal)rounding, bt.RoundingTotal);
        }

        [Fact]
        public void DEProcessor_awards_the_total_threshold_discount_on_the_dearest_item()
        {
            var d = Check.Discounts(Ds.Value, Check.Ring(Ds.Value)).Discount.Single();
            // Worked: 16.75 reaches the 15.00 trigger, and 10% of the 12.50 burger is 1.25, on
            // that one item only.
            Assert.Equal((10, 1.25m, 1), (d.DiscountDef.ObjectNumber, d.DiscountTotal, d.MenuItems.Count));
        }

        [Fact]
        public void PrintGuestCheck_formats_the_guest_check_with_its_items_and_total_due()
        {
            var check = Check.Ring(Ds.Value);
            Check.Total(Ds.Value, check);
            // Each line is trimmed at the end so that padding to the print width does not affect
            // the compares.
            var lines = Check.Lines(Check.Print(Ds.Value, check)).Split('\n').Select(l => l.TrimEnd()).ToList();
            // The first line is the check employee's number and first name.
            Assert.Equal("101 Ada", lines[0]);
            // Assert.Subset checks only that these lines are present, not where they come.
            Assert.Subset(new HashSet<string>(lines), new HashSet<string> { " 1 Burger                    12.50", " 1 Soda                       4.25", "   Service 18.00%             3.02" });
            // The last line is the amount due: 19.77 + 1.63 = 21.40.
            Assert.Equal("21.40", lines.Last().Trim());
        }

        [Fact]
        public void QuebecSRM_string_carries_the_transaction_data_once_after_the_text()
        {
            var check = Check.Ring(Ds.Value);
            Check.Total(Ds.Value, check);
            // The SRM is built from the check with employee 101 set on it.
            check.CheckEmployee = Ds.Value.ReadEmployeeByNum(101);
            // The SRM text is parsed as XML so that its elements can be counted.
            var srm = System.Xml.Linq.XElement.Parse(new QuebecSRM(new PrintDefinitions { DS = Ds.Value, Check = check }, false).ToString());
            Assert.Single(srm.Descendants("donneesTrans"));
            // Under "trans" the elements come in this order, and the transaction data comes once,
            // after the text.
            Assert.Equal(new[] { "doc", "alignement", "donneesTrans" }, srm.Element("trans").Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void JournalFormatter_makes_the_check_image_entry_in_40_columns()
        {
            var check = Check.Ring(Ds.Value);
            Check.Total(Ds.Value, check);
            // The entry is split on newlines with empty lines dropped, and every line left must be
            // exactly 40 characters.
            string[] lines = Check.Journal(Ds.Value, check).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.All(lines, l => Assert.Equal(40, l.Length));
            // The fifth line is the burger, in the same layout as on the guest check.
            Assert.Equal(" 1 Burger                    12.50", lines[4].TrimEnd());
        }

        [Fact]
        public void PostTotals_posts_the_check_through_the_gateway_to_the_posting_service()
        {
            var check = Check.Ring(Ds.Value);
            Check.Total(Ds.Value, check);
            // Posting goes out for the totalled check.
            Assert.True(Check.Post(Ds.Value, check).IsSuccess);
            var held = Check.Posted(check);
            Assert.NotNull(held);
            // The posted record holds check number 1 and the 21.40 due.
            Assert.Equal((1, 21.40m), (held.mCheckNumber, held.mAmountDueTotal));
        }

        /// <summary>The total price threshold of 15.00: 12.50 alone stays under it, 12.50 and 4.25 reach it.</summary>
        [Theory]
        [InlineData(new[] { 12.50 }, 0)]
        [InlineData(new[] { 12.50, 4.25 }, 1)]
        public void DEProcessor_awards_only_at_the_trigger_total(double[] prices, int awarded)
        {
            // A new check is rung with item 1001 once for each price.
            var check = new GuestCheck();
            foreach (double price in prices) check.Detail.AddParentItem(Check.Item(Ds.Value, 1001, "Item", (decimal)price));
            // 12.50 alone is under 15.00; 12.50 + 4.25 = 16.75 reaches it and earns the one
            // discount.
            Assert.Equal(awarded, Check.Discounts(Ds.Value, check).Discount.Count);
        }

        [Fact]
        public void Sim_script_runs_an_event_and_sets_a_host_variable()
        {
            // The script output is read as text; the host variable and the result type both have
            // to show in it.
            string output = Sim.Run(Sim.Script, 1);
            Assert.Contains("hosttip = [2.5125]", output);
            Assert.Contains("ResultType = Success", output);
        }

        [Fact]
        public void Sim_syntax_error_is_reported_not_run()
        {
            // "if 1 = " has no right side, so the script must fail to parse instead of running to
            // Success.
            string output = Sim.Run("event inq : 1\n  if 1 = \nendevent\n", 1);
            Assert.Contains("exception:", output);
            Assert.DoesNotContain("ResultType = Success", output);
        }

        [Theory]
        [InlineData("x = \"abc")]
        [InlineData("x = {abc")]
        public void Sim_tokenizer_gives_an_invalid_token_for_text_unclosed_at_the_end(string text)
        {
            // The pointer is read token by token until AtEOF; text left open by a quote or brace
            // must end in an Invalid token rather than in a loop or an exception.
            var ptr = new Elmetor.PosCore.Extensibility.SIM.SimTextPtr(text);
            var types = new List<Elmetor.PosCore.Extensibility.SIM.SimTokenType>();
            while (!ptr.AtEOF)
                types.Add(ptr.GetNextToken().TokenType);
            Assert.Equal(Elmetor.PosCore.Extensibility.SIM.SimTokenType.Invalid, types.Last());
        }

        /// <summary>The posting flag is added to and taken from the caller's own data type, not written over it.</summary>
        [Fact]
        public void Extensibility_data_posting_flag_keeps_the_custom_data_type()
        {
            var info = new Elmetor.PosCore.Extensibility.Ops.ExtensibilityDataInfo(new DbExtensibilityDataDetail { Name = new DbStringEntry("App"), ExtensibilityDataType = "App.Data:1.00" });
            // Turning posting on adds the flag to the data type and keeps "App.Data:1.00" in it.
            info.PostToMyElmetor = true;
            Assert.Equal((true, true), (info.PostToMyElmetor, info.ExtensibilityDataType.Contains("App.Data:1.00")));
            info.PostToMyElmetor = false;
            // Turning it off restores exactly the data type given, with nothing left over.
            Assert.Equal("App.Data:1.00", info.ExtensibilityDataType);
        }

        [Fact]
        public void Menu_item_event_gives_the_item_its_sub_level()
        {
            // Both level indexes must come through from the item data to the event args.
            var args = new Elmetor.PosCore.Extensibility.Ops.OpsMenuItemEventArgs(new MenuItemInstanceData { MainLevelIndex = 1, SubLevelIndex = 2 }, true, null);
            Assert.Equal((1, 2), (args.MainLevelIndex, args.SubLevelIndex));
        }

        /// <summary>
        /// An extension whose Count handler is bound to "CountEvent" and counts each call,
        /// returning the default instruction.
        /// </summary>
        public class Counter : ExtensibilityAssemblyBase
        {
            public int Events;
            public Counter(IExecutionContext context) : base(context) { }
            [ExtensibilityEvent("CountEvent")]
            public EventProcessingInstruction Count(object sender, EventMonitorArgs args) { Events++; return default(EventProcessingInstruction); }
        }

        /// <summary>
        /// Keeps the last extension it created in App, so the test can read that extension's count.
        /// </summary>
        public class CounterFactory : IExtensibilityAssemblyFactory
        {
            public Counter App;
            public ExtensibilityAssemblyBase Create(IExecutionContext context) { return App = new Counter(context); }
            public void Destroy(ExtensibilityAssemblyBase app) { }
        }

        [Fact]
        public void Extension_reloaded_from_a_new_factory_gets_the_events()
        {
            ExecutionEnvironment env = ExecutionEnvironment.Create("ReloadTest", new Hashtable());
            CounterFactory first = new CounterFactory(), second = new CounterFactory();
            env.LoadFromFactory("counter", first);
            // Loading under the same name "counter" a second time replaces the first extension.
            env.LoadFromFactory("counter", second);
            env.RaiseEvent(null, new EventMonitorArgs("CountEvent"));
            // Only the extension from the second factory gets the raised event; the first sees
            // none.
            Assert.Equal((0, 1), (first.App.Events, second.App.Events));
        }

        [Fact]
        public void Python_script_runs_in_the_extension_host()
        {
            // The script writes its result to a temporary file, which the test then reads back.
            string file = Path.GetTempFileName();
            ExecutionEnvironment env = ExecutionEnvironment.Create("PyTest", new Hashtable());
            env.ExecutePythonScript(null, "py", "with open(r'" + file + "', 'w') as f: f.write('%.2f' % sum([12.5, 4.25]))", true);
            // The script sums 12.5 and 4.25 and writes it to two places, "16.75".
            Assert.Equal("16.75", File.ReadAllText(file));
        }

        [Fact]
        public void LineBuilder_places_text_left_and_right_in_columns()
        {
            // A 20-character line: "Burger" on the left and "12.50" right-aligned to column 20.
            var lb = new LineBuilder(20);
            lb.Add("Burger");
            lb.AddRight("12.50", 20);
            // Worked: 6 letters + 9 spaces + 5 characters = 20.
            Assert.Equal("Burger         12.50", lb.Get());
        }

        [Fact]
        public void KdsHelper_clear_removes_the_order_pending_on_every_device()
        {
            // The same order is pending on devices 1 and 2.
            KdsHelper.AddPendingKDSMessage(new KdsMessageInfo("order-7", 1, Elmetor.LES.EGateway.EMsgTypes.EMSG_KDS_NEW_ORDER_MSG));
            KdsHelper.AddPendingKDSMessage(new KdsMessageInfo("order-7", 2, Elmetor.LES.EGateway.EMsgTypes.EMSG_KDS_NEW_ORDER_MSG));
            KdsHelper.ClearMessageLists("order-7");
            // One clear by order id removes it from every device, so device 2 is clear too.
            Assert.False(KdsHelper.HaveFailedOrPendingKdsMessage("order-7", 2));
        }

        /// <summary>
        /// Opens the protected count-sheet formatting to the test and returns the printed body as
        /// text.
        /// </summary>
        private class CountSheet : CountSheetChit
        {
            /// <summary>
            /// The chit prints from the shared store in language 1, on an empty check with an empty
            /// header.
            /// </summary>
            public CountSheet(CountSheetChitData data) : base(new PrintDefinitions { DS = Ds.Value, Check = new GuestCheck(), LangId = 1 }, new ECMHeaderData(), data) { }
            /// <summary>
            /// The print attributes are set before the body is formatted.
            /// </summary>
            public string Body() { SetPrintAttributes(); FormatBody(); return Check.Lines(mPrintJob); }
        }

        /// <summary>A class counted 90 of an expected 100: its over/short lines give the expected 100 under the expected label and the variance -10 under the variance label.</summary>
        [Fact]
        public void Count_sheet_prints_the_expected_amount_under_its_own_label()
        {
            // Counted 90 against 100 expected, a variance of -10.
            var data = new CountSheetChitData("1", Ds.Value.ReadEmployeeByNum(101), new DbStringEntry("Till"), new CountTotal(90m, 100m, -10m, true, new DbStringEntry("")));
            data.ClassTotals.Add(new ClassTotal(new DbStringEntry("Cash"), 0m, 90m, 100m, -10m, new DbStringEntry("")));
            var lines = new CountSheet(data).Body().Split('\n').Select(l => l.Trim()).ToList();
            // The labels are taken from the library's language-1 text, so the lines are matched by
            // the text they print.
            Func<Enum, string> label = id => Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(id, 1);
            Assert.Contains(lines, l => l.StartsWith(label(Elmetor.Ops.PosCoreText.EECMCountSheetPrintingIds.ExpectedAmountLabel)) && l.EndsWith(" 100"));
            // The expected 100 must not turn up under the variance label.
            Assert.DoesNotContain(lines, l => l.StartsWith(label(Elmetor.Ops.PosCoreText.EECMCountSheetPrintingIds.VARIANCE)) && l.EndsWith(" 100"));
        }

        /// <summary>A table without lines prints its header as it would above a line of the same texts.</summary>
        [Fact]
        public void ECMPrintGroup_prints_the_header_of_a_table_without_lines()
        {
            // Builds a 40-column group with "Class" and "Qty" as the header and, when asked, one
            // line of the same texts, and returns the first line printed, the header.
            Func<bool, string> header = withLine =>
            {
                var group = new ECMPrintGroup(new LineBuilder(40), PrintJobDataLineAttribute.Normal);
                var line = new ECMPrintLine();
                foreach (string text in new[] { "Class", "Qty" })
                {
                    group.Header.Columns.Add(new ECMPrintColumn(text));
                    line.Columns.Add(new ECMPrintColumn(text));
                }
                if (withLine) group.PrintLines.Add(line);
                var printed = new List<string>();
                // Print calls back once for each line it prints, and each line is saved as text.
                group.Print((lb, attr) => printed.Add(lb.Get()));
                return printed[0];
            };
            Assert.Equal(header(true), header(false));
        }

        /// <summary>Settings of a local database whose revision tables are made only after the distribution objects started.</summary>
        static SimphonyUtilities.Settings.DatabaseSettings Revisions(out Action makeTables)
        {
            // Each call gets its own SQLite file, so the tests do not share revision rows.
            string file = Path.Combine(Path.GetTempPath(), "poscore-tdd-" + Guid.NewGuid() + ".db");
            var settings = new SimphonyUtilities.Settings.DatabaseSettings(SimphonyUtilities.Settings.DatabaseSettings.DatabaseAlias.Local, SimphonyUtilities.Common.DatabaseSourceType.SQLiteDatabase, "Data Source=" + file, "local", file);
            // The tables are made only when makeTables runs, so the caller can build the
            // distribution object first and have its load fail.
            makeTables = () =>
            {
                using (var conn = new EMC.Data.Sql.DatabaseConnection(settings))
                using (IDbCommand cmd = conn.Connection.CreateCommand())
                {
                    cmd.CommandText = "create table DATA_DIST_REVS (RevisionNumber integer primary key autoincrement, TransactionalDataType int, NotificationType int, OriginatingServiceID int, LogicalRecordID text);" +
                        " create table DATA_DIST_LOCAL_REVS (LocalRevisionID integer primary key autoincrement, TransactionalDataType int, LocalRevisionNumber bigint)";
                    cmd.ExecuteNonQuery();
                }
            };
            return settings;
        }

        /// <summary>A service that could not load its revisions at start gives no revision as current that it cannot hand out.</summary>
        [Fact]
        public void Distribution_service_that_failed_to_load_keeps_its_revision()
        {
            Action makeTables;
            // The service is built before the tables exist, so it cannot load its revisions.
            var service = new Elmetor.PosCore.TransDataDistribution.DataDistributionService(null, Revisions(out makeTables), null);
            makeTables();
            // One record is handed out after the tables exist.
            service.DistributeRecordByServiceID(Elmetor.PosCore.TransDataDistribution.TransactionalDataType.GMSData, Elmetor.TotalsPosting.CGwWksNotificationType.GW_NOTIF_QUEUE_NUM_ADDED, "A", 0);
            var request = new Elmetor.LES.EGateway.CGwTDDRequest { mTDDRequestData = new ArrayList { new Elmetor.LES.EGateway.CGwTDDRequestData { mTransactionDataType = (int)Elmetor.PosCore.TransDataDistribution.TransactionalDataType.GMSData } } };
            // The current revision stays 0, the one the service could load.
            Assert.Equal(0L, ((Elmetor.LES.EGateway.CGwTDDResponseData)service.GetDataForDistribution(request).mDistrubutionData[0]).mCurrentRevisionNumber);
        }

        /// <summary>A client that could not load its revisions at start lets a component register and deregister.</summary>
        [Fact]
        public void Distribution_client_that_failed_to_load_deregisters_a_component()
        {
            Action makeTables;
            // The client too is built before the tables exist.
            var client = new Elmetor.PosCore.TransDataDistribution.DataDistributionClient(1, Revisions(out makeTables), null, null);
            makeTables();
            client.RegisterForDataType(Elmetor.PosCore.TransDataDistribution.TransactionalDataType.GMSData, this);
            // The test passes if registering and deregistering this test class as the component
            // throws nothing.
            client.DeRegisterForDataType(Elmetor.PosCore.TransDataDistribution.TransactionalDataType.GMSData, this);
        }
    }
}
