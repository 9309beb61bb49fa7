/*
 * Names a list type of guest information detail records and adds no members of its own.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbGuestInformationDetailList : List<DbGuestInformationDetail>
    {
    }
}
