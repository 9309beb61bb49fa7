/*
 * Builds the request object that Json.NET serializes and AlohaSocket sends to the remote Aloha
 * service. Each AlohaPlugin* method writes a function name into Function and fills only the
 * sections that function needs (Order, Comp, Item, Payment, Employee), leaving the other sections
 * as they were. The nested classes hold those sections, and ItemJson nests itself to carry
 * modifiers. A caller sets the object up with one of these methods, may then add modifiers to
 * Item, and passes it to SendAndReceive.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Plugins.Aloha
{
    public class AlohaPluginJsonObject
    {
        /// <summary>
        /// Names the remote operation; the values come from PluginConstants or from literals with
        /// the same text.
        /// </summary>
        [JsonProperty("Function")]
        public string Function { get; set; }

        [JsonProperty("TermId")]
        public int TermId { get; set; }

        /// <summary>
        /// Sections left unset stay null, and under Json.NET's default null handling they are
        /// written out as null rather than omitted.
        /// </summary>
        [JsonProperty("Order")]
        public OrderJson Order { get; set; }

        [JsonProperty("Comp")]
        public CompJson Comp { get; set; }

        [JsonProperty("Item")]
        public ItemJson Item { get; set; }

        [JsonProperty("Payment")]
        public PaymentJson Payment { get; set; }

        [JsonProperty("Employee")]
        public EmployeeJson Employee { get; set; }

        public void AlohaPluginTestConnection()
        {
            // Only Function is set, so on a fresh object TermId goes out as 0 and every section as
            // null.
            Function = PluginConstants.TestConnection;
        }

        public void AlohaPluginOpenCheck()
        {
            Function = PluginConstants.OpenCheck;
        }

        public void AlohaPluginCheckDetails(int termId, int checkId)
        {
            // The literal text equals PluginConstants.CheckDetails; the same holds for orderitems,
            // closecheck and createnewticket below.
            Function = "checkdetails";
            TermId = termId;
            Order = new OrderJson { CheckId = checkId };            
        }

        /// <summary>
        /// Setup methods replace only the sections they touch and never clear the others, so
        /// reusing one instance for a second call carries an earlier Comp, Item, Payment or
        /// Employee into the new request.
        /// </summary>
        public void AlohaPluginApplyComp(int termId, int checkId, int managerId, int compTypeId, decimal compAmount)
        {
            Function = PluginConstants.ApplyComp;
            TermId = termId;
            Order = new OrderJson { CheckId = checkId };
            Comp = new CompJson {ManagerId = managerId, CompTypeId = compTypeId, CompAmount = compAmount};
        }

        public void AlohaPluginAddItemToCheck(int termId, int checkId, int tableId, int orderModeId, int itemId, int index, decimal itemPrice, bool reorder)
        {
            Function = PluginConstants.AddItemToCheck;
            TermId = termId;
            Order = new OrderJson { CheckId = checkId, TableId = tableId, OrderModeId = orderModeId };
            // ItemName is sent as an empty string and ExtraId as 0. ModifierItems stays null until
            // AddModifierItem or AddSpecialMessageModifierItem is called on this new Item, so
            // those calls must come after this method, which would otherwise replace them.
            Item = new ItemJson { ItemId = itemId, Index = index, ItemPrice = itemPrice, ItemName = string.Empty, Reorder = reorder , ExtraId = 0};
        }

        public void AlohaPluginApplyPayment(int termId, int checkId, int tenderId, decimal tenderAmount, decimal tipAmount)
        {
            Function = PluginConstants.ApplyPayment;
            TermId = termId;
            Order = new OrderJson { CheckId = checkId };
            // The tip travels separately from TenderAmount, and both are decimals, so an amount
            // like 12.50 keeps its cents exactly.
            Payment = new PaymentJson { TenderId = tenderId, TenderAmount = tenderAmount, TipAmount = tipAmount };
        }

        public void AlohaPluginLogin(int termId, int jobCodeId, int employeeId)
        {
            Function = PluginConstants.Login;
            TermId = termId;
            Employee = new EmployeeJson { JobCodeId = jobCodeId, EmployeeId = employeeId };
        }

        public void AlohaPluginLogout(int termId)
        {
            Function = PluginConstants.Logout;
            TermId = termId;
        }

        public void AlohaPluginOrderItems(int termId, int checkId, int tableId, int orderModeId)
        {
            Function = "orderitems";
            TermId = termId;
            Order = new OrderJson { CheckId = checkId, TableId = tableId, OrderModeId = orderModeId };
        }

        public void AlohaPluginCloseCheck(int termId, int checkId)
        {
            Function = "closecheck";
            TermId = termId;
            Order = new OrderJson { CheckId = checkId};
        }

        public void AlohaPluginCreateNewTicket(int termId, int employeeId, int tableId, int checkId)
        {
            Function = "createnewticket";
            TermId = termId;
            // Unlike the other check functions, this one sends a table and check with no order
            // mode (OrderModeId 0), plus an employee with no job code (JobCodeId 0).
            Order = new OrderJson { TableId = tableId, CheckId = checkId};
            Employee = new EmployeeJson {EmployeeId = employeeId};
        }
    }


    public class OrderJson
    {
        [JsonProperty("TableId")]
        public int TableId { get; set; }

        [JsonProperty("CheckId")]
        public int CheckId { get; set; }

        [JsonProperty("OrderModeId")]
        public int OrderModeId { get; set; }
    }

    public class CompJson
    {
        [JsonProperty("ManagerId")]
        public int ManagerId { get; set; }

        [JsonProperty("CompTypeId")]
        public int CompTypeId { get; set; }

        [JsonProperty("CompAmount")]
        public decimal CompAmount { get; set; }
    }

    public class ItemJson
    {
        [JsonProperty("Index")]
        public int Index { get; set; }

        [JsonProperty("ItemId")]
        public int ItemId { get; set; }

        [JsonProperty("ItemPrice")]
        public decimal ItemPrice { get; set; }

        [JsonProperty("ItemName")]
        public string ItemName { get; set; }

        [JsonProperty("Reorder")]
        public bool Reorder { get; set; }

        [JsonProperty("ExtraId")]
        public int ExtraId { get; set; }

        /// <summary>
        /// Nested entries have the same shape as the parent item; Json.NET writes null here when no
        /// modifier was added.
        /// </summary>
        [JsonProperty("ModifierItems")]
        public List<ItemJson> ModifierItems { get; set; }

        public void AddModifierItem(int index, int itemId, decimal itemPrice, int extraId)
        {
            // The list is created lazily, so an item without modifiers serializes ModifierItems as
            // null rather than as an empty array.
            if (ModifierItems == null)
                ModifierItems = new List<ItemJson>();

            // Priced modifiers are always flagged Reorder = true and carry an empty name.
            ModifierItems.Add(new ItemJson { Index = index, ItemId = itemId, ItemPrice = itemPrice, ItemName = string.Empty, ExtraId = extraId, Reorder = true});
        }

        public void AddSpecialMessageModifierItem(int index, string itemName)
        {
            if (ModifierItems == null)
                ModifierItems = new List<ItemJson>();

            // A free-text modifier sets only Index and ItemName, so ItemId, ItemPrice and ExtraId
            // go out as 0 and Reorder as false.
            ModifierItems.Add(new ItemJson { Index = index, ItemName = itemName });
        }
    }

    public class PaymentJson
    {
        [JsonProperty("TenderId")]
        public int TenderId { get; set; }

        [JsonProperty("TenderAmount")]
        public decimal TenderAmount { get; set; }
        
        [JsonProperty("TipAmount")]
        public decimal TipAmount { get; set; }
    }

    public class EmployeeJson
    {
        [JsonProperty("JobCodeId")]
        public int JobCodeId { get; set; }

        [JsonProperty("EmployeeId")]
        public int EmployeeId { get; set; }
    }


    public class SettingsJson
    {
        [JsonProperty("VenueId")]
        public string VenueId { get; set; }

        [JsonProperty("ECTenderId")]
        public int ECTenderId { get; set; }

        [JsonProperty("ECFeeItemId")]
        public int ECFeeItemId { get; set; }

        [JsonProperty("ECPatronNameItemId")]
        public int ECPatronNameItemId { get; set; }

        [JsonProperty("ECCategoryId")]
        public int ECCategoryId { get; set; }
    }
}
