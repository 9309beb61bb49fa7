/*
 * Carries one check's delivery data: requested, quoted and actual pickup and delivery times in
 * UTC, the quote times, the assigned delivery employee, and a list of status-driven timestamps.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Elmetor.PosCore.Common.Classes;
using System.Data.Common;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Represents the DPS posting class
    /// </summary>
    public class DpsPostingMessageForDelivery
    {

        public DpsPostingMessageForDelivery()
        {
            // The list starts empty rather than null, so callers can add StatusDateEvent entries
            // right away.
            this.StatusDateTimes = new List<StatusDateEvent>();
        }

        public long CheckID { get; set; }

        public long HierStrucId { get; set; }

        public int OrderTypeID { get; set; }

        public int OrderMethodObjNum { get; set; }

        public short IntendedPaymentMethod { get; set; }

        public int OrdStatusId { get; set; }

        /// <summary>
        /// Any DateTime that is never assigned keeps DateTime.MinValue, the default for the struct.
        /// </summary>
        public DateTime RequestedPickupDateTimeUtc { get; set; }

        public DateTime QuotedPickupDateTimeUtc { get; set; }

        public DateTime ActualPickupDateTimeUtc { get; set; }

        public int PickupQuoteTime { get; set; }

        public DateTime RequestedDeliveryDateTimeUtc { get; set; }

        public DateTime QuotedDeliveryDateTimeUtc { get; set; }

        public DateTime ActualDeliveryDateTimeUtc { get; set; }

        public int DeliveryQuoteTime { get; set; }

        public DateTime PickupPersonArrivalDateTimeUtc { get; set; }

        public DateTime OrderConfirmedDateTimeUtc { get; set; }

        public long DeliveryEmployeeID { get; set; }

        public int RevCtrID { get; set; }

        public List<StatusDateEvent> StatusDateTimes { get; set; }

    }
}
