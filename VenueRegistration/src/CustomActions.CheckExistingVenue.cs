/*
 * Checks the venue credentials typed into the installer and reports the outcome through session
 * properties set to "1" or "-1" for the installer UI to read. When the brain feature is requested
 * for local install, it fetches API tokens and loads venue settings. Otherwise it posts the
 * credentials to a verify endpoint and stores the returned venue ID and POS type. Every path,
 * including exceptions, returns Success, so a failed check never aborts the install and shows up
 * only in the flag properties.
 */
using Microsoft.Deployment.WindowsInstaller;
using Newtonsoft.Json;
using System;
using System.Dynamic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security.Cryptography;
using MiveZo.Core;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;

namespace VenueRegistration
{
    public partial class CustomActions
    {
        [CustomAction]
        public static ActionResult CheckExistingVenueCustomAction(Session session)
        {
            try
            {
                session.Log("Begin CheckExistingVenueCustomAction");
                // the feature name comes from the MSI
                var brainFeature = session.Features[BRAIN_FEATURE_NAME];
                // Only a request state of Local takes the token path; any other state falls
                // through to the verify call below.
                var isFreshInstall = brainFeature.RequestState == InstallState.Local;
                session["Logger"] = "Brain component installation: " + brainFeature.RequestState.ToString();
                // INSTALL_TYPE is parsed to an int and cast to the enum; a non-numeric value
                // throws here and is reported by the catch block as a nonexistent venue.
                string brainIntegratorURL = MiveZo.Core.Utilities.GetCloudURL((CoreConstants.INSTALL_TYPE)Convert.ToInt32(session["INSTALL_TYPE"]), CoreConstants.URL_TYPE.API_URL_TYPE);
                string posIntegratorUrl = MiveZo.Core.Utilities.GetCloudURL((CoreConstants.INSTALL_TYPE)Convert.ToInt32(session["INSTALL_TYPE"]), CoreConstants.URL_TYPE.AUTH_URL_TYPE);
                string venueUsername = session["VENUE_USERNAME"];
                string venuePassword = session["VENUE_USER_PASSWORD"];
                session["Logger"]="before checking";
                // 2.15.0 initial value is -1 - user should press button o accept credentials input structure
                session["VENUE_ACCEPTED"] = "-1";
                // Each run resets these flags, so values from an earlier run of this action do not
                // carry over.
                session["VENUE_NOT_SAVED"] = "-1";
                session["VENUE_DATA_EMPTY"] = "-1";
                session["VENUE_USER_PASSWORD_NOT_MATCHED"] = "-1";
                // Whitespace-only input counts as empty, and no network call is made.
                if (String.IsNullOrWhiteSpace(venueUsername) || String.IsNullOrWhiteSpace(venuePassword))
                {
                    session["VENUE_ACCEPTED"] = "-1";
                    session["VENUE_DATA_EMPTY"] = "1";
                    session["Logger"] = "Some  data is empty";
                    return ActionResult.Success;
                }

                HttpUtils http = new HttpUtils(brainIntegratorURL, posIntegratorUrl, session);
                if (isFreshInstall)
                {
                    http.initTokens(venueUsername, venuePassword);
                    session["Logger"] = "Received venue tokens";
                    // Both tokens must be non-blank before the venue is accepted.
                    if (!String.IsNullOrWhiteSpace(http.PosApiAccessToken) && !String.IsNullOrWhiteSpace(http.PosApiRefreshToken))
                    {
                        session["VENUE_REFRESH_TOKEN"] = http.PosApiRefreshToken;
                        // 2.15.0 credentials has been checked - set apropriate internal fitld value
                        initVenueSettings(session, http);
                        session["VENUE_ACCEPTED"] = "1";
                        session["VENUE_NOT_EXIST"] = "-1";
                    }
                    else
                    {
                        session["VENUE_ACCEPTED"] = "-1";
                        session["VENUE_NOT_EXIST"] = "1";
                        session["Logger"] = "Couldn't get tokens";
                    }
                    return ActionResult.Success;
                }


                // perform the operation for upgrade installation
                string response = http.callPosAPi("/public/venues/account/verify", "POST", "application/json", new
                {
                    username = venueUsername,
                    password = venuePassword
                },true);
                session["Logger"] = "Get response with venueid/pos_type: '" + response + "'";
                // A blank response is treated the same as an unknown account.
                if(String.IsNullOrWhiteSpace(response))
                {

                    session["VENUE_ACCEPTED"] = "-1";
                    session["VENUE_NOT_EXIST"] = "1";
                    session["Logger"] = "Got empty response";
                    return ActionResult.Success;
                }
                // If the response is not a JSON object, indexing it below throws and the catch
                // block handles it.
                dynamic responseObj = JsonConvert.DeserializeObject(response);
                // 2.15.0 get also POS_TYPE field
                if (responseObj[ID] != null && !String.IsNullOrWhiteSpace(Convert.ToString(responseObj[ID].Value))
                    && responseObj[POS_TYPE] != null && !String.IsNullOrWhiteSpace(Convert.ToString(responseObj[POS_TYPE].Value)))
                {
                    // Convert.ToString turns a numeric ID such as 42 into "42" before it is
                    // stored.
                    session["VENUE_ID"] = Convert.ToString(responseObj[ID].Value);
                    session["VENUE_POS_TYPE"] = Convert.ToString(responseObj[POS_TYPE].Value);
                    // filled all fields
                    session["VENUE_ACCEPTED"] = "1";
                    session["VENUE_NOT_EXIST"] = "-1";
                    return ActionResult.Success;
                }
                else
                { 
                    // MiveZo doesn't know such venue/user/password
                    session["VENUE_ACCEPTED"] = "-1";
                    // 2.15.0 SRV-2355 - incorrect account need to be notified different way
                    session["VENUE_NOT_EXIST"] = "1";
                    return ActionResult.Success;
                }
            }
            catch (Exception e)
            {
                // The exception text with its stack trace goes to Logger, and the flags report the
                // venue as not found.
                session["Logger"] = "ERROR in CheckExistingVenueCustomAction :" + e.ToString();
                session["VENUE_ACCEPTED"] = "-1";
                session["VENUE_NOT_EXIST"] = "1";
                return ActionResult.Success;
            }

        }
    }
}
