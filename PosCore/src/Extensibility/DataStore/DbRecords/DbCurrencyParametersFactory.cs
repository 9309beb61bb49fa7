/*
 * Assembles a DbCurrencyParameters for one hierarchy ID from three lookups. The first lookup finds
 * the currency parameter row, and the other two find the base and alternate CURRENCY records that
 * its two currency IDs point to. Each lookup that finds nothing is simply skipped, so the method
 * never throws for absent rows. The parameter lookup has to run first, because its IDs feed the
 * two currency lookups.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbCurrencyParametersFactory
   {
      internal static DbCurrencyParameters Create( DataStoreClient ds, long id, object source )
      {
         DbCurrencyParameters result = new DbCurrencyParameters();

         CURRENCY_PARAMETER CURRENCY_PARAMETER;
         // The id argument is matched against the hierarchy key of the parameter table, not a
         // parameter ID. When no row is found, CurrencyID and AlternateCurrencyID keep whatever
         // values a new DbCurrencyParameters gives them.
         if ((CURRENCY_PARAMETER = ds.Find_CURRENCY_PARAMETER_By_HierStrucID( id )) != null)
         {
            result.CurrParamID         = new DbKey.CurrParamID( CURRENCY_PARAMETER.CurrParamID );
            result.HierStrucID         = new DbKey.HierStrucID( CURRENCY_PARAMETER.HierStrucID );
            result.OptionBits          = new Bits( CURRENCY_PARAMETER.OptionBits );
            result.CurrencyID          = new DbKey.CurrencyID( CURRENCY_PARAMETER.CurrencyID );
            result.AlternateCurrencyID = new DbKey.CurrencyID( CURRENCY_PARAMETER.AlternateCurrencyID );
         }

         CURRENCY CURRENCY;
         // The lookup uses the key just stored in result.CurrencyID, so it depends on the block
         // above. The nested Name, Symbol and Abbreviation are filled through Initialize, which
         // means BaseCurrency and those members must already exist.
         if ((CURRENCY = ds.Find_CURRENCY_By_CurrencyID( result.CurrencyID )) != null)
         {
            result.BaseCurrency.CurrencyID           = new DbKey.CurrencyID( CURRENCY.CurrencyID );
            result.BaseCurrency.HierStrucID          = new DbKey.HierStrucID( CURRENCY.HierStrucID );
            result.BaseCurrency.Name.Initialize( ds, CURRENCY.NameID );
            result.BaseCurrency.Symbol.Initialize( ds, CURRENCY.SymbolID );
            result.BaseCurrency.ScaleFactor          = CURRENCY.ScaleFactor;
            result.BaseCurrency.OptionBits           = new Bits( CURRENCY.OptionBits );
            result.BaseCurrency.ObjectNumber         = CURRENCY.ObjectNumber;
            result.BaseCurrency.InsignificantDigits  = CURRENCY.InsignificantDigits;
            result.BaseCurrency.SmallestAvailableBill = CURRENCY.SmallestAvailableBill;
            result.BaseCurrency.Abbreviation.Initialize( ds, CURRENCY.AbbreviationID );
         }

         CURRENCY ALT_CURRENCY;
         // The alternate currency is mapped field for field like the base currency. It is looked
         // up separately, so the result can carry the base currency while the alternate stays
         // unfilled, or the other way round.
         if ((ALT_CURRENCY = ds.Find_CURRENCY_By_CurrencyID( result.AlternateCurrencyID )) != null)
         {
            result.AlternateCurrency.CurrencyID           = new DbKey.CurrencyID( ALT_CURRENCY.CurrencyID );
            result.AlternateCurrency.HierStrucID          = new DbKey.HierStrucID( ALT_CURRENCY.HierStrucID );
            result.AlternateCurrency.Name.Initialize( ds, ALT_CURRENCY.NameID );
            result.AlternateCurrency.Symbol.Initialize( ds, ALT_CURRENCY.SymbolID );
            result.AlternateCurrency.ScaleFactor          = ALT_CURRENCY.ScaleFactor;
            result.AlternateCurrency.OptionBits           = new Bits( ALT_CURRENCY.OptionBits );
            result.AlternateCurrency.ObjectNumber         = ALT_CURRENCY.ObjectNumber;
            result.AlternateCurrency.InsignificantDigits  = ALT_CURRENCY.InsignificantDigits;
            result.AlternateCurrency.SmallestAvailableBill = ALT_CURRENCY.SmallestAvailableBill;
            result.AlternateCurrency.Abbreviation.Initialize( ds, ALT_CURRENCY.AbbreviationID );
         }

         return result;
      }
   }
}
