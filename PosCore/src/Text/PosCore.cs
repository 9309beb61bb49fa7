/*
 * Loads the core translated text through a shared static initializer, either by language ID or
 * from a data store, and after each load hands the resulting text to PosCoreResult.TransText. Also
 * holds per-workstation authentication state, whose CanEncrypt reports whether a key ID and both
 * session keys are set.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.State;

namespace Elmetor.PosCore.Text
{
    public class PosCoreTransText
    {
        /// <summary>
        /// Shared by all callers; the data-store overload replaces this instance, so Text then
        /// reads from the new one.
        /// </summary>
        static private TranslatedTextInitalizer m_TransFileInitializer = new TranslatedTextInitalizer();

        static public TranslatedText Text
        {
            get
            {
                return m_TransFileInitializer.Text;
            }
        }

        static public List<string> LoadTranslations(
                int langID
                )
        {
            List<string> files = m_TransFileInitializer.LoadTranslations(
                    "PosCoreText",
                    "PosCoreText.xml",
                    0.83m,
                    langID);

            // Runs after the load so PosCoreResult receives the text just loaded rather than an
            // earlier one.
            PosCoreResult.TransText = Text;
            return files;
        }

        static public List<string> LoadTranslations(
                DataStoreClient dataStore)
        {
            // Each data-store load starts from a new initializer, while the language-ID overload
            // reuses the existing one.
            m_TransFileInitializer = new TranslatedTextInitalizer();

            List<string> files = m_TransFileInitializer.LoadTranslations(
                    dataStore,
                    "PosCoreText",
                    "PosCoreText.xml",
                    0.83m
                    );
            PosCoreResult.TransText = Text;
            return files;
        }
    }
}

namespace Elmetor.PosCore.State
{
    public class PosAuthenticationState
    {
        public long WorkstationAuthKeyID;
        public byte[] PlainSessionKey;
        public byte[] EncryptedSessionKey;
        public AuthenticationStatus AuthenticationStatus;
        public string DatastoreURL;
        public long ServiceID;
        public long RemoteServiceID;
        public bool KeyUsed;

        public bool CanEncrypt
        {
            get
            {
                // A key ID of zero counts as no key, so ID 0 gives false even when both session
                // keys are set.
                return WorkstationAuthKeyID != 0 && PlainSessionKey != null && EncryptedSessionKey != null;
            }
        }
    }
}
