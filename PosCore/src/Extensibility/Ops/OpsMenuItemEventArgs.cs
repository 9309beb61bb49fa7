/*
 * Wraps one menu item instance as an event argument that exposes its definition records, itemizer
 * IDs and amounts. The constructor and SetPreviewEvent choose a preview type from the instance
 * data, with return taking priority over void. SetEvent and SetCancelledEvent later pick the
 * matching final type using the same priority. SIM details are not kept in fields here but are
 * derived in GetSimEventInfo from the preview, void and return state. The master, definition,
 * class, tax class, price, barcode and name are each read from the data store on first use and
 * cached once a read succeeds.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.Enums;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.Exceptions;
using DbStringEntry = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbStringEntry;
using DbBarcode = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbBarcode;
using DbMenuItemMaster = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster;
using DbMenuItemDefinition = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition;
using DbMenuItemClass = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass;
using DbTaxClass = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbTaxClass;
using DbMenuItemPrice = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemPrice;
using DataStoreClient = Elmetor.PosCore.Extensibility.DataStore.DataStoreClient;

namespace Elmetor.PosCore.Extensibility.Ops
{
    #region OpsMenuItemEventArgs class
    [APIIgnoreClass]
    public class OpsMenuItemEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Cache for Name, built from the string number of the instance's definition name.
        /// </summary>
        DbStringEntry mNameStringEntry;
        DataStoreClient mDS;
        DbBarcode mBarcodeDef;
        DbMenuItemMaster mMiMaster;
        DbMenuItemDefinition mMiDefinition;
        DbMenuItemClass mMiClass;
        DbTaxClass mMiTaxClass;
        DbMenuItemPrice mMiPrice;
        MenuItemInstanceData mData;
        /// <summary>
        /// Defaults that DiscItmzrID and SvcChgItmzrID replace on first access. They are reused
        /// only once Valid.
        /// </summary>
        DscntItmzrID mDscntItmzrID = new DscntItmzrID();
        SvcChgItmzrID mSvcChgItmzrID = new SvcChgItmzrID();
        private OpsVoidReason mVoidReason;
        /// <summary>
        /// Read by ReplaceExtensibility and DeleteExtensibility. With the default append value,
        /// both return false.
        /// </summary>
        public VoidExtensibilityAction VoidAction = VoidExtensibilityAction.AppendExtensibility;

        public OpsMenuItemEventArgs(MenuItemInstanceData data, bool bIsReadOnly, DataStoreClient ds) :
            base(OpsEventType.OpsMiEvent, bIsReadOnly)
        {
            mData = data;
            mDS = ds;
            // -1 marks that no detail link exists until the caller assigns DetailLink.
            // SetPreviewEvent reads mData, so data must be non-null here.
            this.DetailLink = -1;
            SetPreviewEvent();
        }

        public override string GetSimEventInfo(ref EventTypes eventType)
        {
            // The Confirm id is returned only while the event is a preview; final events get an
            // empty string. The SIM type goes back through the ref parameter: a void that is also
            // a return maps to the return type, any other void to the void type, and everything
            // else to the plain menu item type.
            string simAction = (IsPreview) ? StringEnum.GetStringValue(SIM.EventIds.Confirm) : string.Empty;
            if (this.IsVoid)
            {
                if (this.IsReturn)
                    eventType = EventTypes.MenuItemReturn;
                else
                    eventType = EventTypes.MenuItemVoid;
            }
            else
                eventType = EventTypes.MenuItem;
            return simAction;
        }

        public override void SetSimVariables(object o)
        {
            // Expects a SimGlobal. It copies the master's object number when there is one, then
            // the count and the total.
            SimGlobal simGlobal = o as SimGlobal;
            // MiMaster may be null when the item carries no master; the object number is then
            // left unset.
            DbMenuItemMaster miMaster = this.MiMaster;
            if (miMaster != null)
                simGlobal.EmonObjNum = miMaster.ObjectNumber;
            simGlobal.EmonQty = this.Count;
            simGlobal.EmonAmt = this.Total;
        }

        public void SetEvent()
        {
            // Return is checked before Void, so an instance flagged both ways becomes a return
            // event, matching SetPreviewEvent.
            if (mData.Return)
                SetReturnEvent();
            else if (mData.Void)
                SetVoidEvent();
            else
                SetMiEvent();
        }

        public void SetPreviewEvent()
        {
            // For example, an instance with Return and Void both true gets
            // OpsMiReturnPreviewEvent, and its void reason stays at the enum default.
            if (mData.Return)
                SetReturnPreviewEvent();
            else if (mData.Void)
                SetVoidPreviewEvent(OpsVoidReason.DirectVoid);
            else
                SetMiPreviewEvent();
        }

        public void SetVoidPreviewEvent(OpsVoidReason voidReason)
        {
            EventType = OpsEventType.OpsMiVoidPreviewEvent;
            // Only void previews record a reason. SetVoidEvent keeps whatever is already stored.
            mVoidReason = voidReason;
        }

        public void SetReturnPreviewEvent()
        {
            EventType = OpsEventType.OpsMiReturnPreviewEvent;
        }

        public void SetMiPreviewEvent()
        {
            EventType = OpsEventType.OpsMiPreviewEvent;
        }

        public override string Name
        {
            get
            {
                // Once built, the string entry is returned from then on, even if it converts to an
                // empty string.
                if (mNameStringEntry != null)
                    return mNameStringEntry.ToString();

                // Built from the definition object carried on the instance, not from the record
                // MiDefinition reads. With no definition, Name returns empty and this build is
                // tried again on the next access.
                if (mData.MiDefinition != null)
                    mNameStringEntry = new DbStringEntry(mDS, mData.MiDefinition.Name1.StringNumberID);                    

                if (mNameStringEntry != null)
                    return mNameStringEntry.ToString();
                return string.Empty;
            }
        }

        public DbMenuItemMaster MiMaster
        {
            get
            {           
                // Each record getter below follows this pattern: return the cache when it is set,
                // otherwise read by the instance's ID and cache the result. A null read leaves the
                // cache empty, so the next access reads again.
                if   (mMiMaster != null)
                    return mMiMaster;

                if (mData.MiMaster != null)
                    mMiMaster = mDS.ReadMenuItemMasterByID(
                        new MenuItemMasterID(mData.MiMaster.MenuItemMasterID.Value));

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
                    mMiDefinition = mDS.ReadMenuItemDefinitionByID(
                        new MenuItemDefID(mData.MiDefinition.MenuItemDefID.Value));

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
                    mMiClass = mDS.ReadMenuItemClassByID(
                        new MenuItemClassID(mData.MiClass.MenuItemClassID.Value));

                return mMiClass;
            }
        }

        public DbTaxClass MiTaxClass
        {
            get
            {
                if (mMiTaxClass != null)
                    return mMiTaxClass;

                if (mData.MiTaxClass != null)
                    mMiTaxClass = mDS.ReadTaxClassByID(new TaxClassID(mData.MiTaxClass.TaxClassID.Value));

                return mMiTaxClass;
            }
        }

        public DbMenuItemPrice MiPrice
        {
            get
            {
                if (mMiPrice != null)
                    return mMiPrice;

                if (mData.MiPrice != null)
                    mMiPrice = mDS.ReadMenuItemPriceByID(
                        new MenuItemPriceID(mData.MiPrice.MenuItemPriceID.Value));

                return mMiPrice;
            }

        }

        // The barcode table should contains all barcodes belong to the BarcodeDef.RevCtrID 
        // i.e. the same revenue center id
        public DbBarcode BarcodeDef
        {
            // Looked up by the instance's revenue center and the barcode's code rather than by ID.
            // The result is cached like the other records.
            get
            {
                if (mBarcodeDef != null)
                    return mBarcodeDef;

                if (mData.BarcodeDef != null)
                    mBarcodeDef = mDS.ReadBarcodeByCode(mData.RevCtrID, mData.BarcodeDef.Code);

                return mBarcodeDef;
            }
        }

        /// <summary>
        /// Return discount itemizer ID that can be used to read the DbDiscItemizer object
        /// in Extensibility Data Store. An Raise() event should expect a valid return value.
        /// </summary>
        public DscntItmzrID DiscItmzrID
        {
            get
            {
                // An ID that is not Valid is rebuilt from the instance on every access; only a
                // valid one is reused.
                if (mDscntItmzrID.Valid)
                    return mDscntItmzrID;

                mDscntItmzrID = new DscntItmzrID(mData.DiscItmzrID.Value);
                return mDscntItmzrID;
            }
        }

        /// <summary>
        /// Return service charge itemizer ID that can be used to read the DbSvcChgItmzr object
        /// in Extensibility Data Store. An Raise() event should expect a valid return value.
        /// </summary>
        public SvcChgItmzrID SvcChgItmzrID
        {
            get
            {
                if (mSvcChgItmzrID.Valid)
                    return mSvcChgItmzrID;

                mSvcChgItmzrID = new SvcChgItmzrID(mData.SvcChgItmzrID.Value);
                return mSvcChgItmzrID;
            }
        }

        public Int16 SlsItmzrIndex
        {
            get
            {
                // The index getters and Count, Total and ItemWeight read mData directly, so they
                // need an instance to be held.
                return mData.SlsItmzrIndex;
            }
        }

        public Int16 NluIndex
        {
            get
            {
                return mData.NluIndex;
            }
        }

        public int Count
        {
            get { return mData.Count; }
            set { mData.Count = value; }
        }

        public Decimal Total
        {
            get { return mData.Total; }
            set { mData.Total = value; }
        }

        public Decimal ItemWeight
        {
            get { return mData.ItemWeight; }
            set { mData.ItemWeight = value; }
        }

        public Int16 MainLevelIndex
        {
            get
            {
                return mData.MainLevelIndex;
            }
        }

        public Int16 SubLevelIndex
        {
            get
            {
                return mData.SubLevelIndex;
            }
        }

        public Int32 VoidDetailLink
        {
            get
            {
                // Falls back to 0 when no instance is held, as Reference falls back to an empty
                // string.
                if (mData == null)
                    return 0;

                return mData.VoidDetailLink;
            }
        }

        public string Reference
        {
            get
            {
                if (mData == null)
                    return string.Empty;

                return mData.Reference;
            }
        }

        public OpsVoidReason VoidReason
        {
            get
            {
                // Holds the enum default unless a void preview has set it.
                return mVoidReason;
            }
        }

        public override string EventName { get { return "MI"; } }
        public override string Description
        {
            get
            {
                // For Count 1 and Total 4.25 this gives "MI", the EventType, then "Count=1
                // Total=4.25".
                return string.Format("{0} {1} Count={2} Total={3}", this.EventName, this.EventType, Count, Total);
            }
        }
        public override bool ReplaceExtensibility()
        {
            return (this.VoidAction == VoidExtensibilityAction.ReplaceExtensibility);
        }

        public override bool DeleteExtensibility()
        {
            return (this.VoidAction == VoidExtensibilityAction.DeleteExtensibility);
        }

        /// <summary>
        /// These final setters change only the event type. SIM details need no update, because
        /// GetSimEventInfo derives them from the current state.
        /// </summary>
        public override void SetVoidEvent() { EventType = OpsEventType.OpsMiVoidEvent; }
        public void SetReturnEvent() { EventType = OpsEventType.OpsMiReturnEvent; }
        public void SetMiEvent() { EventType = OpsEventType.OpsMiEvent; }

        public void SetCancelledEvent()
        {
            // Uses the same return-before-void priority as SetEvent and SetPreviewEvent.
            if (mData.Return)
                EventType = OpsEventType.OpsMiCancelledReturnEvent;
            else if (mData.Void)
                EventType = OpsEventType.OpsMiCancelledVoidEvent;
            else
                EventType = OpsEventType.OpsMiCancelledEvent;
        }
        
        /// <summary>
        /// Holds -1 from the constructor until the caller assigns a link.
        /// </summary>
        public int DetailLink
        {
            get;
            set;
        }
    }
    #endregion
}
