/*
 * Describes what a printing extension sends to a POS printer: formatted text with alignment, size
 * and an inverse or normal attribute, or a printer directive such as a cut or feed. Text can come
 * as a single string, an array or an ArrayList, and the constructors set the formatting,
 * optionally along with a single string.
 */
using System;
using System.Collections;
using Elmetor.PosCore.Bll;
using Elmetor.PosCore.Bll.PropertyBags;
using Elmetor.Payment;
using Elmetor.PosCore.Hardware;
using Elmetor.PosCore.Logging;
using Elmetor.PosCore.Peripherals;
using Elmetor.PosCore.Text;
using ElmetorSystem;
using ElmetorSystem.Hardware.PosPrinter;
using Elmetor.PosCore;
using Elmetor.Hardware.Peripherals.Receipt;
using Elmetor.Hardware.Peripherals.ReceiptPrinter.Document;
using Elmetor.Hardware.Peripherals.CheckPrinter.Document;
using Elmetor.Hardware.Peripherals.CheckPrinter;

namespace Elmetor.PosCore.Extensibility.Printing
{
    public class PosPrinterData
    {
        public enum TextAlignment
        {
            None,
            /// <summary>
            /// Normal is an alias of None, so both have the value 0 and are the alignment of a
            /// freshly made object.
            /// </summary>
            Normal = None,
            Left,
            Center,
            Right
        }
        public enum TextAttribute
        {
            Normal,
            Inverse
        }
        public enum TextSize
        {
            Normal,
            DoubleWide,
            DoubleHigh,
            DoubleWideAndHigh
        }

        public TextAlignment Alignment
        {
            get;
            set;
        }
        public TextSize Size
        {
            get;
            set;
        }
        public TextAttribute Attribute
        {
            get;
            set;
        }
        public String Text
        {
            get;
            set;
        }
        public String[] TextArray
        {
            get;
            set;
        }
        public ArrayList TextList
        {
            get;
            set;
        }

        /// <summary>
        /// All three formatting properties start at their zero value, Normal or None, and every
        /// text property stays null.
        /// </summary>
        public PosPrinterData()
        {
        }

        /// <summary>
        /// Sets formatting only and leaves every text property null, for callers that fill text
        /// later.
        /// </summary>
        public PosPrinterData(PosPrinterData.TextAttribute textAtt, PosPrinterData.TextAlignment textAlign, PosPrinterData.TextSize textSize)
        {
            Alignment = textAlign;
            Attribute = textAtt;
            Size = textSize;
        }

        /// <summary>
        /// Sets the same formatting as the three-argument constructor and also the single Text
        /// string, leaving TextArray and TextList null.
        /// </summary>
        public PosPrinterData(string text, PosPrinterData.TextAttribute textAtt, PosPrinterData.TextAlignment textAlign, PosPrinterData.TextSize textSize)
        {
            this.Alignment = textAlign;
            this.Attribute = textAtt;
            this.Size = textSize;

            this.Text = text;
        }
    }

    /// <summary>
    /// Wraps one printer control command so it can travel in the same stream as formatted text.
    /// </summary>
    public class PosPrinterDirective
    {
        public enum Command
        {
            PartialCut,
            FullCut,
            FormFeed,
            Linefeed
        }

        public PosPrinterDirective(PosPrinterDirective.Command directive)
        {
            this.Directive = directive;
        }

        public PosPrinterDirective.Command Directive;
    }
}
