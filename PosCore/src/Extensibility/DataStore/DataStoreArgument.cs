using System;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for DataStoreArgument.
    /// </summary>
    public struct DataStoreArgument
    {
        /// <summary>
        /// Both fields are reference types and are null in a default instance of this struct.
        /// </summary>
        public String Name;
        public String Value;
    }
}
