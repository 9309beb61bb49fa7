/*
 * Thirteen identifiers numbered implicitly in declaration order, from Title = 0 through
 * AvailPropertiesGrpBox = 12.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditMenuItemAvailabilityIds
{
    Title,
    DefinitionLabel,
    NumberLabel,
    SequenceLabel,
    FirstNameLabel,
    SecondNameLabel,
    CountAvailableLabel,
    OutOfMenuItem,
    CheckMenuItemAvailability,
    PreviousButton,
    NextButton,
    SaveButton,
    AvailPropertiesGrpBox,
}
