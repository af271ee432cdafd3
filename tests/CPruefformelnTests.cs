/*
 * Checks CPruefformeln: its identification of the DLL, water density values, volume derived from
 * density, the relative deviation and the per-instance log that is emptied on reading.
 */
using System.IO;
using Xunit;

namespace ExternePruefformeln
{
    public class CPruefformelnTests
    {
        /// <summary>
        /// xUnit creates a new test class instance for every Fact, so each test starts with its own
        /// object and an empty log.
        /// </summary>
        private readonly CPruefformeln pf = new CPruefformeln();

        [Fact]
        public void IdentifiziertDieDll()
        {
            Assert.Equal("ExternePruefformeln", pf.GetName());
            Assert.Equal("1.0.0.0", pf.GetVersion());
            Assert.Equal("ExternePruefformeln.dll", Path.GetFileName(pf.GetLocation()));
            Assert.True(File.Exists(pf.GetLocation()));
        }

        [Fact]
        public void DichteVonWasser()
        {
            Assert.Equal(999.83952, pf.Dichte_Von_Wasser_in_kg_pro_m3(0), 8);
            Assert.Equal(998.2031, pf.Dichte_Von_Wasser_in_kg_pro_m3(20), 4);
        }

        [Fact]
        public void VolumenVonWasserTeiltDieMasseDurchDieDichte()
        {
            // A separate instance supplies the expected density, so its log entry does not reach
            // pf's log.
            double dichte = new CPruefformeln().Dichte_Von_Wasser_in_kg_pro_m3(20);
            Assert.Equal(998.2 / dichte, pf.Volumen_Von_Wasser_in_m3(998.2, 20), 12);
            string log = pf.GetLogText();
            int d = log.IndexOf("Dichte_Von_Wasser_in_kg_pro_m3(");
            // The density call must appear in pf's log before the volume entry, which shows the
            // volume is computed through the density method.
            Assert.True(d >= 0 && d < log.IndexOf("Volumen_Von_Wasser_in_m3:"));
        }

        [Fact]
        public void RelativeMessabweichungInProzent()
        {
            Assert.Equal(1.5, pf.GetRelativeMessabweichungInProzent(101, 100, 0.5), 12);
            // A reference value of zero must yield positive infinity, not an exception.
            Assert.Equal(double.PositiveInfinity, pf.GetRelativeMessabweichungInProzent(101, 0, 0.5));
        }

        [Fact]
        public void LogTextWirdBeimAbholenGeleertUndGehoertZurInstanz()
        {
            CPruefformeln andere = new CPruefformeln();
            pf.Dichte_Von_Wasser_in_kg_pro_m3(0);
            pf.GetRelativeMessabweichungInProzent(101, 100, 0.5);
            andere.Dichte_Von_Wasser_in_kg_pro_m3(4);
            string log = pf.GetLogText();
            Assert.Contains("Dichte_Von_Wasser_in_kg_pro_m3(0)", log);
            Assert.Contains("GetRelativeMessabweichungInProzent", log);
            // The other instance's call with 4 must not leak into pf's log.
            Assert.DoesNotContain("(4)", log);
            // Reading the log clears it, so a second read returns an empty string.
            Assert.Equal("", pf.GetLogText());
            Assert.Contains("Dichte_Von_Wasser_in_kg_pro_m3(4)", andere.GetLogText());
        }
    }
}
