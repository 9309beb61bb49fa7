using System;
using Elmetor.PosCore.BootStrapper;
using Elmetor.PosCore.Text;
using SimCore = Elmetor.PosCore.Extensibility.SIM.Core;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Base class for attributes that specify the mapping
    /// between a particular OpsEventType and the OpsEventMonitorArgs
    /// that the OpsEventType represents
    /// </summary>
    class OpsEventArgTypeBaseAttribute : Attribute
    {
        /// <summary>
        /// Holds the type name, or the given text, of the arguments class.
        /// </summary>
        public string Name { get; private set; }

        internal OpsEventArgTypeBaseAttribute(string name)
        {
            this.Name = name;
        }
    }

    /// <summary>
    /// Attribute that specifies the mapping between
    /// an event type and the class that represents its arguments
    /// </summary>
    /// <remarks>
    /// Used by OpsEventMonitorArgs to create the correct instance
    /// type to pass to an OPS subscriber.
    /// </remarks>
    class OpsEventArgTypeAttribute : OpsEventArgTypeBaseAttribute
    {
        /// <summary>
        /// Name is taken from this type's Name, so a null type throws in the constructor.
        /// </summary>
        public Type OpsArgsType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="opsArgsType">The OpsEventMonitor subclass that specifies the event's arguments</param>
        public OpsEventArgTypeAttribute(Type opsArgsType) : base(opsArgsType.Name)
        {
            this.OpsArgsType = opsArgsType;
        }

        public override string ToString()
        {
            return "Ops Event Arg Type";
        }
    }

    /// <summary>
    /// Attribute that specifies the mapping between an event type
    /// and the ULObject Text that represents its arguments
    /// </summary>
    class OpsEventArgTypeByTextAttribute : OpsEventArgTypeBaseAttribute
    {
        /// <summary>
        /// Maps by name only, for argument classes that are not referenced as a Type.
        /// </summary>
        public string OpsArgsTypeName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="opsArgsTypeName">The OpsEventMonitor subclass name that specifies the event's arguments</param>
        public OpsEventArgTypeByTextAttribute(string opsArgsTypeName) : base(opsArgsTypeName)
        {
            this.OpsArgsTypeName = opsArgsTypeName;
        }

        public override string ToString()
        {
            return "Ops Event Arg Type by Text";
        }
    }
}
