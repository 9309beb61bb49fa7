/*
 * Carries a payment reply: status, optional tip and total, and a reference code.
 */
using System;

namespace MiveZo.Core.Models
{
    public class PResponse
    {
        public String status { get; set; }
        public decimal? tipAmount { get; set; }
        public decimal? totalAmount { get; set; }
        public String referenceCode { get; set; }
    }
}
