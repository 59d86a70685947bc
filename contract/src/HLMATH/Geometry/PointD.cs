using System;

using System.Drawing;

namespace HLMATH.Geometry
{
    /// <summary>
    /// Koordinate definiert durch X und Y
    /// </summary>
    public class PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// X-Koordinate
        /// </summary>
        public double X { get; protected set; }

        /// <summary>
        /// Y-Koordinate
        /// </summary>
        public double Y { get; protected set; }

        #region Interpretations
        /// <summary>
        /// Interpretation zum Vektor
        /// </summary>
        public Vector ToVector()
        {
            Vector vect = new Vector(X, Y);
            return vect;
        }

        /// <summary>
        /// Interpretation zum PointF del.NetFramework
        /// </summary>
        public PointF ToPointF()
        {
            return new PointF((float)X, (float)Y);
        }

        /// <summary>
        /// Interpretation zum Point del.NetFramework
        /// </summary>
        public Point ToPoint()
        {
            // The cast truncates toward zero, so -0.7 becomes 0 rather than -1.
            return new Point((int)X, (int)Y);
        }

        #endregion

        #region ToPointD

        /// <summary>
        /// Interpretation von einem PointF.NetFramework aus
        /// </summary>
        /// <returns>einen PointD</returns>
        public static PointD GetPointD(PointF pointF)
        {
            return new PointD(pointF.X, pointF.Y);
        }

        /// <summary>
        /// Interpretation von einem Point.NetFramework aus
        /// </summary>
        /// <returns>einen PointD</returns>
        public static PointD GetPointD(Point point)
        {
            return new PointD(point.X, point.Y);

        }
        #endregion

        /// <summary>
        /// Euklideanmetrik von P1 bis P2
        /// </summary>
        public static double GetDistance(PointD P1, PointD P2)
        {
            return Math.Sqrt(Math.Pow(P2.X - P1.X, 2) + Math.Pow(P2.Y - P1.Y, 2));
        }

        /// <summary>
        /// gibt, ob zwischen P1 und P2 sind unterschiedlich zu einander oder nicht
        /// </summary>
        /// <param name="maxdistance">maximale Abweichung</param>
        public static bool Different(PointD P1, PointD P2, double maxdistance)
        {
            double Distance;
            Distance = GetDistance(P1, P2);
            // A distance equal to maxdistance still counts as the same point.
            if (Distance <= maxdistance)
                return false;
            else
                return true;
        }
    }
}
