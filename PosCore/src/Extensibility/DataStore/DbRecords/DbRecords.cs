using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region Factories

    class DbHierarchyStructureFactory
    {
        #region Create Methods

        /// <summary>
        /// Create a DbHierarchyStructure object whose primary key is <i>hierStrucID</i>.  If <i>source</i> is not
        /// null, the persistence instance is created using its fields when <i>source</i> is a 
        /// Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_STRUCTURE instance.  If source is not a null 
        /// reference and not a 
        /// Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_STRUCTURE instance, the RawRecords table record is 
        /// obtained using the method:<br/> 
        /// <i>Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_STRUCTURE Elmetor::PosCore::DataStore::Find_HIERARCHY_STRUCTURE_By_HierStrucID( long ID )</i>.
        /// </summary>
        /// <param name="ds">
        /// The <i>Elmetor::PosCore::DataStore::DataStoreClient</i> instance used to establish the Raw Record that the new instance is based upon.
        /// </param>
        /// <param name="hierStrucID">
        /// The primary key of the RawRecords table that the new persistence object is to be based upon.
        /// </param>
        /// <param name="source">
        /// Either a null reference or a <i>Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_STRUCTURE</i> instance.
        /// </param>
        /// <returns>
        /// A new DbHierarchyStructure instance ( or Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbHierarchyStructure ).
        /// </returns>
        /// <exception name="array">
        /// <i>Elmetor::PosCore::DataStore::DataStoreFailedException</i> with <i>PartNotFound</i> as its DataStoreStatus data member.
        /// </exception>
        internal static DbRecords.DbHierarchyStructure Create( DataStoreClient ds, long hierStrucID, object source )
        {
            DbRecords.DbHierarchyStructure       mpObj = new DbRecords.DbHierarchyStructure();
            RawRecords.HIERARCHY_STRUCTURE tabRec = null;

            // A matching raw row given as source is used as is and skips the lookup; any other
            // source, null included, leads to a lookup by ID.
            if ( source is RawRecords.HIERARCHY_STRUCTURE )
            {
                tabRec = (RawRecords.HIERARCHY_STRUCTURE)source;
            }
            else if ( ( tabRec = ds.Find_HIERARCHY_STRUCTURE_By_HierStrucID( hierStrucID ) ) == null )
            {
                String errMsg = "'Find_HIERARCHY_STRUCTURE_By_HierStrucID( hierStrucID )' called with " + hierStrucID;
                throw new Elmetor.PosCore.Extensibility.DataStore.DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.HIERARCHY_STRUCTURE );
            }

            mpObj.HierStrucID        = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.HierStrucID( tabRec.HierStrucID );
            mpObj.HierID             = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.HierID( tabRec.HierID );
            mpObj.HierUnitID         = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.HierUnitID( tabRec.HierUnitID );
            // The parent is wrapped as a HierStrucID, which makes it the same key type as this
            // record's own ID.
            mpObj.ParentHierStrucID  = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.HierStrucID( tabRec.ParentHierStrucID );
            mpObj.CHANGETIME         = tabRec.CHANGETIME;
            mpObj.HierOptionBits     = tabRec.HierOptionBits;
            mpObj.ZoneType           = tabRec.ZoneType;

            return mpObj;
        }
        #endregion Create Methods
    }

    class DbHierarchyUnitFactory
    {
        #region Create Methods

        /// <summary>
        /// Create a DbHierarchyUnit object whose primary key is <i>hierUnitID</i>.  If <i>source</i> is not null, 
        /// the persistence instance is created using its fields when <i>source</i> is a 
        /// Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_UNIT instance.  If source is not a null 
        /// reference and not a Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_UNIT instance, the RawRecords table record is 
        /// obtained using the method:<br/> 
        /// <i>Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_UNIT Elmetor::PosCore::DataStore::Find_HIERARCHY_UNIT_By_HierUnitID( long ID )</i>.
        /// </summary>
        /// <param name="ds">
        /// The <i>Elmetor::PosCore::DataStore::DataStoreClient</i> instance used to establish the Raw Record that the new instance 
        /// is based upon.
        /// </param>
        /// <param name="hierUnitID">
        /// The primary key of the RawRecords table that the new persistence object is to be based upon.
        /// </param>
        /// <param name="source">
        /// Either a null reference or a <i>Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_UNIT</i> instance.
        /// </param>
        /// <returns>
        /// A new DbHierarchyUnit instance ( or Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbHierarchyUnit ).
        /// </returns>
        /// <exception name="array">
        /// <i>Elmetor::PosCore::DataStore::DataStoreFailedException</i> with <i>PartNotFound</i> as its DataStoreStatus data member.
        /// </exception>
        internal static DbRecords.DbHierarchyUnit Create( DataStoreClient ds, int hierUnitID, object source )
        {
            DbRecords.DbHierarchyUnit       mpObj = new DbRecords.DbHierarchyUnit();
            RawRecords.HIERARCHY_UNIT tabRec = null;

            // Same pattern as the structure factory: a HIERARCHY_UNIT passed as source is used
            // directly, and a lookup runs otherwise.
            if ( source is RawRecords.HIERARCHY_UNIT )
            {
                tabRec = (RawRecords.HIERARCHY_UNIT)source;
            }
            else if ( ( tabRec = ds.Find_HIERARCHY_UNIT_By_HierUnitID( hierUnitID ) ) == null )
            {
                String errMsg = "'Find_HIERARCHY_UNIT_By_HierUnitID( hierUnitID )' called with " + hierUnitID;
                throw new Elmetor.PosCore.Extensibility.DataStore.DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.HIERARCHY_UNIT );
            }
            mpObj.HierUnitID                = new DbKey.HierUnitID( tabRec.HierUnitID );
            mpObj.ObjectNumber              = tabRec.ObjectNumber;
            // The name is resolved through the data store, so this line needs ds even when a
            // source row was passed in.
            mpObj.Name.Initialize(ds,tabRec.NameID);
            mpObj.RevCtrID                  = new DbKey.RevCtrID( tabRec.RevCtrID );
            mpObj.PropertyID                = new DbKey.PropertyID( tabRec.PropertyID );
            return mpObj;
        }
        #endregion Create Methods
    }

    internal class DbSerialNumberFactory
    {
        #region Create Methods

        /// <summary>
        /// Create a DbSerialNumber object whose primary key is <i>serNumID</i>.  If <i>source</i> is not null, 
        /// the persistence instance is created using its fields when <i>source</i> is a 
        /// Elmetor::PosCore::DataStore::RawRecords::SERIAL_NUMBER instance.  If source is not a null 
        /// reference and not a Elmetor::PosCore::DataStore::RawRecords::SERIAL_NUMBER instance, the RawRecords table record is 
        /// obtained using the method:<br/> 
        /// <i>Elmetor::PosCore::DataStore::RawRecords::SERIAL_NUMBER Elmetor::PosCore::DataStore::Find_SERIAL_NUMBER_By_SerNumID( long ID )</i>.
        /// </summary>
        /// <param name="ds">
        /// The <i>Elmetor::PosCore::DataStore::DataStoreClient</i> instance used to establish the Raw Record that the new instance 
        /// is based upon.
        /// </param>
        /// <param name="serNumID">
        /// The primary key of the RawRecords table that the new persistence object is to be based upon.
        /// </param>
        /// <param name="source">
        /// Either a null reference or a <i>Elmetor::PosCore::DataStore::RawRecords::SERIAL_NUMBER</i> instance.
        /// </param>
        /// <returns>
        /// A new DbSerialNumber instance ( or Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbSerialNumber ).
        /// </returns>
        /// <exception name="array">
        /// <i>Elmetor::PosCore::DataStore::DataStoreFailedException</i> with <i>PartNotFound</i> as its DataStoreStatus data member.
        /// </exception>
        internal static DbRecords.DbSerialNumber Create( DataStoreClient ds, int serNumID, object source )
        {
            DbRecords.DbSerialNumber       mpObj = new DbRecords.DbSerialNumber();
            RawRecords.SERIAL_NUMBER tabRec = null;

            // A SERIAL_NUMBER source bypasses the lookup; if it does not match serNumID, the
            // record's keys come from the source and not from serNumID.
            if ( source is RawRecords.SERIAL_NUMBER )
            {
                tabRec = (RawRecords.SERIAL_NUMBER)source;
            }
            else if ( ( tabRec = ds.Find_SERIAL_NUMBER_By_SerNumID( serNumID ) ) == null )
            {
                String errMsg = "'Find_SERIAL_NUMBER_By_SerNumID( serNumID )' called with " + serNumID;
                throw new Elmetor.PosCore.Extensibility.DataStore.DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.SERIAL_NUMBER );
            }

            mpObj.SerNumID     = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.SerNumID( tabRec.SerNumID );
            mpObj.HierStrucID  = new Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.HierStrucID( tabRec.HierStrucID );
            // These values are copied without checking that CurVal lies between MinVal and MaxVal.
            mpObj.SerialIndex  = tabRec.SerialIndex;
            mpObj.MinVal       = tabRec.MinVal;
            mpObj.MaxVal       = tabRec.MaxVal;
            mpObj.CurVal       = tabRec.CurVal;

            return mpObj;
        }
        #endregion Create Methods
    }

    class DbPropertyHierarchyParameterFactory
    {
        #region Create Methods

        /// <summary>
        /// Create a DbPropertyHierarchyParameter object for the hierarchy structure <i>id</i>.  The RawRecords table record is 
        /// obtained using the method:<br/> 
        /// <i>Elmetor::PosCore::DataStore::RawRecords::HIERARCHY_PARAMETER Elmetor::PosCore::DataStore::Find_HIERARCHY_PARAMETER_By_HierStrucID( long ID )</i>.
        /// </summary>
        /// <param name="ds">
        /// The <i>Elmetor::PosCore::DataStore::DataStoreClient</i> instance used to establish the Raw Record that the new instance 
        /// is based upon.
        /// </param>
        /// <param name="id">
        /// The hierarchy structure key used to look up the RawRecords table record.
        /// </param>
        /// <param name="source">
        /// Not used.
        /// </param>
        /// <returns>
        /// A new DbPropertyHierarchyParameter instance ( or Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbPropertyHierarchyParameter ).
        /// When no record is found, the instance is returned with its default values.
        /// </returns>
        internal static DbPropertyHierarchyParameter Create( DataStoreClient ds, long id, object source )
        {
            // The source argument is ignored; this factory always looks the row up by id.
            DbPropertyHierarchyParameter mpObj = new DbPropertyHierarchyParameter();
            RawRecords.HIERARCHY_PARAMETER tabRec = null;

            // A missing row is not treated as an error. The default-valued instance is returned,
            // unlike the other factories, which throw PartNotFound.
            if ( ( tabRec = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID( id ) ) == null )
            {
                return mpObj;
            }

            mpObj.HierParamID               = new DbKey.HierParamID( tabRec.HierParamID );
            mpObj.HierStrucID               = new DbKey.HierStrucID( tabRec.HierStrucID );
            // A new Bits is built from the raw option value in place of the default field value.
            mpObj.OptionBits                = new Bits( tabRec.OptionBits );
            mpObj.TableCount                = tabRec.TableCount;
            mpObj.TrkGrpID                  = new DbKey.TrkGrpID( tabRec.TrkGrpID );
            mpObj.OrdTypeID                 = new DbKey.OrdTypeID( tabRec.OrdTypeID );
            mpObj.LdsNluGrp                 = tabRec.LdsNluGrp;
            mpObj.ServingPeriodID           = new DbKey.ServingPeriodID( tabRec.ServingPeriodID );
            mpObj.EncryptionKeyID           = tabRec.EncryptionKeyID;
            mpObj.AseqEmployeeID            = new DbKey.EmployeeID( tabRec.AseqEmployeeID );
            mpObj.AseqPcPrtIndex            = tabRec.AseqPcPrtIndex;
            mpObj.AseqUserName              = tabRec.AseqUserName;
            mpObj.AseqPassword              = tabRec.AseqPassword;
            mpObj.MaxIdleTime               = tabRec.MaxIdleTime;
            mpObj.EncryptionKeySig          = tabRec.EncryptionKeySig;
            mpObj.SIMServiceID              = new DbKey.ServiceID( tabRec.SIMServiceID );
            mpObj.OCServiceID               = new DbKey.ServiceID( tabRec.OCServiceID );
            mpObj.DiscountCalcTimeLimit     = tabRec.DiscountCalcTimeLimit;
            mpObj.DiscountAutoSLUGraceLimit = tabRec.DiscountAutoSLUGraceLimit;
            mpObj.CheckDetailWatermarkID    = new DbKey.MediaID( tabRec.CheckDetailWatermarkID );
            mpObj.MyElmetorURL               = tabRec.MyElmetorURL;
            mpObj.DefaultTierScale          = tabRec.DefaultTierScale;
            mpObj.NumBCEditsPerChk          = tabRec.NumBCEditsPerChk;
            mpObj.NumBCEditsPerDay          = tabRec.NumBCEditsPerDay;
            mpObj.NumChkRcptToPrnt          = tabRec.NumChkRcptToPrnt;
            mpObj.DefaultMasterGroupID      = new DbKey.MenuItemMasterGroupID( tabRec.DefaultMasterGroupID );
            mpObj.MainMenuLvlIndex          = tabRec.MainMenuLvlIndex;
            mpObj.SubMenuLvlIndex           = tabRec.SubMenuLvlIndex;
            mpObj.BarcodeNluIndex           = tabRec.BarcodeNluIndex;
            mpObj.OrdTypeIndex              = tabRec.OrdTypeIndex;
            mpObj.DiningTableStatusDefSetNum= tabRec.DiningTableStatusDefSetNum;
            mpObj.MyLaborURL                = tabRec.MyLaborURL;
            mpObj.MyLaborUser               = tabRec.MyLaborUser;
            mpObj.MyLaborPass               = tabRec.MyLaborPass;
            mpObj.MyLaborUpdateInterval     = tabRec.MyLaborUpdateInterval;
            mpObj.MyLaborPlaybackInterval   = tabRec.MyLaborPlaybackInterval;
            mpObj.InactiveOpenOrderThreshold= tabRec.InactiveOpenOrderThreshold;
            mpObj.PurgeOrderThreshold       = tabRec.PurgeOrderThreshold;
            mpObj.MyLaborURL_ext            = tabRec.MyLaborURL_ext;
            mpObj.DepositMenuItemObjNum     = tabRec.DepositMenuItemObjNum;
            mpObj.EmailConfiguration        = tabRec.EmailConfiguration;
            mpObj.EngageURL                 = tabRec.EngageURL;
            mpObj.EngageOrgCode             = tabRec.EngageOrgCode;
            mpObj.PopupCondOrderPageObjNum  = tabRec.PopupCondOrderPageObjNum;
            mpObj.PopupCondEditPageObjNum   = tabRec.PopupCondEditPageObjNum;
            mpObj.IEMaxBadRecords           = tabRec.IEMaxBadRecords;
            mpObj.IEDaysBeforePurge         = tabRec.IEDaysBeforePurge;
            mpObj.IEDateFormatString        = tabRec.IEDateFormatString;
            mpObj.PropertyMyLaborURL        = tabRec.PropertyMyLaborURL;
            mpObj.MyLaborPasEnc             = tabRec.MyLaborPasEnc;
            mpObj.AutoServingPeriod         = tabRec.AutoServingPeriod;

            return mpObj;
        }
        #endregion Create Methods
    }
    #endregion Factories
}
