using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.DataStore
{
    /// <remarks>
    /// This new cache class stores condiment membership dictionaries for each RevCtrID able to be loaded.  Getting a condiment
    /// group no longer loads all menu item records into memory, creates its list of condiment records, and then drops all loaded
    /// records from memory.  Instead the membership list for the revenue center may be looked up in the associated dictionary
    /// if it exists.  The loss of sales reports and other features utilizing MENU_ITEM_DEFINITION records as retrieved but discarded
    /// in some of the called code is preserved.  MI grid requests access not stored levels at the moment, but the logic is here to
    /// support future development.  Note that this cache is shared for both condiments and MI grid screens - if more screens need to
    /// be supported a new cache should be used or just modify this cache to contain more dictionaries at the RevCtrID key.
    /// </remarks>
    public class CondimentGroupAndSluLookupCache
    {
        /// <summary>
        /// Looked up by linear search; there is one entry per revenue center.
        /// </summary>
        private List<RvcDictionary> RvcList = new List<RvcDictionary>();
        private object _lockMiCache = new object();
        private DataStoreClient _dsClient;

        #region CondimentGroupAndSluLookupCache
        public CondimentGroupAndSluLookupCache(DataStoreClient dsc)
        {
            _dsClient = dsc;
        }

        private CondimentGroupAndSluLookupCache()
        {
        }

        ~CondimentGroupAndSluLookupCache() { }
        #endregion

        #region Initialize
        /// <summary>
        /// A zero id is ignored, and a center already in the list is not loaded again.
        /// </summary>
        public void Initialize(int rvcId)
        {
            if (rvcId != 0)
            {
                RvcDictionary rvcDict;
                lock (_lockMiCache)
                {
                    rvcDict = FindRvc(rvcId);
                }
                if (rvcDict == null)
                {
                    rvcDict = new RvcDictionary(rvcId);
                    // Filled before being added to the list, so FindRvc never returns a half-built
                    // entry.
                    CacheMenuItemGroupMembershipInformation(rvcId, rvcDict._condimentMembership, rvcDict._sluMenuItems);
                    lock (_lockMiCache)
                    {
                        if (FindRvc(rvcId) == null)
                        {
                            RvcList.Add(rvcDict);
                        }
                    }
                }
            }
        }
        #endregion

        #region FindRvc
        private RvcDictionary FindRvc(int rvcId)
        {
            foreach (RvcDictionary rvcDict in RvcList)
            {
                if (rvcDict.RvcId == rvcId)
                {
                    return rvcDict;
                }
            }
            return null;
        }
        #endregion

        #region MenuItemCondimentsInGroup
        /// <summary>
        /// Returns MenuItemDefinitions in the passed group for the passed revenue center.
        /// </summary>
        /// <param name="rvcId">Revenue center to evaluate membership within.</param>
        /// <param name="group">The named condiment group, which spans between 1 and 255.</param>
        /// <returns>the requested group condiments</returns>
        public List<DbMenuItemDefinition> MenuItemCondimentsInGroup(int rvcId, int group)
        {
            lock (_lockMiCache)
            {
                RvcDictionary rvcDict = FindRvc(rvcId);
                if (rvcDict != null)
                {
                    if (rvcDict._condimentMembership.ContainsKey(group))
                    {
                        // Returns the cached list itself, not a copy, so callers share it with the
                        // cache.
                        return rvcDict._condimentMembership[group];
                    }
                }
            }
            // An unknown revenue center or group gives a fresh empty list, never null.
            return new List<DbMenuItemDefinition>();
        }
        #endregion

        #region MenuItemScreenLookups
        /// <summary>
        /// Returns MenuItemDefinitions in the passed SLU index for the passed revenue center.
        /// </summary>
        /// <param name="rvcId">Revenue center to evaluate membership within.</param>
        /// <param name="sluIndex">The named SLU index.</param>
        /// <returns>the requested SLU list</returns>
        public List<DbMenuItemDefinition> MenuItemScreenLookups(int rvcId, int sluIndex)
        {
            lock (_lockMiCache)
            {
                RvcDictionary rvcDict = FindRvc(rvcId);
                if (rvcDict != null)
                {
                    if (rvcDict._sluMenuItems.ContainsKey(sluIndex))
                    {
                        return rvcDict._sluMenuItems[sluIndex];
                    }
                }
            }
            return new List<DbMenuItemDefinition>();
        }
        #endregion

        #region CacheMenuItemGroupMembershipInformation
        private void CacheMenuItemGroupMembershipInformation(int rvcId, Dictionary<int, List<DbMenuItemDefinition>> condiments, Dictionary<int, List<DbMenuItemDefinition>> screenLookups)
        {
            long hierStrucId = _dsClient.RevCtrID_To_HierStrucID(rvcId);
            // With no hierarchy id the dictionaries stay empty, yet Initialize still adds the
            // center to the list.
            if (rvcId == 0 || hierStrucId == 0) { return; }
            _dsClient.DbFileSyncCallback.Start((int)FILE_SYNC_STATES.FILE_SYNC_STATES_MI_CNDMNTS, StartupMessages.ConfiguringMenuData);
            _dsClient.ReadAllMenuItemMasters();
            List<DbMenuItemDefinition> inDefs = _dsClient.ReadAllMenuItemDefinitions(rvcId);
            List<DbMenuItemClass> inClasses = _dsClient.ReadAllMenuItemClasses(rvcId);
            List<DbMenuItemPrice> inPrices = _dsClient.ReadAllMenuItemPrices(rvcId);

            if (inDefs == null) { return; }

            DbMenuItemClassCompareObjNum classCompObj = new DbMenuItemClassCompareObjNum();
            // BinarySearch below only works if the list is sorted by the same comparer used for
            // the search.
            inClasses.Sort(classCompObj); //loaded classes should be sorted coming back from a query, but just make sure
            DbMenuItemClass sentClass = new DbMenuItemClass();

            DbMenuItemPriceCompareID priceCompObj = new DbMenuItemPriceCompareID();
            inPrices.Sort(priceCompObj);
            // One probe object is reused for every search so the loop does not allocate.
            DbMenuItemPrice sentPrice = new DbMenuItemPrice();

            _dsClient.DbFileSyncCallback.Update("Evaluating Condiment Groups");
            foreach (DbMenuItemDefinition def in inDefs)
            {
                // Definitions with no class are left out of both condiment groups and screen
                // lookups.
                if (def.MenuItemClassObjNum == 0) { continue; }
                sentClass.ObjectNumber = def.MenuItemClassObjNum;
                int index = inClasses.BinarySearch(sentClass, classCompObj);
                DbMenuItemClass dbClass = null;
                if (index >= 0) { dbClass = inClasses[index]; }
                
                if (dbClass != null)
                {
                    sentPrice.MenuItemDefID = def.MenuItemDefID;
                    index = inPrices.BinarySearch(sentPrice, priceCompObj);
                    DbMenuItemPrice dbPrice = null;
                    if (index >= 0) { dbPrice = inPrices[index]; }
                      
                    // A condiment without a price is dropped only when non-priced items are not
                    // allowed and condiment effectivity is used; any other item without a price is
                    // always dropped.
                    if (dbClass.Cndmnt)
                    {
                        if ((dbPrice == null) && (!dbClass.AllowNonPriced) && (dbClass.UseCondEffectivity))
                        {
                            continue; //do not add this condiment where there is no price set for the RVC and AllowNonPriced option not set
                        }
                    }
                    else if (dbPrice == null)
                    {
                        continue; //do not add the condiment or MI to the grid for this RVC where there is no price set
                    }

                    //these values need to be copied over from class to def in order for NTIME to output correctly for some condiments, qualifiers, grid MIs
                    def.NextScreen = new KeyValuePair<int, string>(dbClass.NextPage, dbClass.NextPanel);
                    // NameOptions bits specification 
                    // Bit	Meaning						File	File Name	Field
                    //  0	Name1 And Name2 On Chk	    MI Class	D123L14		0x00000010
                    //	1	Name 2 on Req:	            MI Class	D123L14		0x00000020
                    //	2	Name 2 on TS				MI Class	D123L14		0x00000040
                    //  3	Name 3 on Order Output		MI Class	D123L17		0x00001000
                    //	4	Name 3 on TS				MI Class	D123L17		0x00002000 
                    Elmetor.PosCore.Common.Classes.OptionBitUtils.SetOptionBit(ref def.NameOptions, 0, dbClass.Name1And2OnChk);
                    Elmetor.PosCore.Common.Classes.OptionBitUtils.SetOptionBit(ref def.NameOptions, 1, dbClass.Name2OnReq);
                    Elmetor.PosCore.Common.Classes.OptionBitUtils.SetOptionBit(ref def.NameOptions, 2, dbClass.Name2OnTs);
                    Elmetor.PosCore.Common.Classes.OptionBitUtils.SetOptionBit(ref def.NameOptions, 3, dbClass.Name3OnOrderOutPut);
                    Elmetor.PosCore.Common.Classes.OptionBitUtils.SetOptionBit(ref def.NameOptions, 4, dbClass.Name3OnTs);
                    
                    // Only classes with a standard prefix keep a prefix level override.
                    if (!dbClass.PrefixType.StandardPrefix()) //zero out the level override
                    {
                        def.PrefixLevelOverride = 0;
                    }

                    // Every definition kept, condiments included, is listed under its SLU index.
                    if (screenLookups.ContainsKey(def.SluIndex))
                    {
                        screenLookups[def.SluIndex].Add(def);
                    }
                    else
                    {
                        List<DbMenuItemDefinition> dbDefList = new List<DbMenuItemDefinition>();
                        dbDefList.Add(def);
                        screenLookups.Add(def.SluIndex, dbDefList);
                    }

                    if (dbClass.Cndmnt)
                    {
                        //handle a multiple entry for a single key
                        int group = 1;
                        // Bit i of the membership set maps to group i; e.g. with bits 2 and 5 set,
                        // the item joins groups 2 and 5.
                        for (int i = 1; i <= dbClass.MemberOfCondiments.Count; ++i)
                        {
                            //determine if the bit is set in the collection
                            if (dbClass.MemberOfCondiments.CheckBit(i))
                            {
                                if (condiments.ContainsKey(group))
                                {
                                    condiments[group].Add(def);
                                }
                                else
                                {
                                    List<DbMenuItemDefinition> dbDefList = new List<DbMenuItemDefinition>();
                                    dbDefList.Add(def);
                                    condiments.Add(group, dbDefList);
                                }
                            }
                            group++;
                        }
                    }
                }
            }
            _dsClient.DbFileSyncCallback.End();
        }
        #endregion

        #region ReloadCondiments
        /// <summary>
        /// Each center is rebuilt outside the lock, then both dictionaries are swapped in under the
        /// lock, so a reader sees either the old set or the new one.
        /// </summary>
        private void ReloadCondiments()
        {
            List<RvcDictionary> rvcSnapshot;
            lock (_lockMiCache)
            {
                rvcSnapshot = new List<RvcDictionary>(RvcList);
            }
            foreach (RvcDictionary rvcDict in rvcSnapshot)
            {
                LogUtils.LogDetailFlow(string.Format("Started seeding of Condiment cache for RevCtrID {0}", rvcDict.RvcId), EGatewayAppParams.LOG_ZONE_INDEX.kZIEGWDB);
                //build a condiment cache from MENU_ITEM_DEFINITION records by iterating through all definitions and determining if they are a member of a group
                Dictionary<int, List<DbMenuItemDefinition>> initCondimentDictionary = new Dictionary<int, List<DbMenuItemDefinition>>(256);
                Dictionary<int, List<DbMenuItemDefinition>> initScreenDictionary = new Dictionary<int, List<DbMenuItemDefinition>>();
                CacheMenuItemGroupMembershipInformation(rvcDict.RvcId, initCondimentDictionary, initScreenDictionary);

                lock (_lockMiCache)
                {
                    rvcDict._condimentMembership = initCondimentDictionary;
                    rvcDict._sluMenuItems = initScreenDictionary;
                }
                LogUtils.LogDetailFlow(string.Format("Completed seeding of Condiment cache for RevCtrID {0}", rvcDict.RvcId), EGatewayAppParams.LOG_ZONE_INDEX.kZIEGWDB);
            }
        }
        #endregion

        #region DataStore_OnReloadFile
        public void DataStore_OnReloadFile(SubscribeFileEventArgs args)
        {
            // A reload of any of the three menu item files rebuilds every cached revenue center.
            if (args.EventArgs.Find(x => (x.mFileName == "MENU_ITEM_DEFINITION" || x.mFileName == "MENU_ITEM_CLASS" || x.mFileName == "MENU_ITEM_PRICE")) != null)
            {
                ReloadCondiments();
            }
        }
        #endregion

        #region RvcDictionary class
        internal class RvcDictionary
        {
            internal int RvcId;
            internal Dictionary<int, List<DbMenuItemDefinition>> _condimentMembership = new Dictionary<int, List<DbMenuItemDefinition>>(256);
            internal Dictionary<int, List<DbMenuItemDefinition>> _sluMenuItems = new Dictionary<int, List<DbMenuItemDefinition>>();
            internal RvcDictionary(int rvcId)
            {
                RvcId = rvcId;
            }
        }
        #endregion

        #region DbMenuItemClassCompareObjNum class
        /// <remarks>The following sorting smaller classes allow the use of BinarySearch to locate the def class by the def obj num</remarks>
        private class DbMenuItemClassCompareObjNum : IComparer<DbMenuItemClass>
        {
            /// <summary>
            /// Orders classes by object number to match the lookup by a definition's class object
            /// number.
            /// </summary>
            public int Compare(DbMenuItemClass obj1, DbMenuItemClass obj2) { return obj1.ObjectNumber.CompareTo(obj2.ObjectNumber); }
        }
        #endregion

        #region DbMenuItemPriceCompareID class
        /// <remarks>The following sorting smaller classes allow the use of BinarySearch to locate the def price by the def obj num</remarks>
        private class DbMenuItemPriceCompareID : IComparer<DbMenuItemPrice>
        {
            /// <summary>
            /// Reads .Value, so a price with no definition id throws during sort or search.
            /// </summary>
            public int Compare(DbMenuItemPrice obj1, DbMenuItemPrice obj2) { return obj1.MenuItemDefID.Value.CompareTo(obj2.MenuItemDefID.Value); }
        }
        #endregion
    }
}
