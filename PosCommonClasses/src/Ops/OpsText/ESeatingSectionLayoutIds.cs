/*
 * Thirty-six ids numbered in declaration order, from Section = 0 to DeactivateLayout = 35, with no
 * explicit values.
 */
namespace Elmetor.Ops.OpsText
{    
    public enum ESeatingSectionLayoutIds
    {
        Section,
        Server,
        DiningTables,
        UpdateTables,
        SelectedSectionLabel,
        SelectTableLabel,
        AssignTable,
        UnassignTable,
        SaveButton,
        CreateNew,
        LoadLayout,
        Load,
        CreateLayout,
        ActivateLayout,
        SelectedLayoutLabel,
        SectionLabel,
        DiningTableLabel,
        AssignEmployeeSection,
        Activate,
        EmployeeListLabel,
        /// <summary>
        /// Save (20) and SaveButton (8) are distinct members, as are Section (0) and SectionLabel
        /// (15), so each pair never compares equal.
        /// </summary>
        Save,
        SaveAs,
        SeatingSectionLayout,
        SeatingSectionTemplate,
        SeatingSectionLayoutMode,
        CloseLayout,
        TemplateLayoutList,
        More,
        DeleteLayout,
        LayoutAlreadyLoaded,
        LayoutSaveChanges,
        LayoutNameEmpty,
        LayoutNameExists,
        LayoutNoRecordsRead,
        LayoutNoRecordsCreate,
        DeactivateLayout
    }
}
