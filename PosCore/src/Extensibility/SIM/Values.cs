/*
 * Declares three small enums for the SIM code, covering value kinds, what to check for after
 * reading a value, and how decimal precision is chosen for formats.
 */
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.MessageQueue;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.Extensibility.SIM
{
    internal enum value_definition_type
    {
        EXP_INTEGER,
        EXP_STRING,
        EXP_MONETARY,
        EXP_KEY,
        EXP_OBJECT,
    }

    internal enum get_value_option_type
    {
        GT_CHECK_FOR_END_OF_LINE,
        GT_CHECK_FOR_COMMA,
        GT_CHECK_NOTHING
    }

    internal enum io_format_decimal_precision
    {
        BaseCurrency,
        Auto,
        Specified
    }
}
