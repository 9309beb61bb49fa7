using MiveZo.Core;
using System;

namespace Plugins
{
    public interface IDataCollectTracker
    {
        /// <summary>
        /// The tracker records processed keys so that a collector can skip unchanged records, which
        /// WasAlreadyProcessed checks against the last change time. Persist saves the record.
        /// </summary>
        void MarkRecord(string recordKey);
        bool WasAlreadyProcessed(string recordKey, DateTime lastChangedOn);
        void Persist();
    }

    public interface IDataCollector
    {

        /// <summary>
        /// InitSettings must be called before CanCollectData or Start.
        /// </summary>
        bool InitSettings(MiveZoSettings settings);

        // Is this implementation connected to a local POS and is in a state to collect data
        bool CanCollectData();

        // Collects any new or modified data from the POS 
        bool Start();

        // Stops the collection if already in progress
        bool Stop();

    }
}
