namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the 'DataStoreClientErrors' PosCore Text section.
    /// </summary>
    public enum EDataStoreClientErrorsIds
    {
        /// <summary>
        /// Values are positional, so removing an entry renumbers every later error text.
        /// </summary>
        InitCaption,
        CannotConnectForSync,
        PropertyGuidError,
        SeeMoreErrorsPrompt,
        NextError,
        DbUnavailableException,
        OfflineUpgradeException,
        FailedReadException,
        VersionMismatchException,
        LocalNewerException,
        DSNullException,
        WSNotFoundException,
        WSNoRVCException,
        EmptyTableException,
        HierStrucException,
        OptionBitException,
        OptionBitNullException,
        ClearCacheResult,
        ReadingUpdate,
        /// <summary>
        /// State1 to State10 are ten consecutive values, so one can be reached by adding an offset
        /// to State1.
        /// </summary>
        State1,
        State2,
        State3,
        State4,
        State5,
        State6,
        State7,
        State8,
        State9,
        State10,
        FailedLocalReadException,
        NoTypeFound,
        NoClassFound,
        NoConstructorFound,
        InvokeError
    }
}
