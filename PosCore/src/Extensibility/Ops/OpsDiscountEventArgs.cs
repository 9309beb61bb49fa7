/*
 * Wraps one discount's DiscountInfo as an event argument whose event type moves from a preview to
 * a final state. The constructor sets a plain preview, or a void preview when the info is marked
 * void, and sets the SIM event id to Confirm. SetDiscountEvent, SetDiscountVoidEvent, SetVoidEvent
 * or SetCancelledEvent later move it to its final type and clear that id. The discount definition
 * is read from the data store on first use and cached, and SetSimVariables and Name build on it. A
 * second class does the same for the discount engine, switching from a start preview to an end
 * event.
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
using DbDiscount = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount;
using DataStoreClient = Elmetor.PosCore.Extensibility.DataStore.DataStoreClient;

namespace Elmetor.PosCore.Extensibility.Ops
{
    #region OpsDiscountEventArgs class
    [APIIgnoreClass]
    public class OpsDiscountEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Cache for DiscountDef. It stays null until a data-store read returns a record, so a null
        /// result is read again on the next access.
        /// </summary>
        DbDiscount mDiscountDef;
        DiscountInfo mData;
        DataStoreClient mDS;
        /// <summary>
        /// Default ID that TillId returns when no info is held. Once info is present, each access
        /// replaces it with a fresh ID built from the info.
        /// </summary>
        TillDetailID mTillId = new TillDetailID();
        EmployeeID mMealEmplId = new EmployeeID();
        private OpsVoidReason mVoidReason;
        /// <summary>
        /// Public and writable by the caller. ReplaceExtensibility and DeleteExtensibility compare
        /// against it, and the default append value makes both return false.
        /// </summary>
        public VoidExtensibilityAction VoidAction = VoidExtensibilityAction.AppendExtensibility;

        public OpsDiscountEventArgs(DiscountInfo data, bool bIsReadOnly, DataStoreClient ds) :
            base(OpsEventType.OpsDscEvent, bIsReadOnly)
        {
            mData = data;
            mDS = ds;
            mSimEventType = EventTypes.Discount;
            mSimEventId = StringEnum.GetStringValue(SIM.EventIds.Confirm);

            // data is dereferenced here without a null check, so the constructor needs a non-null
            // DiscountInfo even though the getters below allow null. The event type passed to the
            // base is overwritten in both branches, so every new instance starts in a preview
            // state.
            if (mData.Void)
            {
                SetVoidEventPreview(OpsVoidReason.DirectVoid);
            }
            else
            {
                EventType = OpsEventType.OpsDscPreviewEvent;
            }
        }

        public override void SetSimVariables(object o)
        {
            // Expects a SimGlobal. For example, a definition with object number 12, Count 1 and
            // Total -2.00 sets EmonObjNum 12, EmonQty 1 and EmonAmt -2.00; with no definition only
            // the last two are set.
            SimGlobal simGlobal = o as SimGlobal;
            // DiscountDef is null when the data has no definition; the object number is then left
            // unset.
            DbDiscount discount = this.DiscountDef;
            if (discount != null)
                simGlobal.EmonObjNum = discount.ObjectNumber;
            simGlobal.EmonQty = this.Count;
            simGlobal.EmonAmt = this.Total;
        }

        public override string Name
        {
            get
            {
                DbDiscount discount = DiscountDef;
                if (discount != null)
                    return discount.Name.ToString();

                // Returns an empty string when no definition is found, so callers always get a
                // string.
                return string.Empty;
            }
        }

        public DbDiscount DiscountDef
        {
            get
            {
                // Only a non-null record is cached. A missing definition or empty lookup calls the
                // data store again on every access.
                if (mDiscountDef != null)
                    return mDiscountDef;

                if (mData != null &&
                    mData.Def != null)
                    mDiscountDef = mDS.ReadDiscountByID(new Extensibility.DataStore.DbRecords.DbKey.DscntID(mData.Def.DscntID.Value));
                return mDiscountDef;
            }
        }

        public bool NLU
        {
            get
            {
                // NLU, Void and VoidDetailLink fall back to false or 0 when no info is held.
                if (mData == null)
                    return false;
                return mData.NLU;
            }
        }

        public bool Void
        {
            get
            {
                if (mData == null)
                    return false;
                return mData.Void;
            }
        }

        public int VoidDetailLink
        {
            get
            {
                if (mData == null)
                    return 0;

                return mData.VoidDetailLink;
            }
        }

        public TillDetailID TillId
        {
            get
            {
                // Rebuilt from the info on each read, so it follows the info's current till ID.
                // The field's initial default is returned only when there is no info.
                if (mData != null)
                    mTillId = new TillDetailID(mData.TillId.Value);
                return mTillId;
            }
        }

        public EmployeeID MealEmplId
        {
            get
            {
                // Same pattern as TillId, built from the info's meal employee ID on every read.
                if (mData != null)
                    mMealEmplId = new EmployeeID(mData.EmplMealId.Value);

                return mMealEmplId;
            }

        }

        public Decimal Percent
        {
            get
            {
                if (mData != null)
                    return mData.Percent;
                return Decimal.Zero;
            }
            set
            {
                // With no info the assigned value is silently dropped, as with Total and Count.
                if (mData != null)
                    mData.Percent = value;
            }
        }

        public Decimal Total
        {
            get
            {
                if (mData != null)
                    return mData.Total;
                return Decimal.Zero;
            }
            set
            {
                if (mData != null)
                    mData.Total = value;
            }
        }

        public int Count
        {
            get
            {
                if (mData != null)
                    return mData.Count;
                return 0;
            }
            set
            {
                if (mData != null)
                    mData.Count = value;
            }
        }

        public OpsVoidReason VoidReason
        {
            get
            {
                // Holds the enum default until SetDiscountVoidEvent or SetVoidEventPreview sets
                // it. SetVoidEvent does not touch it.
                return mVoidReason;
            }
        }

        public override string EventName { get { return "DSC"; } }
        public override string Description
        {
            get
            {
                // For Count 2 and Total 3.50 this gives "DSC", the current EventType, then
                // "Count=2 Total=3.50", with the decimal formatted in the current culture.
                return string.Format("{0} {1} Count={2} Total={3}", this.EventName, this.EventType, Count, Total);
            }
        }
        public override bool ReplaceExtensibility()
        {
            // Only the replace action returns true here, and only the delete action in
            // DeleteExtensibility. The default append action returns false from both.
            return (this.VoidAction == VoidExtensibilityAction.ReplaceExtensibility);
        }

        public override bool DeleteExtensibility()
        {
            return (this.VoidAction == VoidExtensibilityAction.DeleteExtensibility);
        }

        public void SetDiscountEvent()
        {
            // A void discount goes through SetDiscountVoidEvent with DirectVoid, which also
            // records the reason. The id is cleared after either branch, so the final event no
            // longer carries Confirm.
            if (mData.Void)
                SetDiscountVoidEvent(OpsVoidReason.DirectVoid);
            else
                EventType = OpsEventType.OpsDscEvent;
            mSimEventId = string.Empty;
        }

        public void SetCancelledEvent()
        {
            // Chooses the cancelled type from the info's void flag. It reads mData without a null
            // check, so it needs data like the constructor does.
            if (mData.Void)
                EventType = OpsEventType.OpsDscCancelledVoidEvent;
            else
                EventType = OpsEventType.OpsDscCancelledEvent;
            mSimEventId = string.Empty;
        }

        public void SetDiscountVoidEvent(OpsVoidReason voidReason)
        {
            // Final void state with an explicit reason. SetVoidEvent below sets the same type but
            // keeps whatever reason was stored earlier.
            EventType = OpsEventType.OpsDscVoidEvent;
            mSimEventId = string.Empty;
            mVoidReason = voidReason;
        }
        public override void SetVoidEvent()
        {
            EventType = OpsEventType.OpsDscVoidEvent;
            mSimEventId = string.Empty;
        }

        public void SetVoidEventPreview(OpsVoidReason voidReason)
        {
            EventType = OpsEventType.OpsDscVoidPreviewEvent;
            // Switches the SIM event type to the discount-void type but leaves mSimEventId
            // unchanged. When called from the constructor, the id therefore still holds Confirm.
            mSimEventType = EventTypes.DiscountVoid;
            mVoidReason = voidReason;
        }
    }
    #endregion

    #region OpsDiscountEngineEventArgs
    [APIIgnoreClass]
    public class OpsDiscountEngineEventArgs : OpsEventMonitorArgs
    {
        public OpsDiscountEngineEventArgs(bool bIsReadOnly) :
            base(OpsEventType.OpsDiscountEngineEvent, bIsReadOnly)
        {
            // Starts as a preview tagged with the engine-start SIM type and the Confirm id,
            // replacing the event type given to the base.
            mSimEventType = EventTypes.DiscountEngineStart;
            mSimEventId = StringEnum.GetStringValue(Elmetor.PosCore.Extensibility.SIM.EventIds.Confirm);
            EventType = OpsEventType.OpsDiscountEnginePreviewEvent;
        }

        public void SetDiscountEngineEvent()
        {
            // Moves to the final engine event with the end SIM type. Unlike the discount setters,
            // it leaves the Confirm id in place.
            EventType = OpsEventType.OpsDiscountEngineEvent;
            mSimEventType = EventTypes.DiscountEngineEnd;
        }
    } 
    #endregion

}
