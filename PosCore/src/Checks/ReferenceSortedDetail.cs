/*
 * Turns a reference record into a guest-check line that shows only its descriptor text, with a
 * blank count and amount, the reference sort group and no consolidation.
 */
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using System.Globalization;

namespace Elmetor.PosCore.Checks
{
    public class ReferenceSortedDetail : SortedDetailBase
    {
        public ReferenceSortedDetail(DbReferenceDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, NumberFormatInfo numinfo): base(numinfo)
        {
            Init(item);

            Name = new FixedString(item.Descriptor);

            BaseCurrencyDP = baseCurrencyDp;

            DetailTypeSortOrder = TypeSortOrder.Reference;

            this.FormattedCount = string.Empty;

            this.FormattedAmount = string.Empty;

            NoConsolidation = true;

            if (overrider != null)
            {
                // This runs after the defaults are set and before the record is added to
                // DetailList.
                overrider.Invoke(item, this);
            }

            DetailList.Add(item);
        }
    }
}
