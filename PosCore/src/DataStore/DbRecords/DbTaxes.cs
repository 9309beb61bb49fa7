/*
 * Loads every tax record from the data store into a list sorted by TaxIndex, where a later record
 * with the same index replaces the earlier one, and maps a tax ID back to its index.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  public class DbTaxes : SortedList<int, DbTax>
  {
    public static DbTaxes Create( DataStoreClient ds )
    {
      var tax = new DbTaxes();
      tax.Read( ds );
      return tax;
    }

    private void Read( DataStoreClient ds )
    {
      foreach ( var taxTable in ds.ReadTaxRecords() )
      {
        this[ taxTable.TaxIndex ] = taxTable;
      }
    }

    /// <summary>
    /// Scans in index order; the first record with that ID wins, and 0 is returned when none
    /// matches.
    /// </summary>
    public int TaxIndexFromID( int taxID )
    {
      int taxIdx = 0;

      foreach ( var tax in Values )
      {
        if ( tax.TaxID == taxID )
        {
          taxIdx = tax.TaxIndex;
          break;
        }
      }

      return taxIdx;
    }
  }
}
