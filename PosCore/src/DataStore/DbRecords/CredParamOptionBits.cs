/*
 * Names the option bit positions of a credit parameter record so that a bit can be tested by name
 * instead of by a bare number.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Bit positions (1-based), as the extension copy of the record reads them.
    /// </summary>
    public enum CredParamOptionBits
    {
        secondary_auth_as_pcnt = 1,
        secondary_auth_as_amt = 2,
        print_voucher_for_2nd_auth = 3,
        prompt_for_2nd_voucher = 4,
        /// <summary>
        /// Positions 6 and 16 have no name in this enum.
        /// </summary>
        no_chgtip_est = 5,
        print_2_vouchers = 7,
        ignore_all_floor_limits = 8,
        svc_code_3c_on_voucher = 9,
        total_on_voucher = 10,
        print_2_hht_vouchers = 11,
        no_2nd_voucher_trailer = 12,
        no_2nd_hht_voucher_trailer = 13,
        print_cc_vouch_bgnd = 14,
        full_driver_data = 15,
        print_autograt_on_voucher = 17,
        quickpay_no_voucher = 18,
        use_offline_limit_while_ca_offline = 19,
        enable_no_signature_line_on_voucher_trailer = 20,
        print_card_balance_on_voucher = 21,
        /// <summary>
        /// MaxFlags equals the highest named position, 21, so it shares its value with
        /// print_card_balance_on_voucher.
        /// </summary>
        MaxFlags = 21,
    }
}
