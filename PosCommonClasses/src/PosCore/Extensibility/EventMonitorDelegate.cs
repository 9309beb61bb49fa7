namespace Elmetor.PosCore.Extensibility
{
   /// <summary>
   /// Handler invoked for a subscribed event; the result tells the event system how to proceed.
   /// </summary>
   public delegate EventProcessingInstruction EventMonitorDelegate(object sender, EventMonitorArgs args);

   /// <summary>
   /// Continue is 0, so a default or unset result lets processing go on.
   /// </summary>
   public enum EventProcessingInstruction
   {
      /// <summary>
      /// This instructs all other event monitors and the 
      /// Elmetor.POS.Core business logic to continue.
      /// </summary>
      Continue = 0,
      /// <summary>
      /// This allows a subscribed monitor to abort the 
      /// Elmetor.POS.Core event system from continuing—other monitors
      /// are allowed to run.
      /// </summary>
      AbortEvent,
      /// <summary>
      /// This allows a EMA to abort the event monitor processing and 
      /// allow the event to continue or become aborted by a later monitor.
      /// </summary>
      AbortEventMonitorProcessingAndContinueEvent
   }
}
