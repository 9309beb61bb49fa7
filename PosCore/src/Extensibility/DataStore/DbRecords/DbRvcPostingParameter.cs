/*
 * Represents one posting parameter row: two keys created at construction, a 16-position option set
 * and two integer limits. The sixteen read-only getters each read one position of OptionBits per
 * call and together cover every position from 1 to 16 with no gaps. ReferencesFile is a static
 * name test independent of any instance.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcPostingParameter : DbRecordBase
    {
        /// <summary>
        /// Upper-cases args and matches POSTING_PARAMETER exactly, so "posting_parameter" returns
        /// true and a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "POSTING_PARAMETER")
            {
                return true;
            }
            return false;
        }

        public DbKey.PostParamID PostParamID = new DbKey.PostParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        public Bits OptionBits = new Bits(16);

        /// <summary>
        /// AutoSvcChgGuests and CarryOverDays start at 0 and are stored without range checks.
        /// </summary>
        public int AutoSvcChgGuests;
        public int CarryOverDays;

        #region Posting Parameter Option Bits

        public bool NoPostTipTtls
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool RoundDsvc
        {
            get { return OptionBits.CheckBit(2); }
        }

        /// <summary>
        /// Round010 and RoundTens at 3 and 4 are separate bits, as are the service-charge pair at
        /// 14 and 15, so this class does not stop both members of a pair being true at once.
        /// </summary>
        public bool Round010
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool RoundTens
        {
            get { return OptionBits.CheckBit(4); }
        }

        public bool DoNotIncCovNeg
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool PostTtlToTransOptr
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool PostTmedToTransOptr
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool PostChkCshr
        {
            get { return OptionBits.CheckBit(8); }
        }

        public bool DecTenderVoid
        {
            get { return OptionBits.CheckBit(9); }
        }

        /// <summary>
        /// PostNegCov at 10 and DoNotIncCovNeg at 5 are independent bits, read with no interaction
        /// between them here.
        /// </summary>
        public bool PostNegCov
        {
            get { return OptionBits.CheckBit(10); }
        }

        public bool UseBeginningServingPeriod
        {
            get { return OptionBits.CheckBit(11); }
        }

        public bool PostTenderVoidsOriginalEmployee
        {
            get { return OptionBits.CheckBit(12); }
        }

        public bool RoundSvcCharges
        {
            get { return OptionBits.CheckBit(13); }
        }

        public bool RoundSvcCharges010
        {
            get { return OptionBits.CheckBit(14); }
        }

        public bool RoundSvcChargesTens
        {
            get { return OptionBits.CheckBit(15); }
        }

        public bool PostToCheckOrderType
        {
            get { return OptionBits.CheckBit(16); }
        }

        #endregion
    }
}
