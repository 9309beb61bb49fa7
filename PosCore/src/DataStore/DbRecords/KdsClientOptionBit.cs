namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bit positions (1-based) in the order the record reads them.
    /// </summary>
    public enum KdsClientOptionBit
    {
        EnableItemSelect = 1,
        DisplayOnlyActiveTables = 2,
        DynamicDisplay = 3,
        DisplayZone = 4,
        DisplayRvcSeperator = 5,
        DisableItemDoubleTouchBump = 6,
        AllowRemoteView = 7,
        AllowRemoteActions = 8,
        ResetKDSChitTimer = 9,
        ShowMouseCursor = 10,
        AlwaysHideCaption = 11,
    }
}
