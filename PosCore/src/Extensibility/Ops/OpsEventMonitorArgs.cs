/*
 * Serves as the abstract base for event arguments handed to subscribers, with the event ID string
 * kept equal to the enum name of the event type. Two static tables map each event type to an
 * argument class, either as a Type or as a type name, read by reflection from attributes on the
 * enum members. Those tables are shared by every instance and filled in by
 * InitializeEventMappings. A mismatch between a subscribed event type and the argument class is
 * reported through a translated exception message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Elmetor.PosCore.BootStrapper;
using Elmetor.PosCore.Text;
using SimCore = Elmetor.PosCore.Extensibility.SIM.Core;

namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public abstract class OpsEventMonitorArgs : EventMonitorArgs
    {
        private OpsEventType _EventType;

        /// <summary>
        /// The base class receives the enum name as the event ID, which the EventType setter keeps
        /// in step.
        /// </summary>
        internal OpsEventMonitorArgs(OpsEventType eventType) : base(eventType.ToString())
        {
            _EventType = eventType;
        }

        internal OpsEventMonitorArgs(OpsEventType eventType, bool bIsInfoOnly) : 
            base(eventType.ToString(), bIsInfoOnly)
        {
            _EventType = eventType;
        }

        public OpsEventType EventType
        {
            get
            {
                return _EventType;
            }
            set
            {
                _EventType = value;
                // Updating mEventID here stops the inherited event ID from drifting away from
                // EventType after a reassignment.
                mEventID = _EventType.ToString();
            }
        }

        private void ThrowException(OpsEventType opsEventType)
        {
            // The translated format string receives the event type first and the runtime class's
            // full name second.
            throw (new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.SpecifiedOpsSubscriptionTypeDoesNotMatchTheEventArgsClass), opsEventType, this.GetType().FullName)));
        }

        /// <summary>
        /// These dictionaries are static, so every argument instance sees the same mapping.
        /// </summary>
        private static Dictionary<OpsEventType, Type> _EventMappings = new Dictionary<OpsEventType, Type>();
        private static Dictionary<OpsEventType, string> _EventMappingsByText = new Dictionary<OpsEventType, string>();

        private void InitializeEventMappings()
        {
            Type enumType = typeof(OpsEventType);
            Type type = Enum.GetUnderlyingType(enumType);
            // An enum's public static fields are its members, so this loop visits each event type
            // once.
            foreach (FieldInfo fieldInfo in enumType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField))
            {
                OpsEventType value = (OpsEventType)fieldInfo.GetValue(null);
                foreach (Attribute attribute in fieldInfo.GetCustomAttributes(true))
                {
                    if (attribute is OpsEventArgTypeAttribute)
                    {
                        OpsEventArgTypeAttribute eventArgType = attribute as OpsEventArgTypeAttribute;
                        // Dictionary.Add throws on a key that is already present, so the tables
                        // can be filled only once per process, and a member carrying two
                        // attributes of the same kind also throws.
                        _EventMappings.Add(value, eventArgType.OpsArgsType);
                    }
                    else if (attribute is OpsEventArgTypeByTextAttribute)
                    {
                        OpsEventArgTypeByTextAttribute eventArgTypeByText = attribute as OpsEventArgTypeByTextAttribute;
                        _EventMappingsByText.Add(value, eventArgTypeByText.OpsArgsTypeName);
                    }
                }
            }
        }
        
    }
}
