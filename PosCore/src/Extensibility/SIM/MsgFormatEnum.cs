/*
 * Three message format codes, numbered zero to two in declaration order.
 */
namespace Elmetor.PosCore.Extensibility.SIM
{
    internal enum MsgFormatEnum
    {
        MF_ISL_FORMAT,
        MF_COMPAT_FORMAT,
        MF_TMS_FORMAT
    };
}
