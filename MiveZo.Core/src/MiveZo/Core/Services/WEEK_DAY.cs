namespace MiveZo.Core.Services
{
    /// <summary>
    /// One bit per day of UpdateSettings.DayMask, Sunday as bit 0 (the order of DayOfWeek).
    /// </summary>
    public enum WEEK_DAY
    {
        SUN = 1,
        MON = 2,
        TUE = 4,
        WED = 8,
        THU = 16,
        FRI = 32,
        SAT = 64
    }
}
