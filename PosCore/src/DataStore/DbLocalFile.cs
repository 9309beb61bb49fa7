/*
 * Declares a delegate type that takes an active KDS theme key and returns one DbActiveKdsTheme
 * record.
 */
using Elmetor.TTLPost.DataStore;

namespace Elmetor.PosCore.DataStore
{
    public delegate DbRecords.DbActiveKdsTheme ReadActiveKdsThemeByIDInterceptor(DbRecords.DbKey.ActiveKdsThemeID activeKdsThemeID);
}
