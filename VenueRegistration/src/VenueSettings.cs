/*
 * Loads a custom configuration section named "VenueSettings" from a caller-supplied config file
 * path and keeps it in one static instance that other code reads through Settings. LoadSettings
 * must be called before Settings is used. Every setting is an attribute exposed as a string
 * property backed by the base ConfigurationSection indexer, so values come back exactly as written
 * in the file.
 */
using System;
using System.Configuration;

namespace VenueRegistration
{
    public class VenueSettings : ConfigurationSection
    {
        public VenueSettings()
            :base() {
        }

        /// <summary>
        /// Shared by all callers. It is replaced on each successful load and left unchanged when
        /// LoadSettings throws, because the assignment never completes.
        /// </summary>
        private static VenueSettings _settings;
        public static VenueSettings Settings {
            get { return _settings; }
        }

        public static bool LoadSettings(string ConfigFile) {
            try {
                // Maps the given path as the exe config rather than using the application's own
                // config. If the file has no "VenueSettings" section, GetSection yields null, the
                // cast passes, and the method still returns true with Settings null.
                _settings = (VenueSettings)(ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ConfigFile }, ConfigurationUserLevel.None)).GetSection("VenueSettings");
            }
            catch (Exception e) {
                // Errors such as a malformed file or a section of another type
                // (InvalidCastException) are only printed, and the caller sees false.
                System.Console.WriteLine(e.ToString());
                return false;
            }
            return true;
        }

        [ConfigurationProperty("WebProxy", IsRequired = false)]
        public string WebProxy {
            get { return (string)base["WebProxy"]; }
            set { base["WebProxy"] = value; }
        }

        /// <summary>
        /// These feature switches are strings such as "yes" or "no", not booleans, so any
        /// comparison is left to the caller.
        /// </summary>
        [ConfigurationProperty("Brain", DefaultValue = "no", IsRequired = false)]
        public string Brain
        {
            get { return (string)base["Brain"]; }
            set { base["Brain"] = value; }
        }

        [ConfigurationProperty("WebPortal", DefaultValue = "yes", IsRequired = false)]
        public string WebPortal
        {
            get { return (string)base["WebPortal"]; }
            set { base["WebPortal"] = value; }
        }

        [ConfigurationProperty("New", DefaultValue = "no", IsRequired = false)]
        public string New
        {
            get { return (string)base["New"]; }
            set { base["New"] = value; }
        }

        [ConfigurationProperty("Production", DefaultValue = "no", IsRequired = false)]
        public string Production
        {
            get { return (string)base["Production"]; }
            set { base["Production"] = value; }
        }

        [ConfigurationProperty("Preprod", DefaultValue = "no", IsRequired = false)]
        public string Preprod
        {
            get { return (string)base["Preprod"]; }
            set { base["Preprod"] = value; }
        }

        [ConfigurationProperty("Refactor", DefaultValue = "no", IsRequired = false)]
        public string Refactor
        {
            get { return (string)base["Refactor"]; }
            set { base["Refactor"] = value; }
        }

        /// <summary>
        /// UserName and Password are required, so a section missing either one fails validation
        /// when it is read, and LoadSettings reports false.
        /// </summary>
        [ConfigurationProperty("UserName", IsRequired = true)]
        public string UserName {
            get { return (string)base["UserName"]; }
            set { base["UserName"] = value; }
        }

        [ConfigurationProperty("Password", IsRequired = true)]
        public string Password {
            get { return (string)base["Password"]; }
            set { base["Password"] = value; }
        }

        /// <summary>
        /// The optional attributes from here on declare no DefaultValue.
        /// </summary>
        [ConfigurationProperty("VenueName", IsRequired = false)]
        public string VenueName {
            get { return (string)base["VenueName"]; }
            set { base["VenueName"] = value; }
        }

        [ConfigurationProperty("ZipCode", IsRequired = false)]
        public string ZipCode
        {
            get { return (string)base["ZipCode"]; }
            set { base["ZipCode"] = value; }
        }

        [ConfigurationProperty("Phone", IsRequired=false)]
        public string Phone {
            get { return (string)base["Phone"]; }
            set { base["Phone"] = value; }
        }

        [ConfigurationProperty("PosType", IsRequired = false)]
        public string PosType
        {
            get { return (string)base["PosType"]; }
            set { base["PosType"] = value; }
        }
    }
}
