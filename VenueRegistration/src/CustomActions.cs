/*
 * Decides from the installer session whether the brain feature should be installed, and sets that
 * feature's requested state to match. The INSTALL_BRAIN property decides first, and the feature's
 * current request state is the fallback.
 */
using Microsoft.Deployment.WindowsInstaller;
using Newtonsoft.Json;

namespace VenueRegistration
{
    public partial class CustomActions
    {
        private const string VENUE_REFRESH_TOKEN = "refresh_token";
        private const string VENUE_ACCESS_TOKEN = "access_token";
        private const string ID = "id";
        private const string VENUE_ID = "venue_id";
        private const string VENUE_EC_CHARGE_ENABLED = "venue_ec_charge_enabled";
        private const string VENUE_EC_CHARGE = "venue_ec_charge";
        private const string DEFAULT_TIP_PERCENT = "default_tip_percent";
        private const string POLL_PAYMENTS_DELAY = "poll_payments_delay";
        private const string POS_TYPE = "pos_type";
        private const string TENDER_TYPE_NAME = "tender_type_name";
        private const string SERVICE_CHARGE_NAME = "service_charge_name";
        private const string VENUE_SETTINGS = "venue_settings";
        private const string VENUE_STATUS_ID = "venue_status_id";
        private const string POS_PLUGIN_SETTINGS = "pos_plugin_settings";
        private const string ERROR = "error";
        /// <summary>
        /// Keys into session.Features; the brain key is the one read by shouldInstallBrain.
        /// </summary>
        private const string BRAIN_FEATURE_NAME = "dw_brain";
        private const string WEBPORTAL_FEATURE_NAME = "dw_webportal";

        public static bool shouldInstallBrain(Session session)
        {
            try
            {
                FeatureInfo feature;
                bool install = false;
                // If this lookup or a property read below throws, the empty catch sends control to
                // the fallback block.
                feature = session.Features[BRAIN_FEATURE_NAME];
                // Only "1" and "0" change the request state; any other value, including empty,
                // leaves it as it was and returns false.
                if (session["INSTALL_BRAIN"] == "1")
                {
                    install = true;
                    feature.RequestState = InstallState.Local;
                }
                else if (session["INSTALL_BRAIN"] == "0")
                {
                    install = false;
                    feature.RequestState = InstallState.Absent;
                }
                // Every path that does not throw returns here, so the fallback below runs only
                // after an exception in this block.
                return install;
            }
            catch { }
            try
            {
                // True only when the feature is already requested for local install; an exception
                // here ends in false.
                InstallState state = session.Features[BRAIN_FEATURE_NAME].RequestState;
                if (state == InstallState.Local)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { }
            return false;
        }
    }
}
