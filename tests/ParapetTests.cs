/*
 * These xUnit tests check how parapet elements are chosen and how their parameters are looked up,
 * against fixed expected values. The helper Bruestung builds a Find_IK for product range 1 and a
 * country, applies optional input changes, runs find and requires errorID 0. The tests then read
 * the chosen spacing, type names, resistances, loads and thermal values from the search object.
 * Other tests call Evtarex.Run with "-p" and PelnotecDaten.IK_Daten directly, by type name. One
 * test empties a static lambda table before its lookup.
 */
using System;
using System.Linq;
using FindPelnotec;
using Xunit;

namespace evtarex.Tests
{
    public class ParapetTests
    {
        /// <summary>
        /// Returns the finished search, so every caller may assume it has already passed the
        /// errorID 0 check.
        /// </summary>
        static Find_IK Bruestung(string land, Action<Find_IK> eingabe = null)
        {
            var suche = new Find_IK { ProductRange_ID = 1, Country = land };
            // The overrides run before find, so changed heights, loads or selections affect the
            // search instead of being set after it.
            if (eingabe != null) eingabe(suche);
            suche.find();
            Assert.Equal(0, suche.errorID);
            return suche;
        }

        [Fact]
        public void Parameters_OfParapetElements()
        {
            string[] p;
            // Run fills p with the parameter output for the named type, and Wert reads one entry
            // by key; both sequences are compared element by element and in order.
            Evtarex.Run("-p", new[] { "AXT1-B180-R0" }, out p);
            Assert.Equal(new[] { "0", "1.028", "0.311", "40", "180", "250", "AXT1_B180.dwg" },
                new[] { "errorID", "Req", "lambda", "CV", "isoX", "isoZ", "DWG_Name" }.Select(k => Evtarex.Wert(p, k)));
            Evtarex.Run("-p", new[] { "AXT2-B200-REI120" }, out p);
            Assert.Equal(new[] { "0", "0.721", "0.385", "30", "200", "AXT2-B200-REI120" },
                new[] { "errorID", "Req", "lambda", "CV", "isoX", "IK_Name_Alt" }.Select(k => Evtarex.Wert(p, k)));
        }

        [Fact]
        public void Find_AXT_WidestSpacingAndFallbackToAXT2()
        {
            // hB 800, B 200, REI120: AXT2 carries the loads at the widest spacing.
            var suche = Bruestung("DE");
            // With default inputs the search settles on the widest spacing, 5.0 m, for AXT2.
            Assert.Equal(5.0, suche.a_prov);
            Assert.Equal("Pelnotec® XT Typ A-MM2-VV1-REI120-X120-B200-L250-5.0", suche.IK_NameAXT);
            Assert.Equal("AXT2-B200-REI120", suche.IK_NameAXT_Alt);
            Assert.Equal(0.721, suche.AXT_Req);
            Assert.Equal(7.1, suche.parapet_load_VRdx);
            Assert.True(suche.parapet_load_NRdz >= suche.parapet_load_NEdz && suche.parapet_load_MRdy >= suche.parapet_load_MEdy);
            Assert.Equal(30, suche.AXT_CV);

            // A low wall would take AXT1, which carries no spacing under 10 kN/m: AXT2 at 0.45 m.
            suche = Bruestung("DE", s => { s.hB = 400; s.parapet_wall_h_load = 10; });
            Assert.Equal(0.45, suche.a_prov);
            Assert.Equal("AXT2-B200-REI120", suche.IK_NameAXT_Alt);
            Assert.Equal("Pelnotec® XT Typ A-MM2-VV1-REI120-X120-B200-L250-5.0", suche.IK_NameAXT);
            Assert.Equal(0.721, suche.AXT_Req);
        }

