/*
 * Holds four utilisation values, for negative and positive moment and shear. Max combines several
 * of them into an envelope by taking the largest value of each field separately.
 */
using System;
using System.Linq;

namespace LorriNex
{
    public class Ausnutzung
    {
        public Ausnutzung(double m_neg, double m_pos,
                                double v_neg, double v_pos)
        {
            M_neg = m_neg;
            M_pos = m_pos;
            V_neg = v_neg;
            V_pos = v_pos;
        }
        
        /// <summary>
        /// Ausnutzungsgrad Stahl für negatives Moment
        /// </summary>
        public double M_neg { get; private set; }
        /// <summary>
        /// Ausnutzungsgrad Stahl für positives Moment
        /// </summary>
        public double M_pos { get; private set; }
        /// <summary>
        /// Ausnutzungsgrad Stahl für negative Querkraft
        /// </summary>
        public double V_neg { get; private set; }
        /// <summary>
        /// Ausnutzungsgrad Stahl für positive Querkraft
        /// </summary>
        public double V_pos { get; private set; }

        public static Ausnutzung Max(Ausnutzung A1, Ausnutzung A2)
        {
            // Each field is compared on its own, so the result can mix inputs: for example, M_neg
            // 0.8 from A1 together with V_pos 0.9 from A2.
            return new Ausnutzung
                (Math.Max(A1.M_neg, A2.M_neg), 
                Math.Max(A1.M_pos, A2.M_pos),
                Math.Max(A1.V_neg, A2.V_neg),
                Math.Max(A1.V_pos, A2.V_pos));
                
        }

        public static Ausnutzung Max(params Ausnutzung[] ANs)
        {
            // Two or more entries are folded pairwise from the left. A single entry is returned as
            // the same instance, not a copy, and an empty array gives null.
            if (ANs.Length >= 2)
            {
                Ausnutzung maxANs = Max(ANs[0], ANs[1]);
                for (int i = 2; i < ANs.Length; i++)
                {
                    maxANs = Max(maxANs, ANs[i]);
                }
                return maxANs;
            }
            else if (ANs.Length == 1)
            {
                return ANs[0];
            }
            else return null;
        }
    }
}
