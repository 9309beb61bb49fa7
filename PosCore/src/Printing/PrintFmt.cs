using System;
using System.Diagnostics;
using System.Globalization;
using Elmetor.PosCore;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.Ops.PosCoreText;

namespace Elmetor.PosCore.Printing
{

    /// <summary>
    /// A class to create formatted strings of various PosCore objects and data.
    /// </summary>
    public class PrintFmt
    {
        /// <summary>
        /// The language id used for multi-language support.
        /// </summary>
        private long mLangId;

        /// <summary>
        /// The width (in characters of printed output) to truncate or extend strings to, and use for padding values.
        /// </summary>
        private int mWidth;

        /// <summary>
        /// The section width if double-wide printing is required. Will be 1/2 of the normal width.
        /// </summary>
        private int mDoubleWideWidth;
        public const int STD_PRINT_COL = 40;
        public const int SLIP_PRINTER_WIDTH = 40;
        public const int BLUETOOTH_PRINTER_WIDTH = 32;
        public const int CHK_WIDTH = 8;
        public const string BLUETOOTH_KEYWORD = "Bluetooth";
        public const int TOTAL_END_COL_INDENTATION = 6;
        public const int TOTAL_END_COL_INDENTATION_32Columns = 2;
        public const int EN_US_LOCALEID = 1033;

        /// <summary>
        /// Returns the full width, or the double-wide section width.
        /// </summary>
        public int GetWidth( bool doubleWide )
        {
	        if( !doubleWide )
	        {
		        return mWidth;
	        }
            return mDoubleWideWidth;
        }

        /// <summary>
        /// The number format to use to build currency and percentages.
        /// </summary>
        public NumberFormatInfo NumFmtInfo;

        /// <summary>
        /// The date time format used (possibly) to build date and time strings.
        /// </summary>
        private DateTimeFormatInfo mDTFmtInfo;

        /// <summary>
        /// Set true if the European display format is to be used. Day Month XX
        /// </summary>
        private bool mUseEuropeanDateFormat;

        /// <summary>
        /// Display time in 0-23 form.
        /// </summary>
        private bool mUse24HourTime;

        /// <summary>
        /// The base currency's display precision.
        /// </summary>
        private int mBaseCurrencyDecimalPlaces;

        /// <summary>
        /// Set true if the base currency symbol is after the amount.
        /// </summary>
        private bool mTrailingSymbol;

        /// <summary>
        /// Set true if the base currency has thousands features
        /// </summary>
        private bool mUseThousandChar = true;

        /// <summary>
        /// Base Currency Symbol
        /// </summary>
        private string mCurrencySymbol = " ";



		/// <summary>
		/// Class Constructor.
		/// </summary>
		public PrintFmt( long langId, PrintDefinitions defs)
		{
			// setting language for multi language support
			mLangId = langId;

			mWidth = STD_PRINT_COL;
            // Integer division rounds odd widths down. For example, 40 gives 20 and 33 gives 16.
            mDoubleWideWidth = mWidth / 2;	// set the double wide width to be half of the full width

            // set the time and date formats
			if( defs.PropertyParameter != null && !defs.PropertyParameter.General.EuroDateFmt )
			{
				// American Format
				mUse24HourTime = defs.PropertyParameter != null ? defs.PropertyParameter.General._24HrTimeFmt : false;
				mUseEuropeanDateFormat = false;
			}
			else
			{
				// European or custom format
				mUse24HourTime = defs.PropertyParameter != null ? defs.PropertyParameter.General._24HrTimeFmt : false;
				mUseEuropeanDateFormat = defs.PropertyParameter != null ? defs.PropertyParameter.General.EuroDateFmt : false;
				// This overwrites the value from the line above, so this branch always uses the
				// European date format.
				mUseEuropeanDateFormat = true;		
			} 

			mBaseCurrencyDecimalPlaces = defs.BaseCurrencyDp;

            if (defs.CurrencyParameters != null)
            {
                // When CurrencyParameters is null, the defaults stay in place: a leading symbol,
                // thousands grouping on, and a symbol of a single space.
                mTrailingSymbol = defs.CurrencyParameters.BaseCurrency.TrailingSymbol;
                mUseThousandChar = defs.CurrencyParameters.BaseCurrency.UseThousandChar;
                // The symbol text is taken in defs.LangId and is not refreshed by SwitchLanguage.
                mCurrencySymbol = StringUtils.BlankIfNull(defs.CurrencyParameters.BaseCurrency.Symbol.GetText((long)defs.LangId));
            }

			NumFmtInfo = defs.NumberFormatting;
			// Passing false for useUserOverride means the machine's regional settings are ignored
			// and only the stock culture patterns for LocaleId are used.
			mDTFmtInfo = new CultureInfo(defs.LocaleId, false ).DateTimeFormat;
		}

