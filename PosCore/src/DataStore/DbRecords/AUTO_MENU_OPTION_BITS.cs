namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bit positions (1-based), as the extension copy of the record reads them.
    /// </summary>
    public enum AUTO_MENU_OPTION_BITS
    {
        AUTO_MENU_OPTION_BITS1_ENABLED = 1,
        AUTO_MENU_OPTION_BITS2_SUN = 2,
        AUTO_MENU_OPTION_BITS3_MON = 3,
        AUTO_MENU_OPTION_BITS4_TUE = 4,
        AUTO_MENU_OPTION_BITS5_WED = 5,
        AUTO_MENU_OPTION_BITS6_THU = 6,
        AUTO_MENU_OPTION_BITS7_FRI = 7,
        AUTO_MENU_OPTION_BITS8_SAT = 8,
    }
}
