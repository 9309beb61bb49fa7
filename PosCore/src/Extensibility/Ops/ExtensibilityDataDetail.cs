using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// This class represents an Extensibility detail and is used to wrap the Extensibility DbRecordsTable.Detail.
    /// An object of this class is passed as an OpsDetailAddedEventArgs and an OpsDetailImpactedEventArgs to OPS
    /// and is used to retrieve information from an OPS extensibility detail. They can also be changed through 
    /// DataCompanion.SetCheckDetailData(). The C_DTL.C_DETAIL_TYPE value corresponding to this type is
    /// C_DTL_TYPE_EXTENSIBILITY_DATA.
    /// </summary>
    [APIIgnoreClass()]
    public abstract class ExtensibilityDataDetail : CheckDetailItem
   {
        /// <summary>
        /// Gets the ExtensibilityAppName field of an Extensibility data detail.
        /// </summary>
        public abstract string ExtensibilityAppName { get; }

        /// <summary>
        /// Gets the ExtensibilityDataName field of an Extensibility data detail.
        /// </summary>
        public abstract string ExtensibilityDataName { get; }

        /// <summary>
        /// Gets the ExtensibilityDataType field of an Extensibility data detail.
        /// </summary>
        public abstract string ExtensibilityDataType { get; }

        /// <summary>
        /// Gets the PrintOptionBits field of an Extensibility data detail.
        /// </summary>
        public abstract string PrintOptionBits { get; }

        /// <summary>
        /// Gets the StringData field of an Extensibility data detail.
        /// </summary>
        public abstract string StringData { get; }

       /// <summary>
        /// Gets the BinaryData field of an Extensibility data detail.
        /// </summary>
        public abstract byte[] BinaryData { get; }

        /// <summary>
        /// Gets the WS_KEYID field from the database.  If the customer has Workstation Authentication enabled, the
        /// Extensibility data detail may show a WsKeyId that belongs to a different workstation than the one accessing 
        /// the OPS Transaction.  Extenisons must call VssIsWsAuthEnabled before using WsKeyId.
        /// </summary>
        public abstract long WsKeyId { get; }

        /// <summary>
        /// Gets if the data is encrypted or not.
        /// </summary>
        public abstract bool IsEncrypted { get; }
    }
}
