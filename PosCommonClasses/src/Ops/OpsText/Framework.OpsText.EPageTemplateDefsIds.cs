using System;

namespace Elmetor.Ops.OpsText
{
    // Summary:
    //     OPSText ids for PageTemplate names.
    /// <summary>
    ///     OPSText ids for PageTemplate names.
    /// </summary>
    public enum EPageTemplateDefsIds
    {
        //
        // Summary:
        //     Tabbed Small Detail
        TabbedSmallDetail = 0,
        //
        // Summary:
        //     Tabbed Medium Detail
        TabbedMediumDetail = 1,
        //
        // Summary:
        //     Tabbed Large Detail
        TabbedLargeDetail = 2,
        //
        // Summary:
        //     Simple Log In
        SimpleLogIn = 3,
        //
        // Summary:
        //     Blank
        Blank = 4,
        //
        // Summary:
        //     Blank Widescreen
        BlankWidescreen = 5,
        //
        // Summary:
        //     Standard Classic
        StandardClassic = 6,
        //
        // Summary:
        //     Standard Detail
        StandardDetail = 7,
        //
        // Summary:
        //     Standard Keys
        StandardKeys = 8,
        //
        // Summary:
        //     (05) HHT Last Action
        HHTLastAction = 9,
        //
        // Summary:
        //     (06) HHT Check Detail
        HHTCheckDetail = 10,
        //
        // Summary:
        //     (07) HHT Blank
        HHTBlank = 11,
        //
        // Summary:
        //     (08) HHT Navigation Bar
        HHTNavigationBar = 12,
        //
        // Summary:
        //     (09.1) Popup Condiment
        PopupCondiment = 13,
        //
        // Summary :
        //     Regular Alphanumeric
        RegularAlphaNumeric = 14,
        //
        // Summary :
        //     Small Screen Alphanumeric
        SmallScreenAlphaNumeric = 15,
        //
        // Summary:
        //     DTO Home
        DTOHome = 16,
        //
        // Summary:
        //     DTO Delivery Dispatch
        DTODeliveryDispatch = 17,
    }
}
