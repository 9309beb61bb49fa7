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
        InvokeError,
        CACHE_CLEARED,
        PCE_DATA_STORE_CLIENT_GENERAL_DB,
        PCE_DATA_STORE_CLIENT_LOCAL_NEEDS_UPGRADE,
        PCE_DATA_STORE_CLIENT_NOT_CONNECTED,
        PCE_DATA_STORE_CLIENT_SERVER_NEEDS_UPGRADE,
        PCE_DATA_STORE_CLIENT_UNABLE_TO_READ,
        PCE_DB_LOAD_ERROR,
        PCE_DB_LOAD_ERROR_RETRY,
    }
}
