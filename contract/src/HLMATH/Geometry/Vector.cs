using System;

namespace HLMATH.Geometry
{
    /// <summary>
    /// Vektor ist ein Richtungsvektor mit X und Y Komponenten, gegeben durch die Lage der Endkoordinate
    /// </summary>
    public class Vector
    {
        //Vektor
        public Vector(double x, double y)
        {
            X = x;
            Y = y;
            // Length and angle are computed once here; the components are private and cannot
            // change, so both stay valid.
            Length = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            // Atan2 gives the angle in radians within (-pi, pi]; (0, 0) gives 0.
            Angle = Math.Atan2(y, x); // Winkelbestimmung
        }

        /// <summary>
        /// Definiert mit 2 Punkte
        /// </summary>
        /// <param name="startPnt">StartPunkt</param>
        /// <param name="endPnt">Endpunkt</param>
        public Vector(PointD startPnt, PointD endPnt)
            : this(endPnt.X - startPnt.X, endPnt.Y - startPnt.Y)
        {}

        /// <summary>
        /// Richtungskomponente in X-Richtung
        /// </summary>
        public double X { get; private set; }

        /// <summary>
        /// Richtungskomponente in Y-Richtung
        /// </summary>
        public double Y { get; private set; }

        /// <summary>
        /// länge des Vektors
        /// </summary>
        public double Length { get; private set; }

        /// <summary>
        /// Winkel des Vektors
        /// </summary>
        public double Angle { get; private set; }

        /// <summary>
        /// orthogonaler Vektor mit einem Länge und im 90Grad Winkel vom lokalen X-Richtung
        /// </summary>
        /// <param name="length">Gewünschte länge zur Vektor</param>
        public Vector Get_OrthoVect_R(double length)
        {
            double x = 0;
            double y = 0;
            // A zero vector gives a zero result instead of dividing by zero. The result is rotated
            // 90 degrees clockwise: (1,0) with length 2 gives (0,-2).
            if (Length > 0)
            {
                x = Y * (length / Length);
                y = -X * (length / Length);
            }
            return new Vector(x, y);
        }

        /// <summary>
        /// gibt einen Einheitsvektor des Objekts Vektors zurück
        /// </summary>
        public Vector GetEinhVektor()
        {
            // A zero-length vector gives NaN components here.
            return this * (1 / Length);
        }

        #region Operators Verwaltung

        /// <summary>
        /// Überholung des Operators + für die Addition von Vektors
        /// </summary>
        public static Vector operator +(Vector V1, Vector V2)
        {
            return new Vector(V1.X + V2.X, V1.Y + V2.Y);
        }

        /// <summary>
        /// Überholung des Operators - für den Subtrahieren von Vektors
        /// </summary>
        public static Vector operator -(Vector V1, Vector V2)
        {
            return new Vector(V1.X - V2.X, V1.Y - V2.Y);
        }

        /// <summary>
        /// Überholung des Operators * für den Multiplizieren Vektors mit einem Faktor
        /// </summary>
        /// <param name="Faktor">gewünschtes Faktor zum Multiplizieren</param>
        public static Vector operator *(Vector V1, double Faktor)
        {
            return new Vector(V1.X * Faktor, V1.Y * Faktor);
        }

        #endregion
    }
}
