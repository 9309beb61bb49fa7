/*
 * Lists 30 identifiers with implicit values from ReadDepth = 0 through DataModePath = 29, so
 * declaration order alone fixes each number.
 */
namespace Elmetor.Ops.OpsText;

public enum EDSObjectsIds
{
    ReadDepth,
    MaxItems,
    DisplayDepth,
    SelectedItem,
    SelectedItemAll,
    SelectedItemOP,
    SelectedItemCS,
    SelectedItemES,
    SelectedItemOC,
    SelectedItemAC,
    SelectedItemDSC,
    SelectedItemDS,
    SelectedItemStat,
    ResultsAll,
    Results,
    TotalCount,
    DataMode,
    DataModeTitle,
    DataModePrompt,
    ObjectTitle,
    ObjectPrompt,
    UIContentStack,
    UITemplateConfigCache,
    UIContentDataCache,
    UIStaticContentCache,
    UIDeviceManager,
    /// <summary>
    /// The four DataMode values run from 26 to 29, and a member added above them raises all four.
    /// </summary>
    DataModeNone,
    DataModeTree,
    DataModeType,
    DataModePath,
}
