/*
 * Maps one SECURE_DETAIL raw row into a check-detail item that carries plain text, a byte payload
 * and the number of the encryption key tied to it. Create only copies these values; nothing in
 * this class encrypts or decrypts SecureData.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Derives from CheckDetailItem rather than directly from DbRecordBase, unlike most records in
    /// this folder.
    /// </summary>
    public class DbSecureDetail : CheckDetailItem
    {
        public SecureDetailID SecureDetailID;
        public string PlainData;
        public byte[] SecureData;
        public int EncryptionKeyID;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SECURE_DETAIL") return true;
            return false;
        }

        internal static DbSecureDetail Create(DataStoreClient ds, long secureDetailID, object source)
        {
            DbSecureDetail result = new DbSecureDetail();
            if (source is SECURE_DETAIL)
            {
                SECURE_DETAIL row = (SECURE_DETAIL)source;
                result.SecureDetailID = new SecureDetailID(row.SecureDetailID);
                result.PlainData = row.PlainData;
                result.SecureData = row.SecureData;
                // EncryptionKeyID is copied as a number; no key is looked up through ds here.
                result.EncryptionKeyID = row.EncryptionKeyID;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SECURE_DETAIL", RawFileType.SECURE_DETAIL);
            }

            return result;
        }
    }
}