		/// <summary>
		/// Sets the language i.e. dataStore.Language.LangId
		/// <seealso cref="DataStore.Language"/>
		/// </summary>
		/// <param name="langData">The language to switch to.</param>
		internal void SwitchLanguage( LanguageData langData ) 
		{
			mLangId = langData.LangId;
		}

		public void SetWidth( int width )
		{
			// This does not check the width. A negative width makes FillLine throw.
			mWidth = width;
			// set the double-wide width, just half of the full width
			mDoubleWideWidth = mWidth / 2;	
		}

        /// <summary>
        /// A string representation of the world currency symbol.
        /// </summary>
        public string CurrencySymbol
        {
	        get
		    {
                return mCurrencySymbol;
            }
        }

		/// <summary>
		/// Returns true if the currency symbol should be displayed after the
		/// amount.
		/// </summary>
        public bool CurrencySymbolOnRight
        {
	        get
		    {
                return mTrailingSymbol;
            }
        }

        /// <summary>
        /// Returns a string formatted with c as the character and padded (or truncated) with c to the right to the width of the print out.
        /// </summary>
        /// <param name="c">The character to format to.</param>
        /// <returns>The string with a length of the print out width of c press against the left side of the printout.</returns>
        public string FillLine( char c)
        {
            // The fill uses the full width only, never the double-wide width.
            return new string( c, mWidth );
        }

        /// <summary>
        ///  UWS with UwsLogon
        /// Returns UWS's object number followed by the service host name.
        /// </summary>
        public string UwsNumName( DbWorkstation uws )
        {
            if (uws == null)
                return string.Empty;

            // ServiceHostName is a struct whose ToString returns empty text, never null.
            string result = string.Format("{0} {1}", uws.ObjectNumber.ToString(), StringUtils.BlankIfNull(uws.ServiceHostName.ToString()));

            return result;
        }

        /// <summary>
        /// Returns the text for the printingId in the appropriate context.
        /// <seealso cref="PrintDefinitions"/>
        /// </summary>
        /// <param name="printingId">The printing id.</param>
        /// <returns>The printing id's text in the context of the current language.</returns>
        protected string GetPrintingText(EPrintingIds printingId )
        {
            return PosCoreTransText.Text.GetString(printingId, (int)mLangId);
        }

        /// <summary>
        /// Returns the employee's id and full name <seealso cref="DataStore.Employee"/>
        /// <seealso cref="PrintDefinitions"/>
        /// </summary>
        /// <returns>Full name or "" if the referenced employee doesn't exist anymore.</returns>
        public string EmplNumLastFirst( DbEmployee def)
        {
            if (def == null)
            {
                return string.Empty;
            }			
			return def.NumPlusFullName;			
        }

        /// <summary>
        /// Returns the employee's id and last name
        /// <seealso cref="DataStore.Employee"/>
        /// <seealso cref="PrintDefinitions"/>
        /// </summary>
        /// <returns>Last name or "" if the referenced employee doesn't exist anymore.</returns>
        public string EmplNumLastName(DbEmployee def)
        {
            if (def == null)
            {
                return string.Empty;
            }

            return def.NumPlusLastName;
        }

        /// <summary>
        /// Returns the employee's id and check name
        /// <seealso cref="DataStore.Employee"/>
        /// <seealso cref="PrintDefinitions"/>
        /// </summary>
        /// <returns>Check name or the invalid employee text if the referenced employee doesn't exist anymore.</returns>
        public string EmplNumCheckName( Elmetor.PosCore.DataStore.DbRecords.DbEmployee employee )
        {
            if( employee == null )
            {
                // Unlike the other employee formatters, a null employee prints the
                // invalid-employee text instead of an empty string.
                return GetPrintingText( EPrintingIds.INVALID_EMPLOYEE );
            }

	        return employee.NumPlusCheckName;
		}


