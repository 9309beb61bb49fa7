namespace Elmetor.PosCore.Extensibility.Printing
{
    /// <summary>Receipt kinds, as ints: GuestCheckPrinting starts the receipt-count query with CheckReceipt.</summary>
    public static class ReceiptType
    {
        public const int CheckReceipt = 1;
    }
}
