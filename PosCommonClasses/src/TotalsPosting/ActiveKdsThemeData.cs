using System;

namespace Elmetor.TotalsPosting
{
    /// <summary>
    /// Holds the values of the ActiveKdsThemeInfo of Blur
    /// </summary>
    public class ActiveKdsThemeData
    {
        /// <summary>
        /// These are public fields rather than properties. LastUpdateTime says whether it is local
        /// or UTC only through its Kind.
        /// </summary>
        public long      HierStrucID;
        public long      KdsThemeID;
        public long      KdsThemePeriodID;
        public DateTime  LastUpdateTime;
    }
}