		/// <summary>
		/// Given a date-time in UTC, returns a string with the local date followed by time.
		/// </summary>
		/// <param name="dateTimeUtc">The DateTime (UTC) to be formatted.</param>
		/// <param name="showSeconds">Display seconds as part of the return value.</param>
		/// <returns>dateTime formatted according to the language's display date and time</returns>
		public string DateAndTimeUtc( DateTime dateTimeUtc, bool showSeconds )
		{
			// ToLocalTime uses the machine's time zone. A value whose Kind is Local is returned
			// unchanged, so passing a local time here does not shift it twice.
			return DateAndTimeLocal( dateTimeUtc.ToLocalTime(), showSeconds );
		}

		/// <summary>
		/// Returns the date followed by the time in a single string.
		/// </summary>
		/// <param name="dateTimeLocal">The DateTime (in local time) to be formatted.</param>
		/// <param name="showSeconds">Display seconds as part of the return value.</param>
		/// <returns>dateTime formatted according to the language's display date and time</returns>
  		public string DateAndTimeLocal( DateTime dateTimeLocal, bool showSeconds )
		{
            return DateLocal(dateTimeLocal) + " " + TimeLocal(dateTimeLocal, showSeconds);
		}

        /// <summary>
        /// Returns a string representation the specified dateTimeLocal in the
        /// format as specified on parameters [General/date_format]
        /// If EuroDateFmt is false on parameters[General/date_format]
        /// the date is returned in the short date pattern of the locale.
        /// Otherwise it is returned in European format "Day Month'YY".
        /// </summary>
        /// <param name="dateTimeLocal">Local date/time.</param>
        /// <returns>The formatted date.</returns>
        public string DateLocal(DateTime dateTimeLocal)
        {			
			if( !mUseEuropeanDateFormat )
			{
				// the format is defaulted to the locale's short date pattern
				// 
				return dateTimeLocal.ToString( "d", mDTFmtInfo );
			}

            string dateFormat = "{0} {1}'{2}";		

			// Month is 1-12 and the enum is indexed from zero, so January maps to value 0. The
			// month name is looked up without mLangId.
			string monthText = PosCoreTransText.Text.GetString((EMonthsIds)Enum.ToObject(typeof(EMonthsIds), dateTimeLocal.Month - 1));

			// The year is cut to two digits. For example, 5 March 2024 gives "5 <March text>'24".
			// Years ending in 00-09 print as a single digit, such as "'5", because there is no
			// zero padding.
			return string.Format(dateFormat, dateTimeLocal.Day,
				monthText,
				(dateTimeLocal.Year % 100).ToString());
        }

        /// <summary>
        /// Returns a string representation of the specified dateTimeLocal.
        /// The format of the string is determined by property 
        /// value "General/_24HrTimeFmt" and 
        /// Language.CultureName.DateTimeFormat class.
        /// </summary>
        /// <param name="dateTimeLocal">Local date/time.</param>
        /// <param name="showSeconds">Display seconds as part of the return value.</param>
        /// <returns>The formatted time.</returns>
        public string TimeLocal(DateTime dateTimeLocal, bool showSeconds)
        {
            string timeFormat = "";

	        if( mUse24HourTime )
	        {
		        // using 24 our time
		        //
		        timeFormat = mDTFmtInfo.ShortTimePattern.Replace('h', 'H');
	        }
	        else
	        {
		        // using 12 hour (am pm) time
		        timeFormat = mDTFmtInfo.ShortTimePattern.Replace('H', 'h');
		        // The marker is added straight after the pattern with no space, so "h:mm" gives
		        // "3:05PM". A pattern that already contains "tt" gets a second marker.
		        timeFormat += "tt";	// add AM PM marker
	        }

            if( showSeconds )
            {
		        return dateTimeLocal.ToString( timeFormat );
            }
            
	        // Without seconds, every 's' in the pattern becomes a space. This only matters for
	        // patterns that contain seconds.
	        return dateTimeLocal.ToString( timeFormat.Replace( 's', ' ' ));
        }
        
        #region Money methods

        /// <summary>
		/// Returns a valid currency string, in the currency of baseCurrencyCountry.
        /// </summary>
		/// <param name="amount">The amount to be converted into a currency string.</param>
		/// <param name="useThousands">Use thousands chars (condensed display)</param>
		/// <returns>A string formatted with the base currency decimal places
        ///          and the thousands separator preferences of NumberFormatInfo</returns>
        public string BaseCurrency(decimal amount, bool useThousands)
        {
            return Currency(amount, mBaseCurrencyDecimalPlaces, useThousands);
        }

