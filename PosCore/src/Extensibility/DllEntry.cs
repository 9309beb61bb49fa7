using System.Linq;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Just a named class holding the 
    /// data blobs, etc., for a given DLL
    /// </summary>
    public class DllEntry
    {
        /// <summary>
        /// Given the database record, we normally write them to
        /// disk, since they weren't being run before. However
        /// there are cases, e.g., at verifier, where we don't write,
        /// particularly if we're overwriting another DLL that may
        /// be currently locked
        /// </summary>
        public string WriteToDiskFilename;

        /// <summary>
        /// The final computed path, when either written or just used from the
        /// Handlers DLL area
        /// </summary>
        public string FinalDiskFilename;

        /// <summary>
        /// The  "classic" set of data bytes
        /// </summary>
        public byte[] DataBlob;

        /// <summary>
        /// The Id for the given file entry in the database
        /// ...only useful when extracting entire sets of extensibility files in the future
        /// </summary>
        public long ContentDataID;

        /// <summary>
        /// Does the file exist on the disk at the final path? Remains false, even if we wrote it
        /// because of [someone] has a lock on the file
        /// </summary>
        public bool FileExists;

        /// <summary>
        /// If true, we write the DLL to the Handlers directory; otherwise 
        /// we write it to the extension-specific application path
        /// </summary>
        public bool WriteToHandlers;
    }
}
