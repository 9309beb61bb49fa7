using System;
using System.Text;

namespace Elmetor.PosCore.Common.Classes {

    /// <summary>
    /// The MagStripe Card Reader class for returning information about
    /// swipe of card and how the information is stored.
    /// </summary>
    public class MagStripeReaderData {
        #region Declarations

        /// <summary>
        /// Sized to MAX_CARD_LENGTH (768 bytes), enough for three tracks of up to 256 bytes each.
        /// </summary>
        public byte[] RawData = new byte[MAX_CARD_LENGTH];
        /// <summary>
        /// A null track means no data was read for it; the TrackNValid properties test only for
        /// null, so an empty but non-null array still counts as valid.
        /// </summary>
        public SafeByteArray Track1Data;
        public SafeByteArray Track2Data;
        public SafeByteArray Track3Data;
        public int RawLen;
        public byte LenL, LenH, CheckLRC, CheckSum;
        public byte CardEncodingType;               // Newly added for V2.0
        public byte TrackStatus;                    // Newly added for V2.0
        public const int TK1_LEN = 78;               // Track 1 16 bytes   - Not Used For V2.0
        public const int TK2_LEN = 39;               // Track 2 16 bytes   - Not Used For V2.0
        public const int TK3_LEN = 107;              // Track 3 16 bytes   - Not Used For V2.0
        public byte Track1Length;                   // Track 1 Length
        public byte Track2Length;                   // Track 2 Length     - Not Used For V2.0
        public byte Track3Length;                   // Track 3 Length	  - Not Used For V2.0
        public const int MAX_CARD_LENGTH = 768; // 256 * 3                   // Not Used For V2.0
        public byte[] TRK1MaskedData = new byte[256]; // Masked data on track 1
        public byte[] TRK2MaskedData = new byte[256]; // Masked data on track 2
        public byte[] TRK3MaskedData = new byte[256]; // Masked data on track 3
        public byte ClearMaskedDataSentStatus;
        public byte EncHashDataSentStatus;
        public byte[] TRK1ENCData = new byte[MAX_ENC_TRACK_LENGTH]; // Encrypted data on track 1
        public byte[] TRK2ENCData = new byte[MAX_ENC_TRACK_LENGTH]; // Encrypted data on track 2
        public byte[] TRK3ENCData = new byte[MAX_ENC_TRACK_LENGTH]; // Encrypted data on track 3
        public byte[] TRK1HashedData = new byte[ENC_HASHED_LENGTH]; // Hashed of encrypted data on track 1 -- Hashed is always 20 bytes
        public byte[] TRK2HashedData = new byte[ENC_HASHED_LENGTH]; // Hashed of encrypted data on track 2
        public byte[] TRK3HashedData = new byte[ENC_HASHED_LENGTH]; // Hashed of encrypted data on track 3
        public byte Track1ENCLength; // Track 1 Encrypted Length
        public byte Track2ENCLength; // Track 2 Encrypted Length
        public byte Track3ENCLength; // Track 3 Encrypted Length 
        public const int MAX_ENC_TRACK_LENGTH = 256; // Maximum length of encrypted tata on one track
        public const int ENC_HASHED_LENGTH = 20; // Length of encrypted and hashed data on a track in bytes 
        public const int KSN_LENGTH = 10; // KSN size is 80 bits(10 bytes)	
        public byte[] DUKPT_KSN = new byte[KSN_LENGTH];
        public byte EncMPLength; // Message Payload Length
        public byte Track1Status; // 0xFF; 
        public byte Track2Status; // 0xFF; 
        public byte Track3Status; // 0xFF; 
        /// <summary>
        /// Status bytes use marker values: 0xFF clear card, 0xEE encrypted, 0xDD unknown, 0x00 no
        /// track data.
        /// </summary>
        public byte EncTrack1Status; // Clear card 0xFF; Encrypted staus 0xEE; Unknown 0xDD, No track data  0x00; 
        public byte EncTrack2Status; // 0xEE; 
        public byte EncTrack3Status; // 0XEE;     
        public String MPSTS; // AT, AS, Ks and KSN
        public byte EncMPStatus; // 0xEE; 	Status of encrypted track 
        public String EncMP; // string that contains masked data, track data and hash that where encrypted.
        #endregion Declarations

