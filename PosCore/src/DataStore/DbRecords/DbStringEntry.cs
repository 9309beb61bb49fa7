/*
 * Resolves a translatable string either from a fixed text or, by string number, from the data
 * store's string table. Lookups go through a static cache shared by all instances, keyed by string
 * number, with up to four language texts per entry. A cached list is reused only while its read
 * stamp equals the store's LastDbStringUpdate; otherwise the rows are read again and the entry is
 * replaced. When the requested language is absent, the store's default language is tried, and an
 * empty string is the last result.
 */
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Text;
using SimphonyUtilities.CallStack;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    [DebuggerDisplay( "DbStringEntry={ToString()}" )]
    public struct DbStringEntry : IXmlSerializable, ITranslatableString
    {
      #region exported globals
      public long StringNumberID;
      #endregion

      #region globals
      private DataStoreClient m_DataStore;
      private string m_DirectString;
      #endregion

      #region string list caching
      /// <summary>
      /// Because this is static, one cache serves every entry and every data store, keyed only by
      /// StringNumberID.
      /// </summary>
      private static Dictionary<long, CachedDBStringList> _stringsByNumCache = new Dictionary<long, CachedDBStringList>();
      #endregion

      #region constructors
      public DbStringEntry( DataStoreClient ds, long stringNumberID )
      {
        m_DirectString = null;
        m_DataStore = ds;
        StringNumberID = stringNumberID;
      }

      /// <summary>
      /// Sets the store and number but leaves m_DirectString as it is, so an entry built from a
      /// direct string keeps returning that text.
      /// </summary>
      public void Initialize( DataStoreClient ds, long stringNumberID )
      {
        m_DataStore = ds;
        StringNumberID = stringNumberID;
      }

      public DbStringEntry( string directString )
      {
        m_DirectString = directString;
        m_DataStore = null;
        // -1 marks a direct string, and IsValid is false for it.
        StringNumberID = -1;
      }
      #endregion

      #region methods
      public string GetText( long langID )
      {
        return GetText( langID, false );
      }

      /// <summary>
      /// ignoreCache skips the cached read but still stores the fresh list. For example, if
      /// language 2 is missing and default language 1 is present, a call for 2 returns the language
      /// 1 text; if neither is present, it returns empty.
      /// </summary>
      public string GetText( long langID, bool ignoreCache )
      {
        if ( m_DirectString != null ) { return m_DirectString; }
        // A default-constructed entry has neither a text nor a store, so it always yields empty
        // text.
        if ( m_DataStore == null ) { return string.Empty; }

        CachedDBStringList resultCachedList;
        if ( !ignoreCache && _stringsByNumCache.TryGetValue( StringNumberID, out resultCachedList ) )
        {
          // pull from our single-entry set if we can.
          if ( resultCachedList.LastRead == m_DataStore.LastDbStringUpdate )
          {
            string tempResult = resultCachedList.Find( langID );

            // make a fallback for our default language if necessary.
            if ( null == tempResult && m_DataStore.DefaultLangID != langID )
            {
              tempResult = resultCachedList.Find( (long)m_DataStore.DefaultLangID );
            }

            if ( null != tempResult )
            {
              return tempResult;
            }
            else
            {
              return string.Empty;
            }
          }
        }

        DbKey.StringNumberID keyID = new DbKey.StringNumberID( StringNumberID );
        // More than four rows for one string number make the CachedDBStringList constructor throw.
        List<DbStringTable> records = m_DataStore.ReadStringEntries( keyID );
        CachedDBStringList foundStrs = new CachedDBStringList( records, m_DataStore.LastDbStringUpdate );
        _stringsByNumCache[ StringNumberID ] = foundStrs;

        resultCachedList = foundStrs;
        string result = resultCachedList.Find( langID );
        if ( null != result ) { return result; }
        string defaultLang = resultCachedList.Find( (long)m_DataStore.DefaultLangID );
        if ( null == defaultLang ) { return string.Empty; }
        return defaultLang;
      }

      public override string ToString()
      {
        if ( m_DirectString != null ) { return m_DirectString; }
        if ( m_DataStore == null ) { return string.Empty; }
        // A default language of 0 is treated as unset, and the languages table's default is read
        // instead.
        int langID = m_DataStore.DefaultLangID;
        if ( langID == 0 )
        {
          DbLanguages languages = m_DataStore.ReadLanguages();
          langID = languages.DefaultLangID;
        }

        return GetText( (long)langID );
      }

      public DbStringEntry Copy()
      {
        if ( m_DirectString != null )
        {
          return new DbStringEntry( m_DirectString );
        }
        else
        {
          return new DbStringEntry( m_DataStore, StringNumberID );
        }
      }
      #endregion

      #region properties
      /// <summary>
      /// Only positive string numbers count; Empty has 0 and direct strings have -1, so both are
      /// invalid.
      /// </summary>
      public bool IsValid { get { return StringNumberID > 0; } }
      public static DbStringEntry Empty { get { return new DbStringEntry(); } }
      #endregion

      #region ITranslatableString
      public bool HasTranslation
      {
          get { return true; }
      }

      public string GetString( int languageId )
      {
          long langId = languageId;
          return GetText(langId);
      }
      #endregion
      #region IXmlSerializable Members
      public XmlSchema GetSchema()
      {
        return ( null );
      }

      public void ReadXml( XmlReader reader )
      {
      }

      public void WriteXml( XmlWriter writer )
      {
        writer.WriteStartElement( "StringNumberId" );
        writer.WriteString( StringNumberID.ToString() );
        writer.WriteEndElement();

        writer.WriteStartElement( "StringText" );
        // The text is written in the default language, through ToString.
        writer.WriteString( ToString() );
        writer.WriteEndElement();
      }
      #endregion
    }
}
