/*
 * Joins the connection and batch settings of IDriverConfigurationBase and the merchant settings of
 * IMerchantConfiguration with five read-write switches for the VisaD driver, so any implementer
 * must supply every property of both base interfaces as well as these flags.
 */
namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Holds the VisaDDriver Configuration Property List
    /// </summary>

    public interface IVisaDConfiguration : IDriverConfigurationBase, IMerchantConfiguration
    {
        #region Specific VisaD Driver's Merchant Config Data Properties

        bool IncludeExpirationAndAlternateMagStripeData
        {
            get;
            set;
        }

        bool SendRFIDData
        {
            get;
            set;
        }

        bool EnableCardLevelResults
        {
            get;
            set;
        }

        bool EnablePOSDataCode
        {
            get;
            set;
        }

        bool VisaQCompatibility
        {
            get;
            set;
        }

        #endregion
    }
}
