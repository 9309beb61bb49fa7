/*
 * Turns a deposit record into a guest-check line: the constructor sets a translated caption that
 * carries the deposit id, leaves the count and amount blank, puts the line in the deposit sort
 * group and marks it as never consolidated.
 */
using System.Text;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using Elmetor.Ops;
using System.Globalization;

namespace Elmetor.PosCore.Checks
{
    public class DepositSortedDetail : SortedDetailBase
    {
        public DepositSortedDetail(DbDepositDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, NumberFormatInfo numinfo, int languageId)
            : base(numinfo)
        {
            Init(item);

            Name = new FixedString(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(PosCoreText.EPrintingIds.CHECK_DEPOSIT, languageId), item.Data.mDepositId));

            BaseCurrencyDP = baseCurrencyDp;

            DetailTypeSortOrder = TypeSortOrder.DepositData;

            this.FormattedCount = string.Empty;

            this.FormattedAmount = string.Empty;

            NoConsolidation = true;

            if (overrider != null)
            {
                // This runs last, so an override can replace any of the defaults set above.
                overrider.Invoke(item, this);
            }

            DetailList.Add(item);
        }
    }
}
