namespace Elmetor.PosCore.DataStore.Scripting
{
    /// <summary>
    /// Print class option bit positions (1-based, as Bits.CheckBit takes them); the extension copy
    /// of DbPrintClass reads TBD at 1 out of 1.
    /// </summary>
    public static class LUP_PRINT_CLASS_OPTION_BITS
    {
        public const int MAX = 1;

        public const int TBD = 1;
    }
}
