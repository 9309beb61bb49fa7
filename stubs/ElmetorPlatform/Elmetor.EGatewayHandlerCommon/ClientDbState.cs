// Stand-in for the vendor's client database state: which program owns each database and whether it is connected, kept per connection in memory.
using System.Collections.Generic;
using SimphonyUtilities.Settings;

namespace Elmetor.EGatewayHandlerCommon
{
    public enum EDLL_TYPE
    {
        EDT_NONE = 0,
        EDT_OPS = 1,
    }

    public enum DbStates
    {
        NotConnected = 0,
        Connected = 1,
    }

    public static class ClientDbState
    {
        private static readonly Dictionary<string, int> _states = new Dictionary<string, int>();
        private static readonly Dictionary<string, EDLL_TYPE> _owners = new Dictionary<string, EDLL_TYPE>();

        private static string Key(DatabaseSettings settings) { return settings.GetAlias() + "|" + settings.ConnectionString; }

        public static void SetDbState(DatabaseSettings settings, EDLL_TYPE owner)
        {
            lock (_states) { _owners[Key(settings)] = owner; }
        }

        public static void SetDbState(DatabaseSettings settings, DbStates state)
        {
            lock (_states) { _states[Key(settings)] = (int)state; }
        }

        public static int GetDbState(DatabaseSettings settings)
        {
            int state;
            lock (_states) { return _states.TryGetValue(Key(settings), out state) ? state : (int)DbStates.NotConnected; }
        }
    }

    /// <summary>Structure of a data-store file (table).</summary>
    public interface IDataStoreFileStruct
    {
        string FileName { get; }
        int SchemaID { get; }
    }
}
