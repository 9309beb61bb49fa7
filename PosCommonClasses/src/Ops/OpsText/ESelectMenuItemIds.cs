/*
 * Thirty-one ids numbered 0 to 30 in declaration order, from Title to InsufficientLevel; no member
 * sets its own value.
 */
using System;

namespace Elmetor.Ops.OpsText
{
    public enum ESelectMenuItemIds
    {
        Title,
        NumberColumn,
        NameColumn,
        SequenceColumn,
        SluColumn,
        ClassColumn,
        OutOfMenuItemColumn,
        CheckMIAvailabilityColumn,
        AvailableCountColumn,
        RvcLabel,
        NameLabel,
        SluLabel,
        MajorGroupLabel,
        FamilyGroupLabel,
        ClassLabel,
        FilterOptionsLabel,
        TotalMenuItemsLabel,
        DisplayedLabel,
        /// <summary>
        /// All is an ordinary position (18), not a value combining other members, because the enum
        /// has no Flags attribute.
        /// </summary>
        All,
        SaveChanges,
        DayOfWeek,
        ClearFilterBtn,
        ClearAvailAllItems,
        ClearAvailSelectedItems,
        ShowAllItems,
        ShowOutOfMenuItem,
        ShowCount,
        ShowWithAnyAvailSetting,
        SelectMenuItemFilterOptions,
        ClearAllMenuItemAvailSetting,
        InsufficientLevel
    }
}
