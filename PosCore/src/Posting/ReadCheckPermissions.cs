/*
 * Holds seven boolean flags, all false on construction; AllowSilentOverride sets six of them to
 * true and clears mWillNeverOverrideOpenOnSystem, undoing any earlier setting of that flag.
 */
namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// Parameters that controls certain behaviors when reading pickup checks
    /// </summary>
    public class ReadCheckPermissions
    {
        public bool mOkToOverrideOpenOnSystem;
        public bool mOkToOverrideOfflineWS;
        public bool mOkToPickupFromPeer;
        public bool mUserPromptedToGoToOtherWs;
        public bool mOkToOverrideInaccessibleWS;
        public bool mSilentOverride;
        public bool mWillNeverOverrideOpenOnSystem;

        public void AllowSilentOverride()
        {
            mOkToOverrideOpenOnSystem = true;
            mOkToOverrideOfflineWS = true;
            mOkToPickupFromPeer = true;
            mUserPromptedToGoToOtherWs = true;
            mOkToOverrideInaccessibleWS = true;
            mSilentOverride = true;
            // Leaves the two open-on-system flags opposite each other: override allowed,
            // never-override off.
            mWillNeverOverrideOpenOnSystem = false;
        }
    }
}
