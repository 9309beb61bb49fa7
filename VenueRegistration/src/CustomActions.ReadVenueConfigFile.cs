/*
 * Copies the settings in a venue.config file from the installer's current directory into installer
 * session properties, then passes control to the new-venue or existing-venue action.
 * VenueSettings.LoadSettings reads the file, and the method then reads VenueSettings.Settings for
 * the proxy, the feature flags, the install type and the credentials. VENUE_CONFIG_READ records
 * the outcome: "0" means no file, "1" means mapped, "2" means required settings are missing and
 * "3" means the values are invalid. Each optional flag is read in its own try block, so a missing
 * value gives a default instead of a failure.
 */
namespace VenueRegistration
{
	using Microsoft.Deployment.WindowsInstaller;
	using System;
    using System.Net;

	public partial class CustomActions
	{
		[CustomAction]
		public static ActionResult ReadVenueConfigFileCustomAction(Session session)
		{
			string customActionName = "venue.config";
			// The file name is joined to CURRENTDIRECTORY with a backslash, for example C:\Setup
			// plus venue.config gives C:\Setup\venue.config.
			string filepath = String.Concat(session["CURRENTDIRECTORY"], "\\", customActionName);
			session["Logger"] = "Reading configuration file: " + filepath;
			if (new System.IO.FileInfo(filepath).Exists)
			{
				//
				// Open the venue configuration settings file and map the settings.
				//
				if (VenueSettings.LoadSettings(filepath) == false )
				{
					// LoadSettings returning false means required settings are missing, so the
					// action fails with status "2" and sets none of the later properties.
					session["Logger"] = "Missing required settings in configuration settings file";
					session["VENUE_CONFIG_READ"] = "2";
					return ActionResult.Failure;
				}
				session["Logger"] = "Mapped configuration file: " + filepath;
			}
			else
			{
				// Use the installer user interface to enter values
				session["VENUE_CONFIG_READ"] = "0";
				// With no file the action fails with status "0", and no feature or type properties
				// are set.
				return ActionResult.Failure;
				
			}
			//
			// Get setting for a web proxy if specified
			//
			if (!String.IsNullOrEmpty(VenueSettings.Settings.WebProxy) )
			{
				// The literal value "empty" counts as no proxy, so WEBPROXY_ADDR keeps whatever
				// value it already had.
				if (!VenueSettings.Settings.WebProxy.Equals("empty") )
				{
					session["WEBPROXY_ADDR"] = VenueSettings.Settings.WebProxy;
				}
			}
			// Determine whether to install the WebPortal, Brain or both
			try
			{
				// ToLower throws when Brain is unset, and the catch then chooses not to install.
				// "Yes" and "YES" match, but any other text, such as "true", means no.
				if (VenueSettings.Settings.Brain.ToLower() == "yes")
				{
					session["Logger"] = "Install Feature: dw_brain (specified)";
					session["INSTALL_BRAIN"] = "1";
				}
				else
				{
					session["Logger"] = "Do Not Install Feature: dw_brain (specified)";
					session["INSTALL_BRAIN"] = "0";
				}
			}
			catch
			{
				session["Logger"] = "Do Not Install Feature: dw_brain (default)";
				session["INSTALL_BRAIN"] = "0";
			}
			try
			{
				if (VenueSettings.Settings.WebPortal.ToLower() == "yes")
				{
					session["Logger"] = "Install Feature: dw_webportal (specified)";
					session["INSTALL_WEBPORTAL"] = "1";
				}
				else
				{
					session["Logger"] = "Do Not Install Feature: dw_webportal (specified)";
					session["INSTALL_WEBPORTAL"] = "0";
				}
			}
			catch
			{
				// The default here differs from Brain: an unset WebPortal value means the portal
				// is installed.
				session["Logger"] = "Install Feature: dw_webportal (default)";
				session["INSTALL_WEBPORTAL"] = "1";
			}
			// New Install Y/N
			Boolean IsNewInstall = false;
			try
			{
				// An unset New value throws and falls to the existing-venue path below.
				IsNewInstall = (VenueSettings.Settings.New.ToLower() == "yes");
				if (IsNewInstall)
				{
					session["Logger"] = "New Install: Yes (specified)";
				}
				else
				{
					session["Logger"] = "New Install: No (specified)";
				}
			}
			catch
			{
				IsNewInstall = false;
				session["Logger"] = "New Install: No (default)";
			}
			// Determine whether the install is for a production, preprod, or development, 
			Boolean IsProdInstall = false;
			Boolean IsPreProdInstall = false;
			Boolean IsRefactorInstall = false;
			// Checked in priority order, so Production wins over Preprod, and Preprod over
			// Refactor, when several say "yes". A missing Production flag throws and falls back to
			// Development; a missing Preprod or Refactor flag counts as not "yes".
			try
			{
				IsProdInstall = (VenueSettings.Settings.Production.ToLower() == "yes");
				IsPreProdInstall = String.Equals(VenueSettings.Settings.Preprod, "yes", StringComparison.OrdinalIgnoreCase);
				IsRefactorInstall = String.Equals(VenueSettings.Settings.Refactor, "yes", StringComparison.OrdinalIgnoreCase);
				if (IsProdInstall == true)
				{
					session["Logger"] = "Install Type: Production (specified)";
					session["INSTALL_TYPE"] = "1";
				}
				else if (IsPreProdInstall == true)
				{
					session["Logger"] = "Install Type: Preprod (specified)";
					session["INSTALL_TYPE"] = "2";
				}
				else if (IsRefactorInstall == true)
				{
					session["Logger"] = "Install Type: Refactor (specified)";
					session["INSTALL_TYPE"] = "3";
				}
				else
				{
					session["Logger"] = "Install Type: Development (specified)";
					session["INSTALL_TYPE"] = "0";
				}
			}
			catch
			{
				session["Logger"] = "Install Type: Development (default)";
				session["INSTALL_TYPE"] = "0";
			}
			//
			// Load the remaining property values into the installer properties table
			//
			if (IsNewInstall)
			{
				// If copying any of these values throws, the action fails with status "3" instead
				// of continuing with partial data.
				try
				{
					session["VENUE_NAME"] = VenueSettings.Settings.VenueName;
					session["VENUE_USERNAME"] = VenueSettings.Settings.UserName;
					session["VENUE_USER_PASSWORD"] = VenueSettings.Settings.Password;
					// The confirm field gets the same password, so the two fields match without
					// input in the user interface.
					session["VENUE_USER_CONFIRM_PASSWORD"] = VenueSettings.Settings.Password;
					session["VENUE_ZIP"] = VenueSettings.Settings.ZipCode;
					session["VENUE_PHONE"] = VenueSettings.Settings.Phone;
					session["VENUE_POS_TYPE"] = VenueSettings.Settings.PosType;
					session["VENUE_CONFIG_READ"] = "1";
					// The password is masked with asterisks in the Logger text, while the other
					// values are written as they are.
					session["Logger"] = "VenueName=" + VenueSettings.Settings.VenueName + ",UserName=" + VenueSettings.Settings.UserName +
						",Password=********" +
						",ZipCode=" + VenueSettings.Settings.ZipCode + ",Phone=" + VenueSettings.Settings.Phone +
						",PosType=" + VenueSettings.Settings.PosType + ",WebProxy=" + VenueSettings.Settings.WebProxy;
					// The result of this action is whatever NewVenueCustomAction returns, with the
					// session properties already filled in.
					return NewVenueCustomAction(session);
				}
				catch
				{
					session["Logger"] = "Invalid settings in configuration settings file for new venue";
					session["VENUE_CONFIG_READ"] = "3";
					return ActionResult.Failure;
				}
			}
			else
			{
				try
				{
					// For an existing venue only the name, user name and password are copied. Zip,
					// phone and POS type are left unset.
					session["VENUE_NAME"] = VenueSettings.Settings.VenueName;
					session["VENUE_USERNAME"] = VenueSettings.Settings.UserName;
					session["VENUE_USER_PASSWORD"] = VenueSettings.Settings.Password;
					session["VENUE_CONFIG_READ"] = "1";
					session["Logger"] = "VenueName=" + VenueSettings.Settings.VenueName + ",UserName=" + VenueSettings.Settings.UserName +
						",Password=********";
					// The result of this action is whatever CheckExistingVenueCustomAction
					// returns.
					return CheckExistingVenueCustomAction(session);
				}
				catch
				{
					session["Logger"] = "Invalid settings in configuration settings file for existing venue";
					session["VENUE_CONFIG_READ"] = "3";
					return ActionResult.Failure;
				}
			}
		} // End of Custom Action
	}
}
