using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using Elmetor.PosCore.Config;
using SimphonyUtilities.Common;
using SimphonyDataStore;
using Elmetor.PosCore.InfraUtils;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Data.Simphony;
using SimphonyUtilities.Data;
using Elmetor.Ops;
using Elmetor.PosCore.DebugUtilities;
using Elmetor.Data.Simphony.Logging.Client;
using static SimphonyDataStore.PersistenceMgr;
using Elmetor.EGateway.Data.Adapters;
using Elmetor.PosCore.Text;
using Elmetor.EGateway.Data.Business;
using Elmetor.INMWSClient;
using ELMETOR.INMWS.Data;
using Elmetor.PitService;
using System.Xml.Serialization;
using Elmetor.LES.MWS.Utils;
using Elmetor.Ops.PosCoreText;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region Constructors

        public delegate StdDlgButtonType ShowErrorMessage(string formCaption, string errorMessage, StdDlgButtonType formButtonType, StdDlgIconType iconType);

        //Used to silently load data from ServicePointData.xml on data pull failure in FOH
        private static bool m_SilentOfflineLoad = AppSettings.GetInstance().GetValue(AppSettingsKeyConstants.SILENT_OFFLINE_LOAD, false);

        /// <summary>
        /// Client-level table accessor logging level.  If non-zero, will log accessor
        /// calls.
        /// </summary>
        private static readonly int m_AccessorLoggingLevel = RegistryUtils.GetPosClientIntValue(RegistryKeyConstants.LOG_DATASTORE_CLIENT, 0);

        private static bool ContentDataIndicesValid = false;

        private static bool PageContentAreaIndicesValid = false;

        private static readonly bool _UpdatePerTableStatus = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.UPDATE_PER_TABLE_STATUS, true);
        /// <summary>
        /// Hold the CALs from server
        /// </summary>
        private static string mCALFileFolder = RegistryUtils.GetPosClientStringValue(RegistryKeyConstants.CAL_FILE_FOLDER, "");

        #endregion

        #region MI Default Datafiles
        /// <summary>
        /// Utility methods to handle MI Default processing
        /// </summary>

        /// <summary>
        /// Private class used when proccessing Menu Item Default Condiment Information
        /// </summary>
        private class MiCondList : List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment>
        {
        }

        /// <summary>
        /// Private class used by Menu Item Default condiment processing
        /// </summary>
        private class DefltMiCondList : List<Elmetor.PosCore.DataStore.DbRecords.DbCondimentSetCondiment>
        {
        }

        #endregion

        #region RvcDownload Utils
        private class RvcDownloadParameters
        {
            internal RvcDownloadParameters(long _RvcHierStrucId, Dictionary<long, int> _RvcAncestors)
            {
                this.RvcHierStrucId = _RvcHierStrucId;
                this.RvcAncestors = _RvcAncestors;

            }
            internal long RvcHierStrucId;
            internal Dictionary<long, int> RvcAncestors;
        }
        #endregion
        #region Helper Structs and classes

        internal struct CacheRecordType
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="recordType"></param>
            /// <param name="revCtrID"></param>
            internal CacheRecordType(Type recordType, int revCtrID)
            {
                _RecordType = recordType;
                _RvcId = revCtrID;
            }

            /// <summary>
            /// Override for GetHashCode
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // With no record type the hash is the raw revenue center id; otherwise the type
                // hash fills the upper 16 bits and the low 16 bits of the id fill the rest.
                int hashValue = _RvcId;

                if (_RecordType != null)
                {
                    // Shifting left by 16 drops the upper half of the type hash, so the result
                    // keeps only its low 16 bits; ids that differ only above 0xFFFF share a hash
                    // and are told apart by Equals.
                    int shiftedtype = _RecordType.GetHashCode() << 16;
                    int revCtrId = _RvcId & 0x0000ffff;
                    hashValue = shiftedtype | revCtrId;
                }

                return hashValue;
            }

            /// <summary>
            /// Override for Equals
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                bool equals = false;

                // A struct is never null, so the null test only guards against a null object
                // argument; any other type yields false.
                if ((null != obj) && (obj is DataStoreClient.CacheRecordType))
                {
                    DataStoreClient.CacheRecordType rhs = (DataStoreClient.CacheRecordType)obj;
                    // Calls Equals on this instance's record type, so a key built with a null type
                    // throws here rather than returning false.
                    equals = this._RecordType.Equals(rhs._RecordType) && (this._RvcId == rhs._RvcId);
                }

                return equals;
            }

            private Type _RecordType;

            private int _RvcId;
        }

        #endregion Helper Structs and classes

        #region Logging Utilities

        /// <summary>
        /// Enumeration for show message box buttons
        /// </summary>
        public enum StdDlgButtonType
        {
            OK,
            YESNO,
            NO,
            YES
        }
        /// <summary>
        /// Enumeration for show message box icons
        /// </summary>
        public enum StdDlgIconType
        {
            WARNING,
            ERROR
        }

        #endregion Logging Utilities
    }

    public class POSApi
    {
        DataStoreClient m_DataStore;
        int RvcId;
        public POSApi(DataStoreClient dataStore, int rvcID)
        {
            m_DataStore = dataStore;
            RvcId = rvcID;
        }

        public void FindMenuItem(int objNum, int mainLevel, int subLevel, int defSeqNum, string priceOverride, MenuItemInstanceData miInstance)
        {
            // Stays zero, so FindPriceForCurrentMenuLevels always matches by menu level rather
            // than by price sequence from this caller.
            int priceSeq = 0;
            int menuLevel;

            // Find the MI
            DbMenuItemMaster miMaster = m_DataStore.ReadMenuItemMasterByNum(objNum);
            if (miMaster == null)
            {
                CoreLogging.LogAlways("Cannot find master by object number: " + objNum.ToString());
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(EErrorsIds.NoMasterByObj), objNum.ToString()));
            }
            // Wrapping the single master in a list lets the loop below run once; the break inside
            // only leaves the definition loop.
            List<DbMenuItemMaster> miMasterList = new List<DbMenuItemMaster>() { miMaster };

            foreach (DbMenuItemMaster master in miMasterList)
            {
                // Find definition associated with this MI
                var miDefinitions = m_DataStore.ReadMenuItemDefsByMaster(RvcId, master.MenuItemMasterID);

                if (miDefinitions.Count == 0)
                {
                    CoreLogging.LogAlways("No definition record found for menu item Object " + objNum.ToString()
                        + ", with MenuItemMasterId " + master.MenuItemMasterID.ToString());
                    throw new Exception(PosCoreTransText.Text.GetString(EErrorsIds.NoMIDef));
                }

                foreach (var def in miDefinitions)
                {
                    // We should now have a Seq # on the ItemMaster data, but the code is kept here
                    // as pass-through in case that changes in the future
                    if (defSeqNum != 0)
                    {
                        // if we have a defintion sequence number during find, this means we have a duplicate case and we are
                        // specific about which definition to get
                        if (defSeqNum != def.SequenceNum)
                        {
                            continue;
                        }
                    }
                    else if ((mainLevel > 0 && !def.MainLevels.CheckBit(mainLevel))
                        || (subLevel > 0 && !def.SubLevels.CheckBit(subLevel)))
                    {
                        continue;
                    }

                    // Only runs for the first matching definition, because the loop breaks after
                    // filling the instance.
                    miInstance.SetMenuItemMaster(master, m_DataStore);

                    // Query for the menu item class as it's set in the definition
                    miInstance.MiClass = m_DataStore.ReadMenuItemClassByNum(RvcId, def.MenuItemClassObjNum);

                    if (miInstance.MiClass == null)
                    {
                        CoreLogging.LogAlways("Cannot read menu item class for MI object number: " + objNum.ToString());
                        throw new Exception(string.Format(PosCoreTransText.Text.GetString(EErrorsIds.NoMIClass), objNum.ToString()));
                    }

                    miInstance.MiTaxClass = m_DataStore.ReadTaxClassByNum(miInstance.MiClass.TaxClassObjNum);

                    // A missing tax class is replaced by an empty record so later code can read it
                    // without a null check.
                    if (miInstance.MiTaxClass == null)
                    {
                        miInstance.MiTaxClass = new DbTaxClass();
                    }
                    miInstance.MiDefinition = def;
                    break;
                }
            }

            // Only reached when every definition was skipped by the sequence or level filters;
            // MiDefinition is assumed to start as null in the instance.
            if (miInstance.MiDefinition == null)
            {
                throw new Exception(PosCoreTransText.Text.GetString(EErrorsIds.NoMIDef) + " MiObjNum: " + objNum.ToString());
            }
            // Find the price associated with the definition
            if (miInstance.MiClass.MapPriceToSublvl)
            {
                menuLevel = subLevel;
            }
            else
            {
                menuLevel = mainLevel;
            }
            FindPriceForCurrentMenuLevels(RvcId, priceSeq, miInstance, menuLevel);

            decimal totalPrice = miInstance.MiPrice.Price;
            // A non-empty override replaces the looked-up price in Total only; MiPrice keeps the
            // stored record. Convert.ToDecimal uses the current culture and throws on text it
            // cannot parse.
            if (priceOverride != null && priceOverride.Any())
            {
                totalPrice = Convert.ToDecimal(priceOverride);
            }

            // If the menu item uses a separate tax rate, we need to read from the
            // database to get the correct tax rate
            if (miInstance.MiPrice.TaxClassObjNum != 0)
            {
                DbTaxClass tax = m_DataStore.ReadTaxClassByNum(miInstance.MiPrice.TaxClassObjNum);
                if (tax != null)
                {
                    miInstance.MiTaxClass = tax;
                }
            }
            miInstance.Count = 1;
            miInstance.Total = totalPrice;
            // Convert.ToInt16 throws OverflowException for levels outside -32768 to 32767.
            miInstance.MainLevelIndex = Convert.ToInt16(mainLevel);
            miInstance.SubLevelIndex = Convert.ToInt16(subLevel);
        }

        /// <summary>
        /// Sets miInfo.MiPrice to the first matching price, in the order returned by the cached
        /// read; MiDefinition and MiClass must already be set.
        /// </summary>
        public void FindPriceForCurrentMenuLevels(int rvcId, int priceSeq, MenuItemInstanceData miInfo, int menuLevel)
        {
            List<DbMenuItemPrice> prices = m_DataStore.ReadMenuItemPricesByDefCached(rvcId, miInfo.MiDefinition.MenuItemDefID);
            // Search the matching price record
            List<DbMenuItemPrice>.Enumerator miPrChr;
            for (miPrChr = prices.GetEnumerator(); miPrChr.MoveNext();)
            {
                DbMenuItemPrice pr = miPrChr.Current;

                // A nonzero price sequence selects by sequence only; level matching is skipped
                // entirely.
                if (priceSeq != 0)
                {
                    if (priceSeq != pr.SequenceNum)
                    {
                        continue;
                    }
                    miInfo.MiPrice = pr;
                    break;
                }
                else if (pr.MenuLvlIndex == 0 || pr.MenuLvlIndex == menuLevel)
                {
                    miInfo.MiPrice = pr;
                    break;
                }
            }

            // Assumes MiPrice begins as null; a price already on the instance is kept if nothing
            // matches.
            if (miInfo.MiPrice == null)
            {
                // If the MenuItemClass allows non-priced menu items, then we allow this to happen --- set the price to 0....
                if (!miInfo.MiClass.AllowNonPriced)
                {
                    CoreLogging.LogAlways("MenuItemPrice not found for menu item instance data " + miInfo.MiMaster.GetObjectNumber());
                    throw new Exception(string.Format(PosCoreTransText.Text.GetString(EErrorsIds.NoMIPrice), miInfo.MiMaster.GetObjectNumber()));
                }
                else
                {
                    // An empty price record stands in so callers can read Price without a null
                    // check.
                    miInfo.MiPrice = new DbMenuItemPrice();
                }
            }
        }
    }

    public class DataStoreArgumentList : List<DataStoreArgument>
    {
        /// <summary>
        /// Every value is stored as text; the long overload converts with ToString before adding.
        /// </summary>
        public void Add(string name, string val)
        {
            DataStoreArgument arg = new DataStoreArgument();
            arg.Name = name;
            arg.Value = val;
            this.Add(arg);
        }

        public void Add(string name, long val)
        {
            Add(name, val.ToString());
        }

        /// <summary>
        /// Sets the named argument as text, adding it when the list has none of that name.
        /// </summary>
        public object this[string name]
        {
            set
            {
                int i = FindIndex(a => a.Name == name);
                if (i < 0)
                {
                    Add(name, Convert.ToString(value));
                    return;
                }
                DataStoreArgument arg = this[i];
                arg.Value = Convert.ToString(value);
                this[i] = arg;
            }
        }
    }


    public class DataStoreResult
    {
        public DataStoreArgumentList Arguments = new DataStoreArgumentList();
        public DataStoreStatus Status;
        public string Function;
        public DbRecordType DbRecordType;
        public RawFileType RawFileType;
        public Exception Exception;
        public string StackTrace;
        public string Description;
        public DateTime When;
        public int DurationMS;
        /// <summary>
        /// Any status other than Success counts as failed, including ObjectNotFound.
        /// </summary>
        public bool Succeeded { get { return Status == DataStoreStatus.Success; } }
        public bool Failed { get { return !Succeeded; } }
        public bool IsObjectNotFound { get { return Status == DataStoreStatus.ObjectNotFound; } }
    }

    /// <summary>
    /// Used when downloading from Server C API and failed with a known reason (i.e status code)
    /// </summary>
    internal class DataStoreFailedException : Exception
    {
        /// <summary>
        /// Simphony DataStore status code
        /// </summary>
        public DataStoreStatus Status;

        /// <summary>
        /// Detailed description
        /// </summary>
        public string Description;

        /// <summary>
        /// File type of exception
        /// </summary>
        public RawFileType RawFileType;

        /// <summary>
        /// Construct an exception with a status code
        /// </summary>
        /// <param name="status">Simphony data store status</param>
        public DataStoreFailedException(DataStoreStatus status)
        {
            this.Status = status;
        }

        /// <summary>
        /// Construct an exception with a status code and description
        /// </summary>
        /// <param name="status">Simphony data store status</param>
        /// <param name="desc">Detailed description</param>
        /// <param name="rawFileType">Raw file type</param>
        public DataStoreFailedException(DataStoreStatus status, string desc, RawFileType rawFileType)
        {
            this.Status = status;
            this.Description = desc;
            this.RawFileType = rawFileType;
        }
    }

    /// <summary>
    /// Used to short-circuit keep looking after we find the succeeded handler to use.
    /// We're not using break or continue because we want to have specific handler call order.
    /// </summary>
    internal class DataStoreSucceededException : Exception
    {
    }

}
