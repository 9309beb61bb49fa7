/*
 * Part of the Aloha point-of-sale controller: it declares the features the controller supports and
 * the names of its arguments and settings, handles disposal, and runs a rate-limited health check.
 * IsRunning tests the Aloha connection at most once per interval and logs in when the connection
 * is not already marked active. ApiActive is the state shared by IsRunning and disposal, and
 * IsRunning returns it. Settings and AlohaSocket are static, so every instance shares them.
 */
using System;
using System.Linq;
using MiveZo.Core;
using Ionic.Zip;
using Newtonsoft.Json;
using NLog;


namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
        

        #region Private Variables

      
        /// <summary>
        /// HasPosFeature only checks whether a feature is in this array, so adding a value here
        /// advertises that feature to callers.
        /// </summary>
        private readonly PosControllerConstants.PosFeature[] SupportedFeatures =
        {
            PosControllerConstants.PosFeature.UsesTicketAssignment,
            PosControllerConstants.PosFeature.REMOVE_PATRON_TICKET_ASSIGNMENT,
            PosControllerConstants.PosFeature.CanAddMenuItem,
            PosControllerConstants.PosFeature.CanAddServiceCharge,
            PosControllerConstants.PosFeature.UsesRewardAsOpenPriceDiscountItem,
            PosControllerConstants.PosFeature.CanCreateOrder,
            PosControllerConstants.PosFeature.CanUseCcGifting
        };

        private const string EC_COMMENT_UNASSIGNED = "UNASSIGNED";
        private const string EC_COMMENT_PREFIX = "== EC";

        // Commandline arguments
        private const string TERMINAL_ID_ARG = "x_alohaTerminalId";
        private const string ALOHA_SOCKET_IP_ADDRESS_ARG = "x_alohaTerminalIP";
        private const string ALOHA_SOCKET_PORT_ARG = "x_alohaPort";

        const string ALOHA_SOCKET_IP_ADDRESS = "AlohaSocketIpAddress";
        const string ALOHA_SOCKET_PORT = "AlohaSocketPort";
        const string SEND_TIMEOUT = "SendTimeout";
        const string EMPLOYEE_JOB_CODE_ID = "EmployeeJobCodeId";
        const string TERMINAL_ID = "TerminalId";

        const string ORDER_MODE_ID = "OrderModeId";

        const string RECEIVE_TIMEOUT = "ReceiveTimeout";

        const string EMPLOYEE_NUMBER = "EmployeeNumber";

        const string OPEN_PRICE_ITEM_ID = "OpenPriceItemId";
        const string PATRON_NAME_ITEM_ID = "PatronNameItemId";
        const string REWARD_TENDER_TYPE_ID = "RewardTenderTypeId";
        const string TRANSFER_TABLE_NUMBER = "TransferTableNumber";
        const string TABLE_NAME_PREFIX = "TableNamePrefix";

        /// <summary>
        /// Set to true only after a successful login in IsRunning. It is cleared when the terminal
        /// reports no master, when an exception is thrown, when login fails, and on disposal.
        /// </summary>
        private bool ApiActive;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first IsRunning call always runs the connection
        /// check.
        /// </summary>
        private DateTime LastStatusTimestamp;
        private const string AlohaSettingsPath = "C:\\ProgramData\\SolviVan\\MiveZo\\Aloha";
        private const string SettingsArchiveJson = "PluginSettings.json";

        public string Name => "ALOHA";


        #endregion

        #region plugin properties

        /// <summary>
        /// Static, so this value is shared by every controller instance rather than held per
        /// object.
        /// </summary>
        private static MiveZoSettings GlobalSettings { get; set; }

        private static PluginSettings Settings { get; set; }

        private static AlohaSocket AlohaSocket { get; set; }

     

        #endregion

        #region IDisposable implementation


        // Dispose()
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing. Disposal here only marks the API
            // inactive and releases nothing else.
            if (disposed) { return; }
            this.ApiActive = false;
            disposed = true;
        }


        // Destructor (in case Dispose() is not called)
        ~AlohaController()
        {
            Dispose(false);
        }

        #endregion

        #region IPOSController Implementation

        // HasPosFeature()
        public bool HasPosFeature(PosControllerConstants.PosFeature feature) => SupportedFeatures.Contains(feature);


        // GetManagerId()
        public string GetManagerId()
        {
            // The manager id is the configured employee number converted to a string.
            return Convert.ToString(Settings.EmployeeNumber);
        }


        // IsRunning()
        public bool IsRunning()
        {
            var AlohaOffline = false;

            // Runs the check only when more than twice the send timeout has passed since the last
            // one. For example, with SendTimeoutMS() returning 5000, checks are at least 10 s
            // apart, and calls in between return the cached ApiActive.
            if (DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 0, 2 * Settings.SendTimeoutMS())) >
                this.LastStatusTimestamp)
            {
                // The timestamp is set before the test, so a failed or throwing check also waits a
                // full interval before the next try.
                this.LastStatusTimestamp = DateTime.Now;

                // test aloha connection
                /*Test if Aloha is online*/
                try
                {
                    var testAlohaStatus = TestAlohaConnection();
                    if (ValidateResponse(testAlohaStatus))
                    {
                        // A MasterTermId of zero or less marks Aloha offline, which skips the
                        // login attempt below.
                        if (Convert.ToInt32(testAlohaStatus["MasterTermId"]) <= 0)
                        {
                            Log.Info("IsRunning: Aloha offline - terminal state; MasterDown");
                            ApiActive = false;
                            AlohaOffline = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"IsRunning: Something went wrong after trying to test aloha connection: {ex}");
                    // AlohaOffline stays false here, so an exception during the test still leads
                    // to a login attempt.
                    ApiActive = false;
                }

                if (!AlohaOffline && !this.ApiActive)
                {
                    // login
                    try
                    {
                        var loginResponse = Login();
                        // Login counts as successful if ValidateResponse passes either with no
                        // codes or with the listed codes.
                        if (ValidateResponse(loginResponse) ||
                            ValidateResponse(loginResponse, "002", "003", "004", "005", "006", "00A", "045"))
                        {
                            Log.Info("IsRunning: Logged in successful!");
                            ApiActive = true;
                        }
                        else
                        {
                            Log.Debug("IsRunning: Something went wrong when trying login!");
                            ApiActive = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"IsRunning: Something went wrong after trying to call login function: {ex}");
                        ApiActive = false;
                    }
                }
            }
            // Logged on every call, including calls that only return the cached value.
            Log.Debug($"IsRunning: {ApiActive}");
            return ApiActive;
        }

        #endregion



    }

}
