/*
 * Base record type whose getters default to object number 0, a null key and an empty name, with
 * every Supports flag false; DbNullRecord keeps all of these defaults.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
  public class DbRecordBase
  {
    public virtual int GetObjectNumber() { return 0; }
    public virtual bool SupportsObjectNumber() { return false; }

    public virtual string GetKey() { return null; }
    public virtual bool SupportsKey() { return false; }

    public virtual DbStringEntry GetName() { return new DbStringEntry(); }
    public virtual bool SupportsName() { return false; }
  }

  public class DbNullRecord : DbRecordBase
  {
  }
}
