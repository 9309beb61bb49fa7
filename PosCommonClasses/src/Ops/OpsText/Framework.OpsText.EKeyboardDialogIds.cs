/*
 * A single text id, with value 0, for the keyboard dialog title.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EKeyboardDialogIds
    {
        Title = 0,
    }
}
