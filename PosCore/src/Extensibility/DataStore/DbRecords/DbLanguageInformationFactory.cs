/*
 * Builds a DbLanguageInformation from a raw LANGUAGE_INFORMATION record, given as source or
 * fetched by langID, and then attaches every LANGUAGE_INFORMATION_TEXT row stored for that
 * language. The header fields are copied straight across, apart from the keys, Name and
 * OptionBits, which are wrapped or initialised. The texts are built inline with the same field
 * mapping as DbLanguageTextFactory.Create. Because they come from a second store query, building
 * one language costs two lookups even when source is supplied.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
    internal class DbLanguageInformationFactory {
        internal static DbLanguageInformation Create(DataStoreClient ds, int langID, object source)
        {
            DbLanguageInformation result = new DbLanguageInformation();

            Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION LANGUAGE_INFORMATION = null;
            // A source of the raw type avoids the header lookup. With null or any other object the
            // header is fetched, and when it is absent the method throws PartNotFound before any
            // texts are read.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION)
                LANGUAGE_INFORMATION = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION)source;
            else if ((LANGUAGE_INFORMATION = ds.Find_LANGUAGE_INFORMATION_By_LangID(langID)) == null)
            {
                string message = "'Find_LANGUAGE_INFORMATION_By_LangID( langID )' called with " + langID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.LANGUAGE_INFORMATION);
            }

            result.LangID = new DbKey.LangID(LANGUAGE_INFORMATION.LangID);
            result.HierStrucID = new DbKey.HierStrucID(LANGUAGE_INFORMATION.HierStrucID);
            result.ObjectNumber = LANGUAGE_INFORMATION.ObjectNumber;
            // Name is initialised in place from the store and the name ID, so the result must
            // already hold a Name object.
            result.Name.Initialize(ds, LANGUAGE_INFORMATION.NameID);
            result.OptionBits = new Bits(LANGUAGE_INFORMATION.OptionBits);
            result.Digits = LANGUAGE_INFORMATION.Digits;
            result.PrintingFont = LANGUAGE_INFORMATION.PrintingFont;
            result.FontSize = LANGUAGE_INFORMATION.FontSize;
            result.LineSpacing = LANGUAGE_INFORMATION.LineSpacing;
            result.LeftMargin = LANGUAGE_INFORMATION.LeftMargin;
            result.KeyboardLayout = LANGUAGE_INFORMATION.KeyboardLayout;
            result.LocaleString = LANGUAGE_INFORMATION.LocaleString;
            result.ImpactFontID1 = LANGUAGE_INFORMATION.ImpactFontID1;
            result.ImpactFontID2 = LANGUAGE_INFORMATION.ImpactFontID2;
            result.ThermalFontID1 = LANGUAGE_INFORMATION.ThermalFontID1;
            result.ThermalFontID2 = LANGUAGE_INFORMATION.ThermalFontID2;
            result.LocaleID = LANGUAGE_INFORMATION.LocaleID;
            result.CompareFlags = LANGUAGE_INFORMATION.CompareFlags;
            result.AltTrnFile = LANGUAGE_INFORMATION.AltTrnFile;
            result.WsReportsLanguage = LANGUAGE_INFORMATION.WsReportsLanguage;
            result.LCDCustomerDisplayFont = LANGUAGE_INFORMATION.LCDCustomerDisplayFont;

            // The texts are fetched by the langID argument, not by the LangID of the header
            // record. A caller passing a source record should therefore pass that record's ID as
            // well, or the texts will belong to another language.
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT> rawLanguageTexts = ds.Find_LANGUAGE_INFORMATION_TEXT_List_By_LangID(langID);

            // A fresh list always replaces TranslatedTexts, so a language with no text rows ends
            // up with an empty list.
            result.TranslatedTexts = new List<DbLanguageText>();
            foreach (Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT rawLanguageText in rawLanguageTexts)
            {
                DbLanguageText languageText = new DbLanguageText();
                // Adding each DbLanguageText before its fields are set is fine, because the list
                // holds the same object that is filled next.
                result.TranslatedTexts.Add(languageText);

                languageText.LanguageInformationTextID = new DbKey.LanguageInformationTextID(rawLanguageText.LanguageInformationTextID);
                languageText.HierStrucID = new DbKey.HierStrucID(rawLanguageText.HierStrucID);
                languageText.LangID = new DbKey.LangID(rawLanguageText.LangID);
                languageText.TextType = rawLanguageText.TextType;
                languageText.TextFile = rawLanguageText.TextFile;
                languageText.Description = rawLanguageText.Description;
                languageText.IsTranslation = rawLanguageText.IsTranslation;
                languageText.Version = rawLanguageText.Version;
                languageText.LastUpdatedDateTime = rawLanguageText.LastUpdatedDateTime;
            }

            return result;
        }
    }
}
