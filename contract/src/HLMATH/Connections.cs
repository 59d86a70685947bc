using HLMATH;

namespace HLMATH
{
    /// <summary>
    /// Feder-Netzwerk
    /// </summary>
    public static class Connections
    {
        /// <summary>
        /// gibt die Ersatzsteifigkeit zurück, die aus Serienschaltung entsteht
        /// </summary>
        public static double Serial(params double[] values)
        {
            // Springs in series: the sum of reciprocals, so 2 and 2 give 1. Null gives 0; a zero
            // value makes the reciprocal sum infinite, so the result is 0.
            double Ersatzstifigkeit = 0;
            if (values != null)
            {
                double Summe = 0;
                foreach (double ks in values)
                {
                    Summe = Summe + 1 / ks;
                }
                Ersatzstifigkeit = 1 / Summe;
            }
            return Ersatzstifigkeit;
        }

        /// <summary>
        /// gibt die Ersatzsteifigkeit zurück, die aus Parallelschaltung entsteht
        /// </summary>
        public static double Parallel(params double[] values)
        {
            // Springs in parallel: a plain sum, so 2 and 2 give 4.
            double Ersatzstifigkeit = 0;
            for(int i = 0; i< values.Length; i++)
                Ersatzstifigkeit = Ersatzstifigkeit + values[i];
            return Ersatzstifigkeit;
        }
    }
}
