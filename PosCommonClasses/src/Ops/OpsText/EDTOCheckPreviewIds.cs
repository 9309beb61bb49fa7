/*
 * Holds a single identifier, Title, which takes the value 0.
 */
namespace Elmetor.Ops.OpsText;

public enum EDTOCheckPreviewIds
{
    Title,
}
