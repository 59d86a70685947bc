/*
 * Holds a moment pair and a shear pair in which the minimum is never above 0 and the maximum never
 * below 0, because the constructor folds 0 into each minimum and maximum. Operators add, scale,
 * compare by magnitude and divide component-wise into utilisation ratios. The results that are
 * Schnittgroessen go back through the constructor, so the sign rule holds for them too. The
 * support kind Typ is found by comparing against two fixed reference sets built from NULLWERT.
 */
using System;
using contract.Eingabedaten;
using HLMATH;

namespace LorriNex
{
    public class Schnittgroessen
    {
        #region Eigenschaften
        public double M_min { get; private set; }
        public double M_max { get; private set; }
        public double V_min { get; private set; }
        public double V_max { get; private set; }
        #endregion
#region Operatoren
        public static Schnittgroessen operator +(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            double mmax = sg1.M_max + sg2.M_max;
            double mmin = sg1.M_min + sg2.M_min;
            double vmax = sg1.V_max + sg2.V_max;
            double vmin = sg1.V_min + sg2.V_min;
            return new Schnittgroessen(mmin, mmax, vmin, vmax);
        }
        /// <summary>
        /// A negative factor swaps the signs, and the constructor then restores min and max order
        /// with 0: (M_min -5, M_max 3) times -1 gives M_min -3, M_max 5.
        /// </summary>
        public static Schnittgroessen operator *(Schnittgroessen sg1, double faktor)
        {
            double mmin = sg1.M_min * faktor;
            double mmax = sg1.M_max * faktor;
            double vmin = sg1.V_min * faktor;
            double vmax = sg1.V_max * faktor;
            return new Schnittgroessen(mmin, mmax, vmin, vmax);
        }

        /// <summary>
        /// Magnitude below which a value counts as zero, both in the division and in the reference
        /// sets used by Typ.
        /// </summary>
        public const Double NULLWERT = 1e-1;
        /// <summary>
        /// komponentenweise Division gibt die Ausnutzungen zurück
        /// </summary>
        public static Ausnutzung operator /(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            double mmin = 0, mmax = 0, vmin = 0, vmax = 0;
            // A ratio is formed when either value reaches NULLWERT in magnitude; if both are
            // smaller, the ratio stays 0. A demand of 5 over a resistance of 0 gives an infinite
            // ratio from the double division.
            if (Math.Abs(sg1.M_min) >= NULLWERT || Math.Abs(sg2.M_min) >= NULLWERT) mmin = sg1.M_min / sg2.M_min;
            if (Math.Abs(sg1.M_max) >= NULLWERT || Math.Abs(sg2.M_max) >= NULLWERT) mmax = sg1.M_max / sg2.M_max;
            if (Math.Abs(sg1.V_min) >= NULLWERT || Math.Abs(sg2.V_min) >= NULLWERT) vmin = sg1.V_min / sg2.V_min;
            if (Math.Abs(sg1.V_max) >= NULLWERT || Math.Abs(sg2.V_max) >= NULLWERT) vmax = sg1.V_max / sg2.V_max;
            return new Ausnutzung(mmin, mmax, vmin, vmax);
        }

        public static Boolean operator <=(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            // True only if every component's magnitude stays within the other's. Because of this,
            // both <= and >= can be false for the same pair.
            if (Math.Abs(sg1.M_max) > Math.Abs(sg2.M_max)) return false;
            else if (Math.Abs(sg1.M_min) > Math.Abs(sg2.M_min)) return false;
            else if (Math.Abs(sg1.V_max) > Math.Abs(sg2.V_max)) return false;
            else if (Math.Abs(sg1.V_min) > Math.Abs(sg2.V_min)) return false;
            else return true;
        }
        public static Boolean operator >=(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            if (Math.Abs(sg1.M_max) < Math.Abs(sg2.M_max)) return false;
            else if (Math.Abs(sg1.M_min) < Math.Abs(sg2.M_min)) return false;
            else if (Math.Abs(sg1.V_max) < Math.Abs(sg2.V_max)) return false;
            else if (Math.Abs(sg1.V_min) < Math.Abs(sg2.V_min)) return false;
            else return true;
        }

        /// <summary>
        /// Methode zur Ermittlung des extremsten Schnittgrößen
        /// </summary>
        public static Schnittgroessen MaxMin(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            // Takes the lower of the two minima and the higher of the two maxima; for example, M
            // ranges [-3, 2] and [-1, 5] give [-3, 5].
            var maximum = Max(sg1, sg2);
            var minimum = Min(sg1, sg2);
            return new Schnittgroessen(minimum.M_min, maximum.M_max, minimum.V_min, maximum.V_max);

        }
        public static Schnittgroessen Max(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            double mmin = Math.Max(sg1.M_min, sg2.M_min);
            double mmax = Math.Max(sg1.M_max, sg2.M_max);
            double vmin = Math.Max(sg1.V_min, sg2.V_min);
            double vmax = Math.Max(sg1.V_max, sg2.V_max);
            return new Schnittgroessen(mmin, mmax, vmin, vmax);
        }

        public static Schnittgroessen Min(Schnittgroessen sg1, Schnittgroessen sg2)
        {
            double mmin = Math.Min(sg1.M_min, sg2.M_min);
            double mmax = Math.Min(sg1.M_max, sg2.M_max);
            double vmin = Math.Min(sg1.V_min, sg2.V_min);
            double vmax = Math.Min(sg1.V_max, sg2.V_max);
            return new Schnittgroessen(mmin, mmax, vmin, vmax);
        }
#endregion
      
        /// <summary>
        /// Each minimum and maximum is taken together with 0, so (m_neg 5, m_pos 8) gives M_min 0
        /// and M_max 8.
        /// </summary>
        public Schnittgroessen(double m_neg, double m_pos, double v_neg, double v_pos)
        {
            M_min = HLMath.Min(m_neg, m_pos, 0);
            M_max = HLMath.Max(m_neg, m_pos, 0);
            V_min = HLMath.Min(v_neg, v_pos, 0);
            V_max = HLMath.Max(v_neg, v_pos, 0);
        }
        static Schnittgroessen sg0 = new Schnittgroessen(-NULLWERT, NULLWERT, -NULLWERT, NULLWERT);
        /// <summary>
        /// Double.MinValue is the most negative double, so after the constructor sgQ allows shear
        /// of any size, while its moments stay within NULLWERT.
        /// </summary>
        static Schnittgroessen sgQ = new Schnittgroessen(-NULLWERT, NULLWERT, Double.MaxValue, Double.MinValue);

        private AuflagerStatik gibAS()
        {
            // Frei when all four magnitudes are within 0.1. Q when only shear exceeds that. M_Q as
            // soon as either moment exceeds 0.1.
            if (this <= sg0)
                return AuflagerStatik.Frei;
            else if (this <= sgQ)
                return AuflagerStatik.Q;
            else
                return AuflagerStatik.M_Q;
        }
        public AuflagerStatik Typ
        {
            get
            {
                return gibAS();
            }
        }

        public static Schnittgroessen GibSumme(params Schnittgroessen[] sgs)
        {
            // Starts from zeros, so an empty argument list gives all zeros. A null entry throws
            // inside the + operator.
            Schnittgroessen sumSg = new Schnittgroessen(0, 0, 0, 0);
            foreach (Schnittgroessen sg in sgs)
            {
                sumSg += sg;
            }
            return sumSg;
        }
    }
}
