/*
 * Assembles a DbWorkstation from the WORKSTATION row for workstationID and from several tables
 * linked to it, always reading through the DataStoreClient; the source argument is never read.
 * After the main row, it loads devices, printers, order devices, routing groups and revenue-center
 * touchscreens by workstationID. It then follows ServiceID into SERVICE, and that row's
 * ServiceHostID into SERVICE_HOST. The two service steps must run in this order, because the host
 * lookup depends on a ServiceHostID that only the service step sets. Devices and routing groups
 * are built inline rather than through their own factories.
 */
#region Using directives

using System;
using System.Collections.Generic;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Workstation Type
    /// </summary>
    internal class DbWorkstationFactory
    {
        /// <summary>
        /// Create the DbWorkstation by calling DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="workstationID">Database key to DbWorkstation</param>
        /// <param name="source">not used; the data is always fetched through the DataStoreClient.
        /// </param>
        internal static DbWorkstation Create(DataStoreClient ds, int workstationID, System.Object source)
        {
            DbWorkstation dbo = new DbWorkstation();
            // Unlike the single-record factories, a missing row for workstationID does not throw
            // here. The block is skipped, the scalar properties keep whatever the DbWorkstation
            // constructor gave them, and the child tables below are still queried by the same key.
            WORKSTATION c;

            /* call all the raw record classes to retrieve data from database. */
            if ((c = ds.Find_WORKSTATION_By_WorkstationID(workstationID)) != null)
            {
                dbo.WorkstationID = new DbKey.WorkstationID(c.WorkstationID);
                dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
                dbo.ObjectNumber = c.ObjectNumber;
                dbo.DeviceID = new DbKey.DeviceID(c.DeviceID);
                dbo.WkstaType = c.WkstaType;
                dbo.WkstaSubType = c.WkstaSubType;
                dbo.MaxCheckDetail = c.MaxCheckDetail;
                dbo.NextTransNum = c.NextTransNum;
                dbo.ThaiTaxRdNum = c.ThaiTaxRdNum;
                dbo.CashierNumber = c.CashierNumber;
                dbo.NameInternal = c.NameInternal;
                dbo.PhysicalID = c.PhysicalID;
                dbo.ErrorWorkstationNumber = c.ErrorWorkstationNumber;
                dbo.ExtendedCharSet = c.ExtendedCharSet;
                dbo.KeyboardNumber = c.KeyboardNumber;
                dbo.KeyboardFile = c.KeyboardFile;
                dbo.CashDrawers = c.CashDrawers;
                // Both cash-drawer employee columns, and PosapiEmployeeID below, are wrapped as
                // EmployeeID keys.
                dbo.CashDrwrEmpl1ID = new DbKey.EmployeeID(c.CashDrwrEmpl1ID);
                dbo.CashDrwrEmpl2ID = new DbKey.EmployeeID(c.CashDrwrEmpl2ID);
                dbo.PcwsAddress = c.PcwsAddress;
                dbo.SarChkNumMin = c.SarChkNumMin;
                dbo.SarChkNumMax = c.SarChkNumMax;
                dbo.PosapiEmployeeID = new DbKey.EmployeeID(c.PosapiEmployeeID);
                // LocationID is wrapped in the HierStrucID key type, the same type used for
                // HierStrucID above.
                dbo.LocationID = new DbKey.HierStrucID(c.LocationID);
                dbo.LangID = new DbKey.LangID(c.LangID);
                dbo.DbUpdateFrequency = c.DbUpdateFrequency;
                dbo.OptionBits = new Bits(c.OptionBits);
                dbo.WorkstationThemeID = new DbKey.WorkstationThemeID(c.WorkstationThemeID);
                dbo.WSPubKey = c.WSPubKey;
                dbo.WSPrivKey = c.WSPrivKey;
                dbo.Configuration = c.Configuration;
                dbo.InactivityTimeout = c.InactivityTimeout;
                dbo.InactivityDialogTimeout = c.InactivityDialogTimeout;
                dbo.AutoOnlineTransLimit = c.AutoOnlineTransLimit;
                dbo.CashDrwrBeepTimeout = c.CashDrwrBeepTimeout;
                dbo.CashDrwrNotifyTimeout = c.CashDrwrNotifyTimeout;
                dbo.LogVerbosity = c.LogVerbosity;
                dbo.LineFeedsBeforeFormFeed = c.LineFeedsBeforeFormFeed;
                dbo.ResolutionRows = c.ResolutionRows;
                dbo.ResolutionColumns = c.ResolutionColumns;
                dbo.CharacterSet = c.CharacterSet;
                dbo.DisplayMode = c.DisplayMode;
                dbo.MacroLoopCount = c.MacroLoopCount;
                dbo.ReportTimeout = c.ReportTimeout;
                dbo.Platform = c.Platform;
                dbo.SecAuthKeyID = new DbKey.SecAuthKeyID(c.SecAuthKeyID);
                dbo.ServiceID = new DbKey.ServiceID(c.ServiceID);
                // Each drawer's till is kept twice: here as a TillDetailID key, and further down
                // as the raw DrawerOneTillGuid and DrawerTwoTillGuid values.
                dbo.DrawerOneTillID = new DbKey.TillDetailID(c.DrawerOneTillID);
                dbo.DrawerTwoTillID = new DbKey.TillDetailID(c.DrawerTwoTillID);
                dbo.PcwsGateway = c.PcwsGateway;
                dbo.PcwsNetmask = c.PcwsNetmask;
                dbo.OrdTypeIndex = c.OrdTypeIndex;
                // The previous security key uses the same SecAuthKeyID type as SecAuthKeyID. The
                // service's old key is stored separately, as ServiceSecAuthOldKeyID.
                dbo.SecAuthOldKeyID = new DbKey.SecAuthKeyID(c.SecAuthOldKeyID);
                dbo.BarcodeFormatSetObjNum = c.BarcodeFormatSetObjNum;
                dbo.WorkstationClassNum = c.WorkstationClassNum;
                dbo.LogModules = c.LogModules;
                dbo.LogUrl = c.LogUrl;
                dbo.ArchiveLogs = c.ArchiveLogs;
                dbo.PostMsgStats = c.PostMsgStats;
                dbo.PostMsgStatsFreq = c.PostMsgStatsFreq;
                dbo.MaxMsgStatsBakFileSize = c.MaxMsgStatsBakFileSize;
                dbo.LogMinDiskFreeSpace = c.LogMinDiskFreeSpace;
                dbo.OverrideDefaultRevCtrID = c.OverrideDefaultRevCtrID;
                dbo.DrawerOneTillGuid = c.DrawerOneTillGuid;
                dbo.DrawerTwoTillGuid = c.DrawerTwoTillGuid;
                dbo.LocationFromTop = c.LocationFromTop;
                dbo.LocationFromLeft = c.LocationFromLeft;
            } // Find_WORKSTATION_By_WorkstationID

            {
                List<WORKSTATION_DEVICE> list = ds.Find_WORKSTATION_DEVICE_List_By_WorkstationID(workstationID);
                // Devices are filled here field by field, matching what
                // DbWorkstationDeviceFactory.Create copies, so a column added to one also has to
                // be added to the other. A fresh list is made on each call, so no rows gives an
                // empty list.
                dbo.Devices = new List<DbWorkstationDevice>();
                foreach (WORKSTATION_DEVICE item in list)
                {
                    DbWorkstationDevice obj = new DbWorkstationDevice();
                    dbo.Devices.Add(obj);

                    obj.WorkstationDeviceID = new DbKey.WorkstationDeviceID(item.WorkstationDeviceID);
                    obj.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);

                    // Each device name is resolved through ds from the row's NameID, the same way
                    // the single-device factory does it.
                    obj.Name.Initialize(ds, item.NameID);


                    obj.WorkstationID = new DbKey.WorkstationID(item.WorkstationID);
                    obj.DeviceIndex = item.DeviceIndex;
                    // The cast to EDeviceType is unchecked, so a number with no named member is
                    // kept as is.
                    obj.DeviceType = (EDeviceType) item.DeviceType;
                    obj.DeviceSource = item.DeviceSource;
                    obj.DeviceConnection = item.DeviceConnection;
                    obj.ProgID = item.ProgID;
                    obj.Configuration = item.Configuration;
                }
            }

            {
                List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.WORKSTATION_PRINTER> list = ds.Find_WORKSTATION_PRINTER_List_By_WorkstationID(workstationID);
                // Printers, and order devices below, receive ds, this workstation and the raw
                // rows, so their entries can refer back to the parent.
                dbo.Printers.Initialize(ds, dbo, list);
            }

            {
                List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.WORKSTATION_ORDER_DEVICE> list = ds.Find_WORKSTATION_ORDER_DEVICE_List_By_WorkstationID(workstationID);
                dbo.OrderDevices.Initialize(ds, dbo, list);
            }

            {
                List<WORKSTATION_ROUTING_GROUP> list = ds.Find_WORKSTATION_ROUTING_GROUP_List_By_WorkstationID(workstationID);
                // Routing groups are copied inline with the same fields as
                // DbWorkstationRoutingGroupFactory.Create. OrderDeviceBitMask is kept as the raw
                // value rather than wrapped in Bits.
                dbo.RoutingGroups = new List<DbWorkstationRoutingGroup>();
                foreach (WORKSTATION_ROUTING_GROUP item in list)
                {
                    DbWorkstationRoutingGroup obj = new DbWorkstationRoutingGroup();
                    dbo.RoutingGroups.Add(obj);

                    obj.WkstnRoutingGroupID = new DbKey.WkstnRoutingGroupID(item.WkstnRoutingGroupID);
                    obj.WorkstationID = new DbKey.WorkstationID(item.WorkstationID);
                    obj.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                    obj.RoutingGroupObjNum = item.RoutingGroupObjNum;
                    obj.OrderDeviceBitMask = item.OrderDeviceBitMask;
                }
            }

            {
                List<WORKSTATION_REV_CTR_TOUCHSCRN> list = ds.Find_WORKSTATION_REV_CTR_TOUCHSCRN_List_By_WorkstationID(workstationID);
                // Unlike the other collections, RevenueCenters gets no parent reference, only ds
                // and the rows.
                dbo.RevenueCenters.Initialize(ds, list);
            }

            if (dbo.ServiceID.Valid) // if COMMUNICATION is used,
            { // get data from SERVICE table.
                SERVICE service;
                // If ServiceID is valid but has no SERVICE row, all the service fields stay unset,
                // including ServiceHostID, which in turn skips the host block below.
                if ((service = ds.Find_SERVICE_By_ServiceID(dbo.ServiceID)) != null)
                {
                    dbo.ServiceHostID = new DbKey.ServiceHostID(service.ServiceHostID);
                    dbo.Protocol = service.Protocol;
                    dbo.Port = service.Port;
                    dbo.URL = service.URL;
                    dbo.ServiceType = service.ServiceType;
                    dbo.Description = service.Description;
                    // SecAuthCurrentKeyID is copied as the raw value. The service's old key goes
                    // to ServiceSecAuthOldKeyID so that it does not overwrite the workstation's
                    // own SecAuthOldKeyID set above.
                    dbo.SecAuthCurrentKeyID = service.SecAuthCurrentKeyID;
                    dbo.ServiceSecAuthOldKeyID = service.SecAuthOldKeyID;
                    dbo.ClearTotalsTime = service.ClearTotalsTime;
                    // The Service prefix keeps the workstation's DbUpdateFrequency separate from
                    // the service's value.
                    dbo.ServiceDbUpdateFrequency = service.DbUpdateFrequency;
                } // FIND...
            }

            // ServiceHostID is assigned only inside the service step, so this check relies on that
            // step running first.
            if (dbo.ServiceHostID.Valid)
            {
                SERVICE_HOST host;
                if ((host = ds.Find_SERVICE_HOST_By_ServiceHostID(dbo.ServiceHostID)) != null)
                {
                    // The host's display name is resolved from its NameID through ds, the same way
                    // Name is resolved for other records.
                    dbo.ServiceHostName.Initialize(ds, host.NameID);


                    dbo.ServiceHostServiceType = host.ServiceType;
                    dbo.IsConnectionless = host.IsConnectionless;
                    dbo.DefaultGateway = host.DefaultGateway;
                    dbo.NetMask = host.NetMask;
                    dbo.HostName = host.HostName;
                    // The host's option mask is kept as ServiceHostOptions, separate from the
                    // workstation's OptionBits.
                    dbo.ServiceHostOptions = new Bits(host.OptionBits);
                    dbo.SimphonyPlatform = host.SimphonyPlatform;
                    dbo.Version = host.Version;
                    // SecRecAuthKeyId is wrapped in the SecRecAuthKeyID key type, which differs
                    // from the SecAuthKeyID type used for the workstation keys.
                    dbo.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(host.SecRecAuthKeyId);
                }
            }

            // Depending on which lookups above found rows, the result may hold no service or host
            // data, or only the child collections.
            return dbo;
        }
    }
}
