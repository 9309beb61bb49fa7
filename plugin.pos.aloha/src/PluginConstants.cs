/*
 * Holds the function names written into the request's Function field, plus the plugin's name.
 */
namespace Plugins
{
    internal static class PluginConstants
    {
        public const string PluginName = "ALOHA";
        /// <summary>
        /// Values go out verbatim in the serialized Function field, so editing one changes the text
        /// the remote side receives.
        /// </summary>
        public const string AddItemToCheck = "additemtocheck";
        public const string ApplyComp = "applycomp";
        public const string ApplyPayment = "applypayment";
        public const string OrderItems = "orderitems";
        public const string CloseCheck = "closecheck";
        public const string CheckItem = "checkitem";
        public const string CheckDetails = "checkdetails";
        public const string GetTotal = "gettotal";
        public const string OpenCheck = "opencheck";
        public const string Rename = "rename";
        public const string Login = "login";
        public const string Logout = "logout";
        public const string TestConnection = "testconnect";
        public const string CreateNewTicket = "createnewticket";
    }
}
