/*
 * Carries a weighed menu item's tare weight to extensibility handlers; it starts from the tare in
 * the item's definition and a handler can replace it. The instance data passed in is held by
 * reference, so setting ItemWeight writes straight through to it. Name and the master, definition
 * and class records are read lazily through the DataStoreClient and cached in fields.
 */
using static Elmetor.PosCore.Extensibility.EventMonitorArgs;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.SIM;
using DbStringEntry = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbStringEntry;
using DbMenuItemMaster = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster;
using DbMenuItemDefinition = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition;
using DbMenuItemClass = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass;
namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public class OpsMenuItemTareWeightEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Caches filled on first access by the lazy properties. A null field means the value is
        /// not yet loaded, so a lookup that returns null is repeated on the next access.
        /// </summary>
        private DbStringEntry mNameStringEntry;
        private DataStoreClient mDS;
        private DbMenuItemMaster mMiMaster;
        private DbMenuItemDefinition mMiDefinition;
        private DbMenuItemClass mMiClass;

        private Elmetor.PosCore.DataStore.DbRecords.MenuItemInstanceData mData;

        //  The tareWeight that will be used to calcualte the weighted item's NetWeight.
        //  This field is initialized to the TARE value from the item's definition.
        private decimal mTareWeight;

        public OpsMenuItemTareWeightEventArgs(Elmetor.PosCore.DataStore.DbRecords.MenuItemInstanceData data, Elmetor.PosCore.Extensibility.DataStore.DataStoreClient ds)
            : base(OpsEventType.OpsWeighedMiEvent, true)
        {
            mData = data;
            mDS = ds;
            // Reads MiDefinition.Tare directly, so the data must carry a definition, whereas the
            // Name and MiDefinition getters check it for null.
            mTareWeight = data.MiDefinition.Tare;
        }

        public decimal TareWeight
        {
            get { return mTareWeight; }
            set { mTareWeight = value; }
        }
        public override string Name
        {
            get
            {
                // Text is fetched with GetText(0L) on every access; only the string entry object
                // is cached.
                if (mNameStringEntry != null)
                    return mNameStringEntry.GetText(0L);

                // If the instance has no definition, no entry is created and the getter falls
                // through to an empty string.
                if (mData.MiDefinition != null)
                    mNameStringEntry = new DbStringEntry(mDS, mData.MiDefinition.Name1.StringNumberID);

                if (mNameStringEntry != null)
                    return mNameStringEntry.GetText(0L);

                return string.Empty;
            }
        }
        public DbMenuItemMaster MiMaster
        {
            get
            {
                if (mMiMaster != null)
                    return mMiMaster;
                if (mData.MiMaster != null)
                {
                    // Returns the record read through mDS using the ID taken from the instance
                    // data, not mData.MiMaster itself.
                    mMiMaster = mDS.ReadMenuItemMasterByID(new MenuItemMasterID(mData.MiMaster.MenuItemMasterID.Value));
                }
                return mMiMaster;
            }
        }
        public DbMenuItemDefinition MiDefinition
        {
            get
            {
                if (mMiDefinition != null)
                    return mMiDefinition;
                if (mData.MiDefinition != null)
                {
                    // Same pattern as MiMaster: the definition is read by ID through mDS and
                    // cached once it is non-null.
                    mMiDefinition = mDS.ReadMenuItemDefinitionByID(new MenuItemDefID(mData.MiDefinition.MenuItemDefID.Value));
                }
                return mMiDefinition;
            }
        }
        public DbMenuItemClass MiClass
        {
            get
            {
                if (mMiClass != null)
                    return mMiClass;
                if (mData.MiClass != null)
                {
                    // The class record is read by the ID carried in the instance data and kept for
                    // later calls.
                    mMiClass = mDS.ReadMenuItemClassByID(new MenuItemClassID(mData.MiClass.MenuItemClassID.Value));
                }
                return mMiClass;
            }
        }
        /// <summary>
        /// Both get and set go to the shared instance data, so a handler's change is seen by
        /// anything else holding that data.
        /// </summary>
        public decimal ItemWeight
        {
            get { return mData.ItemWeight; }
            set { mData.ItemWeight = value; }
        }

        public short MainLevelIndex { get { return mData.MainLevelIndex; } }
        public short SubLevelIndex { get { return mData.SubLevelIndex; } }

        public override string EventName
        {
            get { return "MiTareWeight"; }
        }
        /// <summary>
        /// Combines the fixed event name with the event type, separated by a space: "MiTareWeight"
        /// followed by the type's text.
        /// </summary>
        public override string Description
        {
            get { return string.Format("{0} {1}", this.EventName, this.EventType); }
        }
    }
}
