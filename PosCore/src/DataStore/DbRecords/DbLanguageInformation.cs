/*
 * Builds a language definition from a LANGUAGE_INFORMATION raw record together with its translated
 * text entries, and exposes printing and input options as bit-backed flags. Create copies the
 * header after checking the source type, then loads every LANGUAGE_INFORMATION_TEXT row for the
 * given language ID. HasNativeNumerals combines the numerals option with the content of Digits to
 * tell whether digits are printed with characters other than ASCII 0-9.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords {
    public class DbLanguageInformation : DbRecordBase {
        public DbKey.LangID LangID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// This is a ten-option default that Create replaces; the flag properties read options 1 to
        /// 7, 9 and 10.
        /// </summary>
        public Bits OptionBits = new Bits(10);
        /// <summary>
        /// In this class, only HasNativeNumerals reads this, and it treats the value as a string of
        /// digit characters.
        /// </summary>
        public string Digits;
        public string PrintingFont;
        public int FontSize;
        public int LineSpacing;
        public int LeftMargin;
        public int KeyboardLayout;
        public string LocaleString;
        public int ImpactFontID1;
        public int ImpactFontID2;
        public int ThermalFontID1;
        public int ThermalFontID2;
        public int LocaleID;
        public int CompareFlags;
        public string AltTrnFile;
        public string WsReportsLanguage;
        public string LCDCustomerDisplayFont;

        public List<DbLanguageText> TranslatedTexts = new List<DbLanguageText>();

        /// <summary>
        /// Returns true only when PrintNumerals is set, Digits is non-empty and at least one of its
        /// characters lies outside '0'..'9'. For example, with PrintNumerals set, "0123456789"
        /// gives false and "012x" gives true on the 'x'. A null or empty Digits gives false even
        /// when the option is on.
        /// </summary>
        internal bool HasNativeNumerals() {
            if ( !this.PrintNumerals || string.IsNullOrEmpty(this.Digits) )
                return false;
            // The loop stops at the first non-ASCII-digit character; a string made only of ASCII
            // digits falls through to false.
            for ( int i = 0; i < Digits.Length; i++ ) {
                if ( Digits[i] < '0' || Digits[i] > '9' )
                    return true;
            }
            return false;
        }

        public bool PrintLatin {
            get {
                return OptionBits.CheckBit(1);
            }
        }
        public bool PrintUtf16 {
            get {
                return OptionBits.CheckBit(2);
            }
        }
        public bool PrintBitmap {
            get {
                return OptionBits.CheckBit(3);
            }
        }
        public bool PrintNumerals {
            get {
                return OptionBits.CheckBit(4);
            }
        }
        public bool UsesIme {
            get {
                return OptionBits.CheckBit(5);
            }
        }
        public bool AsianCharacters {
            get {
                return OptionBits.CheckBit(6);
            }
        }
        public bool RightToLeft {
            get {
                return OptionBits.CheckBit(7);
            }
        }
        public bool IsVmap {
            get {
                return OptionBits.CheckBit(9);
            }
        }
        public bool ReverseWord {
            get {
                return OptionBits.CheckBit(10);
            }
        }

        /// <summary>
        /// Matches the header table and the text table that Create reads, case-insensitively; a
        /// null args throws.
        /// </summary>
        public static bool ReferencesFile(string args) {
            if ( args.ToUpper()=="LANGUAGE_INFORMATION" )
                return true;
            if ( args.ToUpper()=="LANGUAGE_INFORMATION_TEXT" )
                return true;
            return false;
        }

        public override int GetObjectNumber() {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber() {
            return true;
        }

        public override DbStringEntry GetName() {
            return Name;
        }

        public override bool SupportsName() {
            return true;
        }

        internal static DbLanguageInformation Create(DataStoreClient ds, int langID, object source) {
            DbLanguageInformation retVal = new DbLanguageInformation();
            // A null or wrongly typed source throws before the text rows are read.
            if ( source is LANGUAGE_INFORMATION ) {
                LANGUAGE_INFORMATION raw = (LANGUAGE_INFORMATION)source;
                retVal.LangID = new DbKey.LangID(raw.LangID);
                retVal.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                retVal.ObjectNumber = raw.ObjectNumber;
                retVal.Name.Initialize(ds, raw.NameID);
                retVal.OptionBits = new Bits(raw.OptionBits);
                retVal.Digits = raw.Digits;
                retVal.PrintingFont = raw.PrintingFont;
                retVal.FontSize = raw.FontSize;
                retVal.LineSpacing = raw.LineSpacing;
                retVal.LeftMargin = raw.LeftMargin;
                retVal.KeyboardLayout = raw.KeyboardLayout;
                retVal.LocaleString = raw.LocaleString;
                retVal.ImpactFontID1 = raw.ImpactFontID1;
                retVal.ImpactFontID2 = raw.ImpactFontID2;
                retVal.ThermalFontID1 = raw.ThermalFontID1;
                retVal.ThermalFontID2 = raw.ThermalFontID2;
                retVal.LocaleID = raw.LocaleID;
                retVal.CompareFlags = raw.CompareFlags;
                retVal.AltTrnFile = raw.AltTrnFile;
                retVal.WsReportsLanguage = raw.WsReportsLanguage;
                retVal.LCDCustomerDisplayFont = raw.LCDCustomerDisplayFont;
            } else {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "LANGUAGE_INFORMATION", RawFileType.LANGUAGE_INFORMATION);
            }

            // Text rows are queried by the langID argument rather than raw.LangID, so both must
            // identify the same language. Each row is copied field for field into a new
            // DbLanguageText, in the order the find call returns them, and an empty result leaves
            // TranslatedTexts empty.
            List<LANGUAGE_INFORMATION_TEXT> textRawEntries = ds.Find_LANGUAGE_INFORMATION_TEXT_List_By_LangID(langID);
            retVal.TranslatedTexts = new List<DbLanguageText>();
            foreach ( LANGUAGE_INFORMATION_TEXT raw in textRawEntries ) {
                DbLanguageText dbRec = new DbLanguageText();
                retVal.TranslatedTexts.Add(dbRec);
                dbRec.LanguageInformationTextID = new DbKey.LanguageInformationTextID(raw.LanguageInformationTextID);
                dbRec.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbRec.LangID = new DbKey.LangID(raw.LangID);
                dbRec.TextType = raw.TextType;
                dbRec.TextFile = raw.TextFile;
                dbRec.Description = raw.Description;
                dbRec.IsTranslation = raw.IsTranslation;
                dbRec.Version = raw.Version;
                dbRec.LastUpdatedDateTime = raw.LastUpdatedDateTime;
            }
            return retVal;
        }
    }
}
