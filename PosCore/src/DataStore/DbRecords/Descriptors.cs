using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  /// <summary>
  /// Descriptors keyed by LineNumber, in ascending order.
  /// </summary>
  public class Descriptors : SortedList<int, Descriptor>
  {
    internal void Initialize( DataStoreClient ds, DbRevenueCenterDescriptor record, List<DESCRIPTORS> list )
    {
      foreach ( DESCRIPTORS val in list )
      {
        // Some descriptor records may show up multiple times, so only take the first
        if ( !Keys.Contains( val.LineNumber ) )
        {
          Descriptor desc = new Descriptor();
          desc.Initialize( ds, record, val );
          Add( val.LineNumber, desc );
        }
      }
    }
  }
}
