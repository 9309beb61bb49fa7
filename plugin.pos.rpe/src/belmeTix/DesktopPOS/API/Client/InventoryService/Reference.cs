namespace belmeTix.DesktopPOS.API.Client.InventoryService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ItemType", Namespace = "http://belmeTix.com/DesktopPOS/General/DataContracts/2009/10/26")]
    public enum ItemType : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MixNMatchDiscountAmount = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kit = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Choice = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModifierGroup = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MixNMatchBulkPrice = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MixNMatchDiscountPercent = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Coupon = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GiftCard = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GiftCardFree = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Voucher = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VoucherFree = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Donation = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pizza = 13,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27", ConfigurationName = "InventoryService.InventoryService")]
    public interface InventoryService {

        [System.ServiceModel.OperationContractAttribute(Action = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetItemList", ReplyAction = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetItemListResponse")]
        System.Collections.Generic.List<InventoryItem> GetItemList();

        [System.ServiceModel.OperationContractAttribute(Action = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetItemListExtended", ReplyAction = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetItemListExtendedResponse")]
        System.Collections.Generic.List<InventoryItem> GetItemListExtended(Context context);

        /// <summary>
        /// Searches for an item based on its itemnumber
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetItem", ReplyAction = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetItemResponse")]
        InventoryItem GetItem(Context context, string itemNumber);

        /// <summary>
        /// Returns a list of Modifier groups
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetModifierGroupsForItem", ReplyAction = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetModifierGroupsForItemResponse")]
        System.Collections.Generic.List<ModifierGroup> GetModifierGroupsForItem(Context context, string itemNumber);

        [System.ServiceModel.OperationContractAttribute(Action = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetIndividualModifiers", ReplyAction = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetIndividualModifiersResponse")]
        System.Collections.Generic.List<ModifierItem> GetIndividualModifiers(Context context, string itemNumber);

        [System.ServiceModel.OperationContractAttribute(Action = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetModifierItemsForModifierGroup", ReplyAction = "http://belmeTix.com/DesktopPOS/InventoryService/ServiceContracts/2010/07/27/Inven" +
            "toryService/GetModifierItemsForModifierGroupResponse")]
        System.Collections.Generic.List<ModifierItem> GetModifierItemsForModifierGroup(Context context, string itemNumber);
    }
}
