/*
 * Read-only view of a card voucher: entry and authorization flags, authorized amount and balance,
 * masked card and customer details, a timestamp, a tip and lines of driver data.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Common.Classes
{
    public interface IVoucherData
    {
        /// <summary>
        /// Every member is get-only, so each implementer decides how and when these values are
        /// filled.
        /// </summary>
        bool ManualEntry { get; }
        bool ManualAuth { get; }
        bool CardBalance { get; }
        short ExpDate { get; }
        decimal AuthAmount { get; }
        decimal Balance { get; }
        string CardName { get; }
        string AuthCode { get; }
        string MaskedCardNumber { get; }
        string IssueNumber { get; }
        string StartDate { get; }
        string CustomerFirstName { get; }
        string CustomerLastName { get; }
        string SvcCode { get; }
        DateTime TimeStamp { get; }
        List<string> DriverData { get; }
        decimal ChargeTip { get; }
        bool HasExternalVoucherData { get; }
    }
}
