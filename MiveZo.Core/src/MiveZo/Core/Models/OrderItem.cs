/*
 * Models one line of a ticket, such as a menu item, service charge, discount, modifier, comment,
 * tax or coupon, with price, quantity, tax and a nested list of child items. Price and quantity
 * live in private fields and NetPrice is derived from them on read, so the order in which
 * NetPrice, Quantity and ItemPrice are set changes the stored unit price. isMatchingItem treats
 * another item as a pattern whose empty or zero fields are wildcards, and fills those blanks on a
 * match. CombineItemAndIdentifiers, ReduceItemAndIdentifiers and IncreaseItemAndIdentifiers merge
 * and scale items recursively through OrderItems, and Equals compares most fields and the modifier
 * lists element by element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiveZo.Core.Models
{
    public class OrderItem : IEquatable<OrderItem>, ICloneable
    {
        /// <summary>
        /// Raw quantity. Zero means it was never set, because the Quantity setter stores 1 for a
        /// zero, and isMatchingItem reads this field directly to tell an unset pattern count from a
        /// count of 1.
        /// </summary>
        private decimal _Quantity;
        /// <summary>
        /// Unit price, or a parked line total while _NetPriceSet is true.
        /// </summary>
        private decimal _ItemPrice;
        /// <summary>
        /// True while _ItemPrice holds a line total that arrived before any quantity. The next
        /// Quantity set divides it by the new count and clears the flag; setting ItemPrice clears
        /// it without dividing.
        /// </summary>
        private bool _NetPriceSet;


        /// <summary>
        /// The numeric values skip 3. isMatchingItem accepts only the first four kinds as patterns,
        /// so comment, tax and coupon items never match.
        /// </summary>
        public enum TicketItemType
        {
            MenuItemType = 1,
            ServiceChargeItemType = 2,
            DiscountItemType = 4,
            ItemModifier = 5,
            CommentItemType = 6,
            Tax = 7,
            COUPON = 8
        }


        public TicketItemType Type { get; set; }
        public int index { get; set; }
        public string ItemId { get; set; }
        public int ParentIndex { get; set; }
        public string ParentItemId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string AltName { get; set; }

        
        public decimal ItemPrice
        {
            get
            {
                return _ItemPrice;
            }
            set
            {
                _ItemPrice = value;
                // Any pending line-total division is cancelled, so a unit price set directly is
                // never divided by a later quantity.
                _NetPriceSet = false;
            }
        }

        public decimal NetPrice
        {
            get
            {
                // Line total is the unit price times Quantity, passed through AsCurrency. An unset
                // quantity counts as 1, so ItemPrice 2.5 with no quantity reads as a NetPrice of
                // 2.5.
                return (_ItemPrice * Quantity).AsCurrency();
            }
            set
            {
                // With no quantity yet, the total is parked in _ItemPrice and flagged so it can be
                // divided when Quantity arrives. For example, NetPrice = 10 and then Quantity = 4
                // leaves ItemPrice at 2.5 and NetPrice at 10.
                if (_Quantity == 0)
                {
                    _ItemPrice = value;
                    _NetPriceSet = true;
                }
                else
                {
                    // With a quantity already known, the unit price is derived at once: NetPrice 9
                    // over Quantity 2 stores 4.5, passed through AsCurrency.
                    _ItemPrice = (value / _Quantity).AsCurrency();
                    _NetPriceSet = false;
                }
            }
        }

        public decimal Quantity
        {
            get
            {
                // An unset quantity reads as 1, so this getter never returns 0. The sums and
                // products in the combine and scale methods therefore treat an unset count as one.
                return _Quantity == 0 ? 1 : _Quantity;
            }
            set
            {
                // Zero is stored as 1, so after any set _Quantity is nonzero.
                if (value == 0)
                {
                    _Quantity = 1;
                }
                else
                {
                    _Quantity = value;
                }

                // Completes a NetPrice set made before any quantity by turning the parked total
                // into a unit price. This division is not passed through AsCurrency.
                if (_NetPriceSet)
                {
                    _ItemPrice /= _Quantity;
                    _NetPriceSet = false;
                }
            }
        }

        public decimal ItemPercent { get; set; }

        public decimal TotalTax { get; set; }

        public string ExtraId { get; set; } = "";

        /// <summary>
        /// Child items nested under this one. The constructor gives each item its own empty list,
        /// but Clone shares it.
        /// </summary>
        public OrderItems itemModifiers { get; set; }

        public bool Reordered { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Name and Description start empty, and isMatchingItem reads empty values as wildcards
        /// when the item is used as a pattern.
        /// </summary>
        public OrderItem()
        {
            Type = TicketItemType.MenuItemType;
            Name = "";
            Description = "";
            itemModifiers = new OrderItems();
        }

        public override string ToString()
        {
            return String.Format(
                                 "Type: {0}, Index: {1}, ItemID: {2}, ExtraID: {3}, ParentItemId: {4}, ParentIndex: {5}, Name: '{6}', AltName: '{7}', Description: '{8}', ItemPrice: {9}, ItemPercent: {10}, Quantity: {11}, NetPrice: {12}, TotalTax: {13}",
                                 Type,
                                 index,
                                 ItemId,
                                 ExtraId,
                                 ParentItemId,
                                 ParentIndex,
                                 Name,
                                 AltName,
                                 Description,
                                 ItemPrice.ToCurrencyString(),
                                 ItemPercent.ToPercentString(),
                                 Quantity.ToQuantityString(),
                                 NetPrice.ToCurrencyString(),
                                 TotalTax.ToCurrencyString()
                               );
        }



        /// <summary>
        /// This item is the candidate and checkItem is the pattern. Every non-empty, non-zero
        /// pattern field must agree, and on a match the pattern's blank fields are filled from this
        /// item. The writes go into the checkItem object, so callers see the pattern completed with
        /// the matched values.
        /// </summary>
        public bool isMatchingItem(ref OrderItem checkItem, bool quantityMatch = true)
        {
            bool matched = true;

            if (checkItem.Type == TicketItemType.MenuItemType ||
                 checkItem.Type == TicketItemType.ServiceChargeItemType ||
                 checkItem.Type == TicketItemType.DiscountItemType ||
                 checkItem.Type == TicketItemType.ItemModifier)
            {


                if (checkItem.Type != Type)
                {
                    return false;
                }

                // Name and Description match by case-insensitive prefix, so a pattern Name "chick"
                // matches "Chicken Wrap". ItemId, when given, must be equal exactly.
                if (!String.IsNullOrEmpty(checkItem.Name))
                {
                    if (Name == null || !Name.ToLower().StartsWith(checkItem.Name.ToLower()))
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrEmpty(checkItem.Description))
                {
                    if (Description == null || !Description.ToLower().StartsWith(checkItem.Description.ToLower()))
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrWhiteSpace(checkItem.ItemId) && !(String.Equals(ItemId, checkItem.ItemId)))
                {
                    return false;
                }
                // A nonzero pattern price is checked. ItemPercent is checked only when the pattern
                // price is zero, so a priced pattern ignores percent.
                if (checkItem.ItemPrice != 0)
                {
                    if (ItemPrice != checkItem.ItemPrice)
                    {
                        return false;
                    }
                }
                else if (checkItem.ItemPercent != 0)
                {
                    if (ItemPercent != checkItem.ItemPercent)
                    {
                        return false;
                    }
                }
                // Quantity, line total and tax join the test only when quantityMatch is set.
                // ConsolidateItemList turns it off so that lines with different counts can pair.
                if (quantityMatch)
                {
                    // The raw quantity is tested, so a pattern with no quantity matches any count.
                    if (checkItem._Quantity != 0)
                    {
                        if (Quantity != checkItem.Quantity)
                        {
                            return false;
                        }
                    }
                    // The pattern's NetPrice is its price times its quantity, with an unset count
                    // read as 1. A pattern priced 5 with no count therefore has a NetPrice of 5
                    // and is held to a line total of 5.
                    if (checkItem.NetPrice != 0)
                    {
                        if (NetPrice != checkItem.NetPrice)
                        {
                            return false;
                        }
                    }
                    if (checkItem.TotalTax != 0)
                    {
                        if (TotalTax != checkItem.TotalTax)
                        {
                            return false;
                        }
                    }
                }

                /*  item matched so copy all values */

                if (String.IsNullOrEmpty(checkItem.Name))
                {
                    // From here on the item has matched, and each blank in the pattern takes this
                    // item's value.
                    checkItem.Name = Name;
                }
                if (String.IsNullOrEmpty(checkItem.Description))
                {
                    checkItem.Description = Description;
                }
                if (String.IsNullOrWhiteSpace(checkItem.ItemId))
                {
                    checkItem.ItemId = ItemId;
                }
                if (checkItem.ItemPrice == 0)
                {
                    checkItem.ItemPrice = ItemPrice;
                }
                if (checkItem.ItemPercent == 0)
                {
                    checkItem.ItemPercent = ItemPercent;
                }
                // Without quantityMatch the count is no part of the pattern and is left as it is.
                if (quantityMatch && checkItem._Quantity == 0)
                {
                    checkItem.Quantity = Quantity;
                }
                if (checkItem.NetPrice == 0)
                {
                    checkItem.NetPrice = NetPrice;
                }
                if (checkItem.TotalTax == 0)
                {
                    checkItem.TotalTax = TotalTax;
                }
            }
            else
            {
                // matched becomes false only here; every other failure returns directly.
                matched = false;
            }
            return matched;
        }

        /// <summary>
        /// The item test runs before the modifier-list test, so checkItem's blanks are filled even
        /// when the modifiers then fail to match. checkItem is passed by value, but the object it
        /// refers to is still changed.
        /// </summary>
        public bool MatchingItemAndIdentifiers(OrderItem checkItem, bool quantityMatch = true)
        {
            return isMatchingItem(ref checkItem, quantityMatch) && itemModifiers.MatchingItemIdentifiers(checkItem.itemModifiers);
        }

        /// <summary>
        /// Merges Source into this item only when Type, ItemId, ParentItemId, Name and ItemPrice
        /// are exactly equal (Name case-sensitively), ItemPercent is also equal when the price is
        /// zero, and both items have the same number of modifiers; otherwise it returns false. An
        /// unset quantity on either side counts as 1. For example, Burger ×2 with tax 0.40 plus
        /// Burger ×1 with tax 0.20 gives Burger ×3 with tax 0.60.
        /// </summary>
        public bool CombineItemAndIdentifiers(OrderItem Source)
        {
            if (Source.Type != Type)
            {
                return false;
            }
            if (Source.ItemId != ItemId || Source.ParentItemId != ParentItemId)
            {
                return false;
            }
            if (Source.Name != Name)
            {
                return false;
            }
            if (Source.ItemPrice != ItemPrice)
            {
                return false;
            }
            if (Source.ItemPrice == 0)
            {
                if (Source.ItemPercent != ItemPercent)
                {
                    return false;
                }
            }
            if (Source.itemModifiers.Count != itemModifiers.Count)
            {
                return false;
            }

            // Modifiers are combined first, then quantity and tax are added.
            itemModifiers.CombineItemIdentifiers(Source.itemModifiers);
            Quantity += Source.Quantity;
            TotalTax += Source.TotalTax;
            return true;
        }

        /// <summary>
        /// Divides quantity and tax by ParentQuantity here and down the whole modifier tree,
        /// turning per-line amounts into per-unit ones: a modifier with quantity 6 under a parent
        /// of 3 becomes 2. A ParentQuantity of 0 throws DivideByZeroException. The result is true
        /// whenever nothing throws, because no step of the recursion returns false.
        /// </summary>
        public bool ReduceItemAndIdentifiers(int ParentQuantity)
        {
            Quantity /= ParentQuantity;
            TotalTax /= ParentQuantity;
            return itemModifiers.ReduceItemIdentifiers(ParentQuantity);
        }
        /// <summary>
        /// Inverse of ReduceItemAndIdentifiers: it multiplies quantity and tax down the tree, so a
        /// modifier with 2 per unit under a parent of 3 becomes 6.
        /// </summary>
        public bool IncreaseItemAndIdentifiers(int ParentQuantity)
        {
            Quantity *= ParentQuantity;
            TotalTax *= ParentQuantity;
            return itemModifiers.IncreaseItemIdentifiers(ParentQuantity);
        }

        /// <summary>
        /// Returns this item followed by all its descendants in depth-first order, as the items
        /// themselves and not copies: A with children B (holding C) and D gives A, B, C, D. On the
        /// way, each visited item's ItemPrice is rewritten through AsCurrency, which also clears
        /// any pending NetPrice division.
        /// </summary>
        public OrderItems GetFlattenedItemModifiers()
        {
            OrderItems Flattened = new OrderItems();

            ItemPrice = ItemPrice.AsCurrency();

            Flattened.Add(this);

            foreach (OrderItem itemMod in itemModifiers)
            {
                OrderItems modList = itemMod.GetFlattenedItemModifiers();
                Flattened.AddRange(modList);
            }
            return Flattened;
        }

        /// <summary>
        /// Builds the anonymous object serialized for one order line. Percent and index become
        /// empty strings unless they are positive, and a null ParentItemId becomes an empty string,
        /// while a null ItemId stays null.
        /// </summary>
        public object AsJsonItem() => new
        {
            item_name = Name,
            item_price = ItemPrice.ToCurrencyString(),
            item_percent = ItemPercent > 0 ? ItemPercent.ToPercentString() : "",
            item_quantity = Quantity.ToQuantityString(),
            item_id = ItemId,
            extra_id = ExtraId,
            parent_item_id = ParentItemId ?? "",
            order_item_index = index > 0 ? Convert.ToString(index) : "",
            @type = Type.ToString(),
            custom_name = AltName,
            visible = Visible
        };

        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone and the original share one
            // itemModifiers list and the items in it.
            return this.MemberwiseClone();
        }

        #endregion ICloneable Members

        #region IEquatable Implementation

        /// <summary>
        /// Text fields compare case-insensitively here, while GetHashCode hashes lower-cased
        /// strings and only the modifier count, and AltName is not hashed.
        /// </summary>
        public bool Equals(OrderItem other)
        {
            // Fields are compared in this order, and the first difference returns false. Modifiers
            // are compared pairwise through SequenceEqual using this same Equals, so child order
            // matters, and an item whose own itemModifiers is null equals nothing.
            if (other == null)
            {
                return false;
            }
            else if (!String.Equals(Description?.ToLower(), other.Description?.ToLower()))
            {
                return false;
            }
            else if (!String.Equals(ExtraId?.ToLower(), other.ExtraId?.ToLower()))
            {
                return false;
            }
            else if (index != other.index)
            {
                return false;
            }
            else if (!String.Equals(ItemId?.ToLower(), other.ItemId?.ToLower()))
            {
                return false;
            }
            else if (itemModifiers == null || !itemModifiers.SequenceEqual(other.itemModifiers))
            {
                return false;
            }
            else if (ItemPercent != other.ItemPercent)
            {
                return false;
            }
            else if (ItemPrice != other.ItemPrice)
            {
                return false;
            }
            else if (!String.Equals(Name?.ToLower(), other.Name?.ToLower()))
            {
                return false;
            }
            else if (!String.Equals(AltName?.ToLower(), other.AltName?.ToLower()))
            {
                return false;
            }
            else if (NetPrice != other.NetPrice)
            {
                return false;
            }
            else if (ParentIndex != other.ParentIndex)
            {
                return false;
            }
            else if (Quantity != other.Quantity)
            {
                return false;
            }
            else if (Reordered != other.Reordered)
            {
                return false;
            }
            else if (TotalTax != other.TotalTax)
            {
                return false;
            }

            return Type == other.Type;
        }

        public override bool Equals(object obj)
        {
            // Any argument that is not an OrderItem becomes null through the as cast and compares
            // unequal.
            return Equals(obj as OrderItem);
        }

        public override int GetHashCode()
        {

            // Every hashed field is settable, so an item changed while it is stored in a hashed
            // collection can no longer be found by its old hash.
            var hashCode = 486079405;
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + index.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ItemId?.ToLower());
            hashCode = hashCode * -1521134295 + ParentIndex.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name?.ToLower());
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description?.ToLower());
            hashCode = hashCode * -1521134295 + ItemPrice.GetHashCode();
            hashCode = hashCode * -1521134295 + NetPrice.GetHashCode();
            hashCode = hashCode * -1521134295 + Quantity.GetHashCode();
            hashCode = hashCode * -1521134295 + ItemPercent.GetHashCode();
            hashCode = hashCode * -1521134295 + TotalTax.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ExtraId?.ToLower());
            hashCode = hashCode * -1521134295 + (itemModifiers?.Count ?? 0);
            hashCode = hashCode * -1521134295 + Reordered.GetHashCode();
            return hashCode;
        }
        #endregion IEquatable Implementation
    }
    
}
