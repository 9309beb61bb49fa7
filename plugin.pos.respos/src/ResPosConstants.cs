/*
 * Exposes two shared static settings, a database name and an entry size.
 */
namespace Plugins
{
    public class ResPosConstants
    {
        public ResPosConstants()
        {
        }

        /// <summary>
        /// Not readonly, so any code can reassign these at runtime.
        /// </summary>
        public static string DATABASE_NAME = "elmetor";
        public static int DATA_ENTRY_SIZE = 4096;
    }
}
