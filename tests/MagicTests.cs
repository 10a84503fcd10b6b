/*
 * Runs Magic end to end on temporary files and checks the anonymized lines it writes, its errors
 * on missing files, the output length for records of unexpected length, the CRC-32 check value and
 * the stability of the anonymous number. Magic is used only through Init, the two file paths,
 * ProcessFile, Process and Cleanup.
 */
using System;
using System.IO;
using QUATEVIA.API.PP.COMMUN.MAGIC2015.FORMATS;
using Xunit;

namespace QUATEVIA.API.PP.COMMUN.MAGIC2015.Tests
{
    /// <summary>
    /// One class, so the tests run one after the other: Magic keeps its format object in static
    /// fields.
    /// </summary>
    public class MagicTests
    {
        private static string Record(string Nir)
        {
            // Identity fields take 13 + 2 + 8 + 1 = 24 characters and the stay fields 28 more, so
            // 'X' pads the last 153 up to the 205 the format expects.
            return (Nir + "78" + "01011985" + "1" + "00000000000000000042" + "0102" + "V015").PadRight(205, 'X');
        }
        private static string Anonymize(string VidHosp)
        {
            // A fresh format object per call, so the stability check below compares two separate
            // runs.
            VidHospSTC_2015 Format = new VidHospSTC_2015();
            Format.VidHospStr = VidHosp;
            Format.Process();
            return Format.AnoHospStr;
        }

        [Fact]
        public void ProcessFileWritesOneLineOf246PerNonBlankLineOverTheOldOutput()
        {
            string VidFile = Path.GetTempFileName();
            string AnoFile = Path.GetTempFileName();
            // Only the record and "short" are non-blank, which is where the expected count of two
            // comes from.
            File.WriteAllLines(VidFile, new[] { Record("1850175123456"), "", "   ", "short" });
            // Three old lines against two expected afterwards shows the output is replaced, not
            // appended to.
            File.WriteAllLines(AnoFile, new[] { "old", "old", "old" });
            Magic Magic = new Magic();
            Magic.Init();
            Magic.VidHospFile = VidFile;
            Magic.AnoHospFile = AnoFile;
            Magic.ProcessFile();
            Magic.Cleanup();
            string[] Lines = File.ReadAllLines(AnoFile);
            Assert.Equal(2, Lines.Length);
            Assert.All(Lines, Line => Assert.Equal(246, Line.Length));
        }

        [Fact]
        public void ProcessFileThrowsWhenEitherFileIsMissing()
        {
            string Existing = Path.GetTempFileName();
            string Missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Magic Magic = new Magic();
            Magic.VidHospFile = Missing;
            Magic.AnoHospFile = Existing;
            Assert.Throws<FileNotFoundException>(() => Magic.ProcessFile());
            Magic.VidHospFile = Existing;
            Magic.AnoHospFile = Missing;
            Assert.Throws<FileNotFoundException>(() => Magic.ProcessFile());
        }

        [Fact]
        public void ProcessGives246CharactersForARecordOfAnotherVersionOrLength()
        {
            Magic Magic = new Magic();
            // A 300-character record and a 5-character one both still give 246 characters; only
            // null throws.
            Magic.VidHosp = Record("1850175123456").PadRight(300, 'Y');
            Magic.Process();
            Assert.Equal(246, Magic.AnoHosp.Length);
            Magic.VidHosp = "short";
            Magic.Process();
            Assert.Equal(246, Magic.AnoHosp.Length);
            Magic.VidHosp = null;
            Assert.Throws<NullReferenceException>(() => Magic.Process());
        }

        [Fact]
        public void ComputeCrc32HexGivesTheStandardCheckValue()
        {
            // The format string is hidden, and empty here, so the CRC comes out in decimal.
            Assert.Equal(unchecked((int)0xCBF43926).ToString(), MagicSign.ComputeCrc32Hex("123456789"));
        }

        [Fact]
        public void VidHospSTC_2015ReplacesTheIdentityWithAStableAnonymousNumber()
        {
            // Init runs first because the anonymization goes through the shared format setup.
            new Magic().Init();
            string VidHosp = Record("1850175123456");
            string AnoHosp = Anonymize(VidHosp);
            Assert.Matches("^[0-9]{17}$", AnoHosp.Substring(0, 17));
            Assert.Equal(VidHosp.Substring(24), AnoHosp.Substring(17));
            Assert.DoesNotContain("1850175123456", AnoHosp);
            Assert.Equal(AnoHosp, Anonymize(VidHosp));
            // Changing only the first NIR digit must change the 17-digit number.
            Assert.NotEqual(AnoHosp.Substring(0, 17), Anonymize(Record("2850175123456")).Substring(0, 17));
        }
    }
}
