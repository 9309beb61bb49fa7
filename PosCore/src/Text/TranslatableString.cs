/*
 * Wraps display text behind ITranslatableString so callers can resolve it for a language ID.
 * TransTextString looks an enum message ID up in a shared TranslatedText table, and FixedString
 * returns its text unchanged. TranslatableFormatter resolves a format pattern and any translatable
 * arguments for the same language, then calls string.Format. TranslatedTextInitalizer fills one
 * TranslatedText table once, either from a single disk file or, for each language read from the
 * data store, from a text blob in the database with a disk file as fallback. Load problems come
 * back as a list of messages rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using SimphonyUtilities.CPCPlatform;

namespace Elmetor.PosCore.Text
{
    /// <summary>
    /// A string whose value may change based upon a specific translation message Id.
    /// </summary>
    public class TransTextString : ITranslatableString
    {
        /// <summary>
        /// Message identifier handed to the shared table. Any enum type can be used, and its name
        /// doubles as the ToString value.
        /// </summary>
        private System.Enum m_TextId;
        /// <summary>
        /// Shared table that holds the translations. Several instances may reference the same
        /// table, so results depend on what has been loaded into it.
        /// </summary>
        private TranslatedText m_TranslatedText;

        public TransTextString(System.Enum id, TranslatedText tt)
        {
            m_TextId = id;
            m_TranslatedText = tt;
        }
        
        #region ITranslatableString Members

        public string GetString(int languageId)
        {
            // Delegates both the message ID and the language to the table. What comes back for an
            // unknown ID or language is decided there.
            return m_TranslatedText.GetString(m_TextId, languageId);
        }

        public bool HasTranslation
        {
            get 
            {
                // True even if the table has no entry for this ID. TranslatableFormatter and
                // TranslatableArgs use this flag to report whether any part of a composed string
                // depends on the language.
                return true;
            }
        }

        public override string ToString()
        {
            // Returns the enum name, not translated text, so logs show the message ID. Use
            // GetString for display.
            return m_TextId.ToString();
        }
        #endregion
    }

    /// <summary>
    /// A string whose value will never change - such as a file path.
    /// </summary>
    public class FixedString : ITranslatableString
    {
        /// <summary>
        /// Held as given, including null. GetString and ToString both return it unchanged.
        /// </summary>
        private string m_String;

        public FixedString(string s)
        {
            m_String = s;
        }


        #region ITranslatableString Members

        public string GetString(int languageId)
        {
            return m_String;
        }

        public bool HasTranslation
        {
            get 
            { 
                // A FixedString argument therefore never makes a TranslatableFormatter count as
                // translatable.
                return false; 
            }
        }
        #endregion

        public override string ToString()
        {
            return m_String;
        }
    }

    /// <summary>
    /// Pairs a format pattern with arguments and resolves them all for one language at GetString
    /// time. For example, pattern "Check {0} of {1}" with args {5, FixedString("Bar")} yields
    /// "Check 5 of Bar", while a TransTextString pattern changes with the language ID.
    /// </summary>
    public class TranslatableFormatter : ITranslatableString
    {
        private ITranslatableString m_FormatString;

        private TranslatableArgs m_args;

        public TranslatableFormatter(ITranslatableString s, object[] args)
        {
            m_FormatString = s;
            // The args array is wrapped by reference, so later changes to its elements show up in
            // later GetString calls.
            m_args = new TranslatableArgs(args);
        }

        public TranslatableFormatter(System.Enum e, TranslatedText tt, object[] args)
        {
            // Shortcut for the common case where the pattern itself is a translated message.
            m_FormatString = new TransTextString(e, tt);
            m_args = new TranslatableArgs(args);
        }

        #region ITranslatableString Members

        public string GetString(int languageId)
        {
            try
            {
                // Arguments are resolved with the same language ID as the pattern, so nested
                // translatable arguments match the surrounding text.
                return string.Format(m_FormatString.GetString(languageId), m_args.GetArgs(languageId));
            }
            catch (Exception ex)
            {
                // A bad pattern, such as a {2} placeholder with only two arguments, makes
                // string.Format throw. Instead of propagating, this returns the raw pattern
                // followed by the exception message, so something still displays.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(m_FormatString.GetString(languageId));
                sb.AppendFormat("(Error in format string:{0}{1})", Environment.NewLine, ex.Message);
                return sb.ToString();
            }
        }

        public bool HasTranslation
        {
            get 
            {
                // True when either the pattern or at least one argument varies by language.
                return m_FormatString.HasTranslation || m_args.HasTranslation;
            }
        }

        #endregion

    }

    /// <summary>
    /// Holds a formatter's raw argument array and turns it into plain values for one language on
    /// demand.
    /// </summary>
    internal class TranslatableArgs
    {
        private object[] m_Args;

        public TranslatableArgs(object[] args)
        {
            m_Args = args;
        }

        public object[] GetArgs(int languageId)
        {
            // A null array is passed through as null rather than as an empty array.
            if (m_Args == null)
                return null;

            // A new array of the same length is built so the stored arguments are never
            // overwritten by their resolved strings. The same args can then be resolved again for
            // another language.
            object[] values = (object[])System.Array.CreateInstance(typeof(object), m_Args.Length);

            int i = 0;
            foreach (object o in m_Args)
            {
                // Translatable arguments become their string for this language. Every other value,
                // including null, is copied as is, so string.Format can still apply its own
                // specifiers such as {0:N2} to a decimal.
                ITranslatableString s = o as ITranslatableString;
                if (s != null)
                {
                    values.SetValue(s.GetString(languageId), i);
                }
                else
                {
                    values.SetValue(o, i);
                }
                i++;
            }
            return values;
        }

        public bool HasTranslation
        {
            get
            {
                if (m_Args == null)
                    return false;

                // Returns true at the first argument that reports a translation. Plain objects and
                // nulls are skipped, so a list of only plain values gives false.
                foreach (object o in m_Args)
                {
                    ITranslatableString s = o as ITranslatableString;
                    if (s != null && s.HasTranslation)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Fixed progress texts for startup stages; they are plain strings, not translatable messages.
    /// </summary>
    internal static class StartupMessages
    {
        internal static readonly string InitializingData = "Initializing data";

        internal static readonly string InitializingExtensibilityData = "Initializing extensibility data";
        internal static readonly string StartingOpsProcessor = "Starting processing";
        internal static readonly string UpdatingData = "Updating data";
        internal static readonly string DownloadingData = "Downloading data";
        internal static readonly string CachingData = "Caching data";
        internal static readonly string ConfiguringMenuData = "Configuring menu data";
        internal static readonly string InitializingTranslatedText = "Initializing translated text";
        internal static readonly string CheckingDatabaseVersion = "Checking version";
        internal static readonly string ReadingResources = "Reading resources";
        internal static readonly string InitializingCommunications = "Initializing communications";
        internal static readonly string InitializingCheckData = "Initializing check data";
        internal static readonly string InitializingPosting = "Initializing posting";
        internal static readonly string InitializingPages = "Initializing pages";
    }

    /// <summary>
    /// Loads the single TranslatedText table exposed by Text. Whichever LoadTranslations overload
    /// runs first does the work; later calls on the same instance return an empty error list
    /// without reloading.
    /// </summary>
    public class TranslatedTextInitalizer
    {
        /// <summary>
        /// Created eagerly so Text is never null and so it can serve as the lock object for both
        /// load paths.
        /// </summary>
        private TranslatedText m_TranslatedText = new TranslatedText();

        /// <summary>
        /// Set inside the lock before loading starts, so a load that fails still counts as done and
        /// is not retried.
        /// </summary>
        private bool m_Initialized = false;


        #region Public Methods

        /// <summary>
        /// Hand this table to TransTextString and TranslatableFormatter. Its contents come from
        /// LoadTranslations.
        /// </summary>
        public TranslatedText Text
        {
            get { return m_TranslatedText; }
        }


        /// <summary>
        /// Load translatable text from a list of languages and files.
        /// </summary>
        /// <param name="moduleName">Usually a page name and description (e.g., "Check Query")</param>
        /// <param name="fileName">The file name (e.g., "CheckQuery.txt")</param>
        /// <param name="requiredVersion">The translation file version</param>
        /// <param name="defaultLangID">The default language</param>
        /// <returns>A list of errors encountered while attempting the load</returns>
        public List<string> LoadTranslations(string moduleName, string fileName, decimal requiredVersion, int defaultLangID)
        {
            string fileBase = SimphonyEnvironment.CPCRuntime.MapPath(EGatewayFolder.BEO, "");

            // Locking the table serialises concurrent first calls, so only one of them performs
            // the load.
            lock (m_TranslatedText)
            {
                List<string> errorList = new List<string>();

                if (m_Initialized == false)
                {
                    m_Initialized = true;

                    // Single-file path: the file is loaded under defaultLangID, with true in the
                    // argument slot that the per-language path fills with "is this the default
                    // language".
                    LoadFileFromDisk(moduleName, fileName, defaultLangID, requiredVersion, errorList);

                    // Checked even when no per-file error was recorded, so an unusable table still
                    // produces an error entry.
                    if (!m_TranslatedText.IsValid)
                    {
                        errorList.Add("Translated Text Not Loaded");
                    }
                }

                return errorList;
            }
        }

        /// <summary>
        /// Load translatable text from a list of languages and files.
        /// </summary>
        /// <param name="dataStore">The data store</param>
        /// <param name="moduleName">Usually a page name and description (e.g., "Check Query")</param>
        /// <param name="fileName">The file name (e.g., "CheckQuery.txt")</param>
        /// <param name="requiredVersion">The translation file version</param>
        /// <returns>A list of errors encountered while attempting the load</returns>
        public List<string> LoadTranslations(Elmetor.PosCore.DataStore.DataStoreClient dataStore, string moduleName, string fileName, decimal requiredVersion)
        {
            string fileBase = SimphonyEnvironment.CPCRuntime.MapPath(EGatewayFolder.BEO, "");

            lock (m_TranslatedText)
            {
                List<string> errorList = new List<string>();

                if (m_Initialized == false)
                {
                    m_Initialized = true;

                    // If the data store returns null, no language is loaded and only the validity
                    // check below reports a problem.
                    DbLanguages languages = dataStore.ReadLanguages();

                    if (languages != null)
                    {
                        int defaultLangID = languages.DefaultLangID;

                        // populate LangTable with data
                        foreach (DbLanguageInformation language in languages.Values)
                        {
                            // For each language the database copy takes priority; the disk file is
                            // tried only when the result is TTL_NONE_LOADED. A database entry with
                            // the wrong version returns that status instead, so it gets no disk
                            // fallback. An exception while reading the database leaves
                            // TTL_NONE_LOADED and does fall back.
                            if (LoadFileFromDb(moduleName, language, defaultLangID, requiredVersion, errorList) == ETTLoadStatus.TTL_NONE_LOADED)
                            {
                                // Load the language file from disk when none was found in the DB
                                LoadFileFromDisk(moduleName, language, fileName, defaultLangID, requiredVersion, errorList);
                            }
                        }
                    }

                    if (!m_TranslatedText.IsValid)
                    {
                        errorList.Add("Translated Text Not Loaded");
                    }
                }

                return errorList;
            }
        }

        #region Helper/Private Methods

        /// <summary>
        /// Load translatable text from a file.
        /// </summary>
        /// <param name="moduleName">The module name</param>
        /// <param name="fileName">The file name (e.g., "CheckQuery.txt")</param>
        /// <param name="defaultLangID">The default language ID</param>
        /// <param name="requiredVersion">The required translation file version</param>
        /// <param name="errorList">The error list</param>
        /// <returns>Status for the load operation</returns>
        private ETTLoadStatus LoadFileFromDisk(string moduleName, string fileName, int defaultLangID, decimal requiredVersion, List<string> errorList)
        {
            // Starts as TTL_NONE_LOADED, so an exception from Load leaves that status for the
            // caller.
            ETTLoadStatus status = ETTLoadStatus.TTL_NONE_LOADED;

            string file = fileName;
            
            // Files are looked up in the BEO folder mapped by the runtime, and fileName is used
            // without any language suffix.
            string path = SimphonyEnvironment.CPCRuntime.MapPath(EGatewayFolder.BEO, "");

            try
            {
                status = m_TranslatedText.Load(moduleName, file, path, defaultLangID, true, requiredVersion);

                if (status == ETTLoadStatus.TTL_WRONG_VERSION)
                {
                    // Wrong-version and other non-success statuses become readable messages naming
                    // the full path; none of them throws.
                    errorList.Add(string.Format("Translation file {0}\\{1} is the wrong version.  Version {2} expected", path, file, requiredVersion));
                }
                else if (status != ETTLoadStatus.TTL_SUCCESS)
                {
                    errorList.Add(string.Format("Translation file {0}\\{1} cannot be read.", path, file));
                }
            }
            catch (Exception ex)
            {
                // An exception is recorded twice: as two entries in the caller's list, and in the
                // always-on log together with the exception itself.
                string error = string.Format("Exception reading translation file {0}\\{1}.", path, file);
                errorList.Add(error);
                errorList.Add(string.Format("{0}", ex.Message));
                CoreLogging.LogAlways(error);
                CoreLogging.LogAlways(ex);
            }

            return status; 
        }

        private ETTLoadStatus LoadFileFromDisk(string moduleName, DbLanguageInformation language, string fileName, int defaultLangID, decimal requiredVersion, List<string> errorList)
        {
            ETTLoadStatus status = ETTLoadStatus.TTL_NONE_LOADED;

            string file = fileName;

            string path = SimphonyEnvironment.CPCRuntime.MapPath(EGatewayFolder.BEO, "");

            // A language with an alternate file code reads a suffixed file. For example,
            // "CheckQuery.txt" with code "abc" becomes "CheckQuery_abc.txt". Without a code the
            // base name is used, so several languages may read the same file.
            if (!string.IsNullOrEmpty(language.AltTrnFile))
            {
                // first file should be Client.txt. Second file should be Client_<lang 3 char iso>.txt
                string filePrefix = SimphonyEnvironment.CPCRuntime.GetFileNameWithoutExtension(fileName);
                string fileExtension = Path.GetExtension(fileName);

                file = string.Format("{0}_{1}{2}", filePrefix, language.AltTrnFile, fileExtension);
            }

            try
            {
                // Passes the language's own ID, and flags it as default only when it matches the
                // data store's default language.
                status = m_TranslatedText.Load(moduleName, file, path, (int)language.LangID, (int)language.LangID == defaultLangID, requiredVersion);

                if (status == ETTLoadStatus.TTL_WRONG_VERSION)
                {
                    errorList.Add(string.Format("Translation file {0}\\{1} is the wrong version.  Version {2} expected", path, file, requiredVersion));
                }
                else if (status != ETTLoadStatus.TTL_SUCCESS)
                {
                    errorList.Add(string.Format("Translation file {0}\\{1} cannot be read.", path, file));
                }
            }
            catch (Exception ex)
            {
                string error = string.Format("Exception reading translation file {0}\\{1}.", path, file);
                errorList.Add(error);
                errorList.Add(string.Format("{0}", ex.Message));
                CoreLogging.LogAlways(error);
                CoreLogging.LogAlways(ex);
            }

            return status;
        }

        /// <summary>
        /// Searches the language's stored texts for one whose Description equals moduleName exactly
        /// and whose content is non-null. The first match is used.
        /// </summary>
        private ETTLoadStatus LoadFileFromDb(string moduleName, DbLanguageInformation language, int defaultLangID, decimal requiredVersion, List<string> errorList)
        {
            ETTLoadStatus status = ETTLoadStatus.TTL_NONE_LOADED;

            byte[] bytes = null;

            try
            {
                // get this language's module
                foreach (DbLanguageText text in language.TranslatedTexts)
                {
                    if (text.Description == moduleName && text.TextFile != null)
                    {
                        // Loads from a clone of the stored bytes, so the record's own array is not
                        // handed to the table.
                        bytes = text.TextFile.Clone() as byte[];
                        break;
                    }
                }

                if (bytes != null)
                {
                    // Status handling matches the disk path, but messages name the language and
                    // module instead of a path, and success is logged.
                    status = m_TranslatedText.Load(moduleName, (int)language.LangID, (int)language.LangID == defaultLangID, requiredVersion, bytes);
                    
                    if (status == ETTLoadStatus.TTL_WRONG_VERSION)
                    {
                        errorList.Add(string.Format("Translation file in DB for language {0} module {1} is the wrong version. Version {2} expected", 
                            language.Name.ToString(),                         
                            moduleName,                            
                            requiredVersion));
                    }
                    else if (status != ETTLoadStatus.TTL_SUCCESS)
                    {
                        errorList.Add(string.Format("Translation file in DB for language {0} module {1} cannot be read.",                             
                            language.Name.ToString(),                         
                            moduleName));
                    }
                    else
                    {
                        CoreLogging.LogAlways(string.Format("Translation file found in db for language {0} module {1}.", language.Name.ToString(), moduleName));
                    }
                }
                else
                {
                    // No language for this module - not really an error since the fallback is to read from a file.
                    CoreLogging.LogAlways(string.Format("No Translation file found in DB for language {0} module {1}.", language.Name.ToString(), moduleName));
                }
            }
            catch (Exception ex)
            {                
                // Unlike the disk path, an exception here is only logged and not added to
                // errorList. The status stays TTL_NONE_LOADED, which makes the caller fall back to
                // disk.
                CoreLogging.LogAlways(string.Format("Exception reading translation file from db for language #{0}, module {1}.", language.ObjectNumber, moduleName));
                CoreLogging.LogAlways(ex);
            }

            return status;
        }

        #endregion
        
        #endregion
    }

}
