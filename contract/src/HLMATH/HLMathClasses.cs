using System;
using System.Linq;

using System.Drawing;

namespace HLMATH
{
    /// <summary>
    /// Definition der nötigen Genauigkeit für einen Wert zum Vergleich
    /// </summary>
    public static class HLComp
    {
        /// <summary>
        /// 10e-10 (10 digits after the comma) für Vergleich zwischen Werten
        /// </summary>
        public const int PRECISION = 10;

        /// <summary>
        /// überprüfen, ob wert 1 ist genau wie wert 2
        /// </summary>
        public static bool IsEqual(double Value1, double Value2, int precision)
        {
            // The comparison is strict: a difference of exactly 10^-precision does not count as
            // equal. PRECISION = 10 means a tolerance of 1e-10.
            if (Math.Abs(Value1 - Value2) < Math.Pow(10, -precision))
                return true;
            else
                return false;
        }

        /// <summary>
        /// überprüfen, ob wert 1 ist genau wie wert 2, mit PRECISION
        /// </summary>
        public static bool IsEqual(double Value1, double Value2)
        {
            return IsEqual(Value1, Value2, PRECISION);
        }

        /// <summary>
        /// überprüfen, ob Value_Bigg größer als Value_Low
        /// </summary>
        public static bool IsBigger(double Value_Bigg, double Value_Low, int precision)
        {
            // Bigger only when the difference is greater than the tolerance, so values that count
            // as equal are never bigger.
            if (Value_Bigg - Value_Low > Math.Pow(10, -precision))
                return true;
            else
                return false;
        }

        /// <summary>
        /// überprüfen, ob Value_Bigg größer als Value_Low, mit PRECISION
        /// </summary>
        public static bool IsBigger(double Value_Bigg, double Value_Low)
        {
            return IsBigger(Value_Bigg, Value_Low, PRECISION);
        }

        /// <summary>
        /// überprüfen, ob Value_Bigg größer oder gleich als Value_Low
        /// </summary>
        public static bool IsBiggerOrEqual(double Value_Bigg, double Value_Low, int precision)
        {
            if (IsBigger(Value_Bigg, Value_Low, precision) || IsEqual(Value_Bigg, Value_Low, precision))
                return true;
            else
                return false;
        }

        /// <summary>
        /// überprüfen, ob Value_Bigg größer oder gleich als Value_Low, mit PRECISION
        /// </summary>
        public static bool IsBiggerOrEqual(double Value_Bigg, double Value_Low)
        {
            return IsBiggerOrEqual(Value_Bigg, Value_Low, PRECISION);
        }

        
    }

    public static class HLMath
    {
        /// <summary>
        /// Sucht den Maximum-Wert aus mehrerenWerte
        /// </summary>
        /// <param name="liste">die Werte</param>
        /// <returns>den Maximum-Wert</returns>
        /// <exception cref="ArgumentNullException">wenn werte null ist</exception>
        public static double Max(params double[] liste)
        {
            // An empty array throws IndexOutOfRangeException, not ArgumentNullException.
            if (liste == null) throw new ArgumentNullException("liste");

            double result = liste[0];
            if (liste.Length > 1)
            {
                for (int i = 1; i < liste.Length; i++)
                    if (liste[i] > result)
                        result = liste[i];
            }

            return result;
        }

        /// <summary>
        /// Goes through the double version; converting each int to double is exact, so the result
        /// is cast back without loss.
        /// </summary>
        public static int Max(params int[] liste)
        {
            var length = liste.Length;

            var newListe = new double[length];

            for (int i = 0; i < length; i++)
            {
                newListe[i] = liste[i];
            }

            return (int)Max(newListe);

        }

        /// <summary>
        /// Sucht den Minimum-Wert aus mehrerenWerte
        /// </summary>
        /// <param name="liste">die Werte</param>
        /// <returns>den Minimum-Wert</returns>
        /// <exception cref="ArgumentNullException">wenn werte null ist</exception>
        public static double Min(params double[] liste)
        {
            if (liste == null) throw new ArgumentNullException("liste");

            double result = liste[0];
            if (liste.Length > 1)
            {
                for (int i = 1; i < liste.Length; i++)
                    if (liste[i] < result)
                        result = liste[i];
            }

            return result;
        }

