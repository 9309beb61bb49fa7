/*
 * Builds a keyboard record from a raw ALPHANUMERIC_KEYBOARD row, then attaches the CONTENT_DATA
 * row that its ContentDataID points to. Create copies the raw fields and resolves the two string
 * ids through the data store. It then does a second lookup for the content. ReferencesFile names
 * both tables read along that path. The object-number and name overrides expose ObjectNumber and
 * Name to code that handles any DbRecordBase.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbAlphaNumericKeyboard : DbRecordBase
    {
        public DbKey.AlphanumericKeyboardID AlphanumericKeyboardID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public DbStringEntry PopupName = new DbStringEntry();
        public DbKey.ContentDataID ContentDataID;
        public DbKey.LangID LangID;
        public string InternalTemplate;
        /// <summary>
        /// Read live from OptionBits, so the value follows whatever Bits object Create assigned
        /// last rather than a value fixed at construction.
        /// </summary>
        public bool DefaultForLanguage
        {
            get
            {
                return this.OptionBits.CheckBit(1);
            }
        }
        /// <summary>
        /// Create replaces this with a Bits built from the raw OptionBits value, so the Bits(1)
        /// given here holds only until then.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public DbContentData ContentData = new DbContentData();

        /// <summary>
        /// The argument is upper-cased before comparing, so the match ignores case; a null argument
        /// throws at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "ALPHANUMERIC_KEYBOARD")
            {
                return true;
            }
            else if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }

        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// Every field comes from source. A source that is not an ALPHANUMERIC_KEYBOARD, including
        /// null, raises DataStoreFailedException with PartNotFound before the content lookup runs.
        /// </summary>
        internal static DbAlphaNumericKeyboard Create(DataStoreClient ds, int alphanumericKeyboardID, object source)
        {
            DbAlphaNumericKeyboard retVal = new DbAlphaNumericKeyboard();

            if (source is ALPHANUMERIC_KEYBOARD)
            {
                ALPHANUMERIC_KEYBOARD Raw_AlphaNumericKeyboard = (ALPHANUMERIC_KEYBOARD)source;

                retVal.AlphanumericKeyboardID = new DbKey.AlphanumericKeyboardID(Raw_AlphaNumericKeyboard.AlphanumericKeyboardID);
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_AlphaNumericKeyboard.HierStrucID);
                retVal.ObjectNumber = Raw_AlphaNumericKeyboard.ObjectNumber;
                // Name and PopupName are filled through their own DbStringEntry objects from the
                // raw string ids, using ds.
                retVal.Name.Initialize(ds, Raw_AlphaNumericKeyboard.NameID);
                retVal.PopupName.Initialize(ds, Raw_AlphaNumericKeyboard.PopupNameID);
                retVal.ContentDataID = new DbKey.ContentDataID(Raw_AlphaNumericKeyboard.ContentDataID);
                retVal.OptionBits = new Bits(Raw_AlphaNumericKeyboard.OptionBits);
                retVal.LangID = new DbKey.LangID(Raw_AlphaNumericKeyboard.LangID);
                retVal.InternalTemplate = Raw_AlphaNumericKeyboard.InternalTemplate;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ALPHANUMERIC_KEYBOARD", RawFileType.ALPHANUMERIC_KEYBOARD);
            }

            // This lookup must run after the raw fields are set, because it keys on the
            // ContentDataID wrapped above; the key is turned into a long by its explicit
            // conversion.
            CONTENT_DATA data = ds.Find_CONTENT_DATA_By_ContentDataID((long)retVal.ContentDataID);

            // When no content row matches, ContentData stays the empty instance from the field
            // initializer and no error is raised.
            if (data != null)
            {
                retVal.ContentData.ContentDataID = new DbKey.ContentDataID(data.ContentDataID);
                retVal.ContentData.DataBlob = data.DataBlob;
                retVal.ContentData.Source = data.Source;
                retVal.ContentData.FileNameOrigin = data.FileNameOrigin;
                retVal.ContentData.ContentTypeID = data.ContentTypeID;
                retVal.ContentData.HierStrucID = new DbKey.HierStrucID(data.HierStrucID);
                retVal.ContentData.WriteToDiskFileName = data.WriteToDiskFileName;
                retVal.ContentData.Configuration = data.Configuration;
                retVal.ContentData.Target = data.Target;
                retVal.ContentData.DataText = data.DataText;
                retVal.ContentData.EncConfiguration = data.EncConfiguration;
            }

            return retVal;
        }
    }
}
