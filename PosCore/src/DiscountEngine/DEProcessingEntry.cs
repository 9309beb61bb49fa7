namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// This represents a line item in the processing plan.. 
    /// </summary>
    public class DEProcessingEntry
    {
        // The lvel (or number of times a discount can match)
        public int ProcessingLevel;

        // The disocount to run..
        public DEDiscountAlgorithm Discount;
    }	
}
