// Stand-in for the vendor's data-store persistence manager; PosCore only imports its static members, none of which it calls.
namespace SimphonyDataStore
{
    public static class PersistenceMgr
    {
    }
}
