/*
 * Initialize takes the data store, a property parameter record and the help screen rows, and its
 * body reads none of them.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  public class DefaultHelpScreen
  {
    internal void Initialize( DataStoreClient ds, DbPropertyParameter record, List<DEFAULT_HELP_SCREEN> list )
    {
    }
  }
}
