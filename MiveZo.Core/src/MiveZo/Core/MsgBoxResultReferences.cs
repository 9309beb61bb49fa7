namespace MiveZo.Core
{
    /// <summary>
    /// Which message box a MsgBoxResultEventArgs answers.
    /// </summary>
    public enum MsgBoxResultReferences
    {
        EMPTY
    }
}
