/*
 * Groups a menu level's name, prefix and suffix; each starts unbound and yields empty text until
 * replaced.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class MenuLevelDescriptor
    {
        public DbStringEntry Name = new DbStringEntry();
        public DbStringEntry Prefix = new DbStringEntry();
        public DbStringEntry Suffix = new DbStringEntry();
    }
}
