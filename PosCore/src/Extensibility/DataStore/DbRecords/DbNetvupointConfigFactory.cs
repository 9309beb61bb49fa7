/*
 * Reads the configuration row for one ID into a DbNetvupointConfig. The source argument is never
 * consulted, and the store is always queried.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
    internal class DbNetvupointConfigFactory {
        internal static DbNetvupointConfig Create(DataStoreClient ds, int netvupointConfigId, object source) {
            DbNetvupointConfig result = new DbNetvupointConfig();

            NETVUPOINT_CONFIG NETVUPOINT_CONFIG;
            // When nothing is found, the method returns the new object without throwing, so
            // callers receive an unfilled result instead of an exception.
            if((NETVUPOINT_CONFIG = ds.Find_NETVUPOINT_CONFIG_By_NetvupointConfigId(netvupointConfigId)) != null)
            {
                result.NetvupointConfigId = new DbKey.NetvupointConfigId(NETVUPOINT_CONFIG.NetvupointConfigId);
                // The hierarchy ID is copied as is here, not wrapped in a DbKey as the other
                // factories do.
                result.HierStrucId = NETVUPOINT_CONFIG.HierStrucId;
                result.MonthsToSaveData = NETVUPOINT_CONFIG.MonthsToSaveData;
                result.LocationId = NETVUPOINT_CONFIG.LocationId;
                result.OrganizationId = NETVUPOINT_CONFIG.OrganizationId;
                result.LanguageId = NETVUPOINT_CONFIG.LanguageId;
                result.NextTransNumber = NETVUPOINT_CONFIG.NextTransNumber;
                result.MaxJournalRecords = NETVUPOINT_CONFIG.MaxJournalRecords;
            }

            return result;
        }
    }
}
