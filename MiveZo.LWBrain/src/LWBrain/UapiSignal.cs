/*
 * Carries one event for the state machine: its event type, the patron ticket and quickpay data it
 * concerns, and optional extra arguments. ToString prints only the ticket and event type for logs.
 */
using MiveZo.Core.Models;

namespace MiveZo.LWBrain
{
    public class UapiSignal
    {
        /// <summary>
        /// Kept dynamic so members of whatever quickpay object was passed in can be read without a
        /// fixed type.
        /// </summary>
        public dynamic quickpay { get; set; }
        public PatronTicket patronTicket { get; set; }
        public SignalREventListener.EventType eventType { get; set; }

        // to pass arguments to fsm, if needed. Example: SIGNAL_RECONNECT to pass reconnect delay time
        public dynamic arguments { get; set; }

        public UapiSignal(SignalREventListener.EventType eventType, PatronTicket patronTicket, object quickpay)
        {
            this.eventType = eventType;
            this.patronTicket = patronTicket;
            this.quickpay = quickpay;
            // Events without extra data get null arguments.
            this.arguments = null;
        }

        // construtor to pass arguments, if needed
        public UapiSignal(SignalREventListener.EventType eventType, PatronTicket patronTicket, object quickpay, object arguments)
        {
            this.eventType = eventType;
            this.patronTicket = patronTicket;
            this.quickpay = quickpay;
            this.arguments = arguments;
        }

        public override string ToString()
        {
            // quickpay and arguments are left out of the text.
            return string.Format("UapiSignal: patronTicket - {0}, event - {1}", patronTicket, eventType);
        }
    }
}
