using System.Globalization;
using System.Text;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using Elmetor.Ops;

namespace Elmetor.PosCore.Checks
{
    public class ExtensibilityDataSortedDetail : SortedDetailBase
    {
        public ExtensibilityDataSortedDetail(DbExtensibilityDataDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, NumberFormatInfo numinfo)
            : base(numinfo)
        {
            Init(item);

            // A blank display name leaves Name null rather than an empty string.
            Name = null;

            BaseCurrencyDP = baseCurrencyDp;

            DetailTypeSortOrder = TypeSortOrder.ExtensibilityData;

            // Configurable details and check info lines are printed in the header area of the guest check,
            // so they are sorted as check info instead of being shown in the check body.
            if (item.ConfigurableDetail || item.IsCheckInfo)
            {
                DetailTypeSortOrder = TypeSortOrder.CheckInfo;
            }

            // A reversed authorization shows a count of -1 and a negated amount; a zero total
            // shows no amount at all, reversed or not.
            FormattedCount = (item.AuthReversed) ? "-1" : string.Empty;


            decimal extAmount = (item.AuthReversed) ? decimal.Negate(item.Total) : item.Total;
            FormattedAmount = (item.Total == decimal.Zero) ? string.Empty : CurrencyToString(extAmount);

            NoConsolidation = true;

            // Display / Print Description Text if configured
            if (!StringUtils.IsBlank(item.DisplayName))
            {
                // Add a suffix string if a hosted client returns they want their authorization to not automatically be reversed.
                string suffix = string.Empty;
                // The suffix is only added when a display name exists, since it is appended to
                // that name.
                if (item.AuthReversed)
                {
                    suffix = " " + PosCoreTransText.Text.GetString(PosCoreText.EJournalIds.DONOT_REVERSE_HOSTED_AUTH);
                }
                Name = new FixedString(item.DisplayName + suffix);
            }

            // The override runs after all defaults are set, so it can replace any of them.
            if (overrider != null)
            {
                overrider.Invoke(item, this);
            }

            DetailList.Add(item);
        }
    }
}
