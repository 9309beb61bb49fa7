/*
 * Wraps one extensibility data detail as an event argument, keeping both the raw detail and an
 * ExtensibilityDataInfo built from it once in the constructor. The constructor chooses a void
 * preview when isDirectVoid is set, otherwise a plain preview. SetVoidEvent and SetCancelledEvent
 * later move it to a final type and clear the SIM event id. The void flag is set only through
 * SetVoidEventPreview and is never cleared; SetCancelledEvent relies on it to pick the
 * cancelled-void type.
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

namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public class OpsExtensibilityEventArgs : OpsEventMonitorArgs
    {
        private bool _void;
        private OpsVoidReason _voidReason;
        private ExtensibilityDataInfo _extInfo;
        private DbExtensibilityDataDetail _detail;

        public OpsExtensibilityEventArgs(DbExtensibilityDataDetail data, bool bIsReadOnly, bool isDirectVoid) 
            : base(OpsEventType.OpsExtensibilityEvent, bIsReadOnly)
        {
            if (isDirectVoid)
            {
                SetVoidEventPreview(OpsVoidReason.DirectVoid);
            }
            else
            {
                EventType = OpsEventType.OpsExtensibilityPreviewEvent;
            }

            // Set after the branch, so void and non-void previews carry the same SIM type and
            // Confirm id.
            mSimEventType = EventTypes.ExtensibilityEvent;
            mSimEventId = StringEnum.GetStringValue(SIM.EventIds.Confirm);
            _extInfo = new ExtensibilityDataInfo(data);
            _detail = data;
        }

        public void SetVoidEventPreview(OpsVoidReason voidReason)
        {
            // Once set, Void stays true. SetVoidEvent does not set it, so only a void preview
            // makes SetCancelledEvent choose the cancelled-void type.
            this._void = true;

            EventType = OpsEventType.OpsExtensibilityVoidPreviewEvent;
            _voidReason = voidReason;
        }

        public void SetCancelledEvent()
        {
            if (Void)
                EventType = OpsEventType.OpsExtensibilityCancelledVoidEvent;
            else
                EventType = OpsEventType.OpsExtensibilityCancelledEvent;
            mSimEventId = string.Empty;
        }

        public override void SetVoidEvent()
        {
            EventType = OpsEventType.OpsExtensibilityVoidEvent;
            mSimEventId = string.Empty;
        }

        public bool Void
        {
            get { return this._void; }
        }
        public OpsVoidReason VoidReason
        {
            get { return this._voidReason; }
        }

        public bool CurrentRound
        {
            // Inverts the detail's previous-round flag. It reads _detail, stored by the
            // constructor, without a null check.
            get { return !_detail.PrevRnd; }
        }

        public ExtensibilityDataInfo ExtensibilityInfo
        {
            get { return this._extInfo; }
        }
    }
}
