using System.Collections;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// List the properties and methods of an ExecutionContext.
    /// </summary>
    public interface IExecutionContext
    {
        /// <summary>
        /// Accesses string that represents the name of this context 
        /// or the name of the application providing the context.
        /// </summary>
        /// <returns>The name of the context or the app providing context.</returns>
        string Name { get; }

        /// <summary>
        /// Hashtable is untyped, so lookups return object and need a cast.
        /// </summary>
        Hashtable Objects { get; }

        /// <summary>
        /// Accesses the application specific custom data associated with
        /// this context.
        /// </summary>
        /// <value>Returns the application specific context object as a general object.</value>
        object AppContext { get; set; }

        //eventMonitor stuff
        bool SubscribeToEvent(string strEventID, EventMonitorDelegate d);
        /// <summary>
        /// Takes the same string event ID and delegate as SubscribeToEvent; both return bool for
        /// success.
        /// </summary>
        bool UnSubscribeFromEvent(string strEventID, EventMonitorDelegate d);
    }
}
