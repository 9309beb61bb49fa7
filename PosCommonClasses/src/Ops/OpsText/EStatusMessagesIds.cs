/*
 * Nine ids numbered 0 to 8; the trailing comma after OperationFailed adds no member.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EStatusMessagesIds
    {
        SendingData,
        GeneratingData,
        GeneratingDataWithArg,
        GeneratingReport,
        RunningReport,
        ReportGeneratedOffline,
        DefaultRptMsgt,
        OperationSuccessfull,
        OperationFailed,
    }
}
