/*
 * Static checks that sort SIM events by kind: which event names may be cached, which event types
 * must always be processed, and which event types have their arguments evaluated. Each check
 * stands alone, and callers use whichever one they need.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.BankServices;
using Elmetor.PosCore.Extensibility.Python;
using Elmetor.Ops;

namespace Elmetor.PosCore.Extensibility.SIM
{
    public static class EventUtil
    {
        private static List<EventTypes> mEventsEvaluateArguments = new List<EventTypes>() { 
            EventTypes.event_post_trans, 
            EventTypes.endevent,
            EventTypes.fnc, 
            EventTypes.stndln
        };

        public static bool EventIsCacheable(string eventName)
        {
            // The name is lowercased first, so "INQ", "Tmed" and "rxmsg" all return false. Every
            // other name returns true.
            eventName = eventName.ToLower();
            if 
                ( 
                eventName == "inq"   ||
                eventName == "tmed"  ||
                eventName == "rxmsg"
                )
            {
                return false;
            }

            return true;
        }

        public static bool MustProcess(EventTypes value)
        {
            if (value == EventTypes.endevent || value == EventTypes.stndln)
            {
                return true;
            }
            return false;
        }

        public static bool EvaluateArgument(EventTypes value)
        {
            return mEventsEvaluateArguments.Contains(value);
        }
    }
}