		/// <summary>
		/// Helper function to return thousands format string.
		/// <param name="decimalPlaces">Dispklay decimal places.</param>
		/// <returns>String format.</returns>
		/// </summary>
		private string ThousandsCurrencyFormatString( int decimalPlaces )
		{
			switch(decimalPlaces)
			{
				case 0:
				{
					// "N" formats use NumFmtInfo's group separator and group sizes, so with 2
					// places 1234.5 becomes "1,234.50" under en-US separators.
					return "N0";
				}
				case 1:
				{
					return "N1";
				}
				case 2:
				{
					return "N2";
				}
				case 3:
				{
					return "N3";
				}
				default:
				{
					// An unsupported precision stops a debug build; a release build falls back to
					// three places.
					Debug.Assert(false);
					return "N3";
				}
			}
		}

		/// <summary>
		/// Helper function to return normal format string.
		/// <param name="decimalPlaces">Dispklay decimal places.</param>
		/// <returns>String format.</returns>
		/// </summary>
		private string CurrencyFormatString( int decimalPlaces )
		{
			switch(decimalPlaces)
			{
				case 0:
				{
					// "F" formats never group digits, so with 2 places 1234.5 becomes "1234.50".
					return "F0";
				}
				case 1:
				{
					return "F1";
				}
				case 2:
				{
					return "F2";
				}
				case 3:
				{
					return "F3";
				}
				default:
				{
					// An unsupported precision stops a debug build; a release build falls back to
					// three places.
					Debug.Assert(false);
					return "F3";
				}
			}
		}

		/// <summary>
		/// Use this format when currency value is to be used in input key buffer.
		/// </summary>
		/// <param name="amount">Monetry amount.</param>
		/// <param name="decimalPlaces">Decimal places for display.</param>
		/// <param name="useThousands">Use thousands shading.</param>
		/// <returns>The formatted amount.</returns>
		public string Currency(decimal amount, int decimalPlaces, bool useThousands)
		{
			return Currency(amount, decimalPlaces, useThousands, false);
		}

		/// <summary>
		/// Use this format when currency value is to be used to sent to the database.
		/// </summary>
		/// <param name="amount">Monetry Amount.</param>
		/// <param name="decimalPlaces">Decimal places for Display.</param>
		/// <param name="useThousands">Use thousands shading.</param>
		/// <param name="useInvCulture">Use Invariant Currency culture.</param>
		/// <returns>The formatted amount.</returns>
		public string Currency(decimal amount, int decimalPlaces, bool useThousands, bool useInvCulture )
		{
			// The useInvCulture flag selects the invariant number format instead of NumFmtInfo.
			NumberFormatInfo fmtInfo = useInvCulture ? CultureInfo.InvariantCulture.NumberFormat : NumFmtInfo;
			if( useThousands )
			{
				return amount.ToString( ThousandsCurrencyFormatString(decimalPlaces),
					fmtInfo );
			}

			return amount.ToString( CurrencyFormatString(decimalPlaces), fmtInfo );
		}

        /// <summary>
        /// Returns a valid currency number in the base currency's format.
        /// <seealso cref="PrintDefinitions.BaseCurrencyDp"/>
        /// <seealso cref="PrintDefinitions.BaseCurrencyNbr"/>
        /// <seealso cref="PrintDefinitions.BaseCurrency"/>
        /// </summary>
        /// <param name="data">The amount to be converted into a currency string.</param>
        /// <returns>A string formatted with the base currency decimal places and NumberFormatInfo.</returns>
        public string CurrencyToString(decimal data)
        {
	        return MathUtils.CurrencyToString( data, mBaseCurrencyDecimalPlaces, NumFmtInfo );
        }

        /// <summary>
        /// Returns a valid percentage or weight number in a string formatted to the 
        /// current locale of the device.
        /// <seealso cref="PrintDefinitions.BaseCurrencyDp"/>
        /// <seealso cref="PrintDefinitions.BaseCurrencyNbr"/>
        /// <seealso cref="PrintDefinitions.BaseCurrency"/>
        /// </summary>
        /// <param name="data">The amount to be converted into a string.</param>
        /// <returns>A string formatted with NumberFormatInfo.</returns>
        public string PercentageOrWeightToString( decimal data)
        {
	        return MathUtils.PercentageOrWeightToString( data, NumFmtInfo );
        }

