/*
 * Declares a delegate type that takes an ActiveKdsThemeID key, brought into scope from DbKey by
 * the static using, and returns one DbActiveKdsTheme record.
 */
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore {
    public delegate DbActiveKdsTheme ReadActiveKdsThemeByIDInterceptor(ActiveKdsThemeID activeKdsThemeID);
}
