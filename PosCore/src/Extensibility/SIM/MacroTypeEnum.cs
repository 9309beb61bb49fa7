/*
 * Macro kinds numbered from zero: none, fixed and list.
 */
namespace Elmetor.PosCore.Extensibility.SIM
{
    internal enum MacroTypeEnum
    {
        MACRO_NONE,
        MACRO_FIXED,
        MACRO_LIST
    };
}