        /// <summary>
        /// Returns a valid percentage number in a string formatted to the 
        /// current locale of the device.
        /// </summary>
        /// <param name="data">The amount to be converted into a percentage string.</param>
        /// <returns>A percentage.</returns>
        public string PercentageToString( decimal data)
        {
	        return MathUtils.PercentageToString( data, NumFmtInfo );
        }

		/// <summary>
		/// Right negative format string.
		/// </summary>
		/// <param name="decimalPlaces">Decimal places to be shown.</param>
		/// <returns>String format.</returns>
		private string RightNegativeFormatString( int decimalPlaces )
		{
			switch( decimalPlaces )
			{
				case 0:
				{
					// The three sections are positive;negative;zero. The negative section has no
					// minus sign of its own, so only the trailing "-" is shown: -12.5 with 2
					// places prints "12.50-".
					return "0.;0.-;0.";
				}
				case 1:
				{
					return "0.0;0.0-;0.0";
				}
				case 2:
				{
					return "0.00;0.00-;0.00";
				}
				case 3:
				{
					return "0.000;0.000-;0.000";
				}
				default:
				{
					// An unsupported precision stops a debug build; a release build falls back to
					// three places.
					Debug.Assert( false );
					return "0.000;0.000-;0.000";
				}
			}
		}

		/// <summary>
		/// Returns the passed currency value to the right with the negative sign.
		/// </summary>
		/// <param name="amount">The number to convert.</param>
		/// <param name="decimalPlaces">Decimal places to be shown.</param>
		/// <returns>Currency with minus sign on the right.</returns>
		public string CurrencyRightNegative( decimal amount, int decimalPlaces )
		{
			return amount.ToString( RightNegativeFormatString( decimalPlaces ), NumFmtInfo );
		}

		/// <summary>
		/// Remove negative format string.
		/// </summary>
		/// <param name="decimalPlaces">Decimal places to be shown.</param>
		/// <returns>String format.</returns>
		private string RemoveNegativeFormatString( int decimalPlaces )
		{
			switch( decimalPlaces )
			{
				case 0:
				{
					// With two sections the second is used for negatives and prints the digits
					// only, so -12.5 with 2 places prints "12.50". Zero uses the first section.
					return "0.;0.";
				}
				case 1:
				{
					return "0.0;0.0";
				}
				case 2:
				{
					return "0.00;0.00";
				}
				case 3:
				{
					return "0.000;0.000";
				}
				default:
				{
					Debug.Assert( false );
					return "0.000;0.000";
				}
			}
		}

		/// <summary>
		/// Returns the passed currency value to remove the negative sign.
		/// </summary>
		/// <param name="amount">The number to convert.</param>
		/// <param name="decimalPlaces">Decimal places to be shown.</param>
		/// <returns>Currency with no minus sign.</returns>
		public string CurrencyRemoveNegative( decimal amount, int decimalPlaces )
		{
			return amount.ToString( RemoveNegativeFormatString( decimalPlaces ), NumFmtInfo );
		}

		#endregion

		#region Named Time Stamp Methods

		/// <summary>
		/// Returns a string containing the id text, followed by a space, and the dateTimeLocal in the format of TimeLocal
		/// </summary>
		/// <param name="id">The id to use.</param>
		/// <param name="dateTimeLocal">The date time stamp.</param>
		/// <returns>A string value consisting of [ID] [Time]</returns>
        public string NameAndTime(EPrintingIds id, DateTime dateTimeLocal)
        {
            return string.Format("{0} {1}", GetPrintingText(id), TimeLocal(dateTimeLocal, false));
        }

        /// <summary>
        /// Returns a string containing the id text, followed by a space, and the dateTimeUtc in the format of DateAndTimeUtc
        /// </summary>
        /// <param name="id">The id to use.</param>
        /// <param name="dateTimeUtc">The date to use.</param>		
        /// <returns>A string value consicing of [ID] [DateTime]</returns>
        public string NameAndDateTime(EPrintingIds id, DateTime dateTimeUtc)
        {
            return string.Format("{0} {1}", GetPrintingText(id), DateAndTimeUtc(dateTimeUtc, false));
        }
        #endregion

        #region Cover Count, Party Size Methods

