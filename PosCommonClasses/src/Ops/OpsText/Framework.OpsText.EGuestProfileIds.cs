namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// The numbers are lookup keys for translated text and must stay stable. The NOT_USED members
    /// hold retired slots (15, 22, 35, 41) so that the members after them keep their values. Reuse
    /// or append at 48 rather than removing a placeholder, which would not shift values here but
    /// would leave a gap.
    /// </summary>
    public enum EGuestProfileIds
    {
        // Summary:
        //     Loading guest profile error. refer to log file for more details
        LoadError = 0,
        //
        // Summary:
        //     Error while closing guest profile.
        CloseError = 1,
        //
        // Summary:
        //     Guest Profiles
        SearchGuestPageTitle = 2,
        //
        // Summary:
        //     New Order
        NewOrder = 3,
        //
        // Summary:
        //     Add To Order
        AddToOrder = 4,
        //
        // Summary:
        //     View Detail
        ViewDetail = 5,
        //
        // Summary:
        //     Search
        Search = 6,
        //
        // Summary:
        //     Searching...
        Searching = 7,
        //
        // Summary:
        //     Clear all
        ClearAll = 8,
        //
        // Summary:
        //     Phone
        Phone = 9,
        //
        // Summary:
        //     First Name
        FirstName = 10,
        //
        // Summary:
        //     Last Name
        LastName = 11,
        //
        // Summary:
        //     Address
        Address = 12,
        //
        // Summary:
        //     Postal Code
        PostalCode = 13,
        //
        // Summary:
        //     Email
        Email = 14,
        // Unused line
        NOT_USED_1 = 15,
        //
        // Summary:
        //     Search Results
        SearchResult = 16,
        //
        // Summary:
        //     Your search did not match any guests in the database. Please perform a different
        //     search.
        NoMatchingResultMessage = 17,
        //
        // Summary:
        //     Matches for {0}. Touch the row to select it, or touch '{1}' for more information.
        //     You can also choose '{2}' to create a new guest profile.
        SearchResultDescription = 18,
        //
        // Summary:
        //     The result contains {0} matching guest profile(s). For best result, you may want
        //     to refine your search criteria and run the search again. Touch the row to select
        //     it, touch the '{1}' to see detailed information, or touch '{2}' to create a new
        //     guest profile
        PartialSearchResultDescription = 19,
        //
        // Summary:
        //     Unable to process this request.
        UnableToProcessRequest = 20,
        //
        // Summary:
        //     EditGuest
        EditGuest = 21,
        // Unused line
        NOT_USED_2 = 22,
        //
        // Summary:
        //     Default Indicator
        DefaultIndicator = 23,
        //
        // Summary:
        //     Default
        Default = 24,
        //
        // Summary:
        //     Edit Address
        EditAddress = 25,
        //
        // Summary:
        //     Address Line 1
        AddressLine1 = 26,
        //
        // Summary:
        //     Address Line 2
        AddressLine2 = 27,
        //
        // Summary:
        //     City
        City = 28,
        //
        // Summary:
        //     State
        State = 29,
        //
        // Summary:
        //     Save
        Save = 30,
        //
        // Summary:
        //     Delete
        Delete = 31,
        //
        // Summary:
        //     Add
        Add = 32,
        //
        // Summary:
        //     Vehicle
        Vehicle = 33,
        //
        // Summary:
        //     Edit Phone
        EditPhone = 34,
        // Unused line
        NOT_USED_3 = 35,
        //
        // Summary:
        //     Edit Vehicle
        EditVehicle = 36,
        //
        // Summary:
        //     Description
        Description = 37,
        //
        // Summary:
        //     License Plate
        LicensePlate = 38,
        //
        // Summary:
        //     More
        More = 39,
        //
        // Summary:
        //     Less
        Less = 40,
        // Unused Line
        NOT_USED_4 = 41,
        //
        // Summary:
        //     Guest not listed in search results?
        GuestNotListedInSearchResults = 42,
        //
        // Summary:
        //     Name
        Name = 43,
        //
        // Summary:
        //    Add Guest
        AddGuest = 44,
        //
        // Summary:
        //     Add Address
        AddAddress = 45,
        //
        // Summary:
        //     Add Phone
        AddPhone = 46,
        //
        // Summary:
        //     Add Vehicle
        AddVehicle = 47,
    }
}
