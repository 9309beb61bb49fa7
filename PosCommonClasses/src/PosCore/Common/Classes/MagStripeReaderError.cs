/*
 * Carries an OPOS-style error code and error locus for a magnetic stripe reader and classifies the
 * two Failure cases. A Failure at the Input locus counts as a failed swipe, and one at the
 * InputData locus counts as invalid data.
 */
namespace Elmetor.PosCore.Common.Classes {
    public class MagStripeReaderError {

        /// <summary>
        /// OPOS-compatible Error Codes
        /// </summary>
        public enum ErrorCode {
            Success = 0,             // Success

            Closed = 101,
            Claimed = 102,
            NotClaimed = 103,
            NoService = 104,
            Disabled = 105,

            Illegal = 106,           // Illegal
            NoHardware = 107,

            Offline = 108,
            NoExist = 109,
            Exists = 110,
            Failure = 111,
            Timeout = 112,
            Busy = 113,

            Extended = 114,
            Deprecated = 115
        }

        public enum ErrorLocus {
            Undefined = 0,
            Output = 1,
            Input = 2,
            InputData = 3
        }

        /// <summary>
        /// Both are plain public fields; until set they hold the zero members, Success and
        /// Undefined.
        /// </summary>
        public ErrorCode Code;
        public ErrorLocus Locus;

        public bool IsFailedSwipe() {
            return Code == ErrorCode.Failure &&
                Locus == ErrorLocus.Input;
        }

        public bool IsInvalidData() {
            return Code == ErrorCode.Failure &&
                Locus == ErrorLocus.InputData;
        }

    }
}
