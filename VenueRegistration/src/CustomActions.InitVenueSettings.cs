/*
 * Reads the venue status from the POS API and copies chosen JSON fields into installer session
 * properties. Each property is set only when its field is present and non-blank, so an earlier
 * value stays in place otherwise.
 */
using System;
using Microsoft.Deployment.WindowsInstaller;
using Newtonsoft.Json;

namespace VenueRegistration
{
    public partial class CustomActions
    {
        private static void initVenueSettings(Session session, HttpUtils http)
        {
            session["Logger"] = "calling venue status API";

            string venueStatusResponse = http.callPosAPi("/venues/status", "get", "application/json", null);

            // A blank body logs and returns early, so no session property is changed.
            if (string.IsNullOrWhiteSpace(venueStatusResponse))
            {
                session["Logger"] = "Can't get venue settings. Got empty response";
                return;
            }

            dynamic venue = JsonConvert.DeserializeObject(venueStatusResponse);
            session["Logger"] = "Got json: " + venue;

            // Convert.ToString on the token value lets numeric and string values both go through
            // the same blank check.
            if (venue[ID] != null && !string.IsNullOrWhiteSpace(Convert.ToString(venue[ID].Value))) { session["VENUE_ID"] = Convert.ToString(venue[ID].Value); }

            if (venue[VENUE_EC_CHARGE] != null && !string.IsNullOrWhiteSpace(Convert.ToString(venue[VENUE_EC_CHARGE].Value))) { session["VENUE_EC_CHARGE"] = Convert.ToString(venue[VENUE_EC_CHARGE].Value); }
            // Stored as "1" or "0", so true becomes "1"; a string that Convert.ToBoolean cannot
            // parse throws here.
            if (venue[VENUE_EC_CHARGE_ENABLED] != null && !string.IsNullOrWhiteSpace(Convert.ToString(venue[VENUE_EC_CHARGE_ENABLED].Value))) { session["VENUE_EC_CHARGE_ENABLED"] = Convert.ToBoolean(venue[VENUE_EC_CHARGE_ENABLED].Value) ? "1" : "0"; }

            if (venue[VENUE_STATUS_ID] != null && !string.IsNullOrWhiteSpace(Convert.ToString(venue[VENUE_STATUS_ID].Value))) { session["VENUE_STATUS_ID"] = Convert.ToString(venue[VENUE_STATUS_ID].Value); }

            // The position type is nested one level down, so the outer null check is needed before
            // indexing into the settings object.
            if (venue[VENUE_SETTINGS] != null)
            {
                if (venue[VENUE_SETTINGS][POS_TYPE] != null && !string.IsNullOrWhiteSpace(Convert.ToString(venue[VENUE_SETTINGS][POS_TYPE].Value))) { session["VENUE_POS_TYPE"] = Convert.ToString(venue[VENUE_SETTINGS][POS_TYPE].Value); }
            }
        }
    }
}