        /// <summary>
        /// Returns a sting containing the check number.
        /// </summary>
        /// <param name="number">The check number.</param>
        /// <returns>A string value [label] [number]</returns>
        public string CheckNumber( long number )
        {
            // The localized label is the format pattern, with the number as its argument.
            return StringUtils.SafeStringFormat(GetPrintingText(EPrintingIds.CHECK_NUMBER_LABEL), number);
        }
        
        /// <summary>
        /// Returns a sting containing the number of guests seated at the table.
        /// </summary>
        /// <param name="count">The total number of guests seated for a check.</param>
        /// <returns>A string value [label] [amount]</returns>
        public string GuestCount(int count)
        {
            return StringUtils.SafeStringFormat(GetPrintingText(EPrintingIds.GUEST_COUNT_LABEL), count);
        }

        #endregion

        #region Check Methods

        /// <summary>
        /// Returns a sting containing the check name.
        /// </summary>
        /// <param name="name">The check name.</param>
        /// <returns>A string value [CheckName]</returns>
        public string CheckName(string name)
        {
            return string.Format("{0}", StringUtils.BlankIfNull(name));
        }

        /// <summary>
        /// Returns a string containing the currency formatted total in the base currency format.
        /// </summary>
        /// <returns>A string value [Total].</returns>
        public string Total(decimal ttl)
        {
            // Grouping follows the base currency's UseThousandChar setting, which is true unless
            // CurrencyParameters overrides it.
            return BaseCurrency(ttl, mUseThousandChar);
        }

        /// <summary>
        /// Returns a string containing the currency formatted amount with the base currency symbol.
        /// </summary>
        public string BaseCncyWithDesc(decimal ttl)
        {
            return BaseCncyWithDesc(ttl, false);
        }

        /// <summary>
        /// Returns a string containing the currency formatted amount with the base currency symbol,
        /// the currency symbol is on the right if the base currency has a trailing symbol otherwise
        /// on the left.  The skipCurrencySymbol option allows the Currency Symbol to not be
        /// appended on the string.
        /// </summary>
        public string BaseCncyWithDesc(decimal ttl, bool skipCurrencySymbol)
        {
            string formattedVal = BaseCurrency(ttl, mUseThousandChar);

            // An empty formatted value returns empty rather than a lone currency symbol.
            if (StringUtils.IsBlank(formattedVal))
            {
                return string.Empty;
            }

            // Skipping the symbol leaves an empty string, so the placement rules below still apply
            // without adding anything.
            string symbol = skipCurrencySymbol ? "" : CurrencySymbol;

            if (mTrailingSymbol)
            {
                return string.Format("{0}{1}", formattedVal, symbol);
            }
            else if (ttl < 0.0M)
            {
                // put the "-" sign on the front.
                return formattedVal.Insert(1, symbol);
            }
            else
            {
                return string.Format("{0}{1}", symbol, formattedVal);
            }
        }

        /// <summary>
        /// Returns currency formatted string in pass through currency.  The thousands separator and
        /// decimal places are predefined.  A custom currency symbol is allowed as well as placement
        /// prior to or after the amount.  
        /// </summary>
		/// <param name="ttl">Amount to return as formatted currency</param>
		/// <param name="decimals">Number of decimal places (0-3)</param>
		/// <param name="symbol">Currency symbol to append or prefix to total.</param>
		/// <param name="symbolAfter">set true if the symbol should be appended after the amount otherwise will be prefixed to the amount.</param>
        /// <param name="thousandsChar">set true if the thousands char should be inserted.</param>
		/// <returns>A currency formatted string</returns>
		public string CurrencyFormatString(decimal ttl, int decimals, string symbol, bool symbolAfter, bool thousandsChar)
        {
            string totalString = string.Empty;
            string formattedVal;
            
            if (thousandsChar)
            {
				formattedVal = ttl.ToString( ThousandsCurrencyFormatString(decimals),
										NumFmtInfo );
            }
            else
            {
				formattedVal = ttl.ToString( CurrencyFormatString(decimals), NumFmtInfo );
            }

            if (symbolAfter)
            {
                totalString = string.Format("{0}{1}", formattedVal, symbol);
            }
            else
            {
                // Unlike BaseCncyWithDesc, a negative amount here gets the symbol before the sign,
                // so "$" with -5 gives "$-5.00".
                totalString = string.Format("{0}{1}", symbol, formattedVal);
            }
            return totalString;
        }

        #endregion
	}
}
