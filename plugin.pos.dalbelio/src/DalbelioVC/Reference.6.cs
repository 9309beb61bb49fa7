namespace Plugins.DalbelioVC {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="AreaSetCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="AreaSet")]
    public class AreaSetCollection : System.Collections.Generic.List<AreaSet> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CashDrawerTransactionCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="CashDrawerTransaction")]
    public class CashDrawerTransactionCollection : System.Collections.Generic.List<CashDrawerTransaction> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CategoryCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Category")]
    public class CategoryCollection : System.Collections.Generic.List<Category> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CategorySetCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="CategorySet")]
    public class CategorySetCollection : System.Collections.Generic.List<CategorySet> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ChoiceCategoryCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="ChoiceCategory")]
    public class ChoiceCategoryCollection : System.Collections.Generic.List<ChoiceCategory> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ChoiceCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Choice")]
    public class ChoiceCollection : System.Collections.Generic.List<Choice> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CourseCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Course")]
    public class CourseCollection : System.Collections.Generic.List<Course> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CoverCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Cover")]
    public class CoverCollection : System.Collections.Generic.List<Cover> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="DataProviderDescriptionCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="DataProviderDescription")]
    public class DataProviderDescriptionCollection : System.Collections.Generic.List<DataProviderDescription> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="DiscountCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Discount")]
    public class DiscountCollection : System.Collections.Generic.List<Discount> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="DwPropertyBaseCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="DwProperty")]
    public class DwPropertyBaseCollection : System.Collections.Generic.List<DwProperty> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ItemGroupCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="ItemGroup")]
    public class ItemGroupCollection : System.Collections.Generic.List<ItemGroup> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="JobCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Job")]
    public class JobCollection : System.Collections.Generic.List<Job> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="KeyPairCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="KeyPair")]
    public class KeyPairCollection : System.Collections.Generic.List<KeyPair> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="LoggableEventCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="LoggableEvent")]
    public class LoggableEventCollection : System.Collections.Generic.List<LoggableEvent> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="LoggableEventDefinitionCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="LoggableEventDefinition")]
    public class LoggableEventDefinitionCollection : System.Collections.Generic.List<LoggableEventDefinition> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MembershipCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Membership")]
    public class MembershipCollection : System.Collections.Generic.List<Membership> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MenuItemCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="MenuItem")]
    public class MenuItemCollection : System.Collections.Generic.List<MenuItem> {
        
        public MenuItemCollection() {
        }
        
        public MenuItemCollection(System.Collections.Generic.IEnumerable<MenuItem> collection) : base(collection) {
        }
        
        public static implicit operator MenuItemCollection(MenuItem[] items) {
            return new MenuItemCollection(items);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MessageCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Message")]
    public class MessageCollection : System.Collections.Generic.List<Message> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ParameterValueCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="ParameterValue")]
    public class ParameterValueCollection : System.Collections.Generic.List<ParameterValue> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PaymentCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Payment")]
    public class PaymentCollection : System.Collections.Generic.List<Payment> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PreferenceCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Preference")]
    public class PreferenceCollection : System.Collections.Generic.List<Preference> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PrintQueueSettingsCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="PrintQueueSettings")]
    public class PrintQueueSettingsCollection : System.Collections.Generic.List<PrintQueueSettings> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="RelatedColumnsCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="RelatedColumns")]
    public class RelatedColumnsCollection : System.Collections.Generic.List<RelatedColumns> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="RevenueCenterCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="RevenueCenter")]
    public class RevenueCenterCollection : System.Collections.Generic.List<RevenueCenter> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="RevenueClassCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="RevenueClass")]
    public class RevenueClassCollection : System.Collections.Generic.List<RevenueClass> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ShiftCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Shift")]
    public class ShiftCollection : System.Collections.Generic.List<Shift> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SqlDataProviderRelationCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="SqlDataProviderRelation")]
    public class SqlDataProviderRelationCollection : System.Collections.Generic.List<SqlDataProviderRelation> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SqlParameterMappingCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="SqlParameterMapping")]
    public class SqlParameterMappingCollection : System.Collections.Generic.List<SqlParameterMapping> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SqlParameterTargetCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="SqlParameterTarget")]
    public class SqlParameterTargetCollection : System.Collections.Generic.List<SqlParameterTarget> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SqlStatementCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="SqlStatement")]
    public class SqlStatementCollection : System.Collections.Generic.List<SqlStatement> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SqlStatementParameterCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="SqlStatementParameter")]
    public class SqlStatementParameterCollection : System.Collections.Generic.List<SqlStatementParameter> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SurchargeCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Surcharge")]
    public class SurchargeCollection : System.Collections.Generic.List<Surcharge> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TableAreaCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="TableArea")]
    public class TableAreaCollection : System.Collections.Generic.List<TableArea> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TableCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Table")]
    public class TableCollection : System.Collections.Generic.List<Table> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TaxCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Tax")]
    public class TaxCollection : System.Collections.Generic.List<Tax> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TaxTableEntryCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="TaxTableEntry")]
    public class TaxTableEntryCollection : System.Collections.Generic.List<TaxTableEntry> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TenderTypeCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="TenderType")]
    public class TenderTypeCollection : System.Collections.Generic.List<TenderType> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TicketCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="Ticket")]
    public class TicketCollection : System.Collections.Generic.List<Ticket> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TicketStatusCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="TicketStatus")]
    public class TicketStatusCollection : System.Collections.Generic.List<TicketStatus> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="UserCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="User")]
    public class UserCollection : System.Collections.Generic.List<User> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="VoidReasonCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio", ItemName="VoidReason")]
    public class VoidReasonCollection : System.Collections.Generic.List<VoidReason> {
        
        public VoidReasonCollection() {
        }
        
        public VoidReasonCollection(System.Collections.Generic.IEnumerable<VoidReason> collection) : base(collection) {
        }
        
        public static implicit operator VoidReasonCollection(VoidReason[] items) {
            return new VoidReasonCollection(items);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="wsDiscountCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01", ItemName="wsDiscount")]
    public class wsDiscountCollection : System.Collections.Generic.List<wsDiscount> {
        
        public wsDiscountCollection() {
        }
        
        public wsDiscountCollection(System.Collections.Generic.IEnumerable<wsDiscount> collection) : base(collection) {
        }
        
        public static implicit operator wsDiscountCollection(wsDiscount[] items) {
            return new wsDiscountCollection(items);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="wsMenuItemCollection", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01", ItemName="wsMenuItem")]
    public class wsMenuItemCollection : System.Collections.Generic.List<wsMenuItem> {
        
        public wsMenuItemCollection() {
        }
        
        public wsMenuItemCollection(System.Collections.Generic.IEnumerable<wsMenuItem> collection) : base(collection) {
        }
        
        public static implicit operator wsMenuItemCollection(wsMenuItem[] items) {
            return new wsMenuItemCollection(items);
        }
    }
}
