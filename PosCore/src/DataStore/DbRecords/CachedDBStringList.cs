/*
 * Keeps, for one string number, up to four language-specific texts in fixed slots, stamped with
 * the time they were read, so DbStringEntry can cache lookups and check whether they are stale.
 * GetText on a plain string returns that string unchanged, whatever language is asked for.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.Ops;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  public struct CachedDBString
  {
    public long LangId;
    public string String;

    public CachedDBString( long langId, string str )
    {
      LangId = langId;
      String = str;
    }
  }

  public struct CachedDBStringList
  {
    /// <summary>
    /// A slot that is never filled keeps LangId 0 and a null String.
    /// </summary>
    private CachedDBString _entry0;
    private CachedDBString _entry1;
    private CachedDBString _entry2;
    private CachedDBString _entry3;
    public DateTime LastRead;

    public CachedDBStringList( List<DbStringTable> list, DateTime lastRead )
    {
      LastRead = lastRead;

      _entry0 = new CachedDBString();
      _entry1 = new CachedDBString();
      _entry2 = new CachedDBString();
      _entry3 = new CachedDBString();

      // Records fill slots 0 to 3 in list order, and a fifth record throws the translated internal
      // error, so one string number can hold at most four languages.
      short i = 0;
      foreach ( DbStringTable record in list )
      {
        switch ( i )
        {
          case 0: _entry0.LangId = record.LangID; _entry0.String = record.StringText; break;
          case 1: _entry1.LangId = record.LangID; _entry1.String = record.StringText; break;
          case 2: _entry2.LangId = record.LangID; _entry2.String = record.StringText; break;
          case 3: _entry3.LangId = record.LangID; _entry3.String = record.StringText; break;
          default: throw new Exception( Text.PosCoreTransText.Text.GetString( PosCoreText.EErrorsIds.INTERNAL_ERROR ) );
        }

        ++i;
      }
    }

    /// <summary>
    /// Checks the slots in order and returns the first text whose language matches, or null if none
    /// does; asking for language 0 can hit an unfilled slot and give null.
    /// </summary>
    public string Find( long langId )
    {
      if ( _entry0.LangId == langId ) { return _entry0.String; }
      if ( _entry1.LangId == langId ) { return _entry1.String; }
      if ( _entry2.LangId == langId ) { return _entry2.String; }
      if ( _entry3.LangId == langId ) { return _entry3.String; }
      return null;
    }
  }

  public static class StringTranslatedExtensions
  {
    public static string GetText( this string str, long langID )
    {
      return str;
    }
  }
}
