/*
 * Exposes script system variables as classes on one base class whose value and indexer accessors
 * throw SimTokenException unless a subclass overrides them. An unsupported read therefore fails as
 * not readable, and an unsupported write fails as not assignable. The exception token is built
 * from the runtime class name, so each error names the variable that was used. The global
 * variables read and write the shared Global state, and the time variables read the local clock on
 * every access.
 */
using System;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Extensibility.SIM.Core.SystemVariables;
using Elmetor.PosCore.Text;
using Elmetor.Ops;
using SimManagedBridge;

namespace Elmetor.PosCore.Extensibility.SIM.Core.SystemVariables
{
    abstract class SimCoreSystemVariable : SimBaseEnvironment
    {
        internal virtual bool IsArray
        {
            get { return false; }
        }

        internal virtual value_type Value
        {
            get {
                // Can't read value
                throw new SimTokenException(SimTokenExceptionType.SystemVariableNotReadable, EC, MyToken());
            }
            set
            {
                // Can't assign value
                throw new SimTokenException(SimTokenExceptionType.SystemVariableNotAssignable, EC, MyToken());
            }
        }

        internal virtual value_type this[int index]
        {
            get
            {
                throw new SimTokenException(SimTokenExceptionType.SystemVariableNotReadable, EC, MyToken());
            }
            set
            {
                throw new SimTokenException(SimTokenExceptionType.SystemVariableNotAssignable, EC, MyToken());
            }

        }

        /// <summary>
        /// Builds a word token from the concrete subclass name, for example Max_Lines_To_Run, so
        /// errors name the variable without each subclass storing its own token.
        /// </summary>
        protected SimToken MyToken()
        {
            return SimToken.WordFromText(GetType().Name);
        }
        
        /// <summary>
        /// The range check is inclusive at both ends. With minIndex 1 and maxIndex 4, an index of 0
        /// or 5 throws ArrayIndexOutOfRange, and 1 through 4 pass.
        /// </summary>
        protected void CheckSystemVariableTokenIndex(int index, int minIndex, int maxIndex)
        {
            if (index < minIndex || index > maxIndex)
            {
                throw new SimTokenException(SimTokenExceptionType.ArrayIndexOutOfRange, EC, MyToken());
            }
        }
    }
}

/***************************************/
// GLOBAL SYSTEM VARIABLES
/***************************************/
namespace Elmetor.PosCore.Extensibility.SIM.Core.SystemVariables
{
    class Eventid : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            // A null EventID is reported as an empty string instead of a null value.
            get { return new value_type(Global.EventID ?? ""); }
        }
    }

    class Eventtype : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            // If the event type has no string value, an empty string is returned.
            get { return new value_type(StringEnum.GetStringValue(Global.EventType) ?? ""); }
        }
    }

    class Max_Lines_To_Run : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get { return new value_type(Global.MaxLinesToRun); }
            set
            {
                Global.MaxLinesToRun = value.Int;
                // The executed-line counter is reset here, so the new limit counts from this
                // assignment and not from the lines already run.
                Global.LinesExecuted = 0;
            }
        }
    }

    /// <summary>
    /// Only the getter is overridden, so assigning to this variable throws
    /// SystemVariableNotAssignable.
    /// </summary>
    class Line_Executed : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return new value_type(Global.LinesExecuted);
            }
        }
    }
    
    /***************************************/
    // TIME RELATED SYSTEM VARIABLES
    /***************************************/

    class Hour : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // The "HH" format gives the 24-hour value, 0 through 23, so 2 PM reads as 14.
                return new value_type(int.Parse(DateTime.Now.ToString("HH")));
            }
        }
    }

    class Minute : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                // Each variable reads the clock separately, so reading Hour and then Minute can
                // fall on either side of an hour boundary.
                return new value_type(DateTime.Now.Minute);
            }
        }
    }

    class Month : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                return new value_type(DateTime.Now.Month);
            }
        }
    }

    /***************************************/
    // THEME RELATED SYSTEM VARIABLES
    /***************************************/

    class OS_Platform : SimCoreSystemVariable
    {
        internal override value_type Value
        {
            get
            {
                //Not currently supported in new POS Core
                return new value_type(3); // fake
            }
        }
    }
}
