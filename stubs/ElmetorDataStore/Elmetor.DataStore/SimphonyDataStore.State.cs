// Stand-in for the data store's runtime state: state values, actions queued for workstations (the WORKSTATION_ACTION table of the data file), workstation locks per revenue center.
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.DataStore
{
    public partial class SimphonyDataStore : IStateData
    {
        private readonly HashSet<KeyValuePair<int, short>> _acceptedActions = new HashSet<KeyValuePair<int, short>>();
        private readonly HashSet<KeyValuePair<int, int>> _lockedRvcs = new HashSet<KeyValuePair<int, int>>();

        /// <summary>The store's state values by name; a key asks for that value only, null for all.</summary>
        public Dictionary<object, object> GetStateData(object key)
        {
            Dictionary<object, object> state = new Dictionary<object, object>();
            state["Descriptor"] = mDescriptor;
            state["IsOffline"] = IsOffline;
            state["PendingUpdateCount"] = PendingUpdateCount;
            state["HasErrors"] = HasErrors;
            lock (_tables) state["Files"] = _tables.Count;
            if (key == null) return state;
            Dictionary<object, object> one = new Dictionary<object, object>();
            object value;
            if (state.TryGetValue(key, out value)) one[key] = value;
            return one;
        }

        /// <summary>The workstation's actions of the notification type not yet accepted, by action ID.</summary>
        public Dictionary<short, string> GetWorkstationActions(int workstationID, short notificationType)
        {
            Dictionary<short, string> actions = new Dictionary<short, string>();
            BinaryDataSet t = Table("WORKSTATION_ACTION");
            if (t == null) return actions;
            for (int r = 0; r < t.Rows; r++)
            {
                if (t.GetInt32(r, "WorkstationID") != workstationID || t.GetInt16(r, "NotificationType") != notificationType) continue;
                short actionID = t.GetInt16(r, "ActionID");
                lock (_acceptedActions)
                {
                    if (_acceptedActions.Contains(new KeyValuePair<int, short>(workstationID, actionID))) continue;
                }
                actions[actionID] = t.GetString(r, "ActionData");
            }
            return actions;
        }

        public void AcceptWorkstationActions(int workstationID, short actionID, string actionData)
        {
            lock (_acceptedActions) _acceptedActions.Add(new KeyValuePair<int, short>(workstationID, actionID));
        }

        public void UpdateLockUnlockStatus(int workstationID, List<string> rvcIDs, bool isLocked, QueryIndex queryIndex)
        {
            lock (_lockedRvcs)
            {
                foreach (string rvc in rvcIDs)
                {
                    KeyValuePair<int, int> entry = new KeyValuePair<int, int>(workstationID, int.Parse(rvc));
                    if (isLocked) _lockedRvcs.Add(entry);
                    else _lockedRvcs.Remove(entry);
                }
            }
        }

        public bool CheckWorkstationLockStatus(int workstationID, int rvcID, QueryIndex queryIndex)
        {
            lock (_lockedRvcs) return _lockedRvcs.Contains(new KeyValuePair<int, int>(workstationID, rvcID));
        }
    }
}
