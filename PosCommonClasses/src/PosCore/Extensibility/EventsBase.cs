/*
 * Declares marker attributes that carry no data and an abstract base for extensibility assemblies.
 * The base stores the execution context it is given and exposes it through Environment. Its
 * CallFunc overloads and RaiseEvent are no-op defaults for subclasses to override.
 * EventMonitorArgs carries an event ID, a creation time and an info-only flag. It derives its
 * preview, void and return flags by searching the upper-cased event ID for fixed substrings.
 */
using System;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Each APIIgnore attribute only overrides ToString, returning its class name without the
    /// "Attribute" suffix.
    /// </summary>
    public class APIIgnoreClassAttribute : System.Attribute
    {
        public override string ToString()
        {
            return @"APIIgnoreClass";
        }
    }

    public class APIIgnorePropertyAttribute : System.Attribute
    {
        public override string ToString()
        {
            return @"APIIgnoreProperty";
        }
    }

    public class APIIgnorePropertiesAttribute : System.Attribute
    {
        public override string ToString()
        {
            return @"APIIgnoreProperties";
        }
    }

    public class APIIgnoreFieldAttribute : System.Attribute
    {
        public override string ToString()
        {
            return @"APIIgnoreField";
        }
    }

    public class APIIgnoreFieldsAttribute : System.Attribute
    {
        public override string ToString()
        {
            return @"APIIgnoreFields";
        }
    }

    public class APIIgnoreMethodsAttribute : System.Attribute
    {
        public override string ToString()
        {
            return @"APIIgnoreMethods";
        }
    }

    public class APIIgnoreMethodAttribute : System.Attribute
    {
        /// <summary>
        /// The why argument is accepted but not stored, so the reason can be read only at the point
        /// of use in source.
        /// </summary>
        public APIIgnoreMethodAttribute(string why)
        {
        }
        
        public APIIgnoreMethodAttribute()
        {
        }

        public override string ToString()
        {
            return @"APIIgnoreMethod";
        }
    }

    public abstract class ExtensibilityAssemblyBase
    {
        ///////////////////////////////////////////////////////////
        ///////////////ExtensibilityAssemblyBase///////////////////
        ///////////////////////////////////////////////////////////
        private IExecutionContext mContext;
        /// <summary>
        /// The context is set once here and has no setter, so Environment returns this same
        /// reference for the object's lifetime.
        /// </summary>
        public ExtensibilityAssemblyBase( IExecutionContext context )
        {
            mContext = context;
        }

        public IExecutionContext Environment
        {
            get
            {
                return mContext;
            }
        }

        /// <summary>
        /// Every CallFunc overload returns an empty string unless overridden, so a subclass
        /// overrides only the forms it supports.
        /// </summary>
        public virtual string CallFunc(string strArgs)
        {
            return string.Empty;
        }

        public virtual string CallFunc( string strFuncName, string strArgs )
        {
            return string.Empty;
        }

        public virtual string CallFunc( string strFuncName, string strArgs, string strRet )
        {
            return string.Empty;
        }

        /// <summary>
        /// The out parameter must be assigned before returning, so the default sets it to null.
        /// </summary>
        public virtual string CallFunc( object sender, string strFuncName, object oArgs, out object oRet )
        {
            oRet = null;
            return string.Empty;
        }

        /// <summary>
        /// Returning Continue means an assembly that does not override this leaves event processing
        /// unchanged.
        /// </summary>
        public virtual EventProcessingInstruction RaiseEvent(object sender, EventMonitorArgs args)
        {
            return EventProcessingInstruction.Continue;
        }

        public virtual void Destroy()
        {
        }
    }

    public class EventMonitorArgs
    {
        protected string mEventID;
        /// <summary>
        /// The field initializer runs before either constructor body, so this holds the local time
        /// at which the args object was created.
        /// </summary>
        private DateTime mEventTime = DateTime.Now;
        private bool mIsInfoOnly;
        /// <summary>
        /// This field is public, so callers can change the count directly even though ProcessedCnt
        /// has no setter.
        /// </summary>
        public int mProcessedCnt;

        //For Simphony SIM variables (SIMLIB_VARS)
        protected string mSimEventId = string.Empty;
        /// <summary>
        /// Holds the enum's default value until a derived class sets it, and GetSimEventInfo hands
        /// it back.
        /// </summary>
        protected EventTypes mSimEventType;

        public string EventID
        {
            get
            {
                return this.mEventID;
            }
        }

        public DateTime EventTime
        {
            get
            {
                return this.mEventTime;
            }
        }

        public bool IsInfoOnly
        {
            get
            {
                return this.mIsInfoOnly;
            }
        }

        public int ProcessedCnt
        {
            get
            {
                return this.mProcessedCnt;
            }
        }

        public object ReturnContext { get; set; }

        /// <summary>
        /// With this overload the event is never info-only.
        /// </summary>
        public EventMonitorArgs(string strEventID)
        {
            this.mEventID = strEventID;
            this.mIsInfoOnly = false;
        }

        public EventMonitorArgs(string strEventID, bool bIsInfoOnly)
        {
            this.mEventID = strEventID;
            this.mIsInfoOnly = bIsInfoOnly;
        }

        public virtual void SetVoidEvent()
        {
            //Intentionally blank
        }

        public virtual bool ReplaceExtensibility()
        {
            return false;
        }
        public virtual bool DeleteExtensibility()
        {
            return false;
        }
        public virtual string EventName
        {
            get
            {
                return string.Empty;
            }
        }
        public virtual string Description
        {
            get
            {
                return this.EventID;
            }
        }
        public virtual string Name
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Upper-casing makes the match case-insensitive, so an ID of "OrderPreview" yields true;
        /// mEventID must be non-null here because ToUpper is called on it.
        /// </summary>
        public virtual bool IsPreview
        {
            get
            {
                return mEventID.ToUpper().Contains("PREVIEW");
            }
        }

        /// <summary>
        /// True when the ID contains VOID, CANCELORDER or REFUND, or when IsReturn is true, so
        /// "ItemReturn" counts as void; IsReturn is virtual, so overriding it also changes this
        /// result.
        /// </summary>
        public virtual bool IsVoid
        {
            get
            {
                return (mEventID.ToUpper().Contains("VOID") || mEventID.ToUpper().Contains("CANCELORDER") || mEventID.ToUpper().Contains("REFUND") || this.IsReturn);
            }
        }

        public virtual bool IsReturn
        {
            get
            {
                return mEventID.ToUpper().Contains("RETURN");
            }
        }

        /// <summary>
        /// The ref parameter lets one call return both the type and the ID; the ID starts as an
        /// empty string and the type as its default.
        /// </summary>
        public virtual string GetSimEventInfo(ref EventTypes eventType)
        {
            eventType = mSimEventType;
            return mSimEventId;
        }

        public virtual string VssBasicData
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string VssExtendedData
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// No-op by default, like SetFromSimVariables below.
        /// </summary>
        public virtual void SetSimVariables(Object simGlobal)
        {
            return;
        }

        public virtual void SetFromSimVariables(Object simGlobal)
        {
            return;
        }

        public virtual bool IsGeneric
        {
            get
            {
                return false;
            }
        }
    }
}
