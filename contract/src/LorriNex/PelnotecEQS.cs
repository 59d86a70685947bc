/*
 * Describes an element type that carries a per-metre horizontal and tension resistance on top of
 * the data it passes on to Pelnotec. The constructor derives the element totals from these two
 * values, and the description properties turn the totals into text through Pelnotec.GetRdText.
 */
using HLMATH;
using contract.Eingabedaten;

namespace LorriNex
{
    /// <summary>
    /// Element that adds horizontal force and tension force resistances to the base data.
    /// </summary>
    public class PelnotecEQS : Pelnotec
    {
        /// <summary>
        /// Every argument except h_maxmin and z_maxmin goes to the base constructor unchanged.
        /// Those two are kept as per-metre values: with a length of 0.5, h_maxmin 150000 and
        /// z_maxmin 40000 give element values of 75000 and 20000.
        /// </summary>
        public PelnotecEQS(string name, double fi_x, double u_z, double m_min, double m_max, double v_max, double v_min,
            double h_maxmin, double z_maxmin,
                       double heoehe,
                       IK_DaemDicken daemstoffdicke, double orgLaenge, CVTypen cv, IKTypen typ,
                       string f90text, bool f90, double lambda, double stabLaengBalkon, double stabLaengDecke,
                       double hv, double wandDicke, double[] schneidKette, double ueberhFakt,
                       double maxAbstandVomFestpunkt, double z, double ZRd, double DRd,
                       string nameAlt, string kurztext, bool altenNamenAnzeigen, string materialnummer, double lkmax, double delta_l_nvw, double r_eq)
            : base(name, fi_x, u_z, m_min, m_max, v_max, v_min,
                heoehe, daemstoffdicke, orgLaenge, cv, typ, f90text, f90, lambda, stabLaengBalkon, stabLaengDecke,
                     hv, wandDicke, schneidKette, ueberhFakt, maxAbstandVomFestpunkt, z, ZRd, DRd, nameAlt, kurztext, altenNamenAnzeigen, materialnummer, lkmax, delta_l_nvw, r_eq)
        {
            hRd_min_pro_m = h_maxmin;
            zRd_min_pro_m = z_maxmin;
            // Element values are the per-metre values times LaengeOrg, which was already set by
            // the base constructor.
            ElemHRdmax = h_maxmin * LaengeOrg;
            ElemZRdmax = z_maxmin * LaengeOrg;
        }
        #region Tragfähigkeiten
        /// <summary>
        /// These are set only in the constructor here. The setters are protected, and the Elem
        /// totals are not recomputed if a derived type changes the per-metre values.
        /// </summary>
        public double hRd_min_pro_m { get; protected set; }
        public double ElemHRdmax { get; protected set; }
        public double zRd_min_pro_m { get; protected set; }
        public double ElemZRdmax { get; protected set; }
        #endregion
        #region Beschreibungstexte
        /// <summary>
        /// Dividing by 1000 turns 75000 into 75, which prints as HRd = ±75.0 kN.
        /// </summary>
        public string Beschr_Hrd
        {
            get
            {
                // Symmetric range, so GetRdText prints it as ± when nonzero.
                return LorriNex.Pelnotec.GetRdText("HRd =", ElemHRdmax / 1000.0, -ElemHRdmax / 1000, "kN");
            }
        }

        public string Beschr_Zrd
        {
            get
            {
                return LorriNex.Pelnotec.GetRdText("ZRd =", ElemZRdmax / 1000.0, -ElemZRdmax / 1000, "kN");
            }
        } 
        #endregion
    }
}
