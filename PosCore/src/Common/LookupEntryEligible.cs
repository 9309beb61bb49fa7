/*
 * Extends the lookup entry with Eligible and Visible flags, a computed display test and a text
 * suffix for entries that are not eligible.
 */
namespace Elmetor.PosCore.Common
{
    public class LookupEntryEligible : LookupEntry
    {
        private bool m_Eligible;

        public bool Eligible
        {
            get { return m_Eligible; }
            set { m_Eligible = value; OnPropertyChanged("Eligible"); }
        }

        private bool m_Visible;

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; OnPropertyChanged("Visible"); }
        }

        public bool Displayable
        {
            get
            {
                // True when the entry is eligible, visible, or has Active true or null; an entry
                // shows only when all three tests fail.
                return (Eligible || !(Active == false) || Visible);
            }
        }

        public override string ToString()
        {
            // The suffix depends on Eligible, not Active: for example "5 - Bar (INACTIVE)".
            var suffix = Eligible ? string.Empty : " (INACTIVE)";
            return base.ToString() + suffix;
        }
    }
}
