/*
 * Holds a list of order items and the routines that compare, merge and flatten whole trees of
 * them. GetFlattenedItemList is the entry point. It copies top-level menu items, sets discounts
 * and service charges aside, hangs child items under their parents, merges duplicates through
 * GetConsolidatedItemList and ConsolidateItemList, and flattens each tree depth first. Matching
 * and combining recurse back and forth between these list methods and the per-item methods in
 * OrderItem, and both change the same items in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace MiveZo.Core.Models
{
    public class OrderItems : List<OrderItem>
    {
        /// <summary>
        /// Tries the listed items in order and stops at the first one that matches item as a
        /// pattern. Only that match fills item's blank fields, since a failed match returns before
        /// any copying. An empty list returns false.
        /// </summary>
        public bool findMatchingItem(ref OrderItem item)
        {
            foreach (OrderItem listedItem in this)
            {
                if (listedItem.isMatchingItem(ref item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The output lists consolidated menu items first, each followed by its descendants, and
        /// then discounts and service charges in input order. Top-level items of any other type,
        /// such as comments or taxes with no parent, are left out.
        /// </summary>
        public OrderItems GetFlattenedItemList()
        {
            OrderItems initialList = this;
            OrderItems flattenedList = new OrderItems();
            OrderItems itemList = new OrderItems();
            
            OrderItems discountList = new OrderItems();
            
            foreach (OrderItem curItem in initialList)
            {
                // Only items with no ParentItemId are sorted in this pass; children are attached
                // in the second pass.
                if (curItem.Type == OrderItem.TicketItemType.DiscountItemType && curItem.ParentItemId == null)
                {
                    // The copies share itemModifiers with the originals; menu item copies below
                    // get their own lists of copied modifiers before copied children are
                    // attached, so merging leaves the source items as they were.
                    OrderItem disc = new OrderItem
                    {
                        Type = curItem.Type,
                        Name = curItem.Name,
                        AltName = curItem.AltName,
                        Description = curItem.Description,
                        ItemPrice = curItem.ItemPrice,
                        Quantity = curItem.Quantity,
                        ItemId = curItem.ItemId,
                        index = curItem.index,
                        ExtraId = curItem.ExtraId,
                        TotalTax = curItem.TotalTax,
                        ItemPercent = curItem.ItemPercent,
                        itemModifiers = curItem.itemModifiers,
                        Visible = curItem.Visible
                    };
                    discountList.Add(disc);
                }
                else if (curItem.Type == OrderItem.TicketItemType.ServiceChargeItemType && curItem.ParentItemId == null)
                {
                    OrderItem disc = new OrderItem
                    {
                        Type = curItem.Type,
                        Name = curItem.Name,
                        AltName = curItem.AltName,
                        Description = curItem.Description,
                        ItemPrice = curItem.ItemPrice,
                        Quantity = curItem.Quantity,
                        ItemId = curItem.ItemId,
                        index = curItem.index,
                        ExtraId = curItem.ExtraId,
                        TotalTax = curItem.TotalTax,
                        ItemPercent = curItem.ItemPercent,
                        itemModifiers = curItem.itemModifiers,
                        Visible = curItem.Visible
                    };
                    discountList.Add(disc);
                }
                else if (curItem.Type == OrderItem.TicketItemType.MenuItemType && curItem.ParentItemId == null)
                {
                    // A menu item named like the configured service charge is reclassified as a
                    // service charge; one with no name is not.
                    if (curItem.Name?.Equals(Utilities.GlobalSettings.ServiceChargeName) == true)
                    {
                        OrderItem disc = new OrderItem
                        {
                            Type = OrderItem.TicketItemType.ServiceChargeItemType,
                            Name = curItem.Name,
                            AltName = curItem.AltName,
                            Description = curItem.Description,
                            ItemPrice = curItem.ItemPrice,
                            Quantity = curItem.Quantity,
                            ItemId = curItem.ItemId,
                            index = curItem.index,
                            ExtraId = curItem.ExtraId,
                            TotalTax = curItem.TotalTax,
                            ItemPercent = curItem.ItemPercent,
                            itemModifiers = curItem.itemModifiers,
                            Visible = curItem.Visible
                        };
                        discountList.Add(disc);
                    }
                    else
                    {
                        OrderItem disc = new OrderItem
                        {
                            Type = curItem.Type,
                            Name = curItem.Name,
                            AltName = curItem.AltName,
                            Description = curItem.Description,
                            ItemPrice = curItem.ItemPrice,
                            Quantity = curItem.Quantity,
                            ItemId = curItem.ItemId,
                            index = curItem.index,
                            ExtraId = curItem.ExtraId,
                            TotalTax = curItem.TotalTax,
                            ItemPercent = curItem.ItemPercent,
                            itemModifiers = new OrderItems(),
                            Visible = curItem.Visible
                        };
                        // Modifiers are cloned only one level deep, so each clone still shares its
                        // own itemModifiers list with the source modifier.
                        disc.itemModifiers.AddRange(curItem.itemModifiers.Select(m => (OrderItem)m.Clone()));
                        itemList.Add(disc);
                    }
                }
            }
            // Second pass: each item with a ParentItemId is cloned under the first copied menu
            // item whose ItemId equals it. Children whose parent is not a top-level menu item find
            // no entry in itemList and are dropped.
            foreach (OrderItem curItem in initialList)
            {
                if (curItem.ParentItemId != null)
                {
                    OrderItem parentItem = itemList.FirstOrDefault(c => c.ItemId == curItem.ParentItemId);
                    if (parentItem != null)
                    {
                        parentItem.itemModifiers.Add((OrderItem)curItem.Clone());
                    }
                }
            }

            // Only menu items are consolidated. Discounts and service charges are appended after
            // them unmerged.
            OrderItems consolidatedList = itemList.GetConsolidatedItemList();
            consolidatedList.AddRange(discountList);

            foreach (OrderItem item in consolidatedList)
            {
                OrderItems flatList = item.GetFlattenedItemModifiers();
                flattenedList.AddRange(flatList);
            }

            return flattenedList;
        }

        /// <summary>
        /// Both lists must have the same count, and each item here must match some item in
        /// CheckList as a pattern, modifiers included. The pairing is not one-to-one, so [Cheese,
        /// Cheese] passes against [Cheese, Bacon]. Two empty lists match. Each successful test
        /// fills blanks in the CheckList item it matched.
        /// </summary>
        public bool MatchingItemIdentifiers(OrderItems CheckList)
        {

            if (CheckList.Count() != Count)
            {
                return false;
            }

            /* search for a matching checkitem for each item in our list */
            OrderItem last = null;
            foreach (OrderItem item in this)
            {
                last = null;
                foreach (OrderItem checkItem in CheckList)
                {
                    if (item.MatchingItemAndIdentifiers(checkItem))
                    {
                        last = checkItem;
                        break;
                    }
                }
                if (last == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs each item here with the first SourceList item that has equal ItemId, ParentItemId,
        /// Name, ItemPrice and ItemPercent, and adds that source item's quantity and tax into it.
        /// An item here with no such partner, or whose CombineItemAndIdentifiers refuses, is
        /// appended to SourceList itself. The result is true in every case.
        /// </summary>
        public bool CombineItemIdentifiers(OrderItems SourceList)
        {
            foreach (OrderItem item in this)
            {
                OrderItem listItem = SourceList.FirstOrDefault(
                        s => (s.ItemId == item.ItemId && 
                        s.ParentItemId == item.ParentItemId && 
                        s.Name == item.Name && 
                        s.ItemPrice == item.ItemPrice && 
                        s.ItemPercent == item.ItemPercent));
                if (listItem == null || !(item.CombineItemAndIdentifiers(listItem)))
                {
                    /* didn't find a match so add it to the list */
                    SourceList.Add(item);
                }
            }
            return true;
        }

        /// <summary>
        /// Stops at the first item that reports false. Since OrderItem's reduce and increase never
        /// report false, every item is scaled.
        /// </summary>
        public bool ReduceItemIdentifiers(int ParentQuantity)
        {
            foreach (OrderItem item in this)
            {
                if (!item.ReduceItemAndIdentifiers(ParentQuantity))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Follows the same pattern as ReduceItemIdentifiers, but multiplies instead of dividing.
        /// </summary>
        public bool IncreaseItemIdentifiers(int ParentQuantity)
        {
            foreach (OrderItem item in this)
            {
                if (!item.IncreaseItemAndIdentifiers(ParentQuantity))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// With itemflag true it keeps menu items, modifiers and any item with a ParentItemId; with
        /// false it keeps every other item, so the two settings split a list exactly. Each kept
        /// item first has its own modifiers consolidated with the same flag, which replaces that
        /// item's itemModifiers. It is then merged into the first earlier result that matches and
        /// combines, or else appended. The result holds the original objects, so [Burger ×1, Burger
        /// ×2] yields the first Burger with Quantity 3.
        /// </summary>
        public OrderItems ConsolidateItemList(bool itemflag)
        {
            OrderItems consolidated = new OrderItems();

            foreach (OrderItem curItem in this)
            {
                var collection = itemflag ? curItem.Type == OrderItem.TicketItemType.MenuItemType || curItem.Type == OrderItem.TicketItemType.ItemModifier || curItem.ParentItemId != null : curItem.Type != OrderItem.TicketItemType.MenuItemType && curItem.Type != OrderItem.TicketItemType.ItemModifier && curItem.ParentItemId == null; 
                if (!collection)
                {
                    continue;
                }

                bool matched = false;
                curItem.itemModifiers = curItem.itemModifiers.ConsolidateItemList(itemflag);
                for (int i = 0; i < consolidated.Count(); i++)
                {
                    OrderItem loopItem = consolidated[i];
                    // quantityMatch is false so that lines differing only in count can pair. This
                    // match also fills curItem's blank fields from loopItem before the stricter
                    // combine test runs.
                    if (loopItem.MatchingItemAndIdentifiers(curItem, false))
                    {
                        if (loopItem.CombineItemAndIdentifiers(curItem))
                        {
                            matched = true;
                            if (loopItem.Quantity == 0)
                            {
                                consolidated.Remove(loopItem);
                            }
                            break;
                        }
                    }
                }
                if (!matched)
                {
                    consolidated.Add(curItem);
                }
            }

            return consolidated;
        }

        /// <summary>
        /// Every item falls into exactly one of the two passes: menu items, modifiers and children
        /// come first, and other top-level items such as discounts come after. Both passes rewrite
        /// each kept item's itemModifiers.
        /// </summary>
        public OrderItems GetConsolidatedItemList()
        {
            OrderItems retVal = ConsolidateItemList(true);
            OrderItems modifiers = ConsolidateItemList(false);
            retVal.AddRange(modifiers);
            return retVal;
        }

        /// <summary>
        /// Searches depth first by ItemId. An item's modifiers are searched only when the item
        /// itself does not match, the first hit in list order wins, and null is returned when
        /// nothing matches. ItemId.Equals is called on each visited item, so a null ItemId on the
        /// search path throws NullReferenceException.
        /// </summary>
        public OrderItem FindParent(string ParentId)
        {
            foreach (OrderItem item in this)
            {
                if (item.ItemId.Equals(ParentId))
                {
                    return item;
                }
                else if (item.itemModifiers.Count > 0)
                {
                    OrderItem retVal = item.itemModifiers.FindParent(ParentId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
            }
            return null;
        }
    }
}
