/*
 * Holds one print column's text with its layout settings: alignment, double width, sizing, and a
 * width that starts equal to the text length.
 */
namespace Elmetor.PosCore.Printing
{
    using Elmetor.PosCore.Extensibility.Printing;

    internal class ECMPrintColumn
    {
        internal string m_Value;

        public ECMPrintColumn(string value)
        {
            // The constructor reads value.Length below, so a null value throws here; ColumnWidth
            // can be reset after construction.
            Value = value;
            ColumnWidth = value.Length;
            Align = PosPrinterData.TextAlignment.Left;
            IsDoubleWide = false;
            Sizing = Sizing.None;
        }

        internal PosPrinterData.TextAlignment Align
        {
            get;
            set;
        }

        internal string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        internal bool IsDoubleWide
        {
            get;
            set;
        }

        internal int ColumnWidth
        {
            get;
            set;
        }

        internal Sizing Sizing
        {
            get;
            set;
        }
    }
}
