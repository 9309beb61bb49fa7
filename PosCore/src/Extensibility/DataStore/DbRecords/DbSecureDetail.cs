/*
 * Holds one secure detail row for a check detail. It keeps PlainData as text beside SecureData as
 * bytes, along with an EncryptionKeyID. ReferencesFile matches SECURE_DETAIL in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbSecureDetail
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SECURE_DETAIL")
            {
                return true;
            }
            return false;
        }

        public DbKey.SecureDetailID SecureDetailID = new DbKey.SecureDetailID();
        public DbKey.CheckDetailID CheckDetailID = new DbKey.CheckDetailID();
        public string PlainData;
        public byte[] SecureData;
        public int EncryptionKeyID;
    }

}
