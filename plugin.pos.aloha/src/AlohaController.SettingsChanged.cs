/*
 * Reports whether a JSON settings payload would change the controller's current settings. The
 * payload is turned into a key-to-value dictionary, and each recognised key that is present is
 * compared with the matching property on Settings. Keys missing from the payload count as
 * unchanged, so a partial payload only tests the fields it carries. The result is a single boolean
 * that covers all the checked settings.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Newtonsoft.Json;
using Exception = System.Exception;

namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
        /// <summary>
        /// Returns true as soon as one present key holds a value that differs from the current
        /// setting.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            // A null payload means there is nothing to compare, so it is reported as no change.
            if (json == null)
            {
                return false;
            }

            // The payload must be a JSON object string, because the dynamic argument is cast to
            // string before parsing.
            var propertiePairs = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>((string)json);

            try
            {
                // Most values are compared as strings. For example, a current port of 8080 matches
                // both 8080 and "8080" in the JSON, but "08080" counts as a change. The || chain
                // stops at the first difference.
                return (propertiePairs.ContainsKey(ALOHA_SOCKET_IP_ADDRESS)
                        && !Settings.AlohaSocketIpAddress.Equals(propertiePairs[ALOHA_SOCKET_IP_ADDRESS])
                        || (propertiePairs.ContainsKey(ALOHA_SOCKET_PORT)
                            && !Settings.AlohaSocketPort.ToString().Equals(Convert.ToString(propertiePairs[ALOHA_SOCKET_PORT])))
                        || (propertiePairs.ContainsKey(SEND_TIMEOUT)
                            && !Settings.SendTimeout.ToString().Equals(Convert.ToString(propertiePairs[SEND_TIMEOUT])))
                        || (propertiePairs.ContainsKey(EMPLOYEE_JOB_CODE_ID) &&
                            !Settings.EmployeeJobCodeId.ToString().Equals(Convert.ToString(propertiePairs[EMPLOYEE_JOB_CODE_ID])))
                        || (propertiePairs.ContainsKey(TERMINAL_ID)
                            && !Settings.TerminalId.ToString().Equals(Convert.ToString(propertiePairs[TERMINAL_ID])))
                        || (propertiePairs.ContainsKey(ORDER_MODE_ID) &&
                            !Settings.OrderModeId.ToString().Equals(Convert.ToString(propertiePairs[ORDER_MODE_ID])))
                        || (propertiePairs.ContainsKey(RECEIVE_TIMEOUT) &&
                            !Settings.ReceiveTimeout.ToString().Equals(Convert.ToString(propertiePairs[RECEIVE_TIMEOUT])))
                        || (propertiePairs.ContainsKey(EMPLOYEE_NUMBER) &&
                            !Settings.EmployeeNumber.ToString().Equals(Convert.ToString(propertiePairs[EMPLOYEE_NUMBER])))
                        || (propertiePairs.ContainsKey(OPEN_PRICE_ITEM_ID) &&
                            !Settings.OpenPriceItemId.ToString().Equals(Convert.ToString(propertiePairs[OPEN_PRICE_ITEM_ID])))
                        || (propertiePairs.ContainsKey(PATRON_NAME_ITEM_ID) &&
                            !Settings.PatronNameItemId.ToString().Equals(Convert.ToString(propertiePairs[PATRON_NAME_ITEM_ID])))
                        || (propertiePairs.ContainsKey(REWARD_TENDER_TYPE_ID) &&
                            !Settings.RewardTenderTypeId.ToString().Equals(Convert.ToString(propertiePairs[REWARD_TENDER_TYPE_ID])))
                        || (propertiePairs.ContainsKey(TRANSFER_TABLE_NUMBER) &&
                            !Settings.TransferTableNumber.ToString().Equals(Convert.ToString(propertiePairs[TRANSFER_TABLE_NUMBER])))
                        || (propertiePairs.ContainsKey(TABLE_NAME_PREFIX) &&
                            !Settings.TableNamePrefix.Equals(Convert.ToString(propertiePairs[TABLE_NAME_PREFIX]))))
                    ;
            }
            catch (Exception e)
            {
                // Any exception during the comparisons is logged and treated as no change.
                Log.Warn($"SettingsChanged: Exception is {e}");
                return false;
            }
        }
    }
}
