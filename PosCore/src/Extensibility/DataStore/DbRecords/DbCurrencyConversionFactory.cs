/*
 * Turns a raw CURRENCY_CONVERSION record into a DbCurrencyConversion, using the record passed as
 * source when it has that type and otherwise fetching one by currConvID.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbCurrencyConversionFactory
   {
      internal static DbCurrencyConversion Create( DataStoreClient ds, int currConvID, object source )
      {
         DbCurrencyConversion result = new DbCurrencyConversion();

         CURRENCY_CONVERSION CURRENCY_CONVERSION = null;

         // If no usable source is given and the lookup returns null, the method throws
         // PartNotFound instead of returning a partly filled result.
         if (source is CURRENCY_CONVERSION)
         {
            CURRENCY_CONVERSION = (CURRENCY_CONVERSION) source;
         }
         else if ((CURRENCY_CONVERSION = ds.Find_CURRENCY_CONVERSION_By_CurrConvID( currConvID )) == null)
         {
            string message = "'Find_CURRENCY_CONVERSION_By_CurrConvID( currConvID )' called with " + currConvID;
            throw new DataStoreFailedException( DataStoreStatus.PartNotFound, message, RawFileType.CURRENCY_CONVERSION );
         }

         result.CurrConvID      = new DbKey.CurrConvID( CURRENCY_CONVERSION.CurrConvID );
         result.HierStrucID     = new DbKey.HierStrucID( CURRENCY_CONVERSION.HierStrucID );
         result.CurrencyID      = new DbKey.CurrencyID( CURRENCY_CONVERSION.CurrencyID );
         // The source and destination currencies both become CurrencyID keys, so one key type
         // covers either end of the conversion.
         result.DestCurrencyID  = new DbKey.CurrencyID( CURRENCY_CONVERSION.DestCurrencyID );
         result.Rate            = CURRENCY_CONVERSION.Rate;
         result.ObjectNumber    = CURRENCY_CONVERSION.ObjectNumber;

         return result;
      }
   }
}
