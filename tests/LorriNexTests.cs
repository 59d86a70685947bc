/*
 * Tests the LorriNex statics types. It covers Schnittgroessen ranges and their arithmetic,
 * Ausnutzung ratios, and the Pelnotec element family with sorting, texts, stiffness, copies,
 * corner merging and the EQS variant. The IK helper builds a plain Pelnotec with defaults, so each
 * test names only the values it checks.
 */
using System.Collections.Generic;
using System.Linq;
using contract.Eingabedaten;
using LorriNex;
using Xunit;

namespace evtarex.Tests
{
    public class LorriNexTests
    {
        /// <summary>
        /// The positional arguments follow the Pelnotec constructor. A length of 1 keeps element
        /// values equal to the per-metre ones, and altenNamenAnzeigen is true so NameAlt stays
        /// visible.
        /// </summary>
        internal static Pelnotec IK(string name, double mMin = -20000, double vMax = 30000, double hoehe = 0.2, bool f90 = false,
            double fi = 1e4, double uz = 2e5, double laenge = 1, string nameAlt = "alt", string kurztext = "")
        {
            return new Pelnotec(name, fi, uz, mMin, 0, vMax, 0, hoehe, IK_DaemDicken.d120, laenge, CVTypen.cv35, IKTypen.K,
                "", f90, 0.2, 0.1, 0.1, 0, 0.2, null, 0.5, 10, 0, 0, 0, nameAlt, kurztext, true, "mat", 999, 0, 0.9);
        }

        /// <summary>
        /// Expected numbers are formatted with the current culture, so the expected text uses the
        /// same decimal separator as the texts under test.
        /// </summary>
        static string F1(double wert) { return wert.ToString("F1"); }

        [Fact]
        public void Schnittgroessen_ArithmeticComparisonAndTyp()
        {
            // Each range is widened to hold zero.
            var sg = new Schnittgroessen(10, -5, 3, 4);
            // The moments 10 and -5 are sorted into min and max, and the shears 3 and 4 give V_min
            // 0 because the range is widened.
            Assert.Equal(new[] { -5.0, 10, 0, 4 }, new[] { sg.M_min, sg.M_max, sg.V_min, sg.V_max });

            // sg * 2 doubles each bound, so the sum is three times sg: -15, 30, 0, 12.
            var summe = Schnittgroessen.GibSumme(sg, sg * 2);
            Assert.Equal(new[] { -15.0, 30, 0, 12 }, new[] { summe.M_min, summe.M_max, summe.V_min, summe.V_max });

            // A component stays 0 only where both sides are below NULLWERT.
            Ausnutzung an = new Schnittgroessen(-10, 5, 0, 20) / new Schnittgroessen(-20, 20, -10, 40);
            // Each component divides a bound by the matching bound: -10/-20 = 0.5, 5/20 = 0.25 and
            // 20/40 = 0.5.
            Assert.Equal(new[] { 0.5, 0.25, 0, 0.5 }, new[] { an.M_neg, an.M_pos, an.V_neg, an.V_pos });

            // <= holds only when the left ranges lie inside the right ones, and here a V_min of -1
            // lies below the 0 of sg.
            Assert.True(new Schnittgroessen(-1, 1, -1, 1) <= sg == false);
            Assert.True(new Schnittgroessen(-5, 10, 0, 4) <= sg);
            Assert.True(sg >= new Schnittgroessen(-1, 1, 0, 1));
            // MaxMin takes the wider bound of each component.
            var hülle = Schnittgroessen.MaxMin(sg, new Schnittgroessen(-8, 2, -6, 1));
            Assert.Equal(new[] { -8.0, 10, -6, 4 }, new[] { hülle.M_min, hülle.M_max, hülle.V_min, hülle.V_max });

            // Typ treats a shear of 0.05 alone as Frei, a shear range alone as Q, and moment
            // together with shear as M_Q.
            Assert.Equal(AuflagerStatik.Frei, new Schnittgroessen(0, 0, 0, 0.05).Typ);
            Assert.Equal(AuflagerStatik.Q, new Schnittgroessen(0, 0, -50, 50).Typ);
            Assert.Equal(AuflagerStatik.M_Q, sg.Typ);
        }

