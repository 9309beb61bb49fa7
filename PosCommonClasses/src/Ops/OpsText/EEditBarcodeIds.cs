/*
 * Seventeen identifiers whose values come from declaration order, from Title = 0 through
 * RecordsNotFound = 16, so moving one renumbers those after it.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditBarcodeIds
{
    Title,
    RevenueCenterLabel,
    ScanBarcodeOrSearchLabel,
    NumberLabel,
    FindLabel,
    DefinitionLabel,
    BarcodeLabel,
    MiMasterLabel,
    PriceNumberLabel,
    MiPriceLabel,
    PrepPriceLabel,
    AssignBarcodeLabel,
    SelectLabel,
    PreviousButton,
    NextButton,
    SaveButton,
    RecordsNotFound,
}