        #region Properties

        /// <summary>
        /// True whenever Track1Data is non-null, even when it holds zero bytes.
        /// </summary>
        public bool Track1Valid {
            get {
                return Track1Data != null;
            }
        }
        public bool Track2Valid {
            get {
                return Track2Data != null;
            }
        }
        public bool Track3Valid {
            get {
                return Track3Data != null;
            }
        }
        #endregion Properties

        /// <summary>
        /// For testing only, parse a string representing the data encoded on
        /// a magnetic card and return a MagStripeReaderData object.
        /// </summary>
        /// <param name="s">
        /// Test string to parse
        /// </param>
        /// <returns>
        /// Returns a MagStripeReaderData object with Track1 and Track2 info
        /// filled in based on the string
        /// </returns>
        public static MagStripeReaderData FromTestString(string s) {
            // Fields are filled from a pipe-separated string "track1|track2|track3"; each char is
            // cast to one byte, so characters above 0xFF lose their high bits.
            MagStripeReaderData msrd = new MagStripeReaderData();
            int i = 0;

            // A track's array is created only on its first character, so an empty segment (e.g.
            // "|;123=") leaves that track null rather than empty.
            for (; i < s.Length; i++) {
                if (s[i] == '|') {
                    // Step past the '|' so the next loop starts on the first character of the
                    // following track.
                    i++;
                    break;
                }
                if (msrd.Track1Data == null)
                    msrd.Track1Data = new SafeByteArray();

                msrd.Track1Data.Add((byte)(s[i]));
            }

            for (; i < s.Length; i++) {

                if (s[i] == '|') {
                    i++;
                    break;
                }

                if (msrd.Track2Data == null)
                    msrd.Track2Data = new SafeByteArray();

                msrd.Track2Data.Add((byte)(s[i]));
            }

            // Any text after a third '|' is ignored.
            for (; i < s.Length; i++) {

                if (s[i] == '|') {
                    i++;
                    break;
                }

                if (msrd.Track3Data == null)
                    msrd.Track3Data = new SafeByteArray();

                msrd.Track3Data.Add((byte)(s[i]));
            }

            return msrd;
        }

        /// <summary>
        /// Reports only lengths and status bytes, never track contents, so the output can be logged
        /// without exposing card data.
        /// </summary>
        public override string ToString() {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("*********** MSR Data Start :: ");
            strBuilder.Append("\n Track 1 Length " + Track1Length);
            strBuilder.Append("\n Track 2 Length  " + Track2Length);
            strBuilder.Append("\n Track 3 Length  " + Track3Length);
            strBuilder.Append("\n Track 1 Enc Length  " + Track1ENCLength);
            strBuilder.Append("\n Track 2 Enc Length  " + Track2ENCLength);
            strBuilder.Append("\n Track 3 Enc Length  " + Track3ENCLength);
            strBuilder.Append("\n Enc MP Length  " + EncMPLength);
            strBuilder.Append("\n Track 1 Status " + Track1Status);
            strBuilder.Append("\n Track 2 Status  " + Track2Status);
            strBuilder.Append("\n Track 3 Status  " + Track3Status);
            strBuilder.Append("\n Enc Track 1 Status  " + EncTrack1Status);
            strBuilder.Append("\n Enc Track 2 Status  " + EncTrack2Status);
            strBuilder.Append("\n Enc Track 3 Status  " + EncTrack3Status);
            strBuilder.Append("\n Enc MP Status " + EncMPStatus);
            strBuilder.Append("\n MS Status " + MSStatus);
            // Always prints KSN_LENGTH (10), because DUKPT_KSN is a fixed-size array.
            strBuilder.Append("\n DUKPT_KSN Length " + DUKPT_KSN.Length);
            strBuilder.Append("  ******* MSR Data End ******");

            return strBuilder.ToString();
        }

        public byte MSStatus; // 0xCC; Status not used on Auditron.
    }
}
