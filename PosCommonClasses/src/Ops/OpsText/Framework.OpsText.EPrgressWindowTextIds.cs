namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys for progress window titles and prompts.
    /// PMCDataStoreCountProgress takes one format argument, the count. Keep the existing numbers
    /// and append new ones after 5.
    /// </summary>
    public enum EProgressWindowTextIds
    {
        // Summary:
        //     Loading Hotfix Report
        HotfixReportTitle = 0,
        //
        // Summary:
        //     Please wait while the Hotfix Report is generated.
        HotfixReportPrompt = 1,
        //
        // Summary:
        //     Please wait while the Hotfix Report is generated.
        //    This may take several minutes depending on your network speed and ElmetorSimphonyHelper
        //    responsiveness.
        HotfixReportPromptPc = 2,
        //
        // Summary:
        //     Data Store Upload
        PMCDataStoreCountTitle = 3,
        // Summary:
        //     Data Store item(s) needing upload did not change during this interval.
        PMCDataStoreCountPrompt = 4,
        // Summary:
        //     Data Store Count {0}
        PMCDataStoreCountProgress = 5,
    }
}
