/*
 * Classifies Aloha POS replies by searching their "message" text for codes, and decides what
 * HasError reports. HasError treats certain codes as a lost session and returns ReLogin's result.
 * For a close-check reply with code "017", it sends an order-items request over the socket and
 * returns true if that reply passes the OK check. ValidateResponse returns false when there is no
 * message, matches any listed code through HasNum, and falls back to HasOK when no codes are
 * given.
 */
using MiveZo.Core;
using Newtonsoft.Json;
using Plugins.Aloha;
using System;
using System.Dynamic;
using System.Net.Sockets;

namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
        private static bool HasError(dynamic response, string function, long tableId, long checkId)
        {
            // Check for error
            dynamic r = ValidateResponse(response, "007", "00C") || function == "applypayment" && ValidateResponse(response, "019", "01B");
            // Codes 083/084 also lead to re-login, but only for closecheck and additemtocheck.
            if (r || (function == "closecheck" || function == "additemtocheck") && ValidateResponse(response, "083", "084"))
            {
                return ReLogin();
            }
            if (function == "closecheck" && ValidateResponse(response, "017"))
            {
                // Try to reset in pos if reset fails continue error
                AlohaPluginJsonObject jsonArgs = new AlohaPluginJsonObject();
                jsonArgs.AlohaPluginOrderItems((int)Settings.TerminalId, (int)checkId, (int)tableId, (int)Settings.OrderModeId);
                // Passing no codes means this succeeds only when the message passes HasOK.
                if (ValidateResponse(AlohaSocket.SendAndReceive(jsonArgs, null)))
                {
                    Log.Info("executeCommands: Successful called orderitems function!");
                    return true;
                }
                Log.Warn("executeCommands: Something went wrong when trying to call orderitems function!");
            }
            return false;
        }

        private static bool ValidateResponse(dynamic response, params string[] codes)
        {
            return ValidateResponse(response, false, codes);
        }

        private static bool ValidateResponse(dynamic response, bool anyMessage, params string[] codes)
        {
            if (MiveZo.Core.Utilities.HasProperty(response, "message"))
            {
                // With anyMessage set, any message counts as a match and no codes are checked; the
                // two-argument overload always passes false.
                if (anyMessage)
                {
                    return true;
                }
                string msgText = response.message;
                if (codes != null && codes.Length > 0)
                {
                    foreach (string code in codes)
                    {
                        // Empty codes are skipped, so an array holding only empty strings returns
                        // false instead of falling back to HasOK.
                        if (!string.IsNullOrEmpty(code))
                        {
                            if (HasNum(msgText, code))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
                else
                {
                    return HasOK(msgText);
                }
            }
            // A response without a message property never validates.
            return false;
        }
    }
}
