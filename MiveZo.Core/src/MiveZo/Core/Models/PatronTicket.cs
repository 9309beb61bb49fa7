/*
 * Holds a patron's view of one ticket: venue and patron ids, the POS ticket and its details,
 * personal fields, and payment figures such as tip, reward, gift and total due. Every member is a
 * plain auto-property with no checks, and ToString prints only the ids and status fields.
 */
using System;

namespace MiveZo.Core.Models
{
    public class PatronTicket
    {
        /// <summary>
        /// Public and readonly, so callers can lock on it to coordinate work on this instance;
        /// nothing in this class takes the lock.
        /// </summary>
        public readonly object _lock = new object();

        public String venueId { get; set; }
        public String patronId { get; set; }
        public IPosTicket posTicket { get; set; }
        public String userId { get; set; }
        public string customer_name { get; set; }
        public string pos_customer_id { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public DateTime birthday { get; set; }
        public string phonenumber { get; set; }
        public decimal score { get; set; }
        public string photo_url { get; set; }
        public string venue_quickpay_id { get; set; }
        public TicketDetails posTicketDetails { get; set; }

        public decimal TipAmount { get; set; }
        public decimal RewardAmount { get; set; }
        public string RewardTitle { get; set; }
        public decimal TotalAmountDue { get; set; }
        public string RefNumber { get; set; }

        public String quickpay_status { get; set; }
        public String tableName { get; set; }
        public String serverName { get; set; }
        public DateTime ticketCreationTime { get; set; }
        public String ticketCreateTime { get; set; }
        public String patronFoodAllergy { get; set; }

        public decimal GiftAmount { get; set; }
        public decimal EcChargeAmount { get; set; }

        public override string ToString()
        {
            return String.Format("Patron Id: {0}, IPosTicket: {1}, venue_quickpay_id: {2}, quickpay_status: {3}, pos_customer_id: {4}, customer_name: {5}", patronId, posTicket, venue_quickpay_id, quickpay_status, pos_customer_id, customer_name);
        }
    }
}
