/*
 * Three identifiers: EditReference = 0, EditAmount = 1 and EditBoth = 2.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMAdjustCountOptionsIds
{
    EditReference,
    EditAmount,
    EditBoth,
}
