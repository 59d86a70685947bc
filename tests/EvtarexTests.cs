/*
 * Runs the evtarex front end from start to finish against the sample data. Run handles the command
 * switches and returns the printed text together with the output lines. Suche returns the element
 * names found for a set of key-value input lines, and Wert reads one named value from the output
 * lines.
 */
using System.Linq;
using Xunit;

namespace evtarex.Tests
{
    public class EvtarexTests
    {
        /// <summary>
        /// These input lines are shared by the searches; each is a key and a value separated by a
        /// space, and the tests append their own load or geometry lines.
        /// </summary>
        static readonly string[] KXT = { "ProductLinie_ID 2", "isoH 200", "CV 35", "fireProID 0" };

        [Fact]
        public void WrongArgumentCount_PrintsUsage()
        {
            string[] ausgabe;
            // Only one file name follows -f, so Run prints its usage text and leaves the output
            // array null.
            string text = Evtarex.Run(null, new string[0], out ausgabe, new[] { "-f", "nur-eine-Datei" });
            Assert.Contains("evtarex -f inputfile outputfile", text);
            Assert.Null(ausgabe);
        }

        [Fact]
        public void Search_ListsTheElementsThatCarryTheLoads()
        {
            // With a moment of -20 and a shear of 30, six KXT elements qualify; raising the moment
            // to -60 leaves only KXT65.
            Assert.Equal(new[] { "KXT20-CV35-V6-H200", "KXT25-CV35-V6-H200", "KXT30-CV35-V8-H200", "KXT40-CV35-V8-H200", "KXT50-CV35-V10-H200", "KXT65-CV35-V12-H200" },
                Evtarex.Suche(KXT.Concat(new[] { "minfck 25", "nMcalc -20", "pVcalc 30" }).ToArray()));
            Assert.Equal(new[] { "KXT65-CV35-V12-H200" },
                Evtarex.Suche(KXT.Concat(new[] { "minfck 25", "nMcalc -60", "pVcalc 30" }).ToArray()));
        }

        [Fact]
        public void Search_DerivesTheLoadsFromTheCantilever()
        {
            // Def_Verkehr1 4.0, γG 1.35, γQ 1.5: q = (0.2·25 + 1.5)·1.35 + 4·1.5 = 14.775 kN/m²,
            // so m = -14.775·1.8²/2 = -23.94 kNm/m (KXT20 carries -22 only) and v = 26.6 kN/m.
            Assert.Equal(new[] { "KXT25-CV35-V6-H200", "KXT30-CV35-V8-H200", "KXT40-CV35-V8-H200", "KXT50-CV35-V10-H200", "KXT65-CV35-V12-H200" },
                Evtarex.Suche(KXT.Concat(new[] { "cantilever 1800", "AddDeadLoad 1.5" }).ToArray()));
        }

        [Fact]
        public void Search_ProductLinesAndFireProtection()
        {
            Assert.Equal(new[] { "CXT30-CV35-V8-H200", "CXT50-CV35-V10-H200" },
                Evtarex.Suche("ProductLinie_ID 3", "isoH 200", "CV 35", "fireProID 0", "nMcalc -20", "pVcalc 30"));
            Assert.Equal(new[] { "K20-CV35-V6-H200", "K30-CV35-V8-H200", "K50-CV35-V10-H200" },
                Evtarex.Suche("ProductLinie_ID 1", "isoH 200", "CV 35", "fireProID 0", "nMcalc -20", "pVcalc 30"));
            Assert.Equal(new[] { "KXT30-CV35-V8-H200-REI120", "KXT50-CV35-V10-H200-REI120" },
                Evtarex.Suche("ProductLinie_ID 2", "isoH 200", "CV 35", "fireProID 1", "nMcalc -20", "pVcalc 30"));
        }

        [Fact]
        public void Search_EmptyInputFile_SaysSo()
        {
            string[] ausgabe;
            // An empty list of input lines is reported as a file that could not be opened or is
            // empty.
            Assert.Contains("konnte nicht geöffnet werden oder ist leer", Evtarex.Run("-f", new string[0], out ausgabe));
            Assert.Null(ausgabe);
        }

        [Fact]
        public void Parameters_OfOneProductByNameOrOldName()
        {
            string[] p;
            // -p looks up one product, and each value it prints is compared as text.
            Evtarex.Run("-p", new[] { "KXT25-CV35-V6-H200" }, out p);
            Assert.Equal("0", Evtarex.Wert(p, "errorID"));
            Assert.Equal("KXT25_H200.dwg", Evtarex.Wert(p, "DWG_Name"));
            Assert.Equal("KXT25-V6-CV35-200", Evtarex.Wert(p, "IK_Name_Alt"));
            Assert.Equal("-28", Evtarex.Wert(p, "M1_CC2"));
            Assert.Equal("43", Evtarex.Wert(p, "Q1_CC2"));
            Assert.Equal("1000250", Evtarex.Wert(p, "MatNr"));
            Assert.Equal("120", Evtarex.Wert(p, "isoX"));

            string[] alt;
            // The old name KXT25-V6-CV35-200 yields exactly the same output lines as the new name.
            Evtarex.Run("-p", new[] { "KXT25-V6-CV35-200" }, out alt);
            Assert.Equal(p, alt);

            string[] fehlt;
            // An unknown name sets errorID to 1 and still prints every value, with 0 in place of
            // each number.
            Evtarex.Run("-p", new[] { "KXT99-FEHLT" }, out fehlt);
            Assert.Equal("1", Evtarex.Wert(fehlt, "errorID"));
            Assert.Equal("0", Evtarex.Wert(fehlt, "M1_CC2"));
            Assert.Equal("0", Evtarex.Wert(fehlt, "lambda"));
        }
    }
}
