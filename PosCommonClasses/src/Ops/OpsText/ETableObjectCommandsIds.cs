/*
 * Seventy-eight ids numbered 0 to 77 in declaration order, with BeginCheck first and
 * LegendAreaSelected last. No member sets a value, so inserting one partway through renumbers
 * every later member, including the whole LegendArea block.
 */
namespace Elmetor.Ops.OpsText
{    
     public enum ETableObjectCommandsIds
     {
        BeginCheck,
        BeginTable,
        PickupTableNameNumber,
        PickupTableNumber,
        MergeTable,
        UnmergeTable,
        UnmergeTableFrom,
        ChangeTo,
        DiningTableClean,
        DiningTableDirty,
        DiningTableUserSuggested,
        DiningTableUserUnsuggested,
        DiningTableOpen,
        DiningTableClose,
        DiningTableReserve,
        DiningTableMerge,
        DiningTableUnmerge,
        DiningTableSection,
        DiningTableSectionUnassign,
        DiningTableEmployee,
        DiningTableSelectEmployee,
        PickupTable,
        TableNameNumberSubItem,
        TableNumberSubItem,
        /// <summary>
        /// Display and Hide members are separate adjacent values, here 24 and 25, not one value and
        /// its negation, so code that checks them must test each one.
        /// </summary>
        DisplayDiningTableStatusArea,
        HideDiningTableStatusArea,
        DisplayLegendArea,
        DisplayEmployeeLines,
        HideEmployeeLines,
        ShowSectionColors,
        HideSectionColors,
        ShowTableDecorators,
        HideTableDecorators,
        ShowEmployees,
        HideEmployees,
        Display,
        QuickSeat,
        UnseatTableNameNumber,
        UnseatTableNumber,
        UnseatTable,
        DisplayWaitList,
        HideWaitList,
        DisplaySectionLayout,
        HideSectionLayout,
        DisplayReservationArea,
        HideReservationArea,
        /// <summary>
        /// The Toggle members, numbered 46 through 51, are ids of their own and never equal any of
        /// the Display or Hide members above.
        /// </summary>
        ToggleLegendArea,
        ToggleDiningTableStatusArea,
        ToggleEmployeeLines,
        ToggleReservationArea,
        ToggleSectionLayoutArea,
        ToggleWaitListArea,
        SelectTable,
        SelectTableAll,
        SelectTableNone,
        SelectTableEmployees,
        SelectTableSection,
        DiningTableEnterMaximumCover,
        ServerUnaAvailability,
        /// <summary>
        /// The LegendArea ids fill the tail of the list, 59 to 77, and stay contiguous only while
        /// no member is added inside or before them.
        /// </summary>
        LegendAreaTitle,
        LegendAreaTableDecorators,
        LegendAreaCourseDecorators,
        LegendAreaEmployeeColors,
        LegendAreaSectionColors,
        LegendAreaServiceAlerts,
        LegendAreaCheckAlerts,
        LegendAreaDirty,
        LegendAreaClose,
        LegendAreaReserved,
        LegendAreaParent,
        LegendAreaChild,
        LegendAreaSeated,
        LegendAreaOccupied,
        LegendAreaPrinted,
        LegendAreaPaid,
        LegendAreaUserSuggested,
        LegendAreaSystemSuggested,
        LegendAreaSelected
    }
}
