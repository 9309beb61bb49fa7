namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Record for one language text entry, read from the LANGUAGE_INFORMATION_TEXT table. The text
    /// body is kept as raw bytes in TextFile, with TextType holding its kind.
    /// </summary>
    public class DbLanguageText : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.LanguageInformationTextID LanguageInformationTextID = new DbKey.LanguageInformationTextID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.LangID LangID = new DbKey.LangID();
        //HierStrucType TextType,
        public string TextType;
        //TextFile TextFile,
        public byte[] TextFile;
        //Description CHAR(80) CONSTRAINT ND_LANGUAGE_TEXT_DSCRPTN NOT NULL,
        public string Description;
        //IsTranslation BIT CONSTRAINT ND_LANGUAGE_TEXT_TRNSLTN NOT NULL
        public bool IsTranslation;
        //Version int not null,
        public int Version;
        //LastUpdatedDateTime datetime not null,
        public DateTime LastUpdatedDateTime;

        //Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // The table name is upper-cased before matching, so any casing matches. A null args
            // throws NullReferenceException rather than returning false.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "LANGUAGE_INFORMATION_TEXT":
                    return true;
            }
        }
    }
}
