/*
 * Resolves a menu item for one revenue center by chaining data-store reads: FindMenuItem reads the
 * master by object number, FindDefForCurrentMenuLevels picks a definition and loads its class and
 * tax class, and FindPriceForCurrentMenuLevels then picks a price for that definition. Each step
 * writes into the shared MenuItemInstanceData, so the master must be set before the definition
 * search, and the definition before the price search.
 */
using System;
using System.Collections.Generic;
using Elmetor.Ops;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using EPosCoreResultIds = Elmetor.Ops.PosCoreText.EPosCoreResultIds;

namespace Elmetor.PosCore.DataStore
{
    public class PosDb
    {
            /// <summary>
            /// Both fields are set only by the public constructor and are used by every lookup
            /// below.
            /// </summary>
            private DataStoreClient DS;
            private Int32 RvcId;

            /// <summary>
            /// Being private, this constructor leaves the public one as the only way to build an
            /// instance, so DS and RvcId are always supplied.
            /// </summary>
            private PosDb()
            {
            }

            public PosDb(DataStoreClient dataStore, Int32 rvcID)
            {
                DS = dataStore;
                RvcId = rvcID;
            }
            #region miscellaneous methods
                public PosCoreResult FindDefForCurrentMenuLevels(Int32 defSeqNum, Int32 mainLevel, Int32 subLevel, MenuItemInstanceData miInfo)
                {
                    // Reads miInfo.MiMaster, so the master must already be set, as FindMenuItem
                    // does first.
                    List<DbMenuItemDefinition> result = DS.ReadMenuItemDefsByMaster(RvcId, miInfo.MiMaster.MenuItemMasterID);
                    if (result.Count == 0)
                    {
                        return new PosCoreResult(EPosCoreResultIds.ItemNotFound);
                    }
                    foreach (DbMenuItemDefinition itemDef in result)
                    {
                        // A nonzero defSeqNum picks the definition by sequence number alone and
                        // ignores the levels.
                        if (defSeqNum != 0)
                        {
                            if (defSeqNum != itemDef.SequenceNum)
                                continue;
                        }
                        else
                        {
                            // A level of zero or less does not filter; for example, with mainLevel
                            // 2 and subLevel 0, a definition matches when bit 2 of MainLevels is
                            // set, whatever SubLevels holds.
                            if ((mainLevel > 0 && !itemDef.MainLevels.CheckBit(mainLevel)) ||
                                (subLevel > 0 && !itemDef.SubLevels.CheckBit(subLevel)))
                                continue;
                        }

                        // The class is read with the RvcId field, the same revenue center used
                        // for the definition lookup above.
                        miInfo.MiClass = DS.ReadMenuItemClassByNum(RvcId, itemDef.MenuItemClassObjNum);
                        // The first matching definition is final: a missing class or tax class
                        // returns an error without trying later definitions.
                        if (miInfo.MiClass == null)
                        {
                            return new PosCoreResult(EPosCoreResultIds.ClassNotFound,DS.LastDataStoreResult);
                        }

                        miInfo.MiTaxClass = DS.ReadTaxClassByNum(miInfo.MiClass.TaxClassObjNum);
                        if (miInfo.MiTaxClass == null)
                        {
                            return new PosCoreResult(EPosCoreResultIds.TaxClassNotFound, DS.LastDataStoreResult);
                        }

                        // MiDefinition is set only after the class and tax class are both found.
                        miInfo.MiDefinition = itemDef;
                        return PosCoreResult.Success;
                    }
                    return new PosCoreResult(EPosCoreResultIds.ItemNotFound);
                }

                public  bool FindPriceForCurrentMenuLevels(Int32 priceSeq, MenuItemInstanceData miInfo, Int32 menuLevel)
                {
                    // Needs miInfo.MiDefinition to be set first.
                    foreach (DbMenuItemPrice itemPrice in DS.ReadMenuItemPricesByDef(RvcId, miInfo.MiDefinition.MenuItemDefID))
                    {
                        if (priceSeq != 0)
                        {
                            if (priceSeq == itemPrice.SequenceNum)
                            {
                                miInfo.MiPrice = itemPrice;
                                return true;
                            }
                            continue;
                        }

                        // A price with MenuLvlIndex 0 matches any level, and the first match in
                        // read order wins.
                        if (itemPrice.MenuLvlIndex == 0 || itemPrice.MenuLvlIndex == menuLevel)
                        {
                            miInfo.MiPrice = itemPrice;
                            return true;
                        }
                    }
                    // When nothing matches, MiPrice gets a new default price, so no earlier item's
                    // price stays in miInfo.
                    miInfo.MiPrice = new DbMenuItemPrice();
                    return false;
                }

                public PosCoreResult FindMenuItem(Int32 objectNumber, Int32 defSeqNum, Int32 priceSeqNum, Int32 mainLevel, Int32 subLevel, MenuItemInstanceData miInfo)
                {
                    miInfo.SetMenuItemMaster(DS.ReadMenuItemMasterByNum(objectNumber),DS);
                    if (miInfo.MiMaster == null)
                    {
                        return new PosCoreResult(EPosCoreResultIds.ItemNotFound, DS.LastDataStoreResult);
                    }

                    // Passes 0 as defSeqNum, so the definition is chosen by the main and sub
                    // levels.
                    PosCoreResult result = FindDefForCurrentMenuLevels(0, mainLevel, subLevel, miInfo);
                    if (result.IsFailed)
                    {
                        return result;
                    }

                    // NOTE - this will use main or sub level depending on the class setting
                    Int32 menuLevel = miInfo.MiClass.MapPriceToSublvl ? subLevel : mainLevel;

                    //PNS-3375
                    FindPriceForCurrentMenuLevels(priceSeqNum, miInfo, menuLevel);
                    
                    // Success is returned whether or not a price matched; in that case MiPrice
                    // holds the default price.
                    return PosCoreResult.Success;
                }
            #endregion
    }
}
