/*
 * Enum of ten context kinds, ranging from constants and variable sorts to functions, literal types
 * and managed statics; IS_CONSTANT is 0.
 */
using Elmetor.PosCore.Extensibility;

namespace Elmetor.PosCore.Extensibility.SIM
{
    internal enum context_type
    {
        IS_CONSTANT,
        IS_VARIABLE,
        IS_SYSTEM_VARIABLE,
        IS_DB_VARIABLE,
        IS_INTERNAL_VARIABLE,
        IS_FUNCTION,
        IS_INTEGER,
        IS_DECIMAL,
        IS_STRING,
        IS_MANAGED_STATIC
    }
}
