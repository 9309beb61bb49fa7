using MiveZo.Core;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NLog;
namespace Plugins.DalbelioVC
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "PrintQueueSettings", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [SerializableAttribute()]
    public class PrintQueueSettings : DataObject
    {
        
        [OptionalFieldAttribute()]
        private bool ActiveField;
        
        [OptionalFieldAttribute()]
        private string ActualNameField;
        
        [OptionalFieldAttribute()]
        private string AdoptionAddressField;
        
        [OptionalFieldAttribute()]
        private string AdoptionMachineField;
        
        [OptionalFieldAttribute()]
        private bool CutBetweenField;
        
        [OptionalFieldAttribute()]
        private int FailoverPrinterIdField;
        
        [OptionalFieldAttribute()]
        private string IdField;
        
        [OptionalFieldAttribute()]
        private bool IndicateMultiPrintField;
        
        [OptionalFieldAttribute()]
        private bool IsAdoptedField;
        
        [OptionalFieldAttribute()]
        private bool IsLockedField;
        
        [OptionalFieldAttribute()]
        private int ItemPaddingLengthField;
        
        [OptionalFieldAttribute()]
        private bool KPrintTicketIDsField;
        
        [OptionalFieldAttribute()]
        private string NameField;
        
        [OptionalFieldAttribute()]
        private bool PadItemField;
        
        [OptionalFieldAttribute()]
        private bool PrintBarcodeField;
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.CustomerInfoLevel PrintCustomerInfoLevelField;
        
        [OptionalFieldAttribute()]
        private bool PrintFootersField;
        
        [OptionalFieldAttribute()]
        private bool PrintGuestCountField;
        
        [OptionalFieldAttribute()]
        private bool PrintHeadersField;
        
        [OptionalFieldAttribute()]
        private bool PrintIndividualSlipsPerLineItemField;
        
        [OptionalFieldAttribute()]
        private bool PrintNofNField;
        
        [OptionalFieldAttribute()]
        private bool PrintSeatPositionField;
        
        [OptionalFieldAttribute()]
        private bool PrintVoidsField;
        
        [OptionalFieldAttribute()]
        private bool PrintsToLocalReceiptPrinterField;
        
        [OptionalFieldAttribute()]
        private bool RollupChoicesField;
        
        [OptionalFieldAttribute()]
        private bool RollupQtyField;
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.PrintQueueSectionSeparatorSettings SectionSeparatorField;
        
        [OptionalFieldAttribute()]
        private bool SeparatorsInRedField;
        
        [OptionalFieldAttribute()]
        private bool ShowSectionNameField;
        
        [OptionalFieldAttribute()]
        private bool SmallFontField;
        
        [OptionalFieldAttribute()]
        private string SortField;
        
        [OptionalFieldAttribute()]
        private bool UseAlternateKPrintField;
        
        [OptionalFieldAttribute()]
        private int WidthField;
        
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return this.ActiveField;
            }
            set
            {
                if ((this.ActiveField.Equals(value) != true))
                {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ActualName
        {
            get
            {
                return this.ActualNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ActualNameField, value) != true))
                {
                    this.ActualNameField = value;
                    this.RaisePropertyChanged("ActualName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string AdoptionAddress
        {
            get
            {
                return this.AdoptionAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AdoptionAddressField, value) != true))
                {
                    this.AdoptionAddressField = value;
                    this.RaisePropertyChanged("AdoptionAddress");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string AdoptionMachine
        {
            get
            {
                return this.AdoptionMachineField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AdoptionMachineField, value) != true))
                {
                    this.AdoptionMachineField = value;
                    this.RaisePropertyChanged("AdoptionMachine");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool CutBetween
        {
            get
            {
                return this.CutBetweenField;
            }
            set
            {
                if ((this.CutBetweenField.Equals(value) != true))
                {
                    this.CutBetweenField = value;
                    this.RaisePropertyChanged("CutBetween");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int FailoverPrinterId
        {
            get
            {
                return this.FailoverPrinterIdField;
            }
            set
            {
                if ((this.FailoverPrinterIdField.Equals(value) != true))
                {
                    this.FailoverPrinterIdField = value;
                    this.RaisePropertyChanged("FailoverPrinterId");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdField, value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IndicateMultiPrint
        {
            get
            {
                return this.IndicateMultiPrintField;
            }
            set
            {
                if ((this.IndicateMultiPrintField.Equals(value) != true))
                {
                    this.IndicateMultiPrintField = value;
                    this.RaisePropertyChanged("IndicateMultiPrint");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsAdopted
        {
            get
            {
                return this.IsAdoptedField;
            }
            set
            {
                if ((this.IsAdoptedField.Equals(value) != true))
                {
                    this.IsAdoptedField = value;
                    this.RaisePropertyChanged("IsAdopted");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsLocked
        {
            get
            {
                return this.IsLockedField;
            }
            set
            {
                if ((this.IsLockedField.Equals(value) != true))
                {
                    this.IsLockedField = value;
                    this.RaisePropertyChanged("IsLocked");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int ItemPaddingLength
        {
            get
            {
                return this.ItemPaddingLengthField;
            }
            set
            {
                if ((this.ItemPaddingLengthField.Equals(value) != true))
                {
                    this.ItemPaddingLengthField = value;
                    this.RaisePropertyChanged("ItemPaddingLength");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool KPrintTicketIDs
        {
            get
            {
                return this.KPrintTicketIDsField;
            }
            set
            {
                if ((this.KPrintTicketIDsField.Equals(value) != true))
                {
                    this.KPrintTicketIDsField = value;
                    this.RaisePropertyChanged("KPrintTicketIDs");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PadItem
        {
            get
            {
                return this.PadItemField;
            }
            set
            {
                if ((this.PadItemField.Equals(value) != true))
                {
                    this.PadItemField = value;
                    this.RaisePropertyChanged("PadItem");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintBarcode
        {
            get
            {
                return this.PrintBarcodeField;
            }
            set
            {
                if ((this.PrintBarcodeField.Equals(value) != true))
                {
                    this.PrintBarcodeField = value;
                    this.RaisePropertyChanged("PrintBarcode");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.CustomerInfoLevel PrintCustomerInfoLevel
        {
            get
            {
                return this.PrintCustomerInfoLevelField;
            }
            set
            {
                if ((this.PrintCustomerInfoLevelField.Equals(value) != true))
                {
                    this.PrintCustomerInfoLevelField = value;
                    this.RaisePropertyChanged("PrintCustomerInfoLevel");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintFooters
        {
            get
            {
                return this.PrintFootersField;
            }
            set
            {
                if ((this.PrintFootersField.Equals(value) != true))
                {
                    this.PrintFootersField = value;
                    this.RaisePropertyChanged("PrintFooters");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintGuestCount
        {
            get
            {
                return this.PrintGuestCountField;
            }
            set
            {
                if ((this.PrintGuestCountField.Equals(value) != true))
                {
                    this.PrintGuestCountField = value;
                    this.RaisePropertyChanged("PrintGuestCount");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintHeaders
        {
            get
            {
                return this.PrintHeadersField;
            }
            set
            {
                if ((this.PrintHeadersField.Equals(value) != true))
                {
                    this.PrintHeadersField = value;
                    this.RaisePropertyChanged("PrintHeaders");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintIndividualSlipsPerLineItem
        {
            get
            {
                return this.PrintIndividualSlipsPerLineItemField;
            }
            set
            {
                if ((this.PrintIndividualSlipsPerLineItemField.Equals(value) != true))
                {
                    this.PrintIndividualSlipsPerLineItemField = value;
                    this.RaisePropertyChanged("PrintIndividualSlipsPerLineItem");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintNofN
        {
            get
            {
                return this.PrintNofNField;
            }
            set
            {
                if ((this.PrintNofNField.Equals(value) != true))
                {
                    this.PrintNofNField = value;
                    this.RaisePropertyChanged("PrintNofN");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintSeatPosition
        {
            get
            {
                return this.PrintSeatPositionField;
            }
            set
            {
                if ((this.PrintSeatPositionField.Equals(value) != true))
                {
                    this.PrintSeatPositionField = value;
                    this.RaisePropertyChanged("PrintSeatPosition");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintVoids
        {
            get
            {
                return this.PrintVoidsField;
            }
            set
            {
                if ((this.PrintVoidsField.Equals(value) != true))
                {
                    this.PrintVoidsField = value;
                    this.RaisePropertyChanged("PrintVoids");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintsToLocalReceiptPrinter
        {
            get
            {
                return this.PrintsToLocalReceiptPrinterField;
            }
            set
            {
                if ((this.PrintsToLocalReceiptPrinterField.Equals(value) != true))
                {
                    this.PrintsToLocalReceiptPrinterField = value;
                    this.RaisePropertyChanged("PrintsToLocalReceiptPrinter");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool RollupChoices
        {
            get
            {
                return this.RollupChoicesField;
            }
            set
            {
                if ((this.RollupChoicesField.Equals(value) != true))
                {
                    this.RollupChoicesField = value;
                    this.RaisePropertyChanged("RollupChoices");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool RollupQty
        {
            get
            {
                return this.RollupQtyField;
            }
            set
            {
                if ((this.RollupQtyField.Equals(value) != true))
                {
                    this.RollupQtyField = value;
                    this.RaisePropertyChanged("RollupQty");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.PrintQueueSectionSeparatorSettings SectionSeparator
        {
            get
            {
                return this.SectionSeparatorField;
            }
            set
            {
                if ((this.SectionSeparatorField.Equals(value) != true))
                {
                    this.SectionSeparatorField = value;
                    this.RaisePropertyChanged("SectionSeparator");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool SeparatorsInRed
        {
            get
            {
                return this.SeparatorsInRedField;
            }
            set
            {
                if ((this.SeparatorsInRedField.Equals(value) != true))
                {
                    this.SeparatorsInRedField = value;
                    this.RaisePropertyChanged("SeparatorsInRed");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool ShowSectionName
        {
            get
            {
                return this.ShowSectionNameField;
            }
            set
            {
                if ((this.ShowSectionNameField.Equals(value) != true))
                {
                    this.ShowSectionNameField = value;
                    this.RaisePropertyChanged("ShowSectionName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool SmallFont
        {
            get
            {
                return this.SmallFontField;
            }
            set
            {
                if ((this.SmallFontField.Equals(value) != true))
                {
                    this.SmallFontField = value;
                    this.RaisePropertyChanged("SmallFont");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Sort
        {
            get
            {
                return this.SortField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SortField, value) != true))
                {
                    this.SortField = value;
                    this.RaisePropertyChanged("Sort");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool UseAlternateKPrint
        {
            get
            {
                return this.UseAlternateKPrintField;
            }
            set
            {
                if ((this.UseAlternateKPrintField.Equals(value) != true))
                {
                    this.UseAlternateKPrintField = value;
                    this.RaisePropertyChanged("UseAlternateKPrint");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int Width
        {
            get
            {
                return this.WidthField;
            }
            set
            {
                if ((this.WidthField.Equals(value) != true))
                {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "CourseGroup", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [SerializableAttribute()]
    public class CourseGroup : DataObject
    {
        
        [OptionalFieldAttribute()]
        private bool ActiveField;
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.CourseCollection CoursesField;
        
        [OptionalFieldAttribute()]
        private string IDField;
        
        [OptionalFieldAttribute()]
        private bool IsMagicField;
        
        [OptionalFieldAttribute()]
        private string NameField;
        
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return this.ActiveField;
            }
            set
            {
                if ((this.ActiveField.Equals(value) != true))
                {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.CourseCollection Courses
        {
            get
            {
                return this.CoursesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CoursesField, value) != true))
                {
                    this.CoursesField = value;
                    this.RaisePropertyChanged("Courses");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IDField, value) != true))
                {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsMagic
        {
            get
            {
                return this.IsMagicField;
            }
            set
            {
                if ((this.IsMagicField.Equals(value) != true))
                {
                    this.IsMagicField = value;
                    this.RaisePropertyChanged("IsMagic");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "TableArea", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [SerializableAttribute()]
    public class TableArea : DataObject
    {
        
        [OptionalFieldAttribute()]
        private bool ActiveField;
        
        [OptionalFieldAttribute()]
        private bool AlwaysRenameOnCollisionField;
        
        [OptionalFieldAttribute()]
        private string AreaNameField;
        
        [OptionalFieldAttribute()]
        private decimal AutoGratuityRateField;
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.SectionNameBehavior CustomerBehaviorField;
        
        [OptionalFieldAttribute()]
        private bool HasTablesField;
        
        [OptionalFieldAttribute()]
        private string IDField;
        
        [OptionalFieldAttribute()]
        private bool ManualGratuityField;
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.SectionNameBehavior NameBehaviorField;
        
        [OptionalFieldAttribute()]
        private int OrdinalField;
        
        [OptionalFieldAttribute()]
        private bool PrintCCPreauthWithDeliveryField;
        
        [OptionalFieldAttribute()]
        private bool PrintsInRedField;
        
        [OptionalFieldAttribute()]
        private int PromiseTimeOffsetField;
        
        [OptionalFieldAttribute()]
        private bool RequireTicketHeadcountField;
        
        [OptionalFieldAttribute()]
        private int RevenueCenterIDField;
        
        [OptionalFieldAttribute()]
        private string SectionFooterLine1Field;
        
        [OptionalFieldAttribute()]
        private string SectionFooterLine2Field;
        
        [OptionalFieldAttribute()]
        private string SectionHeaderLine1Field;
        
        [OptionalFieldAttribute()]
        private string SectionHeaderLine2Field;
        
        [OptionalFieldAttribute()]
        private bool SetAvailableAutomaticallyField;
        
        [OptionalFieldAttribute()]
        private int SetToAvailableTimeField;
        
        [OptionalFieldAttribute()]
        private bool SnapToGridField;
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.TableCollection TablesField;
        
        [OptionalFieldAttribute()]
        private bool UpdateExpectedTimeOnCommitField;
        
        [OptionalFieldAttribute()]
        private bool UseDirtyStatusField;
        
        [OptionalFieldAttribute()]
        private bool UsesPromiseTimeField;
        
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return this.ActiveField;
            }
            set
            {
                if ((this.ActiveField.Equals(value) != true))
                {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool AlwaysRenameOnCollision
        {
            get
            {
                return this.AlwaysRenameOnCollisionField;
            }
            set
            {
                if ((this.AlwaysRenameOnCollisionField.Equals(value) != true))
                {
                    this.AlwaysRenameOnCollisionField = value;
                    this.RaisePropertyChanged("AlwaysRenameOnCollision");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string AreaName
        {
            get
            {
                return this.AreaNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AreaNameField, value) != true))
                {
                    this.AreaNameField = value;
                    this.RaisePropertyChanged("AreaName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public decimal AutoGratuityRate
        {
            get
            {
                return this.AutoGratuityRateField;
            }
            set
            {
                if ((this.AutoGratuityRateField.Equals(value) != true))
                {
                    this.AutoGratuityRateField = value;
                    this.RaisePropertyChanged("AutoGratuityRate");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.SectionNameBehavior CustomerBehavior
        {
            get
            {
                return this.CustomerBehaviorField;
            }
            set
            {
                if ((this.CustomerBehaviorField.Equals(value) != true))
                {
                    this.CustomerBehaviorField = value;
                    this.RaisePropertyChanged("CustomerBehavior");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool HasTables
        {
            get
            {
                return this.HasTablesField;
            }
            set
            {
                if ((this.HasTablesField.Equals(value) != true))
                {
                    this.HasTablesField = value;
                    this.RaisePropertyChanged("HasTables");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IDField, value) != true))
                {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool ManualGratuity
        {
            get
            {
                return this.ManualGratuityField;
            }
            set
            {
                if ((this.ManualGratuityField.Equals(value) != true))
                {
                    this.ManualGratuityField = value;
                    this.RaisePropertyChanged("ManualGratuity");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.SectionNameBehavior NameBehavior
        {
            get
            {
                return this.NameBehaviorField;
            }
            set
            {
                if ((this.NameBehaviorField.Equals(value) != true))
                {
                    this.NameBehaviorField = value;
                    this.RaisePropertyChanged("NameBehavior");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int Ordinal
        {
            get
            {
                return this.OrdinalField;
            }
            set
            {
                if ((this.OrdinalField.Equals(value) != true))
                {
                    this.OrdinalField = value;
                    this.RaisePropertyChanged("Ordinal");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintCCPreauthWithDelivery
        {
            get
            {
                return this.PrintCCPreauthWithDeliveryField;
            }
            set
            {
                if ((this.PrintCCPreauthWithDeliveryField.Equals(value) != true))
                {
                    this.PrintCCPreauthWithDeliveryField = value;
                    this.RaisePropertyChanged("PrintCCPreauthWithDelivery");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool PrintsInRed
        {
            get
            {
                return this.PrintsInRedField;
            }
            set
            {
                if ((this.PrintsInRedField.Equals(value) != true))
                {
                    this.PrintsInRedField = value;
                    this.RaisePropertyChanged("PrintsInRed");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int PromiseTimeOffset
        {
            get
            {
                return this.PromiseTimeOffsetField;
            }
            set
            {
                if ((this.PromiseTimeOffsetField.Equals(value) != true))
                {
                    this.PromiseTimeOffsetField = value;
                    this.RaisePropertyChanged("PromiseTimeOffset");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool RequireTicketHeadcount
        {
            get
            {
                return this.RequireTicketHeadcountField;
            }
            set
            {
                if ((this.RequireTicketHeadcountField.Equals(value) != true))
                {
                    this.RequireTicketHeadcountField = value;
                    this.RaisePropertyChanged("RequireTicketHeadcount");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int RevenueCenterID
        {
            get
            {
                return this.RevenueCenterIDField;
            }
            set
            {
                if ((this.RevenueCenterIDField.Equals(value) != true))
                {
                    this.RevenueCenterIDField = value;
                    this.RaisePropertyChanged("RevenueCenterID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SectionFooterLine1
        {
            get
            {
                return this.SectionFooterLine1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.SectionFooterLine1Field, value) != true))
                {
                    this.SectionFooterLine1Field = value;
                    this.RaisePropertyChanged("SectionFooterLine1");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SectionFooterLine2
        {
            get
            {
                return this.SectionFooterLine2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.SectionFooterLine2Field, value) != true))
                {
                    this.SectionFooterLine2Field = value;
                    this.RaisePropertyChanged("SectionFooterLine2");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SectionHeaderLine1
        {
            get
            {
                return this.SectionHeaderLine1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.SectionHeaderLine1Field, value) != true))
                {
                    this.SectionHeaderLine1Field = value;
                    this.RaisePropertyChanged("SectionHeaderLine1");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SectionHeaderLine2
        {
            get
            {
                return this.SectionHeaderLine2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.SectionHeaderLine2Field, value) != true))
                {
                    this.SectionHeaderLine2Field = value;
                    this.RaisePropertyChanged("SectionHeaderLine2");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool SetAvailableAutomatically
        {
            get
            {
                return this.SetAvailableAutomaticallyField;
            }
            set
            {
                if ((this.SetAvailableAutomaticallyField.Equals(value) != true))
                {
                    this.SetAvailableAutomaticallyField = value;
                    this.RaisePropertyChanged("SetAvailableAutomatically");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int SetToAvailableTime
        {
            get
            {
                return this.SetToAvailableTimeField;
            }
            set
            {
                if ((this.SetToAvailableTimeField.Equals(value) != true))
                {
                    this.SetToAvailableTimeField = value;
                    this.RaisePropertyChanged("SetToAvailableTime");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool SnapToGrid
        {
            get
            {
                return this.SnapToGridField;
            }
            set
            {
                if ((this.SnapToGridField.Equals(value) != true))
                {
                    this.SnapToGridField = value;
                    this.RaisePropertyChanged("SnapToGrid");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.TableCollection Tables
        {
            get
            {
                return this.TablesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TablesField, value) != true))
                {
                    this.TablesField = value;
                    this.RaisePropertyChanged("Tables");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool UpdateExpectedTimeOnCommit
        {
            get
            {
                return this.UpdateExpectedTimeOnCommitField;
            }
            set
            {
                if ((this.UpdateExpectedTimeOnCommitField.Equals(value) != true))
                {
                    this.UpdateExpectedTimeOnCommitField = value;
                    this.RaisePropertyChanged("UpdateExpectedTimeOnCommit");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool UseDirtyStatus
        {
            get
            {
                return this.UseDirtyStatusField;
            }
            set
            {
                if ((this.UseDirtyStatusField.Equals(value) != true))
                {
                    this.UseDirtyStatusField = value;
                    this.RaisePropertyChanged("UseDirtyStatus");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool UsesPromiseTime
        {
            get
            {
                return this.UsesPromiseTimeField;
            }
            set
            {
                if ((this.UsesPromiseTimeField.Equals(value) != true))
                {
                    this.UsesPromiseTimeField = value;
                    this.RaisePropertyChanged("UsesPromiseTime");
                }
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "TaxTable", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [SerializableAttribute()]
    public class TaxTable : DataObject
    {
        
        [OptionalFieldAttribute()]
        private Plugins.DalbelioVC.TaxTableEntryCollection EntriesField;
        
        [OptionalFieldAttribute()]
        private string NameField;
        
        [DataMemberAttribute()]
        public Plugins.DalbelioVC.TaxTableEntryCollection Entries
        {
            get
            {
                return this.EntriesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EntriesField, value) != true))
                {
                    this.EntriesField = value;
                    this.RaisePropertyChanged("Entries");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "TaxTableEntry", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [SerializableAttribute()]
    public class TaxTableEntry : DataObject
    {
        
        [OptionalFieldAttribute()]
        private decimal EndPointField;
        
        [OptionalFieldAttribute()]
        private decimal StartPointField;
        
        [OptionalFieldAttribute()]
        private decimal TaxAmountField;
        
        [DataMemberAttribute()]
        public decimal EndPoint
        {
            get
            {
                return this.EndPointField;
            }
            set
            {
                if ((this.EndPointField.Equals(value) != true))
                {
                    this.EndPointField = value;
                    this.RaisePropertyChanged("EndPoint");
                }
            }
        }
        
        [DataMemberAttribute()]
        public decimal StartPoint
        {
            get
            {
                return this.StartPointField;
            }
            set
            {
                if ((this.StartPointField.Equals(value) != true))
                {
                    this.StartPointField = value;
                    this.RaisePropertyChanged("StartPoint");
                }
            }
        }
        
        [DataMemberAttribute()]
        public decimal TaxAmount
        {
            get
            {
                return this.TaxAmountField;
            }
            set
            {
                if ((this.TaxAmountField.Equals(value) != true))
                {
                    this.TaxAmountField = value;
                    this.RaisePropertyChanged("TaxAmount");
                }
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "CategoryMap", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [SerializableAttribute()]
    public class CategoryMap : DataObject
    {
        
        [OptionalFieldAttribute()]
        private int[] ItemGroupIdsField;
        
        [OptionalFieldAttribute()]
        private int[] RevClassIdsField;
        
        [DataMemberAttribute()]
        public int[] ItemGroupIds
        {
            get
            {
                return this.ItemGroupIdsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ItemGroupIdsField, value) != true))
                {
                    this.ItemGroupIdsField = value;
                    this.RaisePropertyChanged("ItemGroupIds");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int[] RevClassIds
        {
            get
            {
                return this.RevClassIdsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RevClassIdsField, value) != true))
                {
                    this.RevClassIdsField = value;
                    this.RaisePropertyChanged("RevClassIds");
                }
            }
        }
    }
}
