/*
 * Checks global settings to decide whether the venue is usable.
 */
using static MiveZo.Core.Utilities;

namespace MiveZo.LWBrain
{
    internal partial class BrainPosUtil
    {
        public static bool IsVenueValid() {
            // All three must hold; a whitespace-only PosApi counts as missing, and status id 6
            // fails.
            return (
                GlobalSettings.Active &&
                !string.IsNullOrWhiteSpace(GlobalSettings.PosApi) &&
                GlobalSettings.VenueStatusId != 6
            );
        }
    }
}
