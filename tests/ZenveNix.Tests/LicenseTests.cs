/*
 * Checks that both activation and a hand-written licence file fail. License.RegisterLicense must
 * return false yet still hand back a request key, and leave no licence file beside the assembly or
 * under local application data. The second test serializes a License with plain field values to
 * the file beside the assembly, reads it back with License.GetLicense and expects IsValid to
 * reject it, with Version null and with it set.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace ZenveNix.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// The licence path is the assembly's own path with .lic appended.
        /// </summary>
        static readonly string _licenseFile = typeof(License).Assembly.Location + ".lic";
        static readonly string _localLicenseFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "garbelio", Path.GetFileName(typeof(License).Assembly.Location) + ".lic");

        [Fact]
        public void ActivationIsRefusedAndWritesNoLicenseFile()
        {
            string requestKey;
            Assert.False(License.RegisterLicense("Jane Doe", "jane@example.org", "ABCD-1234-EFGH", out requestKey));

            Assert.False(string.IsNullOrEmpty(requestKey));
            Assert.False(File.Exists(_licenseFile));
            Assert.False(File.Exists(_localLicenseFile));
            Assert.False(License.GetLicense().IsValid());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AForgedLicenseFileDoesNotPassIsValid(bool legacyVersion)
        {
            var forged = new License()
            {
                LicenseeName = "Jane Doe",
                LicenseeEmail = "jane@example.org",
                LicenseKey = "ABCD-1234-EFGH",
                LicenseLevel = 10000,
                ExpiryDate = DateTime.Now.AddYears(1),
                Version = legacyVersion ? (decimal?)null : 1.1m,
                LicenseData = Convert.ToBase64String(Enumerable.Range(1, 40).Select(i => (byte)i).ToArray())
            };
            try
            {
                using (var file = File.Create(_licenseFile))
                    new XmlSerializer(typeof(License)).Serialize(file, forged);

                // The key coming back unchanged shows that GetLicense read this file, so IsValid
                // is judging the forged values.
                License read = License.GetLicense();
                Assert.Equal("ABCD-1234-EFGH", read.LicenseKey);
                Assert.False(read.IsValid());
            }
            finally
            {
                // The file is deleted even when an assertion fails, so a later test that expects
                // no licence file is not disturbed.
                File.Delete(_licenseFile);
            }
        }
    }
}
