/*
 * Names a list type of text detail records and adds no members of its own.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTextDetailList : List<DbTextDetail>
    {
    }
}
