using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Plugins.DalbelioVC
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "LoyaltyRuleType", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum LoyaltyRuleType : int
    {

        [EnumMember()] RevenueClass = 0,

        [EnumMember()] ItemGroup = 1,

        [EnumMember()] MenuItem = 2,

        [EnumMember()] Discount = 3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "ParameterMultiplicity", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum ParameterMultiplicity : int
    {

        [EnumMember()] ZeroOrOne = 0,

        [EnumMember()] ExactlyOne = 1,

        [EnumMember()] ZeroOrMore = 2,

        [EnumMember()] OneOrMore = 3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "PrintQueueSectionSeparatorSettings", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum PrintQueueSectionSeparatorSettings : int
    {

        [EnumMember()] None = 0,

        [EnumMember()] BlankLine = 1,

        [EnumMember()] HeavyLine = 2,

        [EnumMember()] GroupName = 3,

        [EnumMember()] GroupNameHeavyLine = 4,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "ReportTypes", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    public enum ReportTypes : int
    {

        [EnumMember()] General = 0,

        [EnumMember()] SideBySide = 1,

        [EnumMember()] MasterDetailUsingSubreport = 2,

        [EnumMember()] MasterDetailUsingDetailReportBand = 3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "TicketChangeResult", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public enum TicketChangeResult : int
    {

        [EnumMember()] NoResult = 0,

        [EnumMember()] Success = 1,

        [EnumMember()] InternalException = 2,

        [EnumMember()] TicketNotFound = 3,

        [EnumMember()] TransactionNotFound = 4,

        [EnumMember()] TicketItemNotFound = 5,

        [EnumMember()] DiscountNotFound = 6,

        [EnumMember()] TaxNotFound = 7,

        [EnumMember()] NoSuchSection = 8,

        [EnumMember()] NoSuchLocation = 9,

        [EnumMember()] MismatchedSectionAndLocation = 10,

        [EnumMember()] Failed = 11,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "TrialResultCode", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public enum TrialResultCode : int
    {

        [EnumMember()] OK = 0,

        [EnumMember()] MenuIDNotFound = 1,

        [EnumMember()] ChoiceIDNotFound = 2,

        [EnumMember()] ChoiceSetIDNotFound = 3,

        [EnumMember()] DiscountIDNotFound = 4,

        [EnumMember()] TenderIDNotFound = 5,

        [EnumMember()] SectionIDNotFound = 6,

        [EnumMember()] CustomerIDNotFound = 7,

        [EnumMember()] IllegalTicketName = 8,

        [EnumMember()] WrongSchema = 9,

        [EnumMember()] FreshSheetShortfall = 10,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "wsSummaryTypes", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public enum wsSummaryTypes : int
    {

        [EnumMember()] Sum = 1,

        [EnumMember()] Average = 2,

        [EnumMember()] Count = 3,

        [EnumMember()] GeometricMean = 4,

        [EnumMember()] HarmonicMean = 5,

        [EnumMember()] Maximum = 6,

        [EnumMember()] Minimum = 7,

        [EnumMember()] RootMeanSquare = 8,

        [EnumMember()] CorrelationCoefficient = 9,

        [EnumMember()] Covariance = 10,

        [EnumMember()] Median = 11,

        [EnumMember()] Mode = 12,

        [EnumMember()] StandardDeviation = 13,

        [EnumMember()] Variance = 14,
    }
}