        [Fact]
        public void Find_AXT_Austria()
        {
            var suche = Bruestung("AT");
            Assert.Equal("Pelnotec® XT Typ AP-REI120-H200-1.0", suche.IK_NameAXT);
            Assert.Equal("", suche.IK_NameAXT_Alt);
            // The order of this array is MRdy, VRdx, NRdz, and it must match the expected values
            // in that order.
            Assert.Equal(new[] { 8.9, 14.1, 12 }, new[] { suche.parapet_load_MRdy, suche.parapet_load_VRdx, suche.parapet_load_NRdz });
            // NEd 5.7375 kN/m reaches NRd 12 beyond 2.05 m.
            Assert.Equal(2.05, suche.a_prov);
            Assert.Equal(0.654, suche.AXT_Req);
            Assert.Equal("AXT2_B200.dwg", suche.IK_DWG_NameAXT);
            Assert.Equal(0.437, suche.AXT_LAMBDAeq);
            // Reads an entry of a static table after find has run.
            Assert.Equal(0.421, Find_IK.lambdaABXTR0[6]);
        }

        [Fact]
        public void PelnotecDaten_LambdaOfAnAustrianWidth()
        {
            // Empties the static lambdaABXTR120 table before the lookup; the expected values below
            // are asserted with that table cleared.
            Array.Clear(Find_IK.lambdaABXTR120, 0, Find_IK.lambdaABXTR120.Length);
            var daten = new PelnotecDaten { Country = "AT", IK_Name = "ABXT-B180-REI120" };
            daten.IK_Daten();
            Assert.Equal(0, daten.errorID);
            Assert.Equal(0.468, daten.lambda);
            Assert.Equal(0.604, daten.Req);
            Assert.Equal("Pelnotec® XT Typ AP-REI120-H180-1.0", daten.IK_Name);
            Assert.Equal("Pelnotec® XT Typ AP-REI120-H180-1.0", daten.IK_Kurztext);
        }

        [Fact]
        public void Find_AXT_GivenLoadsOrGivenType()
        {
            // Loads per metre: the shear 2.5 kN/m reaches VRd 7.1 beyond 2.8 m.
            var suche = Bruestung("DE", s => { s.caseAXT = 1; s.parapet_load_NEdz = 2; s.parapet_load_MEdy = 0.5; s.parapet_load_VEdx = 2.5; });
            Assert.Equal(2.8, suche.a_prov);
            // The per-metre inputs are scaled by the 2.8 m spacing: 2 × 2.8 = 5.6, 0.5 × 2.8 = 1.4
            // and 2.5 × 2.8 = 7.0, rounded to 10 places to remove floating-point remainders.
            Assert.Equal(new[] { 5.6, 1.4, 7.0 }, new[] { suche.parapet_load_NEdz, suche.parapet_load_MEdy, suche.parapet_load_VEdx }.Select(w => Math.Round(w, 10)));
            // A low wall takes AXT1, which carries 10 kNm/m at no spacing: AXT2 at 0.6 m.
            suche = Bruestung("DE", s => { s.caseAXT = 1; s.hB = 400; s.parapet_load_NEdz = 2; s.parapet_load_MEdy = 10; s.parapet_load_VEdx = 2.5; });
            Assert.Equal(0.6, suche.a_prov);
            Assert.Equal("AXT2-B200-REI120", suche.IK_NameAXT_Alt);

            // A given AXT1 without loads is checked with NEd 15 kN.
            suche = Bruestung("DE", s => { s.caseAXT = 0; s.selectAXT = 1; s.B = 180; s.fireProID = 0; });
            // Worked example: 1.75 − 0.046 × 15.01 = 1.05954; NRdz is then 38.04 − 1.05954 / 0.046
            // ≈ 15.0065, both compared to 10 decimal places.
            Assert.Equal(1.75 - 0.046 * 15.01, suche.parapet_load_MRdy, 10);
            Assert.Equal(38.04 - suche.parapet_load_MRdy / 0.046, suche.parapet_load_NRdz, 10);
            Assert.Equal(5.8, suche.parapet_load_VRdx);
            Assert.Equal("AXT1-B180-R0", suche.IK_NameAXT_Alt);
            Assert.Equal(1.028, suche.AXT_Req);
            // Without a selection the given name sets the type.
            suche = Bruestung("DE", s => { s.caseAXT = 0; s.IK_NameAXT = "AXT1-B180-R0"; s.B = 180; s.fireProID = 0; });
            Assert.Equal(5.8, suche.parapet_load_VRdx);
            Assert.Equal("AXT1-B180-R0", suche.IK_NameAXT_Alt);
        }
    }
}
