namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// A set of common properties across all interfaces that contain merchant data
    /// </summary>
    public interface IMerchantConfiguration
    {
        #region Common Merchant Config Data Properties

        /// <summary>
        /// Sets/Gets the Bank Identification Number (BIN) of the Merchant.
        /// </summary>
        string BankIdentificationNumber //MerchantCustomerNumber
        {
            // Every member is a string, so numeric codes such as the MCC keep their leading zeros.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant Name (DBA Name)
        /// </summary>
        string MerchantName //Merchant Name
        {
            // This is the name the merchant trades under, distinct from any legal name.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant Location.
        /// </summary>
        string MerchantLocation //Location
        {
            // The location is free text, separate from the state.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant State
        /// </summary>
        string MerchantState //State
        {
            // The state is held as a string.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant ID.
        /// </summary>
        string MerchantNumber //Merchant ID
        {
            // MerchantNumber holds the merchant ID.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant Location ID.
        /// </summary>
        string StoreNumber // TerminalLocationID
        {
            // StoreNumber holds the terminal location ID.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant Terminal ID.
        /// </summary>
        string TerminalNumber //Terminal ID
        {
            // TerminalNumber holds the terminal ID.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Merchant Category Code (MCC)
        /// </summary>
        string MerchantCategory //MCC
        {
            // A string keeps leading zeros in the category code.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Currency Code of the Merchant
        /// </summary>
        string CurrencyCode //CurrencyCode
        {
            // Held as a string, so a numeric code keeps leading zeros.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Country code of the Merchant
        /// </summary>
        string CountryCode //CountryCode
        {
            // The country code is a string.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the City Code of the Merchant
        /// </summary>
        string CityCode //ZipCode
        {
            // The property name is CityCode, but its trailing comment labels it ZipCode.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Time Zone of the Merchant
        /// </summary>
        string TimeZone //TimeZone
        {
            // The time zone is held as a string.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Industry Type of the Merchant
        /// </summary>
        string IndustryType //IndustryCode
        {
            // The industry type is held as a string.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Agent Bank Number of the Merchant
        /// </summary>
        string AgentBankNumber //AgentID
        {
            // The agent bank number is a string.
            get;
            set;
        }

        /// <summary>
        /// Sets/Gets the Agent Chain Number of the Merchant
        /// </summary>
        string AgentChainNumber //ChainID
        {
            // The agent chain number is a string.
            get;
            set;
        }  

        /// <summary>
        /// Sets/Gets the Language Indicator
        /// </summary>
        string LanguageIndicator //LanguageIndicator
        {
            // The language indicator is a string.
            get;
            set;
        } 

        #endregion
    }
}
