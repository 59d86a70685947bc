/*
 * Combines a corner element with an optional second element into one element. Its stiffnesses,
 * per-metre resistances and lambda are length-weighted averages, and its length is the sum of both
 * lengths. The combining runs in a static helper before the base copy constructor. The two parts
 * are then kept, so that text output and stiffness updates can address them separately. Without a
 * second part, the corner element is split into two copies of half length, which leaves every
 * average equal to the corner's own value.
 */
using System;
namespace LorriNex
{
    public class PelnotecEck : Pelnotec
    {
        public Pelnotec Teil_Eck { get; private set; }
        public Pelnotec Teil_Aus { get; private set; }
        
        public bool Lage1 { get; private set; }

        public PelnotecEck(Pelnotec eck, Pelnotec aus, bool lage1, string name, string nameAlt, string kurztext, bool altenNamenAnzeigen)
            : base(GetIKEck(eck, aus, lage1, name, nameAlt, kurztext, altenNamenAnzeigen))
        {
            Teil_Eck = eck;
            Teil_Aus = aus;
            Lage1 = lage1;
        }
        /// <summary>
        /// Length-weighted mean: W 10 over L 0.5 and W 20 over L 1.5 give (5 + 30) / 2 = 17.5. Two
        /// zero lengths produce NaN from the double division.
        /// </summary>
        private static Double summWert(double W1, double L1, double W2, double L2)
        {
            return (W1 * L1 + W2 * L2) / (L1 + L2);
        }
        private static Pelnotec GetIKEck(Pelnotec eck, Pelnotec aus, bool lage1, string name, string nameAlt, string kurztext, bool altenNamenAnzeigen)
        {
            Pelnotec IK1, IK2;
            if (aus != null)
            {
                IK1 = eck;
                IK2 = aus;
            }
            else
            {
                // The copies are built at full length and only then halved, so their element
                // resistances stay at full length. Only per-metre values and LaengeOrg are read
                // from them afterwards, so those stale element values do not enter the result.
                IK1 = new Pelnotec(eck) { LaengeOrg = eck.LaengeOrg / 2 };
                IK2 = new Pelnotec(eck) { LaengeOrg = eck.LaengeOrg / 2 };
            }
            double fix = summWert(IK1.K_Phi_X, IK1.LaengeOrg, IK2.K_Phi_X, IK2.LaengeOrg);
            double uz = summWert(IK1.K_U_Z, IK1.LaengeOrg, IK2.K_U_Z, IK2.LaengeOrg);
            double mmin = summWert(IK1.mRd_min_pro_m, IK1.LaengeOrg, IK2.mRd_min_pro_m, IK2.LaengeOrg);
            double mmax = summWert(IK1.mRd_max_pro_m, IK1.LaengeOrg, IK2.mRd_max_pro_m, IK2.LaengeOrg);
            double vmin = summWert(IK1.vRd_min_pro_m, IK1.LaengeOrg, IK2.vRd_min_pro_m, IK2.LaengeOrg);
            double vmax = summWert(IK1.vRd_max_pro_m, IK1.LaengeOrg, IK2.vRd_max_pro_m, IK2.LaengeOrg);
            double lambda = summWert(IK1.Lambda, IK1.LaengeOrg, IK2.Lambda, IK2.LaengeOrg);
            // The bar lengths take the larger of the two parts instead of a weighted mean.
            double stbald = Math.Max(IK1.StabLaengBalkon, IK2.StabLaengBalkon);
            double stldcl = Math.Max(IK1.StabLaengDecke, IK2.StabLaengDecke);

            // Problem: Sonderfall für zwei Eckpelnotece mit 50cm Länge (lage 1 ,2)
            // Während bei eck/Aus mit 50/50 cm Länge die Randskalare an der Lasche konstruiert werden,
            // liegen sie im Sonderfall beim Eckpelnotec am Rand an Lage1 und in der Mitte an Lage 2.
            IKTypen typ = (lage1 ? IKTypen.EXT_L : IKTypen.EXT_R);
            // Geometry and cover data come from the first part only, the texts from the corner, and
            // the cut chain is always null.
            return new Pelnotec(
                name, fix, uz, mmin, mmax, vmax, vmin, 
                IK1.Heoehe, IK1.Daemstoffdicke, IK1.LaengeOrg + IK2.LaengeOrg,
                IK1.Cv, typ, IK1.F90Text, IK1.F90, lambda, stbald, stldcl,
                IK1.Hv, IK1.WandDicke, null, IK1.UeberhFakt, IK1.MaxAbstandVomFestpunkt,
                IK1.z_PRI, IK1.ZRd_PRI, IK1.DRd_PRI, nameAlt, kurztext, IK1.AltenNamenAnzeigen, IK1.Materialnummer, IK1.Lkmax, IK1.Delta_l_nvw, IK1.R_eq);
        }
        //Beschreibungstexte überschreiben
        public override string Beschr_vrd
        {
            get
            {
                // With a second part, the text shows each part's per-metre vRd_max in kN, left
                // first; Lage1 puts the corner part on the left. For example, corner 40000 and
                // second part 60000 with Lage1 true give "vRd = +40.0 | +60.0 kN/m".
                if (Teil_Aus != null)
                {
                    var ikLINKS = Lage1 ? Teil_Eck : Teil_Aus;
                    var ikRECHTS = !Lage1 ? Teil_Eck : Teil_Aus;

                    return "vRd = +" + (ikLINKS.Rd_pro_m.V_max / 1000.0).ToString("F1")
                        + " | +" + (ikRECHTS.Rd_pro_m.V_max / 1000.0).ToString("F1") + " kN/m";
                }
                else
                {
                    return base.Beschr_vrd;
                }
            }
        }
        public override string Beschr_mrd
        {
            get
            {
                // Same layout using M_min, the negative per-metre moment resistance, so no "+"
                // prefix is added.
                if (Teil_Aus != null)
                {
                    var ikLINKS = Lage1 ? Teil_Eck : Teil_Aus;
                    var ikRECHTS = !Lage1 ? Teil_Eck : Teil_Aus;
                    return "mRd = " + (ikLINKS.Rd_pro_m.M_min / 1000.0).ToString("F1")
                        + " | " + (ikRECHTS.Rd_pro_m.M_min / 1000.0).ToString("F1") + " kNm/m";
                }
                else
                {
                    return base.Beschr_mrd;
                }
            }
        }
        //Pauschale Steifigkeiten an Eckpelnotec
        public override void SetPauschalSteifigkeit(double k_Phi_X, double k_Uz)
        {
            // The values are applied to the combined element and to each part. Each call keeps or
            // drops values by that object's own current kind, so a part can end up with other
            // stiffnesses than the combined element.
            base.SetPauschalSteifigkeit(k_Phi_X, k_Uz);
            if (Teil_Aus != null)
                Teil_Aus.SetPauschalSteifigkeit(k_Phi_X, k_Uz);
            Teil_Eck.SetPauschalSteifigkeit(k_Phi_X, k_Uz);
        }
    }
}
