/*
 * Windows Installer custom action that validates venue registration details held in session
 * properties, asks a cloud API whether the chosen venue user name is free, and then submits the
 * new venue. Each outcome is reported through session flags, where "1" marks the condition and
 * "-1" clears it, and most outcomes return Success so the installer keeps running and can read
 * those flags. Progress is traced by overwriting the Logger property at each step. When the
 * component check says to install, an accepted venue also gets tokens fetched and its settings
 * initialised through the same HTTP helper.
 */
using MiveZo.Core;
using Microsoft.Deployment.WindowsInstaller;
using Newtonsoft.Json;
using System;
namespace VenueRegistration
{
    public partial class CustomActions
    {
        [CustomAction]
        public static ActionResult NewVenueCustomAction(Session session)
        {
            // This call sits outside both try blocks, so an exception from it leaves the action
            // without being turned into a flag or a Failure result.
            bool shouldInstall = shouldInstallBrain(session);
            try
            {
                session["Logger"] = String.Format("Brain component installation: {0}, install state: {1}", shouldInstall, shouldInstall);
                string venueName = session["VENUE_NAME"];
                string venueZip = session["VENUE_ZIP"];
                string venuePhone = session["VENUE_PHONE"];
                // Both endpoints come from the same numeric INSTALL_TYPE value, and a non-numeric
                // value throws inside the outer try, giving Failure.
                string cloudUrl = Utilities.GetCloudURL((CoreConstants.INSTALL_TYPE)(Convert.ToInt32(session["INSTALL_TYPE"])), CoreConstants.URL_TYPE.API_URL_TYPE);
                string cloudToken = Utilities.GetCloudURL((CoreConstants.INSTALL_TYPE)(Convert.ToInt32(session["INSTALL_TYPE"])), CoreConstants.URL_TYPE.AUTH_URL_TYPE);
                string venueUserName = session["VENUE_USERNAME"];
                string venueUserPassword = session["VENUE_USER_PASSWORD"];
                string venueUserConfirmPassword = session["VENUE_USER_CONFIRM_PASSWORD"];
                string venuePOSTypeId = session["VENUE_POS_TYPE"];
                session["Logger"] = "before checking";
                // Flags are reset first so that values left by an earlier call in the same session
                // do not carry over into this attempt.
                session["VENUE_ACCEPTED"] = "-1";
                session["VENUE_NOT_SAVED"] = "-1";
                session["VENUE_DATA_EMPTY"] = "-1";
                session["VENUE_USER_PASSWORD_NOT_MATCHED"] = "-1";


                // A field holding only whitespace counts as missing, and the action returns
                // Success with VENUE_DATA_EMPTY set rather than failing.
                if (string.IsNullOrWhiteSpace(venueName) ||
                    string.IsNullOrWhiteSpace(venueZip) ||
                    string.IsNullOrWhiteSpace(venuePhone) ||
                    string.IsNullOrWhiteSpace(venueUserName) ||
                    string.IsNullOrWhiteSpace(venueUserPassword) ||
                    string.IsNullOrWhiteSpace(venueUserConfirmPassword) ||
                    string.IsNullOrWhiteSpace(venuePOSTypeId))
                {
                    session["VENUE_ACCEPTED"] = "-1";
                    session["VENUE_DATA_EMPTY"] = "1";
                    session["Logger"] = "Some  data is empty";
                    return ActionResult.Success;


                }
                session["Logger"] = "Before checking passwords";
                // Comparison is ordinal and case-sensitive. Both values are known to be non-blank
                // at this point, so Equals cannot fail on null.
                if (!venueUserPassword.Equals(venueUserConfirmPassword))
                {
                    session["Logger"] = "Passwords mismatch, exitting";
                    session["VENUE_ACCEPTED"] = "-1";
                    session["VENUE_USER_PASSWORD_NOT_MATCHED"] = "1";
                    return ActionResult.Success;

                }

                session["Logger"] = "Trying to check venue user via uapi";

                // Network or parsing errors from here on are reported as VENUE_NOT_SAVED with
                // Success instead of escaping to the outer Failure handler.
                try
                {

                    HttpUtils httpUtils = new HttpUtils(cloudUrl, cloudToken, session);

                    string venueUserData = httpUtils.callPosAPi($"/public/venues/user/{venueUserName}", "POST", "text/plain", null, true);
                    session["Logger"] = "Result:" + venueUserData.ToString();

                    if (string.IsNullOrWhiteSpace(venueUserData))
                    {
                        session["VENUE_ACCEPTED"] = "-1";
                        session["VENUE_NOT_EXIST"] = "1";
                        session["Logger"] = "Got empty response";
                        return ActionResult.Success;
                    }


                    dynamic jObj = JsonConvert.DeserializeObject(venueUserData);

                    // Only an ERROR field that converts to true means the name is taken; a missing
                    // or false field lets registration continue.
                    if (jObj[ERROR] != null && Convert.ToBoolean(jObj[ERROR].Value))
                    {
                        session["Logger"] = "venue user exist";
                        session["VENUE_ACCEPTED"] = "-1";
                        session["VenueUserExist"] = "1";
                        return ActionResult.Success;
                    }
                    session["Logger"] = "venue user unique. Sending venue data to uapi";
                    // Milliseconds since the Unix epoch in UTC; for example, a time 1.5 seconds
                    // after the epoch gives 1500.
                    long milli = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;


                    venueUserData = httpUtils.callPosAPi("/public/venue", "POST", "application/json", new
                    {
                        VENUE_NAME = venueName,
                        VENUE_ZIP = venueZip,
                        VENUE_PHONE = venuePhone,
                        VENUE_USERNAME = venueUserName,
                        VENUE_PASSWORD = venueUserPassword,
                        VENUE_POS_TYPE = venuePOSTypeId,
                        CLIENT_DATE = milli
                    }, true);
                    session["Logger"] = $"got response: '{venueUserData}'";

                    jObj = JsonConvert.DeserializeObject(venueUserData);
                    session["Logger"] = string.Format("parsed venue response: '{0}'", jObj.ToString());

                    // The venue counts as created only when the response carries a VENUE_ID whose
                    // string form is not blank.
                    if (jObj[VENUE_ID] != null && !string.IsNullOrWhiteSpace(Convert.ToString(jObj[VENUE_ID].Value)))
                    {
                        if (shouldInstall)
                        {
                            // Tokens are fetched before the refresh token is read, and
                            // initVenueSettings uses the same helper. An exception in any of these
                            // three calls lands in the inner catch, so VENUE_NOT_SAVED is set even
                            // though the venue was already created.
                            httpUtils.initTokens(venueUserName, venueUserPassword);
                            session["VENUE_REFRESH_TOKEN"] = httpUtils.PosApiRefreshToken;
                            initVenueSettings(session, httpUtils);
                        }



                        session["VENUE_ACCEPTED"] = "1";
                        session["VENUE_NOT_SAVED"] = "-1";
                        session["Logger"] = "venue accepted";


                    }
                    else
                    {

                        session["Logger"] = "something is wrong with response";
                        session["VENUE_ACCEPTED"] = "-1";
                        session["VENUE_NOT_SAVED"] = "1";
                        return ActionResult.Success;
                    }


                }
                catch (Exception ex)
                {
                    session["Logger"] = "exception: " + ex.ToString();
                    session["VENUE_ACCEPTED"] = "-1";
                    session["VENUE_NOT_SAVED"] = "1";
                    return ActionResult.Success;
                }


            }
            catch (Exception ex)
            {
                // Reaching this handler means the failure happened outside the inner try. This is
                // the only path that returns Failure.
                session["Logger"] = "parent exception: " + ex.ToString();
                return ActionResult.Failure;
            }
            // This return is reached only after the venue has been accepted.
            return ActionResult.Success;
        }



    }
}