        public static int Min(params int[] liste)
        {
            var length = liste.Length;

            var newListe = new double[length];

            for (int i = 0; i < length; i++)
            {
                newListe[i] = liste[i];
            }

            return (int)Min(newListe);

        }

        /// <summary>
        /// ist wert1 ist unterschiedlich zu wert2?
        /// </summary>
        /// <param name="Value1">wert 1</param>
        /// <param name="Value2">wert 2</param>
        /// <param name="precision">genauigkeit zum vergleich</param>
        /// <returns></returns>
        public static bool IsDifferent(double Value1, double Value2, int precision)
        {
            if (Math.Abs(Value1 - Value2) > Math.Pow(10, -precision))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Summe von mehrere Zahlen
        /// </summary>
        /// <param name="arguments">Zahlen</param>
        /// <returns>Ergebnis der Summe</returns>
        public static double Sum(params double[] arguments)
        {
            double sum = 0;
            for (int i = 0; i < arguments.Length; i++)
                sum += arguments[i];
            return sum;
        }

        /// <summary>
        /// Vereinigung von mehrere Rechtecke
        /// </summary>
        public static RectangleF RectUnion(params RectangleF[] rcts)
        {
            // With no rectangles the result is the empty rectangle at the origin.
            if (rcts.Length == 0)
                return new RectangleF();
            //Initialisierung
            float L = rcts[0].Left;
            float T = rcts[0].Top;
            float R = rcts[0].Right;
            float B = rcts[0].Bottom;
            //Vereinigung
            foreach (var rect in rcts)
            {
                L = Math.Min(L, rect.Left);
                T = Math.Min(T, rect.Top);
                R = Math.Max(R, rect.Right);
                B = Math.Max(B, rect.Bottom);
            }
            //Rückgabe
            return new RectangleF(L, T, R - L, B - T);
        }

        

        /// <summary>
        /// gibt ein Array, das gerade ist
        /// </summary>
        /// <param name="divident"> der wert, der in kleinere Teile geteilt werden soll</param>
        /// <param name="anzTeile">anzahl der Teile</param>
        /// <param name="prec">Genauigkeit</param>
        /// <returns>die Kette</returns>
        public static double[] gibGeradeKette(double divident, int anzTeile, int prec)
        {
            // Splits divident into anzTeile rising cumulative positions rounded to prec digits.
            // The last entry is exactly divident, so rounding never leaves the end of the chain
            // short. Example: 10 split into 3 with prec 2 gives 3.33, 6.67, 10. Zero parts give an
            // empty chain.
            double rest = divident / anzTeile;
            double[] werte = new double[anzTeile];
            for (int i = 0; i < anzTeile - 1; i++)
            {
                werte[i] = Math.Round(rest * (i + 1), prec);
            }
            if (werte.Length > 0)
                werte[werte.Length - 1] = divident;
            return werte;
        }

        /// <summary>
        /// gibt ein Array, das gerade ist
        /// </summary>
        /// <param name="divident">der wert, der in kleinere Teile geteilt werden soll</param>
        /// <param name="maxElemGr">maximum Wert der Element</param>
        /// <param name="prec">Genauigkeit</param>
        /// <returns>die Kette</returns>
        public static double[] gibGeradeKette(double divident, double maxElemGr, int prec)
        {
            // The number of parts is rounded up so that no part is longer than maxElemGr; 55.257
            // with a maximum of 4.0 gives 14 parts.
            int anzTeile = (int)Math.Ceiling(divident / maxElemGr);
            return gibGeradeKette(divident, anzTeile, prec);
        }

        class Test_HLMathOB
        {
            public class Test_HLMath
            {
                public void GeradeKette()
                {
                    double[] gErg = HLMath.gibGeradeKette(55.257, 11, 3);
                    double[] gErg1 = HLMath.gibGeradeKette(55.257, 1, 3);
                    double[] gErg2 = HLMath.gibGeradeKette(55.257, 4.0, 3);
                    double[] gErg3 = HLMath.gibGeradeKette(55.257, 58.12, 3);
                    double[] gErg4 = HLMath.gibGeradeKette(55.2575, 58.12, 3);
                }
            }
        }
    }
}
