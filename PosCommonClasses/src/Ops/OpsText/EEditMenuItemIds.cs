/*
 * Declares 31 identifiers without explicit values, from Title = 0 to AvailPropertiesGrpBox = 30.
 * Members that share a name with those of another enum are separate constants and can carry
 * different numbers, as AvailPropertiesGrpBox is 12 in the availability enum.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditMenuItemIds
{
    Title,
    NumberLabel,
    SequenceLabel,
    FirstNameLabel,
    SecondNameLabel,
    ClassLabel,
    NluGroupLabel,
    NluNumberLabel,
    SluGroupLabel,
    TareWeightLabel,
    SurchargeLabel,
    SluSortPriorityLabel,
    CountAvailableLabel,
    OutOfMenuItemLabel,
    CheckMenuItemAvailLabel,
    PriceLabel,
    PrepCostLabel,
    LongDescriptorLabel,
    PrintClassLabel,
    MinutesLabel,
    NegativeLabel,
    /// <summary>
    /// DefinitionTabItem is 21, and PricesTabItem follows as 22.
    /// </summary>
    DefinitionTabItem,
    PricesTabItem,
    PreviousButton,
    NextButton,
    SaveButton,
    NameAndClassGrpBox,
    KdsPrepTimeGrpBox,
    TouchscreenPropertiesGrpBox,
    MiscPropertiesGrpBox,
    AvailPropertiesGrpBox,
}
