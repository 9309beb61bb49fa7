namespace Plugins.DalbelioVC {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculatedTicketStatus", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum CalculatedTicketStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Seated = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ordered = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Printed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyPaid = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullyPaid = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoTicket = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Card.CardType", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum CardCardType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterCard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VISA = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JCB = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Diners = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EnRoute = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Amex = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarteBlanche = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discover = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interac = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debit = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GSB = 12,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CashDrawerTransType", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum CashDrawerTransType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOTSET = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoSale = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CashIn = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CashOut = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DrawerRemove = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DrawerCount = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConstraintType", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum ConstraintType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LengthRange = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Numeric = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValueRange = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterOrEqualValue = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTimeValue = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Required = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerInfoLevel", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum CustomerInfoLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DwPropertyCategoryEnum", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum DwPropertyCategoryEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Receipt = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Security = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credit = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ticket = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Time = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GiftCard = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        International = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserInterface = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Choices = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClockIn = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reporting = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RevenueCenter = 13,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DwPropertyEditorType", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum DwPropertyEditorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Checkbox = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvertedCheckbox = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Radiobutton = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dropdown = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditableDropdown = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Textbox = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultilineTextbox = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatePicker = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimePicker = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatetimePicker = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeFromDateTimePicker = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChooseOnePicker = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HorizontalChooseOnePicker = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expando = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paragraph = 15,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DwPropertySubcategoryEnum", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum DwPropertySubcategoryEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GCContents = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RcptContents = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RcptText = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RcptPrinting = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RcptItemSorting = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PMS = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityOptions = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditProcessingOptions = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditPrintingOptions = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketGeneralOptions = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketTableSelection = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketGratuities = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketNaming = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketReopeningAdmin = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketReopeningUsers = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketReopeningGeneral = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeGeneral = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeClock = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeConnetion = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GCGeneral = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomerGeneral = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternationalCurrency = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternationalReporting = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserInterface = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Choices = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clockin = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClockinOvertime = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reporting = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RevenueGeneral = 29,
    }
}
