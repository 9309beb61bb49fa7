/*
 * Callback that receives a counted, described start, per-file updates and an end.
 */
using System;

namespace Elmetor.PosCore.DataStore
{
   public interface IDataStoreDbFileSyncCallback
   {
      void Start(Int32 count, String description);
      void Update(String file);
      void End();
   }
}
