using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Elmetor.PosCore.Extensibility;
using SimphonyUtilities.Settings;
using SimphonyUtilities.Utility;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Handles translation of strings in big message application
    /// </summary>
    [APIIgnoreClass]
    public class TranslatedText
    {
        public TranslatedText()
        
        {
        }

        /// <summary>Load translation from file</summary>
        /// <param name="directory">Module translation directory</param>
        /// <param name="fileName">Module translation file name</param>
        /// <param name="langID">current language ID</param>
        /// <param name="isDefault">this is a default language</param>
        /// <param name="requiredVersion">If this is not zero, the version of the translation must match this version</param>
        /// <returns>one of TranslationLoadStatus errors</returns>
        public ETTLoadStatus Load(string moduleName, string fileName, string directory, int langId, bool isDefault, decimal requiredVersion)
        {

            // Path.Combine keeps fileName unchanged if fileName is already an absolute path.
            string filename = System.IO.Path.Combine(directory, fileName);

            Translation nextLang = new Translation();

            // A missing file returns TTL_NONE_LOADED. XML errors are not caught here and propagate
            // to the caller.
            if (!nextLang.Load(filename, moduleName))
            {
                return ETTLoadStatus.TTL_NONE_LOADED;
            }

            return ValidateFile(nextLang, langId, isDefault, requiredVersion);
        }

        /// <summary>Load translation from file\Stored in Database</summary>
        /// <param name="langID">current language ID</param>
        /// <param name="isDefault">this is a default language</param>
        /// <param name="requiredVersion">If this is not zero, the version of the translation must match this version</param>
        /// <param name="fileStoredInDb">File content stored in the database; if null, an empty translation is validated</param>
        /// <returns>one of TranslationLoadStatus errors</returns>
        public ETTLoadStatus Load(string moduleName, int langId, bool isDefault, decimal requiredVersion, byte[] fileStoredInDb)
        {
            Translation nextLang = new Translation();

            // A null blob is not treated as an error. An empty translation, with Version 0, is
            // validated and registered instead.
            if (fileStoredInDb != null && !nextLang.Load(moduleName, fileStoredInDb))
            {
                return ETTLoadStatus.TTL_NONE_LOADED;
            }

            return ValidateFile(nextLang, langId, isDefault, requiredVersion);
        }

        // Validation of the resource file version
        private ETTLoadStatus ValidateFile(Translation nextLang, int langId, bool isDefault, decimal requiredVersion)
        {
            // does the versioning support it?
            if (requiredVersion == 0 || requiredVersion == nextLang.Version)

                // m_Languages have int key to index them. Languages have
                // ID property that corresponds to that to find them.
            {
                nextLang.LangID = langId;
                // Dictionary.Add throws ArgumentException if this langId has already been loaded.
                m_Languages.Add(langId, nextLang);

                // Add the default language.
                if (m_Languages.Count == 1 | isDefault)
                {

                    m_DefaultLang = nextLang;
                }
            }
            //The version on the customer is not supported
            else
            {
                return ETTLoadStatus.TTL_WRONG_VERSION;
            }

            return ETTLoadStatus.TTL_SUCCESS;
        }

        /// <summary>
        /// Determines if the translated text has been loaded with strings
        /// </summary>
        public bool IsValid
        {
            get
            {
                bool bValid = true;
                if (m_DefaultLang == null)
                {
                    bValid = false;
                }
                else if (m_Languages == null)
                {
                    bValid = false;
                }
                else if (m_Languages.Count == 0)
                {
                    bValid = false;
                }
                return bValid;
            }
        }


        /// <summary>Get a given string in the default language</summary>
        /// <param name="nId">Enumeration index in a text array</param>
        /// <returns>string for a default language</returns>
        public string GetString(Enum nId)
        {
            if (m_DefaultLang == null)
            {
                // With nothing loaded, the enum name is turned into words instead of being
                // translated.
                return FixifyName(nId);
            }
            // An override hook always takes priority over the loaded text.
            string rt = CheckOverride(nId, m_DefaultLang.LangID);
            if (rt != null)
            {
                return rt;
            }
            // Can return null if the default language has no array for this enum type.
            return m_DefaultLang.GetString(nId);
        }

        /// <summary>Get a given string in the default language</summary>
        /// <returns>string for a default language</returns>
        public string GetString(string sEnumName, string sValueName)
        {
            if (m_DefaultLang == null)
            {
                return FixifyName(sEnumName) + " " + FixifyName(sValueName);
            }
            string rt = CheckOverride(sEnumName, sValueName, m_DefaultLang.LangID);
            if (rt != null)
            {
                return rt;
            }
            return m_DefaultLang.GetString(sEnumName, sValueName);
        }

        public string GetString(Enum nId, int LanguageId)
        {
            string rt = CheckOverride(nId, LanguageId);
            if (rt != null)
            {
                return rt;
            }
            Translation lang;
            // Unknown language IDs fall back to the enum name turned into words, and so does a
            // null result from the language.
            if (m_Languages.TryGetValue(LanguageId, out lang))
            {
                rt = lang.GetString(nId);
            }
            if (rt == null)
            {
                rt = FixifyName(nId);
            }
            return rt;
        }

        public string GetString(string sEnumName, string sValueName, int LanguageId)
        {
            string rt = CheckOverride(sEnumName, sValueName, LanguageId);
            if (rt != null)
            {
                return rt;
            }
            Translation lang;
            if (!m_Languages.TryGetValue(LanguageId, out lang))
            {
                // Here an unknown language gives "Enum Value" with both names turned into words. A
                // found language may still return a name with a trailing "*".
                return FixifyName(sEnumName) + " " + FixifyName(sValueName);
            }
            return lang.GetString(sEnumName, sValueName);
        }

        /// <summary>
        /// Copies the custom text over the original by matching names. This needs a default
        /// language on all three objects and throws NullReferenceException otherwise.
        /// </summary>
        public void ProcessText(TranslatedText originalText, TranslatedText customText)
        {
            Translation originalTranslation = originalText.m_DefaultLang;
            Translation customTranslation = customText.m_DefaultLang;
            m_DefaultLang.ProcessTranslation(originalTranslation, customTranslation);
        }

        /// <summary>
        /// Split the given name into words.
        /// </summary>
        /// <param name="text">The name to split.</param>
        /// <returns>The name broken into words.  If Voucher_No is input,
        /// Voucher No is returned.  Similarly, if WorkspaceList is input,
        /// Workspace List is returned.</returns>
        private static string FixifyName(Enum id)
        {
            return FixifyName(id.ToString());
        }
        /// <summary>
        /// A null input gives an empty string. Only a lowercase letter followed by an uppercase one
        /// is split, so "ABCDef" stays unchanged.
        /// </summary>
        public static string FixifyName(string text)
        {
            StringBuilder sb = new StringBuilder();
            if (text != null)
            {
                sb = new StringBuilder(text.Length + 4);

                for (int posIn = 0; posIn < text.Length; posIn++)
                {
                    char c = text[posIn];
                    // Both '_' and '.' become spaces. For example, "Voucher_No" becomes "Voucher
                    // No".
                    if (c == '_' || c == '.')
                    {
                        sb.Append(' ');
                    }
                    else if (char.IsLower(c) && (posIn + 1) < text.Length && char.IsUpper(text[posIn + 1]))
                    {
                        sb.Append(c);
                        sb.Append(' ');
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
            }
            return sb.ToString();
        }

        private string CheckOverride(Enum id, int langID)
        {
            string enumName;
            // Caches the short name for each enum value. For example, type EPosIds gives "Pos",
            // which forms the override key "Pos.Value".
            if (!m_idStrings.TryGetValue(id, out enumName))
            {
                enumName = id.GetType().Name.ToString();
                // This strips any leading "E", so a type named EmployeeIds becomes "mployee".
                if (enumName.StartsWith("E"))
                {
                    enumName = enumName.Substring(1);
                }
                if (enumName.EndsWith("Ids"))
                {
                    enumName = enumName.Substring(0, enumName.Length - 3);
                }
                m_idStrings[id] = enumName;
            }
            return CheckOverride(enumName, id.ToString(), langID);
        }

        private string CheckOverride(string name, string val, int langID)
        {
            if (StringOverrideByText == null)
            {
                return null;
            }
            string textToCheck = name + "." + val;
            string outText = null;
            // The handler returning false means no override. The text it supplies is used only
            // when it returns true.
            if (!StringOverrideByText(textToCheck, langID, ref outText))
            {
                return null;
            }
            return outText;
        }

        [APIIgnoreClass]
        public delegate bool StringOverrideByTextHandler(string enumName, int langID, ref string text);

        public StringOverrideByTextHandler StringOverrideByText;

        /// <summary>
        /// Store languages in index.
        /// </summary>
        private Dictionary<int, Translation> m_Languages = new Dictionary<int, Translation>();

        /// <summary>
        /// This cache is not locked, so concurrent lookups could corrupt the Dictionary.
        /// </summary>
        private Dictionary<Enum, string> m_idStrings = new Dictionary<Enum, string>();

        private Translation m_DefaultLang;
    };

    /// <summary>
    /// Stores the text for a single language.
    /// </summary>
    internal class Translation
    {
        /// <summary>Store a list of strings for fast comparison</summary>
        UnmanagedStringMap<int> m_TextToEnumMap = new UnmanagedStringMap<int>();
        /// <summary>Store an enum-ordered list of arrays of strings</summary>
        List<UnmanagedStringList> m_TextStringArrays = new List<UnmanagedStringList>();
        /// <summary>Store an enum-ordered list of string-list the names of the items in the arrays</summary>
        List<UnmanagedStringList> m_NameArray = new List<UnmanagedStringList>();

        /// <summary>Language code in BigMessage.</summary>
        public int LangID;

        /// <summary>File format version.</summary>
        public decimal Version;

        /// <summary>Language name.</summary>
        public string Language;

        /// <summary>
        /// Uses a fixed "." decimal separator so that a Version such as "1.5" parses the same way
        /// under every culture.
        /// </summary>
        private System.Globalization.NumberFormatInfo m_NumberFormat = new System.Globalization.NumberFormatInfo();

        /// <summary>Create translation for a specific language.</summary>
        public Translation()
        {
            m_NumberFormat.NumberDecimalSeparator = ".";
        }

        /// <summary>Load in information for a single language.</summary>
        public bool Load(string moduleName, byte[] fileContent)
        {
            // Always returns true. Malformed XML throws from ReadXml instead of returning false.
            using (XmlReader reader = XmlSettings.GetXMLReaderfromStream(new MemoryStream(fileContent)))
            {
                ReadXml(moduleName, reader);
            }
            return true;
        }

        /// <summary>Load in information for a single language.</summary>
        public bool Load(string Filename, string ModuleName)
        {
            XmlReader reader = null;
            try
            {
                // Returns false only for a missing file. Read errors throw, but the reader is
                // still closed by the finally block.
                if (!File.Exists(Filename))
                {
                    return false;
                }

                reader = XmlSettings.GetXMLReaderfromURI(Filename);

                ReadXml(ModuleName, reader);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }

        private int CountLists(List<UnmanagedStringList> list)
        {
            int count = 0;
            list.ForEach(delegate(UnmanagedStringList subList) { count += subList.Count; });
            return count;
        }

        /// <summary>
        /// Load what we said we want to load from the file
        /// </summary>
        /// <param name="ModuleName">The module whose main text enum is registered first</param>
        /// <param name="reader">The reader over the file to process</param>
        private void ReadXml(string ModuleName, System.Xml.XmlReader reader)
        {
            // Index 0 is always the module's own E<Module>Ids enum, whose strings come from "text"
            // elements. Each named textArray after that gets the next index, 1, 2 and so on, in
            // file order.
            int enumID = 0;
            string currentTag = "";

            bool inText = false;        // Determine if in a text tag, or in a array element tag
            bool inArray = false;

            //	Each textArray element is sequentially as it appears in the file
            //  Each aTextArray element in m_TextStringArrays will contain
            //  the string (not the name) of each index in the Array as they appear 
            //  in the Translated File for the global.  The first element in the 
            //  array is reserved for the regular strings (the "text" field elements)
            UnmanagedStringList aTextArray = new UnmanagedStringList();
            m_TextStringArrays.Add(aTextArray);

            //  Each aNameArray element in m_NameArray will contain
            //  the list of NAMES of each index in the Array as they appear     
            //  in the Translated File for the global. 
            UnmanagedStringList aNameArray = new UnmanagedStringList();   // stores all the string table names
            m_NameArray.Add(aNameArray);

            string name = string.Format("E{0}Ids", ModuleName);
            m_TextToEnumMap.Add(name, enumID);

            UnmanagedStringList untrackedTextArray = null;
            UnmanagedStringList untrackedNameArray = null;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:   // The node is an element.
                        currentTag = reader.Name;
                        switch (currentTag)
                        {
                            case "textArray":
                                // New Array, so it has enum value and array name
                                // Create a new array to store the string names of the elements
                                if (reader.HasAttributes)
                                {
                                    untrackedTextArray = new UnmanagedStringList();
                                    untrackedNameArray = new UnmanagedStringList();  // used to make sure the indices match

                                    // The enum index is assigned when the textArray starts, but
                                    // the list is only appended at its end tag. The two stay
                                    // aligned only if every named textArray is closed and none are
                                    // nested.
                                    m_TextToEnumMap.Add("E" + reader.GetAttribute("name") + "Ids", ++enumID);
                                }
                                break;
                            case "arrayElement":
                                if (untrackedNameArray != null)
                                {  // Get the name of the array element string being added
                                    untrackedNameArray.Add(reader.GetAttribute("name"));
                                    inArray = true;  // going to get the string in between the tags. 
                                }
                                break;
                            case "text":
                                if (aNameArray != null)
                                {// Get the name of the text string being added
                                    aNameArray.Add(reader.GetAttribute("name"));
                                    inText = true;  // going to get the string in between the tags. 
                                }
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        // End of textArray means no more arrayElements to get
                        switch (reader.Name)
                        {
                            case "textArray":
                                if (untrackedNameArray != null && untrackedTextArray != null)
                                {
                                    m_TextStringArrays.Add(untrackedTextArray);
                                    untrackedTextArray = null;
                                    m_NameArray.Add(untrackedNameArray);
                                    untrackedNameArray = null;
                                }
                                break;
                            case "arrayElement":
                                if (untrackedTextArray != null && untrackedTextArray.Count < untrackedNameArray.Count)
                                {
                                    untrackedTextArray.Add(string.Empty);
                                }
                                inArray = false;
                                break;
                            case "text":
                                if (aTextArray.Count < aNameArray.Count)
                                {
                                    aTextArray.Add(string.Empty);
                                }
                                inText = false;
                                break;
                        }
                        // Make sure we don't start a new Text when a comment is inside of one
                        currentTag = "";
                        break;

                    case XmlNodeType.Text:
                        // Load in the actual strings now
                        switch (currentTag)
                        {
                            case "desc":
                                break;
                            case "string":
                                if (inText)
                                {
                                    // Dont need to worry about duplicates - default will be the first
                                    aTextArray.Add(reader.Value.Replace("\\n", "\n"));
                                }
                                else if (inArray && untrackedTextArray != null)
                                {
                                    untrackedTextArray.Add(reader.Value.Replace("\\n", "\n"));
                                }
                                break;
                            case "Language":
                                this.Language = reader.Value;
                                break;
                            case "Version":
                                this.Version = Convert.ToDecimal(reader.Value, m_NumberFormat);
                                break;
                        }
                        break;

                    case XmlNodeType.Whitespace:
                        // Whitespace-only string content is kept, so a string of spaces still
                        // occupies its index.
                        if (currentTag == "string")
                        {
                            if (inText)
                            {
                                aTextArray.Add(reader.Value.Replace("\\n", "\n"));
                            }
                            else if (inArray && untrackedTextArray != null)
                            {
                                untrackedTextArray.Add(reader.Value.Replace("\\n", "\n"));
                            }

                        }
                        break;
                    default:
                        break;

                }
            }
        }

        /// <summary>Strips the directory and the extension from a file path.</summary>
        /// <param name="FilenamePath">File name.</param>
        private static string StripFilePathExt(string FilenamePath)
        {
            string sbuf = string.Copy(FilenamePath);

            int pos = sbuf.IndexOf(".");
            if (-1 != pos)
            {
                sbuf = sbuf.Remove(pos, sbuf.Length - pos);
            }

            // Remove the path from the beginning.
            for (int i = (sbuf.Length - 1); i > 0; --i)
            {
                // Can we break on the directory delimeter
                if (sbuf[i] == Path.DirectorySeparatorChar)
                {
                    sbuf = sbuf.Substring(i + 1, sbuf.Length - i - 1);
                    break;
                }
            }

            return sbuf;
        }

        /// <summary>
        /// Get the value of a given id for a default language.
        /// </summary>
        /// <param name="nId">The enumeration id.</param>
        /// <returns>The string from the object model.</returns>
        public string GetString(Enum nId)
        {
            Type typ = nId.GetType();
            int arrayindex = 0;

            // The lookup key is the enum type name, such as EPosIds, which matches the E<name>Ids
            // keys built in ReadXml.
            if (!m_TextToEnumMap.TryGetValue(typ.Name.ToString(), out arrayindex))
            {
                return null;
            }

            UnmanagedStringList aStringArray = null;
            if (arrayindex > -1 && arrayindex < m_TextStringArrays.Count)
                aStringArray = m_TextStringArrays[arrayindex];

            string retStr;
            if (aStringArray != null)
            {
                try
                {
                    // The enum's hash code is used as its integer value to index the array. An
                    // out-of-range value returns the name turned into words with a trailing "*".
                    retStr = aStringArray[nId.GetHashCode()];
                }
                catch (Exception)
                {
                    retStr = TranslatedText.FixifyName(nId.ToString()) + "*";
                }
            }
            else
            {
                return null;
            }
            return retStr;
        }

        /// <summary>
        /// Get the value of a given id for a default language.
        /// </summary>
        /// <returns>The string from the object model.</returns>
        public string GetString(string sEnumName, string sValueName)
        {
            int arrayindex = 0;
            if (!m_TextToEnumMap.TryGetValue(sEnumName, out arrayindex))
            {
                // A trailing "*" marks a name that fell back because no translation was found.
                return TranslatedText.FixifyName(sValueName) + "*";
            }

            UnmanagedStringList aStringArray = null;
            if (arrayindex > -1 && arrayindex < m_TextStringArrays.Count)
            {
                aStringArray = m_TextStringArrays[arrayindex];
            }

            if (aStringArray != null)
            {
                // Get the names of the elements in the enum
                UnmanagedStringList aNameArray = null;
                if (arrayindex > -1 && arrayindex < m_NameArray.Count)
                {
                    aNameArray = m_NameArray[arrayindex];
                }
                else
                {
                    return TranslatedText.FixifyName(sValueName) + "*";
                }

                //find the value name if it exists in the array, and return the corresponding string
                for (int i = 0; i < aNameArray.Count && i < aStringArray.Count; i++)
                {
                    if (aNameArray[i] != null && sValueName == aNameArray[i].ToString())
                    {
                        if (aStringArray[i] != null)
                        {
                            return aStringArray[i].ToString();
                        }
                        // A matched name whose string is null returns null rather than the
                        // fallback.
                        return null;
                    }
                }
            }
            return TranslatedText.FixifyName(sValueName) + "*";
        }

        public void ProcessTranslation(Translation originalTrans, Translation customTrans)
        {
            // The indices into the two translations are looked up separately, because the same
            // enum name can sit at a different position in each file.
            foreach (string key in customTrans.m_TextToEnumMap.Keys)
            {
                if (originalTrans.m_TextToEnumMap.ContainsKey(key))
                {
                    int ncustomIndex = customTrans.m_TextToEnumMap[key];
                    int noriginalIndex = originalTrans.m_TextToEnumMap[key];

                    UnmanagedStringList customValues = customTrans.m_TextStringArrays[ncustomIndex];
                    UnmanagedStringList customNames = customTrans.m_NameArray[ncustomIndex];

                    UnmanagedStringList originalNames = originalTrans.m_NameArray[noriginalIndex];
                    UnmanagedStringList originalValues = originalTrans.m_TextStringArrays[noriginalIndex];

                    for (int i = 0; i < customNames.Count && i < customValues.Count; i++)
                    {
                        for (int j = 0; j < originalNames.Count && j < originalValues.Count; j++)
                        {
                            // Every original entry whose name matches is overwritten, so duplicate
                            // names are all replaced. The write goes into this object's arrays
                            // using the original's index, so this object must share the original's
                            // layout.
                            if (originalNames[j] == customNames[i])
                            {
                                m_TextStringArrays[noriginalIndex][j] = customValues[i];
                            }
                        }
                    }
                }
            }
        }
    }
}
