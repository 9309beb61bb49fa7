/*
 * Seven ids numbered 0 to 6, with EditTimeSpan first; the trailing comma adds no member.
 */
namespace Elmetor.Ops.OpsText
{
     public enum ETimeSpanControlIds
     {
        EditTimeSpan,
        EditTime,
        From,
        To,
        StartTimeMustAfter,
        EndTimeMustBefore,
        StartTimeMustBeforeEndTime,
     }
}
