/*
 * Fetches the current menu from the local menu service over a named pipe, using one short-lived
 * client per call.
 */
using belmeTix.DesktopPOS.API.Client.MenuService;

namespace belmeTix.DesktopPOS.API.Client
{
    public class MenuAPI
    {
        public MenuServiceClient GetMenuServiceClient()
        {
            MenuServiceClient client =
                new MenuServiceClient(
                    Bindings.GetDefaultBinding(),
                    new System.ServiceModel.EndpointAddress("net.pipe://localhost/belmeTix/Services/MenuService"));

            return client;
        }

        /// <summary>
        /// The context is passed through unchanged, and the using block disposes the client once
        /// the menu has been returned.
        /// </summary>
        public Menu GetCurrentMenu(Context context)
        {
            using (MenuServiceClient client = GetMenuServiceClient())
            {
                client.Open();
                Menu output = client.GetCurrentMenu(context);
                return output;
            }
        }
    }
}
