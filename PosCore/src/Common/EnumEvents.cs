/*
 * Callback shape reporting which workstation and which service changed communications state, and
 * when.
 */
using System;
using Elmetor.PosCore.BusinessLogic;
using Elmetor.PosCore.DataStore.DbRecords;
namespace Elmetor.PosCore.Common
{
	public delegate void NotificationCommsStateChangeEvent(DbKey.WorkstationID workstation, long serviceId, DateTime stateChangedDateTime);

}
