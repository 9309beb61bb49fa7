using System;
using System.IO;
using MiveZo.Core.Security;
using Xunit;

namespace MiveZo.Core.Tests
{
    /// <summary>In "Core state" because Mono reads its trust store from ApplicationData, which other tests redirect.</summary>
    [Collection("Core state")]
    public class SignatureTests
    {
        [Theory]
        [InlineData("signed", true)]
        [InlineData("unsigned", false)]
        [InlineData("altered", false)]
        public void Only_an_intact_signed_file_passes(string copy, bool passes)
        {
            // The build signs MiveZo.Core.dll before copying it, so the copy beside the tests carries the signature too.
            var bytes = File.ReadAllBytes(typeof(Utilities).Assembly.Location);
            int optionalHeader = BitConverter.ToInt32(bytes, 0x3C) + 24;
            bool pe32Plus = BitConverter.ToUInt16(bytes, optionalHeader) == 0x20B;
            int certificateEntry = optionalHeader + (pe32Plus ? 112 : 96) + 4 * 8; // data directory 4: the Authenticode certificate table
            int certificateTable = BitConverter.ToInt32(bytes, certificateEntry);
            Assert.True(certificateTable > 0, "the build output carries no Authenticode signature");
            if (copy == "unsigned")
            {
                Array.Clear(bytes, certificateEntry, 8);
                Array.Resize(ref bytes, certificateTable);
            }
            if (copy == "altered")
                bytes[certificateTable / 2] ^= 0xFF;
            var file = Path.Combine(Path.GetTempPath(), $"mivezo-{copy}-{Guid.NewGuid():N}.dll");
            File.WriteAllBytes(file, bytes);
            try
            {
                Assert.Equal(passes, SignatureVerification.VerifyAuthenticodeSignature(file));
            }
            finally { File.Delete(file); }
        }
    }
}
