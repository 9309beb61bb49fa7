/*
 * Loads the TAIWAN_GUI row for one hierarchy structure into a DbRvcTaiwanGui, copying its keys,
 * Prefix and Threshold. When no row exists, the new object is returned unfilled, and source is not
 * used.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbRvcTaiwanGuiFactory
    {
        internal static DbRvcTaiwanGui Create(DataStoreClient ds, long id, object source)
        {
            var dbRvcTaiwanGui = new DbRvcTaiwanGui();
            var rec = ds.Find_TAIWAN_GUI_By_HierStrucID(id);

            if (rec != null)
            {
                dbRvcTaiwanGui.TaiwanGuiID = new DbKey.TaiwanGuiID(rec.TaiwanGuiID);
                dbRvcTaiwanGui.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                
                dbRvcTaiwanGui.Prefix = rec.Prefix;
                dbRvcTaiwanGui.Threshold = rec.Threshold;
            }

            return dbRvcTaiwanGui;
        }
    }
}
