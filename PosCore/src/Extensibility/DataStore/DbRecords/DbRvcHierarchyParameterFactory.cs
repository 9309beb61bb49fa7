/*
 * Builds a DbRvcHierarchyParameter from the HIERARCHY_PARAMETER record that belongs to the
 * HierStrucID passed as id, ignoring the source argument. When a record exists, every column is
 * copied across in one pass. ID columns pointing at other tables become typed DbKey values and the
 * option field becomes Bits; everything else is copied unchanged, including the stored URL, user
 * and password strings. When no record exists, an unpopulated object is returned instead of an
 * exception.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRvcHierarchyParameterFactory
    {
        internal static DbRvcHierarchyParameter Create(DataStoreClient ds, long id, object source)
        {
            // This object is returned in both cases, so callers must cope with an unpopulated
            // result.
            DbRvcHierarchyParameter dbParam = new DbRvcHierarchyParameter();
            
            // don't throw an exception because we allow multiple params for different databases
            HIERARCHY_PARAMETER param = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID( id );   // id is HierStrucID

            // All assignments sit inside this check, so the object is either fully copied or left
            // untouched; it is never partly filled.
            if (param != null)
            {
                dbParam.HierParamID = new DbKey.HierParamID(param.HierParamID);
                dbParam.HierStrucID = new DbKey.HierStrucID(param.HierStrucID);
                // Only the option column is wrapped in Bits. The counts, intervals and thresholds
                // that follow stay plain values.
                dbParam.OptionBits = new Bits(param.OptionBits);
                dbParam.TableCount = param.TableCount;
                dbParam.TrkGrpID = new DbKey.TrkGrpID(param.TrkGrpID);
                dbParam.OrdTypeID = new DbKey.OrdTypeID(param.OrdTypeID);
                dbParam.LdsNluGrp = param.LdsNluGrp;
                dbParam.ServingPeriodID = new DbKey.ServingPeriodID(param.ServingPeriodID);
                // EncryptionKeyID and EncryptionKeySig are copied unchanged; they are not wrapped
                // in a DbKey type.
                dbParam.EncryptionKeyID = param.EncryptionKeyID;
                // The auto-sequence employee reuses the EmployeeID key type. The index, user name
                // and password next to it are copied unchanged.
                dbParam.AseqEmployeeID = new DbKey.EmployeeID(param.AseqEmployeeID);
                dbParam.AseqPcPrtIndex = param.AseqPcPrtIndex;
                dbParam.AseqUserName = param.AseqUserName;
                dbParam.AseqPassword = param.AseqPassword;
                dbParam.MaxIdleTime = param.MaxIdleTime;
                dbParam.EncryptionKeySig = param.EncryptionKeySig;
                // Both service references share the ServiceID key type.
                dbParam.SIMServiceID = new DbKey.ServiceID(param.SIMServiceID);
                dbParam.OCServiceID = new DbKey.ServiceID(param.OCServiceID);
                dbParam.DiscountCalcTimeLimit = param.DiscountCalcTimeLimit;
                dbParam.DiscountAutoSLUGraceLimit = param.DiscountAutoSLUGraceLimit;
                // The watermark column is typed as a MediaID key.
                dbParam.CheckDetailWatermarkID = new DbKey.MediaID(param.CheckDetailWatermarkID);
                dbParam.MyElmetorURL = param.MyElmetorURL;
                dbParam.DefaultTierScale = param.DefaultTierScale;
                dbParam.NumBCEditsPerChk = param.NumBCEditsPerChk;
                dbParam.NumBCEditsPerDay = param.NumBCEditsPerDay;
                dbParam.NumChkRcptToPrnt = param.NumChkRcptToPrnt;
                // The default master group becomes a MenuItemMasterGroupID key, while the
                // menu-level, barcode and order-type indexes after it are plain values.
                dbParam.DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID(param.DefaultMasterGroupID);
                dbParam.MainMenuLvlIndex = param.MainMenuLvlIndex;
                dbParam.SubMenuLvlIndex = param.SubMenuLvlIndex;
                dbParam.BarcodeNluIndex = param.BarcodeNluIndex;
                dbParam.OrdTypeIndex = param.OrdTypeIndex;
                dbParam.DiningTableStatusDefSetNum = param.DiningTableStatusDefSetNum;
                dbParam.MyLaborURL = param.MyLaborURL;
                dbParam.MyLaborUser = param.MyLaborUser;
                dbParam.MyLaborPass = param.MyLaborPass;
                dbParam.MyLaborUpdateInterval = param.MyLaborUpdateInterval;
                dbParam.MyLaborPlaybackInterval = param.MyLaborPlaybackInterval;
                dbParam.InactiveOpenOrderThreshold = param.InactiveOpenOrderThreshold;
                dbParam.PurgeOrderThreshold = param.PurgeOrderThreshold;
                dbParam.MyLaborURL_ext = param.MyLaborURL_ext;
                dbParam.DepositMenuItemObjNum = param.DepositMenuItemObjNum;
                dbParam.EmailConfiguration = param.EmailConfiguration;
                dbParam.EngageURL = param.EngageURL;
                dbParam.EngageOrgCode = param.EngageOrgCode;
                dbParam.PopupCondOrderPageObjNum = param.PopupCondOrderPageObjNum;
                dbParam.PopupCondEditPageObjNum = param.PopupCondEditPageObjNum;
                dbParam.IEMaxBadRecords = param.IEMaxBadRecords;
                dbParam.IEDaysBeforePurge = param.IEDaysBeforePurge;
                dbParam.IEDateFormatString = param.IEDateFormatString;
                dbParam.PropertyMyLaborURL = param.PropertyMyLaborURL;
                // MyLaborPasEnc is carried alongside MyLaborPass as a separate column, copied as
                // it is.
                dbParam.MyLaborPasEnc = param.MyLaborPasEnc;
                dbParam.AutoServingPeriod = param.AutoServingPeriod;
            }

            return dbParam;
        }
    }
}
