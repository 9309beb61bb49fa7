/*
 * Carries subscription file-update data: SubscribeFileEventArgs holds a list of elements, each
 * giving a file name, a hierarchy ID and the file's place in a batch as a total count and an
 * index.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Elmetor.DataStore
{
    [DebuggerDisplay("Update File = {mFileName}")]
    public class SubscribeFileEventArgsElement
    {
        public string mFileName;
        public long mHierStrucID;
        public int mFilesToProcess;
        public int mProcessedFileIndex;

        public SubscribeFileEventArgsElement(string filename, long hierStrucID, int filesToProcess, int processedFileIndex)
        {
            mFileName = filename;
            mHierStrucID = hierStrucID;
            mFilesToProcess = filesToProcess;
            mProcessedFileIndex = processedFileIndex;
        }
    }

    public class SubscribeFileEventArgs
    {
        /// <summary>
        /// Starts as an empty list, so callers can add elements without creating one first.
        /// </summary>
        public List<SubscribeFileEventArgsElement> EventArgs = new List<SubscribeFileEventArgsElement>();
    }
}
