/*
 * Applies a sales-price discount item by item. Initialize keeps each transaction item whose
 * sub-level bit is set in the definition and that matches the trigger and condiment groups, and
 * stores its promotion price or percent. Run awards every kept item that no exclusive discount
 * blocks.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DESalesPrice : DEDiscountAlgorithm
    {
        private List<DEAlgorithmMenuItemReference> m_ApplicableMenuItems;

        public DESalesPrice () : base ()
	    {
	    }

        public override void Initialize(DataStoreClient ds)
        {
            // Capacity is the transaction's item count, the most items that can match.
            m_ApplicableMenuItems = new List<DEAlgorithmMenuItemReference>(Transaction.MenuItems.Count);

            //store the subset of menuitems relevent to this discount
            DbMenuItemGroup miGroup = ds.ReadMenuItemGroupByNum(Definition.TriggerMenuItemGroupObjNum);
            DbMenuItemGroup cndmntMiGroup = ds.ReadMenuItemGroupByNum(Definition.TrggrCndmntMenuItmGrpObjNum);
            // Without the trigger group the list stays empty and Run applies nothing.
            if (miGroup == null)
            {
                return;
            }

            for (int iItmIdx=0; iItmIdx<this.Transaction.MenuItems.Count; iItmIdx++)
            {
                DETransactionMenuItem transactionMenuItem = Transaction.MenuItems[iItmIdx];
                decimal PromoPrice = 0;

                //see if the item is valid for discount trigger
                if (Definition.SubLevels.CheckBit(transactionMenuItem.DetailPtr.SubMenuLvlIndex)
                    && DEDatabase.MenuItemAndCondimentInTriggerMenuItemGroup(transactionMenuItem.DetailPtr,
                                                        Definition, miGroup, cndmntMiGroup, ref PromoPrice))
                {
                    DEAlgorithmMenuItemReference itemRef = new DEAlgorithmMenuItemReference(Definition, transactionMenuItem, miGroup);
                    itemRef.PromotionPriceOrPercent = PromoPrice;
                    m_ApplicableMenuItems.Add(itemRef);
                }
            }
        }

        /// <summary>
        /// Only the award configuration is checked; an empty item list is not reported as a problem
        /// here.
        /// </summary>
        public override DiscountUsability CheckIfValid()
        {
            return (CheckAwardConfiguration());
        }
        public override void PostInitialize()
        {
            DumpConfiguration("Sales Price");
            DumpList("APPLICABLE ITEMS", m_ApplicableMenuItems);
        }

        /// <summary>
        /// Items are handled in transaction order, each on its own, with no count limit.
        /// </summary>
        public override void Run(DERunType runType)
        {
            // match each of the potential menu item
            DiscountWasApplied = false;
            for (int i = 0; i < m_ApplicableMenuItems.Count; i++)
            {
                if (!m_ApplicableMenuItems[i].MenuItemPtr.HasDiscountThatIsItemExclusive(this))
                {
                    this.ApplyAwardToItem(m_ApplicableMenuItems[i]);
                }
            }
        }
    }
}
