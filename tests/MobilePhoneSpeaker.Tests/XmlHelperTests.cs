/*
 * Checks that XmlHelper writes license.xml in the current directory only once and reads its fields
 * back, giving empty strings when the file is absent.
 */
using System.IO;
using Xunit;

#pragma warning disable 618 // the Read methods are marked obsolete

namespace MobilePhoneSpeaker.Tests
{
    public class XmlHelperTests : WorkingDirectoryTest
    {
        [Fact]
        public void LicenseFileIsWrittenOnceAndReadBack()
        {
            XmlHelper xmlHelper = new XmlHelper();
            Assert.True(xmlHelper.CreateLicenseXML("KEY-1", "REG-1", "buyer@example.com", "2026-12-01", 3));
            string license = File.ReadAllText(Path.Combine(WorkingDirectory, "license.xml"));

            // A second create returns false and leaves the file byte for byte as it was; the reads
            // still return the first values.
            Assert.False(xmlHelper.CreateLicenseXML("KEY-2", "REG-2", "other@example.com", "2026-12-02", 0));
            Assert.Equal(license, File.ReadAllText(Path.Combine(WorkingDirectory, "license.xml")));
            Assert.Equal("KEY-1", xmlHelper.ReadLicense());
            Assert.Equal("REG-1", xmlHelper.ReadRegCode());
            Assert.Equal("buyer@example.com", xmlHelper.ReadBuyerEmail());
            Assert.Equal("2026-12-01", xmlHelper.ReadBuyDate());
        }

        [Fact]
        public void ReadsGiveEmptyStringsWithoutALicenseFile()
        {
            XmlHelper xmlHelper = new XmlHelper();
            // With no license.xml in the fresh directory, each read returns an empty string rather
            // than failing.
            Assert.Equal("", xmlHelper.ReadLicense());
            Assert.Equal("", xmlHelper.ReadRegCode());
            Assert.Equal("", xmlHelper.ReadBuyerEmail());
            Assert.Equal("", xmlHelper.ReadBuyDate());
        }
    }
}
