using System;

namespace Plugins
{
    public class SimphonyPaymentData
    {
        //A dummy payment data implmentation fo Simphony
        public SimphonyPaymentData()
        {
            // Starts as "0" so an unset total reads as zero rather than null.
            CheckTotalDue = "0";
        }

        public string CheckTotalDue { get; set; }
        public DateTime CheckOpenTime { get; set; }

    }
}
