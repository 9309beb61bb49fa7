/*
 * Wraps one service charge's ServiceChargeInfo as an event argument that follows the
 * preview-then-final flow. The constructor sets a void preview or a plain preview along with the
 * Confirm SIM id. SetSvcEvent, SetVoidEvent or SetCancelledEvent later move it to a final type and
 * clear that id. The charge definition is read from the data store on first use and cached,
 * feeding Name and SetSimVariables. A ServiceChargeDetail can be attached afterwards through
 * SetSvcChgDetail and is null until then.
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
using DbServiceCharge = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge;
using DataStoreClient = Elmetor.PosCore.Extensibility.DataStore.DataStoreClient;

namespace Elmetor.PosCore.Extensibility.Ops
{
    #region OpsSvcEventArgs class
    [APIIgnoreClass]
    public class OpsSvcEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Cache for SvcChargeDef. Only a non-null read is kept, so a missing record is read again
        /// on the next access.
        /// </summary>
        DbServiceCharge mSvcChargeDef;
        ServiceChargeInfo mData;
        DataStoreClient mDS;
        /// <summary>
        /// Defaults returned by TillId, VoidAuthEmplId and VoidReasonId when no info is held. With
        /// info present, each read replaces them.
        /// </summary>
        TillDetailID mTillId = new TillDetailID();
        EmployeeID mVoidAuthEmplId = new EmployeeID();
        VoidReasonID mVoidReasonId = new VoidReasonID();
        private OpsVoidReason mVoidReason;
        private ServiceChargeDetail mSvcChgDetail;
        public VoidExtensibilityAction VoidAction = VoidExtensibilityAction.AppendExtensibility;

        public OpsSvcEventArgs(ServiceChargeInfo data, bool bIsReadOnly, DataStoreClient ds) :
            base(OpsEventType.OpsSvcEvent, bIsReadOnly)
        {
            mData = data;
            mDS = ds;
            mSimEventType = EventTypes.ServiceCharge;
            mSimEventId = StringEnum.GetStringValue(SIM.EventIds.Confirm);
            // Starts without a detail, so SvcChargeDetail returns null until SetSvcChgDetail is
            // called. mData.Void is read next without a null check, so data must be non-null.
            this.mSvcChgDetail = null;
            if (mData.Void)
            {
                SetVoidEventPreview(OpsVoidReason.DirectVoid);
            }
            else
            {
                EventType = OpsEventType.OpsSvcPreviewEvent;
            }
        }

        public override void SetSimVariables(object o)
        {
            // Expects a SimGlobal. For example, a charge with object number 3, Count 1 and Total
            // 1.80 sets EmonObjNum 3, EmonQty 1 and EmonAmt 1.80.
            SimGlobal simGlobal = o as SimGlobal;
            // SvcChargeDef is null when the data has no definition; the object number is then left
            // unset.
            DbServiceCharge svcCharge = this.SvcChargeDef;
            if (svcCharge != null)
                simGlobal.EmonObjNum = svcCharge.ObjectNumber;
            simGlobal.EmonQty = this.Count;
            simGlobal.EmonAmt = this.Total;
        }

        public override string Name
        {
            get
            {
                DbServiceCharge svcCharge = this.SvcChargeDef;
                if (svcCharge != null)
                    return svcCharge.Name.ToString();

                // Returns empty when no definition record is found.
                return string.Empty;
            }
        }

        public ServiceChargeDetail SvcChargeDetail
        {
            get { return mSvcChgDetail; }
                        
        }

        internal void SetSvcChgDetail(ServiceChargeDetail svcDtl)
        {
            // Replaces any earlier detail; passing null detaches it.
            this.mSvcChgDetail = svcDtl;
        }

        public DbServiceCharge SvcChargeDef
        {
            get
            {
                // Returns the cached record if there is one. Otherwise it reads by the info's
                // definition ID when both the info and the definition are present.
                if (mSvcChargeDef != null)
                    return mSvcChargeDef;

                if (mData != null &&
                    mData.Def != null)
                    mSvcChargeDef = mDS.ReadServiceChargeByID(new SvcChgID(mData.Def.SvcChgID.Value));
                return mSvcChargeDef;
            }
        }

        public TillDetailID TillId
        {
            get
            {
                if (mData != null)
                    mTillId = new TillDetailID(mData.TillId.Value);
                return mTillId;
            }
        }

        public EmployeeID VoidAuthEmplId
        {
            get
            {
                if (mData != null)
                    mVoidAuthEmplId = new EmployeeID(mData.VoidAuthEmplId.Value);

                return mVoidAuthEmplId;
            }

        }

        public VoidReasonID VoidReasonId
        {
            get
            {
                // Built from the info's void reason value on each read, so it reflects later
                // changes to the info.
                if (mData != null)
                    mVoidReasonId = new VoidReasonID(mData.VoidReason.Value);
                return mVoidReasonId;
            }

        }

        public Int32 VoidDetailLink
        {
            get
            {
                if (mData == null)
                    return 0;

                return mData.VoidDetailLink;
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
                // With no info the value is discarded, as with Total and Count.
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

        public void SetSvcEvent()
        {
            // A void charge goes through SetVoidEvent, which keeps the reason set by the
            // constructor's void preview. The id is cleared in both branches.
            if (mData.Void)
                SetVoidEvent();
            else
                EventType = OpsEventType.OpsSvcEvent;
            mSimEventId = string.Empty;
        }

        public override void SetVoidEvent()
        {
            EventType = OpsEventType.OpsSvcVoidEvent;
            mSimEventId = string.Empty;
        }

        public void SetVoidEventPreview(OpsVoidReason voidReason)
        {
            EventType = OpsEventType.OpsSvcVoidPreviewEvent;
            // Changes the SIM type to the void type but leaves mSimEventId unchanged. When called
            // from the constructor, it therefore keeps Confirm.
            mSimEventType = EventTypes.ServiceChargeVoid;
            mVoidReason = voidReason;
        }

        public void SetCancelledEvent()
        {
            // Reads the info's void flag without a null check, like the constructor.
            if (mData.Void)
                EventType = OpsEventType.OpsSvcCancelledVoidEvent;
            else
                EventType = OpsEventType.OpsSvcCancelledEvent;
            mSimEventId = string.Empty;
        }
        public OpsVoidReason VoidReason
        {
            get
            {
                // Holds the enum default unless SetVoidEventPreview has set it.
                return mVoidReason;
            }
        }


        public override string EventName { get { return "SVC"; } }
        public override string Description
        {
            get
            {
                // For Count 1 and Total 2.00 this yields "SVC", the EventType, then "Count=1
                // Total=2.00".
                return string.Format("{0} {1} Count={2} Total={3}", this.EventName, this.EventType, Count, Total);
            }
        }
        public override bool ReplaceExtensibility()
        {
            // True only for the replace action. The default append action makes both this and
            // DeleteExtensibility return false.
            return (this.VoidAction == VoidExtensibilityAction.ReplaceExtensibility);
        }

        public override bool DeleteExtensibility()
        {
            return (this.VoidAction == VoidExtensibilityAction.DeleteExtensibility);
        }


    }
    #endregion
}
