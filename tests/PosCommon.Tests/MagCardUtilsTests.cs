/*
 * Tests the card-track helpers, which read the account, expiry and name from track 1 and track 2
 * text, mask and copy track bytes, check employee cards and decrypt a swipe encrypted with a
 * DUKPT-derived key. Track and Text convert between strings and SafeByteArray, so inputs and
 * outputs can be written as literals.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Cryptography.DUKPT;
using Elmetor.PosCore.Common.Classes;
using Xunit;

namespace PosCommon.Tests
{
    public class MagCardUtilsTests
    {
        private static SafeByteArray Track(string s)
        {
            return new SafeByteArray(s);
        }

        private static string Text(SafeByteArray a)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < a.Length; i++)
                sb.Append((char)a[i]);
            return sb.ToString();
        }

        [Fact]
        public void Track2_gives_account_and_expiry()
        {
            var acct = new SafeByteArray();
            short exp;
            Assert.True(MagCardUtils.IsBankCard(false, Track(";4111111111111111=2512101?"), ref acct, out exp));
            Assert.Equal("4111111111111111", Text(acct));
            // The track's expiry digits 2512 come back as 1225, with the month first and then the
            // year.
            Assert.Equal(1225, exp);
        }

        [Theory]
        [InlineData(";4111A11=2512?")]
        [InlineData(";4111=25?")]
        [InlineData(";")]
        public void Malformed_track2_is_not_a_bank_card(string track)
        {
            var acct = new SafeByteArray();
            short exp;
            Assert.False(MagCardUtils.IsBankCard(false, Track(track), ref acct, out exp));
        }

        [Fact]
        public void Track1_gives_account_expiry_and_name()
        {
            var track1 = Track("%B4111111111111111^DOE/JOHN^2512101?");
            var acct = new SafeByteArray();
            short exp;
            Assert.True(MagCardUtils.IsBankCardTrack1(false, track1, ref acct, out exp));
            Assert.Equal("4111111111111111", Text(acct));
            Assert.Equal(1225, exp);
            Assert.Equal("DOE/JOHN", MagCardUtils.ExtractCustomerNameFromTrack1Data(track1));
            // A track 1 whose format letter is X rather than B yields no name.
            Assert.Null(MagCardUtils.ExtractCustomerNameFromTrack1Data(Track("%X4111^DOE^2512?")));
        }

        [Theory]
        [InlineData("%B4111111111111111^DOE^2512?", ";4111111111111111=2512?", true)]
        [InlineData("%B4111111111111112^DOE^2512?", ";4111111111111111=2512?", false)]
        public void Track1_and_track2_account_numbers_are_compared(string t1, string t2, bool same)
        {
            Assert.Equal(same, MagCardUtils.Track1SameAsTrack2(Track(t1), Track(t2)));
        }

        [Fact]
        public void Track2_is_masked_after_the_expiry()
        {
            // The three digits after the four expiry digits become zeros, while the length and the
            // end sentinel stay the same.
            Assert.Equal(";4111=2512000?", Text(MagCardUtils.ObscureTrack2Data(Track(";4111=2512101?"))));
        }

        [Theory]
        [InlineData(";:<>0123456789?", true, "0123456789")]
        [InlineData(";:<>01234X6789?", false, "")]
        [InlineData(";:<>012345678901", false, "")]
        public void Employee_card_gives_its_ten_digit_id(string track, bool valid, string id)
        {
            string result = null;
            Assert.Equal(valid, MagCardUtils.IsElmetorEmplCard(Track(track), ref result));
            Assert.Equal(id, result);
        }

        [Fact]
        public void Copying_track_data_zeroes_the_source_and_drops_trailing_padding()
        {
            // The copy stops before the trailing NULs, and the source array is wiped.
            byte[] raw = Encoding.ASCII.GetBytes(";41=25?\0\0");
            Assert.Equal(";41=25?", Text(MagCardUtils.CopyMsrTrackData(raw)));
            Assert.All(raw, b => Assert.Equal(0, b));
        }

        [Fact]
        public void Encrypted_swipe_decrypts_with_the_derived_key()
        {
            var key = new HexKey(DerivedKey.calculateDerivedKey(
                new KeySerialNumber("FFFF9876543210E00001", "7,0,7"), "0123456789ABCDEFFEDCBA9876543210"));
            // The 26 track characters plus six NULs make 32 bytes, which is four whole TripleDES
            // blocks, since no padding is added.
            byte[] plain = Encoding.ASCII.GetBytes(";4111111111111111=2512101?\0\0\0\0\0\0");
            byte[] cipher;
            using (var tdes = new TripleDESCryptoServiceProvider { Mode = CipherMode.CBC, Padding = PaddingMode.None })
                cipher = tdes.CreateEncryptor(key.Bytes, new byte[8]).TransformFinalBlock(plain, 0, plain.Length);

            string decrypted = MagCardUtils.DecryptData(key, BitConverter.ToString(cipher).Replace("-", ""), 2);
            // The NUL fill survives decryption, so it is trimmed before comparing.
            Assert.Equal(";4111111111111111=2512101?", decrypted.TrimEnd('\0'));
            // A null key gives null, and so does building a key from an empty string.
            Assert.Null(MagCardUtils.DecryptData(null, "00", 2));
            Assert.Null(MagCardUtils.GenerateHexKey(""));
        }
    }
}
