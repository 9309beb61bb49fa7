namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bit positions (1-based), as the extension copy of the record reads them.
    /// </summary>
    public enum PostingOptionBits
    {
        postpino = 1,
        postfcnet = 2,
        hostfin = 5,
        postactual = 6,
        noautoxfer = 8,
        MaxFlags = 8,
    }
}
