using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides detail about textual information stored on the check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class TextDetail
    {
        /// <summary>
        ///     Gets a unique identifier for this detail item.
        /// </summary>
        public abstract TextDtlID TextDtlID { get; }
        /// <summary>
        ///     Gets the link to the detail item that this information is associated with.
        /// </summary>
        public abstract CheckDetailID CheckDetailID { get; }
        /// <summary>
        ///     Gets the actual text of this text information item.
        /// </summary>
        public abstract string Text { get; }
        /// <summary>
        ///     Gets the localization language in which this information was entered.
        /// </summary>
        public abstract int LangID { get; }
    }
}
