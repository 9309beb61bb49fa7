// Recreated from the plug-in's calls: InventoryService wrapper of the belmeTix DesktopPOS client library, not in the source.
using belmeTix.DesktopPOS.API.Client.InventoryService;
using System.Collections.Generic;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    /// <summary>
    /// Wraps InventoryServiceClient so that each call gets its own client: it is created, opened,
    /// used for one service call, then disposed.
    /// </summary>
    public class InventoryAPI
    {
        /// <summary>
        /// Returns a client that is not yet open, bound to the local named-pipe endpoint; the
        /// caller owns it and must dispose it.
        /// </summary>
        public InventoryServiceClient GetInventoryServiceClient()
        {
            InventoryServiceClient client =
                new InventoryServiceClient(
                    Bindings.GetDefaultBinding(),
                    new EndpointAddress("net.pipe://localhost/belmeTix/Services/InventoryService"));

            return client;
        }

        public List<InventoryItem> GetItemListExtended(Context context)
        {
            // The using block disposes the client even when the service call throws.
            using (InventoryServiceClient client = GetInventoryServiceClient())
            {
                client.Open();
                // The result is returned before disposal, so the caller gets the list after the
                // channel is closed.
                return client.GetItemListExtended(context);
            }
        }

        public List<ModifierItem> GetIndividualModifiers(Context context, string itemNumber)
        {
            using (InventoryServiceClient client = GetInventoryServiceClient())
            {
                client.Open();
                return client.GetIndividualModifiers(context, itemNumber);
            }
        }

        public List<ModifierGroup> GetModiferGroupsForItem(Context context, string itemNumber)
        {
            using (InventoryServiceClient client = GetInventoryServiceClient())
            {
                client.Open();
                // The item number is passed through unchanged, and the groups come back as the
                // service sent them.
                return client.GetModifierGroupsForItem(context, itemNumber);
            }
        }
    }
}
