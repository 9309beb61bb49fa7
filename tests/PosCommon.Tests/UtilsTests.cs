/*
 * Tests several shared helpers: number-range lists, string centering and tolerant formatting,
 * credential encryption and hashing, object scrambling, and a XAML scrubber that drops unknown
 * types and properties. The scrubber tests register this assembly with TypeSage so that Panel can
 * be resolved; Panel has one dependency property and one plain property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.TotalsPosting;
using Xunit;

namespace PosCommon.Tests
{
    public class NumberRangeListTests
    {
        /// <summary>
        /// The ends of a range count as inside it. Empty text, a reversed range, a semicolon
        /// separator or a missing end match nothing.
        /// </summary>
        [Theory]
        [InlineData("1-5, 8, 10-12", 3, true)]
        [InlineData("1-5, 8, 10-12", 8, true)]
        [InlineData("1-5, 8, 10-12", 12, true)]
        [InlineData("1-5, 8, 10-12", 6, false)]
        [InlineData("", 1, false)]
        [InlineData("9-3", 5, false)]       // reversed range
        [InlineData("1;2", 1, false)]       // bad separator
        [InlineData("4-", 4, false)]        // missing end
        public void Contains_follows_the_ranges(string text, long number, bool expected)
        {
            Assert.Equal(expected, new NumberRangeList(text).Contains(number));
        }
    }

    public class StringUtilsTests
    {
        [Theory]
        [InlineData("ab", 5, "*ab**")]
        [InlineData(null, 3, "***")]
        [InlineData("abcdef", 3, "abc")]
        public void Center_pads_both_sides(string value, int width, string expected)
        {
            Assert.Equal(expected, StringUtils.Center(value, width, '*'));
        }

        [Fact]
        public void SafeStringFormat_appends_arguments_the_format_cannot_take()
        {
            Assert.Equal("1-2", StringUtils.SafeStringFormat("{0}-{1}", 1, 2));
            // Index 2 has no argument, so the format is left as written and the arguments are
            // appended after spaces. Null arguments return the format alone.
            Assert.Equal("{0} {2} a b", StringUtils.SafeStringFormat("{0} {2}", "a", "b"));
            Assert.Equal("x", StringUtils.SafeStringFormat("x", (object[])null));
        }
    }

    public class CryptoAuthenticationUtilTests
    {
        [Fact]
        public void Encrypted_secret_decrypts_with_the_same_key()
        {
            byte[] secret = Enumerable.Range(0, 20).Select(i => (byte)i).ToArray();
            byte[] sealedSecret = CryptoAuthenticationUtil.Encrypt(secret, "key");
            // Twenty secret bytes seal to sixty.
            Assert.Equal(60, sealedSecret.Length);
            Assert.Equal(secret, CryptoAuthenticationUtil.Decrypt(sealedSecret, "key"));
        }

        [Fact]
        public void Credential_hash_verifies_with_its_stored_salt_and_count()
        {
            byte[] cred = CryptoAuthenticationUtil.GenerateCredentialByteArray("secret");
            Assert.Equal(76, cred.Length);
            // The 76 bytes hold the 32-byte hash, 32 salt bytes, a four-byte count at offset 64
            // and eight more salt bytes, so the salt is 40 bytes in all.
            byte[] salt = cred.Skip(32).Take(32).Concat(cred.Skip(68).Take(8)).ToArray();
            int count = BitConverter.ToInt32(cred, 64);
            Assert.InRange(count, 3100, 9999);
            Assert.Equal(cred.Take(32), CryptoAuthenticationUtil.GenerateHash("secret", salt, count));
            // A change of case gives a different hash.
            Assert.NotEqual(cred.Take(32), CryptoAuthenticationUtil.GenerateHash("Secret", salt, count));
        }

        [Fact]
        public void Bad_public_key_gives_an_empty_result()
        {
            // An unusable public key yields an empty array rather than an exception.
            Assert.Empty(CryptoAuthenticationUtil.RSAEncrypt(new byte[] { 1, 2, 3 }, new byte[] { 4 }));
        }
    }

    public class ScrambleUtilsTests
    {
        [Fact]
        public void Scrambled_object_reads_back_only_as_its_own_type()
        {
            var team = new TeamMemberData { TeamID = 7, TeamName = "Bar", TeamMemberTipPercentage = new SerializableDictionary<long, double> { { 11, 0.25 }, { 12, 0.75 } } };
            byte[] scrambled = ScrambleUtils.ObjectToScrambledByteArray(team, typeof(TeamMemberData));
            // There is no '<' byte, so the serialized markup does not appear as is.
            Assert.DoesNotContain((byte)'<', scrambled);

            // A clone is passed so that the wrong-type read below gets the original bytes,
            // whatever this call does with its argument.
            var back = (TeamMemberData)ScrambleUtils.ScrambledByteArrayToObject((byte[])scrambled.Clone(), typeof(TeamMemberData));
            Assert.Equal("Bar", back.TeamName);
            Assert.Equal(0.75, back.TeamMemberTipPercentage[12]);
            Assert.Null(ScrambleUtils.ScrambledByteArrayToObject(scrambled, typeof(AlertData)));
        }
    }
}

namespace PosCommon.Tests.Xaml
{
    public class Panel : DependencyObject
    {
        /// <summary>
        /// Title is registered as a dependency property. Plain is an ordinary property and should
        /// be stripped.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(Panel));
        public string Title { get; set; }
        public string Plain { get; set; }
    }

    public class XamlScrubberTests
    {
        [Fact]
        public void Unknown_types_and_non_dependency_properties_are_removed()
        {
            TypeSage.AddAssembly(typeof(Panel).Assembly);
            var scrubber = new XamlScrubber();
            // Here the x prefix is bound to the presentation namespace, not to the XAML language
            // namespace used in the next test.
            Assert.True(scrubber.Scrub("<Panel xmlns=\"clr-namespace:PosCommon.Tests.Xaml\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Title=\"t\" Plain=\"p\" Bogus=\"b\"><Panel Title=\"{x:Null}\"/><Unknown/></Panel>"));

            Assert.Contains("Title=\"t\"", scrubber.ScrubbedXaml);
            Assert.DoesNotContain("Plain", scrubber.ScrubbedXaml);
            Assert.DoesNotContain("Bogus", scrubber.ScrubbedXaml);
            Assert.DoesNotContain("Unknown", scrubber.ScrubbedXaml);
            // Counts are keyed by type name, or by owner and property joined with a colon.
            Assert.Equal(1, scrubber.UnknownTypes["Unknown"]);
            Assert.Equal(1, scrubber.UnknownProperties["Panel:Title"]);
        }

        [Fact]
        public void Xaml_language_attributes_are_kept()
        {
            TypeSage.AddAssembly(typeof(Panel).Assembly);
            var scrubber = new XamlScrubber();
            // x:Name in the XAML language namespace is kept, even though it is not a dependency
            // property.
            Assert.True(scrubber.Scrub("<Panel xmlns=\"clr-namespace:PosCommon.Tests.Xaml\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" x:Name=\"main\" Title=\"t\" Bogus=\"b\" />"));

            Assert.Contains("x:Name=\"main\"", scrubber.ScrubbedXaml);
            Assert.DoesNotContain("Bogus", scrubber.ScrubbedXaml);
        }

        [Fact]
        public void Clean_xaml_is_returned_unchanged()
        {
            TypeSage.AddAssembly(typeof(Panel).Assembly);
            var scrubber = new XamlScrubber();
            const string xaml = "<Panel xmlns=\"clr-namespace:PosCommon.Tests.Xaml\" Title=\"t\" />";
            Assert.True(scrubber.Scrub(xaml));
            // When there is nothing to remove, ChangesMade stays false and the very input string
            // is handed back.
            Assert.False(scrubber.ChangesMade);
            Assert.Same(xaml, scrubber.ScrubbedXaml);
        }
    }
}
