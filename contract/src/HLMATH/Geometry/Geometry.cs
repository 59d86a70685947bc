/*
 * Plane geometry types built on PointD and Vector: StraightLine and Section keep their end points
 * and a unit direction vector, while Circle and Arc keep a center and a radius. Section computes
 * its unit vector and its length once, in the constructor. Reverse recomputes only the vector.
 * Subclasses that move end points through the protected setters must therefore keep these values
 * in step themselves.
 */
using System;

namespace HLMATH.Geometry
{
    /// <summary>
    /// einfaches Linie
    /// </summary>
    public class StraightLine
    {
        /// <summary>
        /// Linie mit einem Start- und Endpunkt definiert
        /// </summary>
        /// <param name="Punkt1">Startpunkt</param>
        /// <param name="Punkt2">Endpunkt</param>
        public StraightLine(PointD Punkt1, PointD Punkt2)
        {
            Pkt1 = Punkt1;
            Pkt2 = Punkt2;
            // The direction is normalised to length 1. If both points coincide, Length is 0 and
            // 1/Length is infinity, so both components become NaN.
            this.Vector = new Vector(Punkt1, Punkt2).GetEinhVektor();
        }

        /// <summary>
        /// Startpunkt
        /// </summary>
        public PointD Pkt1 { get; private set; }

        /// <summary>
        /// Endpunkt
        /// </summary>
        public PointD Pkt2 { get; private set; }

        /// <summary>
        /// Richtungsvektor
        /// </summary>
        public Vector Vector { get; private set; }
    }

    public class Section: ICloneable
    {
        public Section(PointD startPnt, PointD endPnt)
        {
            StartPnt = startPnt;
            EndPnt = endPnt;
            Vector = new Vector(startPnt, endPnt).GetEinhVektor();
            // Length is only set here. Reverse leaves it alone, because swapping the ends keeps
            // the same distance.
            Length = PointD.GetDistance(startPnt, endPnt);
        }

        public virtual PointD StartPnt { get; protected set; }

        public virtual PointD EndPnt { get; protected set; }

        public Vector Vector { get; protected set; }

        public double Length { get; protected set; }

        public virtual void Reverse()
        {
            var Pnt = StartPnt;
            StartPnt = EndPnt;
            EndPnt = Pnt;
            Vector = new Vector(StartPnt, EndPnt).GetEinhVektor();
        }

        /// <summary>
        /// Linear interpolation from start to end: Factor 0 gives the start and 1 gives the end,
        /// and values outside 0..1 extrapolate. From (0,0) to (4,2) with Factor 0.25 the result is
        /// (1, 0.5).
        /// </summary>
        public virtual PointD GetInterPoint(double Factor)
        {
            double px = (EndPnt.X - StartPnt.X) * Factor + StartPnt.X;
            double py = (EndPnt.Y - StartPnt.Y) * Factor + StartPnt.Y;
            return new PointD(px, py);
        }


        public object Clone()
        {
            // The copy is a plain Section that shares the same point objects, even when Clone is
            // called on a subclass.
            return new Section(StartPnt, EndPnt);
        }


    }

    public class Circle
    {
        public Circle(PointD centerPnt, double radius)
        {
            this.centerPnt = centerPnt;
            this.radius = radius;
        }

        private readonly double radius;

        public double Radius
        {
            get { return radius; }
        }

        private readonly PointD centerPnt;

        public PointD CenterPnt
        {
            get { return centerPnt; }
        }
    }

    public class Arc
    {
        private PointD centerPnt;

        public PointD CenterPnt
        {
            get { return centerPnt; }
        }
        private PointD startPnt;

        public PointD StartPnt
        {
            get { return startPnt; }
        }
        private PointD endPnt;

        public PointD EndPnt
        {
            get { return endPnt; }
        }

        public Arc(PointD centerPnt, PointD startPnt, PointD endPnt)
        {
            this.centerPnt = centerPnt;
            this.startPnt = startPnt;
            this.endPnt = endPnt;
            // Radius is measured to the start point only, and the end point's distance is not
            // checked. StartVect and EndVect keep their full length and are not normalised.
            Radius = PointD.GetDistance(centerPnt, startPnt);
            StartVect = new Vector(centerPnt, startPnt);
            EndVect = new Vector(centerPnt, endPnt);
        }

        public double Radius
        {
            get;
            private set;
        }

        public Vector StartVect { get; private set; }
        public Vector EndVect { get; private set; }

    }
}