        [Fact]
        public void Ausnutzung_MaxTakesEachComponentOnItsOwn()
        {
            var a = new Ausnutzung(0.9, 0.1, 0.2, 0.3);
            var max = Ausnutzung.Max(a, new Ausnutzung(0.1, 0.8, 0.2, 0.1), new Ausnutzung(0, 0, 0.7, 0));
            // Each component of the result is the largest value of its own column.
            Assert.Equal(new[] { 0.9, 0.8, 0.7, 0.3 }, new[] { max.M_neg, max.M_pos, max.V_neg, max.V_pos });
            // A single argument comes back as the same instance, and no argument gives null.
            Assert.Same(a, Ausnutzung.Max(a));
            Assert.Null(Ausnutzung.Max());
        }

        [Fact]
        public void Pelnotec_SortOrderPutsFireFamilyHeightAndCapacityFirst()
        {
            var klein = IK("Typ XT K20", mMin: -20000);
            var gross = IK("Typ XT K40", mMin: -40000);
            var hoch = IK("Typ XT K10", mMin: -10000, hoehe: 0.25);
            var feuer = IK("Typ XT K10 F", mMin: -10000, hoehe: 0.16, f90: true);
            var t = IK("Typ T K50", mMin: -50000, hoehe: 0.3);
            var liste = new List<Pelnotec> { klein, t, gross, hoch, feuer };
            // feuer, the fire-rated element, sorts first. hoch at 0.25 m comes before the 0.2 m
            // elements, and t comes last because of its family even though it is the tallest.
            liste.Sort();
            // Same height and family: the smaller moment capacity comes first.
            Assert.Equal(new[] { feuer, hoch, klein, gross, t }, liste);
            // At the same height a corner element (shorter than 0.99 m) comes first.
            Assert.True(gross.CompareTo(IK("Typ XT Eck", mMin: -50000, laenge: 0.5)) > 0);
            // Comparing with an object that is not a Pelnotec gives 0.
            Assert.Equal(0, klein.CompareTo("kein Pelnotec"));
        }

        [Fact]
        public void Pelnotec_TextsAndElementValues()
        {
            var ik = new Pelnotec("K", 1e4, 2e5, -12500, 12500, 30000, 0, 0.2, IK_DaemDicken.d80, 0.5, CVTypen.cv35, IKTypen.K,
                "", false, 0.123, 0, 0, 0, 0, null, 0, 0, 0, 0, 0, "K-alt", "", false, "", 999, 0, 0);
            // Per-metre values of -12500 and 12500 form a symmetric range, printed as ±12.5 kNm/m.
            Assert.Equal("mRd = ±" + F1(12.5) + " kNm/m", ik.Beschr_mrd);
            // VRd is the element value: 30000 per metre times 0.5 m is 15000, printed as +15.0 kN.
            Assert.Equal("VRd = +" + F1(15) + " kN", ik.Beschr_Vrd);
            Assert.Equal("λ ≤ " + 0.123.ToString("F3") + " W/(m·K)", ik.Beschr_Lambd);
            // The old name shows only when asked for, and an empty short text falls back to the name.
            Assert.Equal("", ik.NameAlt);
            Assert.Equal("K", ik.Kurztext);
            Assert.Equal(45, ik.WinkelQ_Stab);
            // ElemMRdmin is -12500 · 0.5 = -6250.
            Assert.Equal(-6250, ik.ElemMRdmin);
        }

