using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DPAPISupport
    {
        /// <summary>
        /// Random value that is used to symmetrically encrypt/decrypt CC data.
        /// </summary>
        public const Int64 Entropy = 7412478320144796358;
  
    }
}
