/*
 * Wraps one CONTENT_DATA row. Create copies a raw record's fields into a new object, and Read
 * refills an existing object the same way. Compare tests two records for the same identity and a
 * byte-identical blob, IsCurrentPlatformCompatible checks the Target option bits against the
 * running platform, and ReferencesFile tells whether a file name refers to this table.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using SimphonyUtilities.CPCPlatform;
using Elmetor.PosCore.Common.Classes;


namespace Elmetor.PosCore.DataStore.DbRecords
{
  #region public classes
  public class DbContentData : DbRecordBase
  {
    /// <summary>Content types of ContentTypeID (26: encrypted configuration, as GetCustomerInformationClientConfiguration reads it).</summary>
    public enum EContentType
    {
      DATACONTENTTYP_PmtDrvrEncryptCfg = 26,
    }

    public DbKey.ContentDataID ContentDataID;
    public byte[] DataBlob;
    public string Source;
    public string FileNameOrigin;
    public int ContentTypeID;
    public DbKey.HierStrucID HierStrucID;
    public string WriteToDiskFileName;
    public string Configuration;
    public string Target;
    public string DataText;
    public byte[] EncConfiguration;

    /// <summary>
    /// Checks for compatibility of the content on Current platform (EMC/Client/RES/Web/Virtual etc)
    /// </summary>
    public bool IsCurrentPlatformCompatible
    {
      // When the platform is None, every content counts as compatible; otherwise the bit in Target
      // at the platform's enum value decides.
      get
      {
        bool isCompatible = true;
        ETargetPlatform curPlatform = SimphonyEnvironment.CPCPlatform.TargetPlatform;
        if ( curPlatform != ETargetPlatform.None )
        {
          isCompatible = OptionBitUtils.CheckOptionBit( Target, (int)curPlatform );
        }
        return isCompatible;
      }
    }

    /// <summary>
    /// Returns true only when the ID, content type and hierarchy ID match and both blobs exist with
    /// the same length and bytes; two records whose blobs are both null compare unequal. Source,
    /// Target and the other text fields are not compared.
    /// </summary>
    public bool Compare( DbContentData other )
    {
      if ( ContentDataID.Value != other.ContentDataID.Value
        || ContentTypeID != other.ContentTypeID
        || HierStrucID.Value != other.HierStrucID.Value
        || DataBlob == null || other.DataBlob == null )
      {
        return false;
      }
      if ( DataBlob.Length != other.DataBlob.Length )
      {
        return false;
      }
      // Compares byte by byte and stops at the first difference; for example, blobs {1,2,3} and
      // {1,2,4} fail at index 2.
      for ( int i = 0; i < DataBlob.Length; i++ )
      {
        if ( DataBlob[ i ] != other.DataBlob[ i ] )
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Copies every raw field onto this instance; IDs are rewrapped in DbKey types, and the byte
    /// arrays are assigned by reference.
    /// </summary>
    internal void Read( DataStoreClient ds, CONTENT_DATA rawRecord )
    {
      ContentDataID = new DbKey.ContentDataID( rawRecord.ContentDataID ); 
      DataBlob = rawRecord.DataBlob; 
      Source = rawRecord.Source; 
      FileNameOrigin = rawRecord.FileNameOrigin; 
      ContentTypeID = rawRecord.ContentTypeID; 
      HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID ); 
      WriteToDiskFileName = rawRecord.WriteToDiskFileName; 
      Configuration = rawRecord.Configuration; 
      Target = rawRecord.Target;
      DataText = rawRecord.DataText;
      EncConfiguration = rawRecord.EncConfiguration;
    }

    /// <summary>
    /// Matches without regard to case through ToUpper, so "content_data" gives true; a null
    /// argument throws NullReferenceException.
    /// </summary>
    public static bool ReferencesFile( string args )
    {
      if ( args.ToUpper() == "CONTENT_DATA" ) { return true; }

      return false;
    }

    #region internal methods
    /// <summary>
    /// Create a new DbContentData from this if the record is a CONTENT_DATA.
    /// </summary>
    /// <param name="ds">The DataStoreClient that will eventually own this record, for context.</param>
    /// <param name="contentDataID">The target contentDataID.</param>
    /// <param name="source">The actual record to wrap.</param>
    /// <returns>A new DbContentData prior to addition to ds's record list.</returns>
    internal static DbContentData Create( DataStoreClient ds, long contentDataID, object source )
    {
      // The ds and contentDataID arguments are not read; every value comes from the raw record.
      DbContentData contentItem = new DbContentData();
      if ( source is CONTENT_DATA )
      {
        CONTENT_DATA rawRecord = (CONTENT_DATA)source;
        contentItem.ContentDataID = new DbKey.ContentDataID( rawRecord.ContentDataID );
        contentItem.DataBlob = rawRecord.DataBlob;
        contentItem.Source = rawRecord.Source;
        contentItem.FileNameOrigin = rawRecord.FileNameOrigin;
        contentItem.ContentTypeID = rawRecord.ContentTypeID;
        contentItem.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
        contentItem.WriteToDiskFileName = rawRecord.WriteToDiskFileName;
        contentItem.Configuration = rawRecord.Configuration;
        contentItem.Target = rawRecord.Target;
        contentItem.DataText = rawRecord.DataText;
        contentItem.EncConfiguration = rawRecord.EncConfiguration;
      }
      else
      {
        // Any other source type ends in a DataStoreFailedException with PartNotFound that names
        // CONTENT_DATA.
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, RawFileType.CONTENT_DATA.ToString(), RawFileType.CONTENT_DATA );
      }

      return contentItem;
    }
    #endregion
  }
}
#endregion
