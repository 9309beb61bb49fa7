/*
 * Holds one alphanumeric keyboard record as public fields, plus a static test naming the data
 * files the record draws on. ReferencesFile accepts both the keyboard's own file and CONTENT_DATA,
 * which matches the ContentData object embedded in the record.
 */
using System;

using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbAlphaNumericKeyboard : DbRecordBase
    {
        /// <summary>
        /// The argument is upper-cased before comparing, so "content_data" also returns true. A
        /// null argument throws from ToUpper instead of returning false.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "ALPHANUMERIC_KEYBOARD")
            {
                return true;
            }
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }
            return false;
        }

        public DbKey.AlphanumericKeyboardID AlphanumericKeyboardID = new DbKey.AlphanumericKeyboardID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();        
        public DbStringEntry Name = new DbStringEntry(); //formerly kybd_init_n
        public int ObjectNumber; //formerly kybd_intrnl_n
        public DbStringEntry PopupName = new DbStringEntry();
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID();
        public string InternalTemplate;
        public Bits OptionBits = new Bits(1);
        public DbKey.LangID LangID = new DbKey.LangID();

        /// <summary>
        /// True when bit 1 of OptionBits is set. OptionBits is built with an argument of 1,
        /// matching the single flag read here.
        /// </summary>
        public bool DefaultForLanguage { get { return OptionBits.CheckBit(1); } }
        public DbContentData ContentData = new DbContentData();

        /// <summary>
        /// Both Name and ObjectNumber are reported to the base class, and each Supports method
        /// returns true.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }
    }


}
