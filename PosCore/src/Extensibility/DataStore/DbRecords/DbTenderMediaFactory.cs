/*
 * Builds a DbTenderMedia from one TENDER_MEDIA row. The row comes from the source argument when it
 * already holds that row type, and otherwise is looked up through the DataStoreClient by
 * tendMedID. Scalar columns are copied across, with identifiers wrapped in DbKey types, option
 * masks wrapped in Bits, and the name resolved through ds. The factory then queries five child
 * tables by tendMedID and passes each list, together with the new parent object, to the matching
 * collection's Initialize. Preambles are instead turned into DbTmedPreambles objects inline. The
 * child lookups always go to the DataStoreClient, even when a source row is supplied.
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
    /// Database factory class for Tender Media Type
    /// </summary>
    internal class DbTenderMediaFactory
    {
        /// <summary>
        /// Create the DbTenderMedia, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="tendMedID">Database key to DbTenderMedia</param>
        /// <param name="source">source DbTenderMedia; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbTenderMedia Create(DataStoreClient ds, int tendMedID, System.Object source)
        {
            DbTenderMedia dbo = new DbTenderMedia();

            TENDER_MEDIA c = null;
            // The type test is false for a null source and for any other record type, so both
            // cases fall through to the lookup by tendMedID.
            if (source is TENDER_MEDIA)
            {
                c = (TENDER_MEDIA)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_TENDER_MEDIA_By_TendMedID(tendMedID)) == null)
                {
                    string message = "'Find_TENDER_MEDIA_By_TendMedID( tendMedID )' called with " + tendMedID;
                    // A missing row is reported as PartNotFound, tagged with the TENDER_MEDIA file
                    // type, rather than returning a partly filled object. The message carries the
                    // requested key, for example a request for 42 ends in "called with 42".
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TENDER_MEDIA);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.TendMedID = new DbKey.TendMedID(c.TendMedID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.ObjectNumber = c.ObjectNumber;

            dbo.Name.Initialize(ds, c.NameID);


            // The stored number is cast straight to TenderTypes, and a C# enum cast does not check
            // the value, so a number with no named member is kept as is.
            dbo.TendMedType = (TenderTypes) c.TendMedType;
            dbo.Preamble = c.Preamble;
            dbo.OptionBits = new Bits(c.OptionBits);

            // The row's PrintOptionBits column is stored in the property named
            // DatabasePrintOptionBits, not in a property matching the column name.
            dbo.DatabasePrintOptionBits = new Bits(c.PrintOptionBits);

            dbo.Nlu = c.Nlu;
            dbo.TransDfltMain = c.TransDfltMain;
            dbo.MainMenuLvlIndex = c.MainMenuLvlIndex;
            dbo.TransDfltSub = c.TransDfltSub;
            dbo.SubMenuLvlIndex = c.SubMenuLvlIndex;
            dbo.ChargedTipSvcChgNumber = c.ChargedTipSvcChgNumber;
            dbo.Halo = c.Halo;
            dbo.PrivilegeGrp = c.PrivilegeGrp;
            dbo.InterfaceIndex = c.InterfaceIndex;
            dbo.EstimatedTip = c.EstimatedTip;
            dbo.SecondaryFloorPcnt = c.SecondaryFloorPcnt;
            dbo.BaseFloor = c.BaseFloor;
            dbo.SecondaryFloor = c.SecondaryFloor;
            dbo.InitialAuth = c.InitialAuth;
            dbo.DefaultTipPcnt = c.DefaultTipPcnt;
            dbo.IconNumber = c.IconNumber;
            dbo.QuickServiceLimit = c.QuickServiceLimit;
            dbo.OfflineEstimatedTip = c.OfflineEstimatedTip;
            dbo.MaxUnauthAmount = c.MaxUnauthAmount;
            dbo.OfflineLimit = c.OfflineLimit;
            dbo.AltVoucherTrailerLimit = c.AltVoucherTrailerLimit;
            dbo.TrServicesServNameID = new DbKey.TrServicesServNameID(c.TrServicesServNameID);
            dbo.RptGrpObjNum = c.RptGrpObjNum;
            dbo.SluIndex = c.SluIndex;
            dbo.HhtSluIndex = c.HhtSluIndex;
            dbo.ChangeSetObjNum = c.ChangeSetObjNum;
            dbo.ExtensionApplicationKey = c.ExtensionApplicationKey;
            dbo.SRMPayType = c.SRMPayType;
            dbo.InsignificantDigits = c.InsignificantDigits;

            {
                // The child lists are keyed by the tendMedID argument, not by c.TendMedID. A
                // caller that passes a source row must therefore also pass that row's own key, or
                // the children of another record get attached.
                List<TENDER_MEDIA_ORDR_DVC> list = ds.Find_TENDER_MEDIA_ORDR_DVC_List_By_TendMedID(tendMedID);
                // Each collection receives the parent dbo along with ds and the raw rows, so its
                // entries can refer back to this tender media.
                dbo.OrderDevices.Initialize(ds, dbo, list);
            }

            {
                List<TENDER_MEDIA_ORDR_DVC_DISABLED> list = ds.Find_TENDER_MEDIA_ORDR_DVC_DISABLED_List_By_TendMedID(tendMedID);
                dbo.OrderDevicesDisabled.Initialize(ds, dbo, list);
            }

            {
                List<TENDER_MEDIA_MAIN_MENU_LEVEL> list = ds.Find_TENDER_MEDIA_MAIN_MENU_LEVEL_List_By_TendMedID(tendMedID);
                dbo.MainLevels.Initialize(ds, dbo, list);
            }

            {
                List<TENDER_MEDIA_SUB_MENU_LEVEL> list = ds.Find_TENDER_MEDIA_SUB_MENU_LEVEL_List_By_TendMedID(tendMedID);
                dbo.SubLevels.Initialize(ds, dbo, list);
            }

            {
                List<TENDER_MEDIA_TAX_EXEMPT> list = ds.Find_TENDER_MEDIA_TAX_EXEMPT_List_By_TendMedID(tendMedID);
                dbo.TaxExempt.Initialize(ds, dbo, list);
            }

            {
                List<TENDER_MEDIA_PREAMBLE> list = ds.Find_TENDER_MEDIA_PREAMBLE_List_By_TendMedID(tendMedID);
                // Preambles is replaced with a fresh list on every call, holding one
                // DbTmedPreambles per row in result order. No rows gives an empty list.
                dbo.Preambles = new List<DbTmedPreambles>();
                foreach (TENDER_MEDIA_PREAMBLE item in list)
                {
                    DbTmedPreambles obj = new DbTmedPreambles();
                    dbo.Preambles.Add(obj);

                    obj.TenderMediaPreambleID = new DbKey.TenderMediaPreambleID(item.TenderMediaPreambleID);
                    obj.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                    obj.TendMedID = new DbKey.TendMedID(item.TendMedID);
                    obj.StartPreamble = item.StartPreamble;
                    obj.EndPreamble = item.EndPreamble;
                    obj.PreambleLength = item.PreambleLength;
                    obj.AutoOnly = item.AutoOnly;
                }
            }

            return dbo;
        }
    } // class
} // namespace
