/*
 * Outcome codes numbered from zero in declaration order, ISL_CONTINUE through ISL_ERROR.
 */
namespace Elmetor.PosCore.Extensibility.SIM
{
    internal enum IslReturnType
    {
        ISL_CONTINUE,
        ISL_CANCEL,
        ISL_RX_MSG,
        ISL_OPS_MESSAGE,
        ISL_ERROR
    };
}
