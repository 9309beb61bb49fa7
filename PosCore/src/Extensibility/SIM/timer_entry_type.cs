/*
 * Holds one timer's interval, expiry time, event id and a dead flag.
 */
using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
    internal class timer_entry_type
    {
        public int time_interval;
        public DateTime time_expired;
        public string event_id;
        public Boolean dead;
    }
}
