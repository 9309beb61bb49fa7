/*
 * Turns a tender media record into a guest-check line. A tax-exempt tax line shown on a display
 * device is named with the standard tax caption. A charged tip that has a tip service is added to
 * the name as extra lines giving the service name, the amount and, when known, the percentage. The
 * amount column leaves that tip out.
 */
using System.Text;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Common;
using Elmetor.Ops;
using System.Globalization;

namespace Elmetor.PosCore.Checks
{
    public class TenderSortedDetail : SortedDetailBase
    {
        public TenderSortedDetail(DbTenderMediaDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, NumberFormatInfo numinfo, bool displayDevice): base(numinfo)
        {
            Init(item);

            // FormatTaxExemptLine stays false unless a reference entry with sub-type 6 is found;
            // it is then true only when the line is not a service total.
            if (item.TaxExempt && !item.IsTaxExemptCoupon)
            {
                // Only want to for tax exempt lines that are tax lines not the service level lines
                foreach (DbReferenceDetail detail in item.ReferenceEntries)
                {
                    // find the amount input reference number
                    if (detail.SubTypeNum == 6)
                    {
                        // its a tax
                        FormatTaxExemptLine = !item.IsServiceTotal();
                        break;
                    }
                }
            }
            if (FormatTaxExemptLine && displayDevice && !item.IsServiceTotal())
            {
                // Use the default journal & guest check tax description - "TAX"
                Name = new DbStringEntry(Text.PosCoreTransText.Text.GetString(PosCoreText.EPrintingIds.CHECK_TAX));
            }
            else
            {
                Name = item.Name;
            }

            // For example, a Total of 25.00 with a ChargeTip of 3.00 shows 22.00, because the tip
            // is printed in the name instead.
            decimal totalExclTip = item.Total - item.ChargeTip;

            BaseCurrencyDP = baseCurrencyDp;
            if (item.ChargeTip != decimal.Zero && item.ChargeTipServiceDef != null)
            {
                var tipAmtString = new FixedString(CurrencyToString(item.ChargeTip));
                FixedString tipText = new FixedString("{0}\r\n{1}: {2}");
                object[] tipArgs = { Name, item.ChargeTipServiceDef.Name, tipAmtString };

                decimal tipPercent;
                // When a percentage is available, the format gains a fourth line that carries it.
                if(item.GetChargeTipPercentage(out tipPercent))
                {
                    tipText = new FixedString("{0}\r\n{1}: {2}\r\n{3}");
                    tipArgs = new object[] {
                                         Name, 
                                         item.ChargeTipServiceDef.Name, 
                                         tipAmtString,
                                         tipPercent.PercentageToString(NumFmtinfo)};
                }

                // The earlier Name is the first argument, so the tip lines print beneath the
                // tender or tax caption.
                Name = new TranslatableFormatter(tipText, tipArgs);
            }

            DetailTypeSortOrder = TypeSortOrder.Tender;

            FormattedCount = item.SalesCount.ToString();

            FormattedAmount = CurrencyToString(totalExclTip);

            NoConsolidation = true;

            if (overrider != null)
            {
                overrider.Invoke(item, this);
            }

            DetailList.Add(item);
        }

        /// <summary>
        /// Without a display device the tax caption is never used, so tax-exempt lines keep the
        /// tender name.
        /// </summary>
        public TenderSortedDetail(DbTenderMediaDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, NumberFormatInfo numinfo)
            : this(item, baseCurrencyDp, overrider, numinfo, false)
        {
        }

        public bool FormatTaxExemptLine { get; set; }
    }
}
