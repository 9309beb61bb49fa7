/*
 * Gathers the POS-side details of one ticket: customer and server identity, status flags, order
 * lines, payments, money totals and nested split tickets. Money amounts are stored as assigned and
 * passed through AsCurrency whenever read. GetSyncCollection writes the whole ticket to the debug
 * log through LogDetails, then packs the order lines and totals into a string-keyed dictionary, or
 * returns null when there are no order lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;


namespace MiveZo.Core.Models
{
    #region Delegate Support
    /// <summary>
    /// Handler signature that receives the TicketDetails instance concerned.
    /// </summary>
    public delegate void TicketDetailClosed(TicketDetails ticket);
    #endregion

    public class TicketDetails
    {
        /// <summary>
        /// One NLog logger, named after this class and shared by all instances.
        /// </summary>
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        #region Public Propeties

        #region Private Members
        /// <summary>
        /// Backing fields for the money properties below; they keep values as assigned, and
        /// AsCurrency is applied on each read.
        /// </summary>
        private decimal _tip;
        private decimal _tax;
        private decimal _amount;
        private decimal _due;
        /// <summary>
        /// Amount due as the POS reported it, kept apart from _due.
        /// </summary>
        private decimal _pos_reported_due;
        #endregion PrivateMembers

        
        public IPosTicket ticket { get; set; }
        public string venue_id { get; set; }
        public string patron_id { get; set; }
        public string pos_customer_id { get; set; }
        /// <summary>
        /// Derived from first_name and last_name rather than stored. Setting null or empty clears
        /// both parts; any other value replaces them only when Utilities.SplitNames reports
        /// success, and otherwise they keep their old values.
        /// </summary>
        public string customer_name
        {
            get
            {
                return Utilities.JoinNames(first_name, last_name);
            }

            set
            {
                string val = value;
                if (String.IsNullOrEmpty(value))
                {
                    first_name = "";
                    last_name = "";
                }
                else
                {
                    string fname;
                    string lname;
                    if (Utilities.SplitNames(val, out fname, out lname))
                    {
                        first_name = fname;
                        last_name = lname;
                    }
                }
            }
        }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public DateTime birthday { get; set; }
        public string phonenumber { get; set; }
        public decimal score { get; set; }
        public string photo_url { get; set; }
        public string server_id { get; set; }
        public string x_server_id { get; set; }
        public string server_name { get; set; }
        public int void_id { get; set; }
        public string venue_quickpay_id { get; set; }
        public DateTime ticket_close_time { get; set; }
        /// <summary>
        /// Created empty by the constructor, so lines and payments can be added without a null
        /// check.
        /// </summary>
        public OrderItems order_items { get; set; }
        public PaymentItems payment_items { get; set; }

        public decimal tipAmount
        {
            get
            {
                return _tip.AsCurrency();
            }
            set
            {
                _tip = value;
            }
        }
        public decimal total_tax
        {
            get
            {
                return _tax.AsCurrency();
            }
            set
            {
                _tax = value;
            }
        }

        public decimal total_amount
        {
            get
            {
                return _amount.AsCurrency();
            }
            set
            {
                _amount = value;
            }
        }
        public decimal total_amount_due
        {
            get
            {
                return _due.AsCurrency();
            }
            set
            {
                _due = value;
            }
        }
        public decimal pos_reported_amount_due
        {
            get
            {
                return _pos_reported_due.AsCurrency();
            }
            set
            {
                _pos_reported_due = value;
            }
        }

        public bool voided { get; set; }
        public bool closed { get; set; }
        public bool splitted { get; set; }
        public bool applyServiceFee { get; set; }
        public int ec_fee_present { get; set; }
        public decimal ec_fee { get; set; }

        public TICKET_STATUS x_status { get; set; }
        public bool ticketIdOverriden { get; set; }
        public TicketDetailsCollection splitNestedTickets { get; set; }
        #endregion Public Propeties

        /// <summary>
        /// pos_customer_id starts as the string "0" and applyServiceFee as true, while patron_id,
        /// venue_id and venue_quickpay_id stay null until set.
        /// </summary>
        public TicketDetails()
        {
            ticket = null;
            pos_customer_id = "0";
            first_name = "";
            last_name = "";
            phonenumber = "";
            photo_url = "";
            server_id = "";
            server_name = "";
            _tip = 0.0m;
            _pos_reported_due = 0.0m;
            venue_quickpay_id = null;
            order_items = new OrderItems();
            payment_items = new PaymentItems();
            splitNestedTickets = new TicketDetailsCollection();
            applyServiceFee = true;
            x_status = TICKET_STATUS.VALID;
            ticketIdOverriden = false;
        }

        public override string ToString()
        {
            return string.Format("Ticket Details: IPosTicket - {0}, pos_customer_id - {1}, customer_name - {2}, patron_id - {3},  total_amount_due - {4}, pos_reported_amount_due - {5}", ticket, pos_customer_id, customer_name, patron_id, total_amount_due, pos_reported_amount_due);
        }

        /// <summary>
        /// Writes a debug dump framed by padded banner lines: header, patron, status, one line per
        /// order line, one per payment, then totals. Child lines are indented one space more than
        /// top-level ones. Price and total appear only when nonzero, and the void id and close time
        /// only when voided or closed, with the close time converted to local time.
        /// </summary>
        private void LogDetails()
        {
            Log.Debug(StringExtensions.PadBoth(" Ticket Details ", CoreConstants.DEBUG_WIDTH, '='));
            Log.Debug($"Details: IPosTicket={this.ticket}, ServerId={this.server_id}, ServerName='{this.server_name}'");
            Log.Debug($"Patron:  Id=" + this.patron_id + ", Name='" + this.customer_name + ", pos_customer_id='" + this.pos_customer_id + "', quickpay_id=" + this.venue_quickpay_id);
            Log.Debug(string.Format("Status:  x_status={0}, splitted={1}, applyServiceFee={2}, voided={3}{4}, ", this.x_status, this.splitted, this.applyServiceFee, this.voided, this.voided ? string.Format(" (Id={0})", this.void_id) : "") +
                              string.Format("closed={0} {1}", this.closed, this.closed ? string.Format(" (Time={0})", this.ticket_close_time.ToLocalTime()) : ""));
            foreach (OrderItem item in this.order_items)
            {
                 Log.Debug((item.ParentItemId != null ? "    " : "   ") + $"{item.Type}: ItemId={item.ItemId}, ParentItemId={item.ParentItemId}, Name='{item.Name}'{(String.IsNullOrEmpty(item.Description) ? "" : (", Desc='" + item.Description + "'"))}," +
                                  " Qty=" + item.Quantity.ToString("N1") +
                                  (item.ItemPrice != 0 ? $", Price={item.ItemPrice.AsCurrency()}" : "") +
                                  ((item.NetPrice.AsCurrency()) != 0 ? $", Total={item.NetPrice.AsCurrency()}" : "")
                                 );
                    
            }
            foreach (PaymentItem payment in this.payment_items)
            {
                Log.Debug(string.Format("   Payment: ID={0}. Desc='{1}', Type='{2}', Amount={3}, Tip={4}, Ref='{5}', Time={6}",
                                                payment.posKey, payment.Description, payment.TenderType, 
                                                payment.PaymentAmount.AsCurrency(),
                                                payment.TipAmount.AsCurrency(), 
                                                payment.RefNumber, payment.CreateTime));
            }
            Log.Debug(string.Format("Totals: Amount={0}, Due={1}, POS Reported Due={2}, Tax={3}, Tip={4}", 
                                this.total_amount.AsCurrency(), this.total_amount_due.AsCurrency(),
                                this.pos_reported_amount_due.AsCurrency(), this.total_tax.AsCurrency(),
                                this.tipAmount.AsCurrency()));
            Log.Debug(StringExtensions.PadBoth("", CoreConstants.DEBUG_WIDTH, '='));

        }

        /// <summary>
        /// venueId comes from the argument, not from the venue_id property. The local order_items
        /// list shadows the property of the same name, which is why the loop reads
        /// this.order_items.
        /// </summary>
        public Dictionary<string, object> GetSyncCollection(string venueId)
        {
            var order_items = new List<object>();
            // Logging happens before the empty check, so an empty ticket is still dumped.
            LogDetails();
            foreach (OrderItem item in this.order_items)
            {

                order_items.Add(item.AsJsonItem());
            }
            // With no order lines nothing is packed: a warning is logged and the caller gets null
            // instead of a dictionary.
            if ((order_items.Count() == 0))
            {
                Log.Warn("POS replied with empty items! Skip sync orderId: " + this.ticket);
                return null;
            }
            else
            {
                // Writes each payment's AsCurrency value back into its backing field, so the
                // payments placed in the dictionary hold the values their getters report.
                foreach (PaymentItem payment in this.payment_items)
                {
                    payment.PaymentAmount = payment.PaymentAmount.AsCurrency();
                    payment.TipAmount = payment.TipAmount.AsCurrency();
                }

                // Totals are formatted with decimal.ToString(), which follows the current culture.
                // cashPayments holds the payment list object itself, not a copy.
                var response = new Dictionary<string, object>
                { 
                    {"TicketIdentifier", this.ticket},
                    {"venue_id", venueId},
                    {"order_string", order_items},
                    {"cashPayments", this.payment_items},
                    {"totalSalesTax", this.total_tax.ToString()},
                    {"totalAmount", this.total_amount.ToString()},
                    {"totalAmountDue", this.total_amount_due.ToString()},
                    {"pos_reported_amount_due", this.pos_reported_amount_due.ToString()},
                    {"pos_customer_id", this.pos_customer_id},
                    {"patron_id", this.patron_id},
                    {"venue_quickpay_id", this.venue_quickpay_id},
                    {"employee", this.server_name}
                };

                return response;
            }
        }
    }
}
