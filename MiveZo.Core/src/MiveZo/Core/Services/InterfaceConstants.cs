/*
 * Holds pipe names, package file names and installer command-line strings, built once when the
 * class is first used.
 */
namespace MiveZo.Core.Services
{
    public static class InterfaceConstants
    {
        public static string SERVICE_PIPENAME = "{6D55A699-0A8C-4A07-86FD-0FE6185E33AE}";
        public static string NOTIFY_PIPENAME = "{F01ED7C9-598E-4506-90B6-342FB3BAE5F8}";

        /// <summary>
        /// These fields are not readonly, but reassigning one later does not update the strings
        /// already built from it.
        /// </summary>
        public static string PACKAGE_NAME = "MiveZo";
        public static string PACKAGE_UPDATE = "Update";
        public static string PACKAGE_ROOT_NAME = "Package";

        // Root name of the package and its file associations.
        public static string PACKAGE_BUNDLE_FILE = PACKAGE_NAME + ".exe";

        public static string BUNDLE_LOG_FILENAME = "mivezo_upgrade.log";
        /// <summary>
        /// Static fields initialize in declaration order, so BUNDLE_LOG_FILENAME must stay above
        /// this line, and Logging.LogsFolder is read only once, here.
        /// </summary>
        public static string BUNDLE_LOG_OPTIONS = " /log " + System.IO.Path.Combine(Logging.LogsFolder, BUNDLE_LOG_FILENAME);
        public static string BUNDLE_AUTO_OPTIONS = BUNDLE_LOG_OPTIONS + " /norestart /quiet /install";
        public static string BUNDLE_MANUAL_OPTIONS = BUNDLE_LOG_OPTIONS + " /norestart /passive /install";

        // Where to store the local downloaded update file.
        public static string BUNDLE_EXE = System.IO.Path.Combine(System.IO.Path.GetTempPath(), PACKAGE_BUNDLE_FILE);
    }
}