        [Fact]
        public void Pelnotec_SetPauschalSteifigkeitKeepsTheCategory()
        {
            var mq = IK("MQ");
            var q = IK("Q", fi: 0);
            var frei = IK("frei", fi: 0, uz: 0);
            // A stiffness that was zero stays zero, so q keeps K_Phi_X at 0 and frei keeps both
            // values at 0.
            foreach (var ik in new[] { mq, q, frei }) ik.SetPauschalSteifigkeit(5e3, 7e4);
            Assert.Equal(new[] { 5e3, 7e4 }, new[] { mq.K_Phi_X, mq.K_U_Z });
            Assert.Equal(new[] { 0, 7e4 }, new[] { q.K_Phi_X, q.K_U_Z });
            Assert.Equal(new[] { 0.0, 0 }, new[] { frei.K_Phi_X, frei.K_U_Z });
        }

        [Fact]
        public void Pelnotec_CopyKeepsTheOldName()
        {
            // The copy constructor carries over both the name and the old name.
            var copy = new Pelnotec(IK("KXT25", nameAlt: "K25-alt"));
            Assert.Equal("K25-alt", copy.NameAlt);
            Assert.Equal("KXT25", copy.Name);
        }

        [Fact]
        public void PelnotecEck_MergesPartsByLengthAndTakesItsOwnTexts()
        {
            var eck = IK("KXT-Eck-11-H200", mMin: -50000, fi: 2e4, laenge: 0.5, nameAlt: "Eck-11-alt", kurztext: "Eck-11-kurz");
            var aus = IK("KXT-Aus-H200", mMin: -30000, fi: 1e4, laenge: 0.5);
            // With both parts 0.5 m long, each merged value is the mean of the two parts: -40000
            // for the moment and (2e4 + 1e4)/2 = 1.5e4 for K_Phi_X; the lengths add up to 1.
            var merged = new PelnotecEck(eck, aus, true, "KXT-Eck-H200", "Eck-alt", "Eck-kurz", true);
            Assert.Equal(-40000, merged.mRd_min_pro_m);
            Assert.Equal(1.5e4, merged.K_Phi_X);
            Assert.Equal(1, merged.LaengeOrg);
            // A third argument of true gives EXT_L, and false, as in allein, gives EXT_R.
            Assert.Equal(IKTypen.EXT_L, merged.Typ);
            Assert.Equal("KXT-Eck-H200", merged.Name);
            Assert.Equal("Eck-alt", merged.NameAlt);
            Assert.Equal("Eck-kurz", merged.Kurztext);
            // The moment text lists both parts, -50.0 | -30.0 kNm/m, rather than the mean.
            Assert.Equal("mRd = " + F1(-50) + " | " + F1(-30) + " kNm/m", merged.Beschr_mrd);

            // Without a second part the corner keeps its own values and length.
            var allein = new PelnotecEck(eck, null, false, "E", "E-alt", "E-kurz", true);
            Assert.Equal(-50000, allein.mRd_min_pro_m);
            Assert.Equal(0.5, allein.LaengeOrg, 10);
            Assert.Equal(IKTypen.EXT_R, allein.Typ);

            // SetPauschalSteifigkeit is passed on to both parts.
            merged.SetPauschalSteifigkeit(3e3, 4e4);
            Assert.Equal(3e3, aus.K_Phi_X);
            Assert.Equal(3e3, eck.K_Phi_X);
        }

        [Fact]
        public void PelnotecEQS_ElementResistancesAndTexts()
        {
            // h_maxmin 150000 and z_maxmin 40000 over 0.5 m give element values of 75000 and
            // 20000, printed in kN with ±.
            var eqs = new PelnotecEQS("ES8", 0, 0, 0, 0, 0, 0, 150000, 40000, 0.2, IK_DaemDicken.d120, 0.5, CVTypen.cv35,
                IKTypen.EQS, "", false, 0, 0.473, 0.473, 0, 0, null, 0, 50, 0, 0, 0, "ES8", "ES8", true, "", 999, 0, 999);
            Assert.Equal(75000, eqs.ElemHRdmax);
            Assert.Equal(20000, eqs.ElemZRdmax);
            Assert.Equal("HRd = ±" + F1(75) + " kN", eqs.Beschr_Hrd);
            Assert.Equal("ZRd = ±" + F1(20) + " kN", eqs.Beschr_Zrd);
        }
    }
}
