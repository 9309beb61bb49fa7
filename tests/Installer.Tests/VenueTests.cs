/*
 * Runs the installer's venue custom actions against an in-memory Install session and checks the
 * properties and dw_brain feature state each action leaves. Where an action calls the cloud, it
 * runs against the local server that the shared InstallerState starts. Each test builds its own
 * property set. Tests that register a venue use a random user name, so repeated runs against the
 * same server do not collide. The rejection cases compare venue counts before and after to show
 * that nothing was registered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Deployment.WindowsInstaller;
using Newtonsoft.Json.Linq;
using VenueRegistration;
using Xunit;

namespace Installer.Tests
{
    [Collection("Installer")]
    public class VenueTests
    {
        readonly InstallerState state;
        public VenueTests(InstallerState state) { this.state = state; }

        /// <summary>
        /// INSTALL_TYPE "0" is the same install type as the DEV URL that Venues queries. The venue
        /// fields are fixed; only the credentials and the brain choice vary per test.
        /// </summary>
        static Dictionary<string, string> NewVenue(string user, string password, string confirm, string brain) => new Dictionary<string, string>
        {
            ["INSTALL_TYPE"] = "0", ["INSTALL_BRAIN"] = brain,
            ["VENUE_NAME"] = "Harbor Grill", ["VENUE_ZIP"] = "95113", ["VENUE_PHONE"] = "4085550123", ["VENUE_POS_TYPE"] = "None",
            ["VENUE_USERNAME"] = user, ["VENUE_USER_PASSWORD"] = password, ["VENUE_USER_CONFIRM_PASSWORD"] = confirm
        };

        [Fact]
        public void A_new_venue_is_registered_in_the_cloud_and_its_settings_read_for_the_brain()
        {
            state.StartCloud();
            // Eight hex characters of a fresh GUID make a user name the server has not seen on
            // this run.
            var user = "grill" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var install = new Install(NewVenue(user, "s3cret", "s3cret", "1"));

            // The action reports Success either way; the outcome is carried in the session
            // properties.
            Assert.Equal(ActionResult.Success, CustomActions.NewVenueCustomAction(install.Session));

            Assert.Equal("1", install["VENUE_ACCEPTED"]);
            // Single throws unless exactly one venue on the server has this user name.
            var venue = state.Venues().Single(v => (string)v["username"] == user)["venue"];
            Assert.Equal("Harbor Grill", (string)venue["name"]);
            Assert.Equal((string)venue["id"], install["VENUE_ID"]);
            Assert.Equal("6", install["VENUE_STATUS_ID"]);
            Assert.NotEqual("", install["VENUE_REFRESH_TOKEN"]);
            // INSTALL_BRAIN "1" in NewVenue should leave the brain feature set to install locally.
            Assert.Equal(InstallState.Local, install.Features["dw_brain"]);
            // The public calls go to the API host, the password grant to the auth host.
            Assert.Contains("POST uapi-dev.solvivan.example/public/venue ", state.Calls());
            // The doubled braces are literal braces in the interpolated string. The check matches
            // the start of the logged request body: the password grant followed by this user name.
            Assert.Contains($"POST auth-dev.solvivan.example/auth/token {{\"grant_type\":\"password\",\"username\":\"{user}\"", state.Calls());
        }

        /// <summary>
        /// Each row trips one check and names the property the action must set to "1". The user
        /// name already exists, the confirmation differs only in letter case, or the zip code is a
        /// single space.
        /// </summary>
        [Theory]
        [InlineData("venue1001", "s3cret", "s3cret", "95113", "VenueUserExist")]
        [InlineData("freshuser", "s3cret", "S3cret", "95113", "VENUE_USER_PASSWORD_NOT_MATCHED")]
        [InlineData("freshuser", "s3cret", "s3cret", " ", "VENUE_DATA_EMPTY")]
        public void A_new_venue_that_cannot_be_registered_sets_the_reason(string user, string password, string confirm, string zip, string reason)
        {
            state.StartCloud();
            // Counted first so the last assert can show the rejected venue was not added.
            var before = state.Venues().Count;
            var properties = NewVenue(user, password, confirm, "0");
            properties["VENUE_ZIP"] = zip;
            var install = new Install(properties);

            // A rejected venue is still Success for the installer; the rejection shows as
            // VENUE_ACCEPTED "-1".
            Assert.Equal(ActionResult.Success, CustomActions.NewVenueCustomAction(install.Session));

            Assert.Equal("1", install[reason]);
            Assert.Equal("-1", install["VENUE_ACCEPTED"]);
            Assert.Equal(before, state.Venues().Count);
        }

        /// <summary>
        /// Crosses the brain feature state with a right and a wrong password for the existing user
        /// venue1001.
        /// </summary>
        [Theory]
        [InlineData(InstallState.Unknown, "venue1001-password", true)]   // upgrade: account verify
        [InlineData(InstallState.Unknown, "wrong", false)]
        [InlineData(InstallState.Local, "venue1001-password", true)]     // fresh brain install: tokens and venue status
        [InlineData(InstallState.Local, "wrong", false)]
        public void An_existing_venue_is_checked_against_the_cloud(InstallState brain, string password, bool known)
        {
            state.StartCloud();
            var install = new Install(new Dictionary<string, string>
            {
                ["INSTALL_TYPE"] = "0", ["VENUE_USERNAME"] = "venue1001", ["VENUE_USER_PASSWORD"] = password
            }, brain);

            Assert.Equal(ActionResult.Success, CustomActions.CheckExistingVenueCustomAction(install.Session));

            Assert.Equal(known ? "1" : "-1", install["VENUE_ACCEPTED"]);
            // VENUE_NOT_EXIST is always the opposite of VENUE_ACCEPTED.
            Assert.Equal(known ? "-1" : "1", install["VENUE_NOT_EXIST"]);
            Assert.Equal(known ? "1001" : "", install["VENUE_ID"]);
            Assert.Equal(known ? "None" : "", install["VENUE_POS_TYPE"]);
            // Tokens and the EC charge are only filled when the venue is known and the brain is
            // being installed. With Unknown, the action only verifies the account.
            Assert.Equal(known && brain == InstallState.Local, install["VENUE_REFRESH_TOKEN"] != "");
            Assert.Equal(known && brain == InstallState.Local ? "75" : "", install["VENUE_EC_CHARGE"]);
        }

        /// <summary>
        /// Declares the VenueSettings section and its type, so the config reader can map the
        /// element's attributes onto VenueSettings.
        /// </summary>
        const string Section = "<configSections><section name=\"VenueSettings\" type=\"VenueRegistration.VenueSettings, VenueRegistration\" /></configSections>";

        /// <summary>
        /// Four rows: a new venue with the brain, and an existing venue without it, both accepted.
        /// An attribute spelled "Brian" fails with VENUE_CONFIG_READ "2". No file at all fails with
        /// "0" and sets nothing.
        /// </summary>
        [Theory]
        [InlineData("New=\"yes\" Brain=\"yes\" VenueName=\"Dockside\" ZipCode=\"95113\" Phone=\"4085550199\" PosType=\"None\" UserName=\"{user}\" Password=\"pw\"",
            ActionResult.Success, "1", "1", "1")]
        [InlineData("New=\"no\" Brain=\"no\" Production=\"no\" VenueName=\"Stand-in Venue\" UserName=\"venue1001\" Password=\"venue1001-password\"",
            ActionResult.Success, "1", "1", "0")]
        [InlineData("New=\"no\" Brian=\"yes\" UserName=\"venue1001\" Password=\"venue1001-password\"", ActionResult.Failure, "2", "", "")]
        [InlineData(null, ActionResult.Failure, "0", "", "")]
        public void A_silent_install_reads_venue_config(string settings, ActionResult result, string configRead, string accepted, string brain)
        {
            state.StartCloud();
            // A new subfolder per case, so each run of the action finds only its own venue.config,
            // or none.
            var dir = Path.Combine(state.Dir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A null row writes no file, for the case where the config is absent.
            if (settings != null)
                File.WriteAllText(Path.Combine(dir, "venue.config"), $"<configuration>{Section}<VenueSettings " +
                    settings.Replace("{user}", "dock" + Guid.NewGuid().ToString("N").Substring(0, 8)) + " /></configuration>");
            // The action is told where to look only through CURRENTDIRECTORY.
            var install = new Install(new Dictionary<string, string> { ["CURRENTDIRECTORY"] = dir });

            Assert.Equal(result, CustomActions.ReadVenueConfigFileCustomAction(install.Session));

            Assert.Equal(configRead, install["VENUE_CONFIG_READ"]);
            Assert.Equal(accepted, install["VENUE_ACCEPTED"]);
            Assert.Equal(brain, install["INSTALL_BRAIN"]);
            // The venue ID comes from the server, so only its presence is checked.
            if (accepted == "1") Assert.NotEqual("", install["VENUE_ID"]);
        }

        /// <summary>
        /// "1" turns Unknown into Local and returns true, and "0" turns Local into Absent. An empty
        /// value returns false and leaves Local untouched. No cloud call is made, so StartCloud is
        /// not needed.
        /// </summary>
        [Theory]
        [InlineData("1", InstallState.Unknown, true, InstallState.Local)]
        [InlineData("0", InstallState.Local, false, InstallState.Absent)]
        [InlineData("", InstallState.Local, false, InstallState.Local)]
        public void INSTALL_BRAIN_sets_the_brain_feature(string installBrain, InstallState before, bool install, InstallState after)
        {
            var session = new Install(new Dictionary<string, string> { ["INSTALL_BRAIN"] = installBrain }, before);

            Assert.Equal(install, CustomActions.shouldInstallBrain(session.Session));
            Assert.Equal(after, session.Features["dw_brain"]);
        }
    }
}
