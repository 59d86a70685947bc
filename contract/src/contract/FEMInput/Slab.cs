/*
 * Input model for the FE plate calculation. Node is a point that also carries support springs and
 * point loads. Line is a Section between two Nodes with springs, edge loads and an optional
 * Coupling. Slab groups a material, a thickness and its boundary lines. SortLines chains loose
 * boundary lines into one closed loop by matching end points within 0.0001 and reversing lines as
 * needed, then sets the winding from the signed area given by GetArea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HLMATH.Geometry;
using IK.Materials;
using contract.Eingabedaten;

namespace contract.FEMInput
{
    #region LorriNex

    #region Knoten / Linie

    /// <summary>
    /// IK-Knoten
    /// </summary>
    public class Node : PointD, IFEIn_Support, ISB_Load
    {
        /// <summary>
        /// Springs and loads start at 0 in every constructor; set them afterwards through
        /// SetSupport or the properties.
        /// </summary>
        public Node(double x, double y)
            : base(x, y)
        { }

        public Node(PointD punkt)
            :base(punkt.X, punkt.Y)
        { }

        public Node()
            :base(0, 0)
        { }

        #region IFEIn_Support Member

        /// <summary>
        /// Faktor der Feder kphi_X
        /// </summary>
        public double K_Phi_X { get; set; }

        /// <summary>
        /// Faktor der Feder kphi_Y
        /// </summary>
        public double K_Phi_Y { get; set; }

        /// <summary>
        /// Faktor der Feder ku_Z
        /// </summary>
        public double K_U_Z { get; set; }

        public void SetSupport(double k_phix, double k_phiy, double k_uz)
        {
            K_Phi_X = k_phix;
            K_Phi_Y = k_phiy;
            K_U_Z = k_uz;
        }

        public void SetSupport(IFEIn_Support support)
        {
            K_Phi_X = support.K_Phi_X;
            K_Phi_Y = support.K_Phi_Y;
            K_U_Z = support.K_U_Z;
        }

        #endregion

        #region ISB_Load Member

        /// <summary>
        /// x-Moment in Knoten
        /// </summary>
        public double Mx { get; set; }

        /// <summary>
        /// y-Moment in Knoten
        /// </summary>
        public double My { get; set; }

        /// <summary>
        /// z-Querkraft in Knoten
        /// </summary>
        public double Vz { get; set; }

        #endregion
    }

    /// <summary>
    /// IK-Kante
    /// </summary>
    public class Line : HLMATH.Geometry.Section, IFEIn_Support, ISB_Load
    {
        public Line(Node startNode, Node endNode)
            : base(startNode, endNode)
        { }

        /// <summary>
        /// StartPnt is cast with as, so this returns null when the point is a plain PointD. The
        /// setter only accepts Nodes, and the constructor passes Nodes.
        /// </summary>
        public Node StartNode
        {
            get { return StartPnt as Node; }
            // Only the point is replaced; Vector and Length keep the values from the constructor
            // or the last Reverse.
            set { StartPnt = value; }
        }

        public Node EndNode
        {
            get { return EndPnt as Node; }
            set { EndPnt = value; }
        }

        public string StartNodeXY
        {
            // Numbers use ToString with the current culture, so the decimal separator depends on
            // machine settings.
            get { return "X=" + StartNode.X.ToString() + "; Y=" + StartNode.Y.ToString(); }
        }

        public string EndNodeXY
        {
            get { return "X=" + EndNode.X.ToString() + "; Y=" + EndNode.Y.ToString(); }
        }

        /// <summary>
        /// This hides Section.Reverse rather than overriding it, so a call through a Section
        /// reference only swaps the ends and leaves the moments unchanged. Here Mx and My change
        /// sign with the direction, so Mx 5 becomes -5, while Vz keeps its sign.
        /// </summary>
        public new void Reverse()
        {
            base.Reverse();
            Mx = -Mx;
            My = -My;
        }

        /// <summary>
        /// The default line runs from (0,0) to (0,1) with length 1, so its unit vector is well
        /// defined.
        /// </summary>
        public Line()
            :this(new Node(), new Node(0, 1))
        { }

        #region IFEIn_Support Member

        /// <summary>
        /// Faktor der Feder kphi_x
        /// </summary>
        public double K_Phi_X { get;set;}

        /// <summary>
        /// Faktor der Feder kphi_Y
        /// </summary>
        public double K_Phi_Y { get; set; }

        /// <summary>
        /// Faktor der Feder ku_Z
        /// </summary>
        public double K_U_Z { get; set; }

        public void SetSupport(double phix, double phiy, double uz)
        {
            K_Phi_X = phix;
            K_Phi_Y = phiy;
            K_U_Z = uz;
        }

        /// <summary>
        /// Write-only: assigning copies the three spring values of the given support, and there is
        /// no getter.
        /// </summary>
        public IFEIn_Support Support
        {
            set
            {
                this.K_Phi_X = value.K_Phi_X;
                this.K_Phi_Y = value.K_Phi_Y;
                this.K_U_Z = value.K_U_Z;
            }
        }

        #endregion

        #region ISB_Load Member

        /// <summary>
        /// X-Moment in Kante
        /// </summary>
        public virtual double Mx { get; set; }

        /// <summary>
        /// Y-Moment in Kante
        /// </summary>
        public virtual double My { get; set; }

        /// <summary>
        /// Q-Querkraft in Kante
        /// </summary>
        public virtual double Vz { get; set; }

        #endregion

        #region IFEIn_Support Member



        public Coupling Coupling { get; set; }

        private static readonly Coupling infCoupl = new Coupling();

        #endregion
    }

    public class Slab : ISB_Load
    {
        /// <summary>
        /// The lines are copied into a new list, so later changes to the caller's array do not
        /// alter BoundaryLines. The Line objects themselves are shared.
        /// </summary>
        public Slab(Material material, double thickness, params Line[] boundaryLines)
        {
            BoundaryLines = new List<Line>();
            BoundaryLines.AddRange(boundaryLines);
            this.Material = material;
            this.Thickness = thickness;
        }

        public Slab(Material material, double thickness, List<Line> boundaryLines)
            : this(material, thickness, boundaryLines.ToArray())
        {}

        public List<Line> BoundaryLines { get; set; }

        #region ISB_Load Member

        public virtual double Mx { get; set; }

        public virtual double My { get; set; }

        /// <summary>
        /// Vz ist sinnlos, da mit FEM berechnet wird!
        /// </summary>
        public virtual double Vz { get; set; }

        #endregion

        /// <summary>
        /// verwendetes Material
        /// </summary>
        public Material Material { get; protected set; }

        /// <summary>
        /// Plattedicke
        /// </summary>
        public double Thickness { get; protected set; }


        /// <summary>
        /// Needs at least three lines and returns null otherwise. It works on the given Line
        /// objects in place: lines may be reversed, and each reversal negates their Mx and My.
        /// </summary>
        public static Line[] SortLines(Line[] lines, bool linksorientiert)
        {
            if (lines == null || lines.Length < 3) return null;

            List<Line> connections = new List<Line>();
            List<Line> unusedLines = new List<Line>(lines);
            // The first line keeps its direction and fixes the start point that the loop must
            // return to.
            Line firstLine = unusedLines[0];
            PointD startPnt = firstLine.StartPnt;
            connections.Add(firstLine);
            unusedLines.Remove(firstLine);
            // Runs until the end of the latest line lies within 0.0001 of the first start point.
            // Each pass adds one matching line or throws.
            while (PointD.GetDistance(startPnt, firstLine.EndPnt)>0.0001)
            {
                Line currentLine = null;
                for (int i = 0; i < unusedLines.Count;i++ )
                {
                    // The first unused line in list order wins. A start match is used as is; an
                    // end match is reversed first so the chain runs head to tail.
                    if (PointD.GetDistance(firstLine.EndPnt, unusedLines[i].StartPnt) < 0.0001)
                    {
                        currentLine = unusedLines[i];
                        unusedLines.RemoveAt(i);
                        break;
                    }
                    else if (PointD.GetDistance(firstLine.EndPnt, unusedLines[i].EndPnt) < 0.0001)
                    {
                        unusedLines[i].Reverse();
                        currentLine = unusedLines[i];
                        unusedLines.RemoveAt(i);
                        break;
                    }
                }
                if (currentLine != null)
                {
                    firstLine = currentLine;
                    connections.Add(firstLine);
                }
                else
                {// Lines don't match
                    throw new IKFehler(IKFehler.FCode.Intern, "Connection line not found");
                }
            }
            // Lines left over after the loop closes mean the input held more than one loop, or
            // stray lines.
            if(unusedLines.Count > 0)
                throw new IKFehler(IKFehler.FCode.Intern, "to match lines");

            // For the square (0,0),(1,0),(1,1),(0,1) in that order, GetArea gives -1, so a
            // counterclockwise loop with y upward has a negative area.
            double surface = GetArea(connections.ToArray());
            if (Math.Abs(surface)<0.0001) throw new IKFehler(IKFehler.FCode.Intern, "no area");
            // With linksorientiert true, a negative area is kept as is; with false, a positive one
            // is kept. Otherwise the order and each line are reversed, which flips the sign of the
            // area.
            if ((surface < 0) == linksorientiert)
                return connections.ToArray();
            else
            {
                List<Line> reverse = new List<Line>();
                for (int i = connections.Count - 1; i >= 0; i--)
                {
                    connections[i].Reverse();
                    reverse.Add(connections[i]);
                }
                return reverse.ToArray();
            }

        }

        public static double GetArea(Line[] sortLines)
        {
            double area = 0;
            foreach (var line in sortLines)
            {
                // Trapezoid rule: each edge adds its mean y times its x step. For lines sorted
                // head to tail into a closed loop, the sum is the signed enclosed area.
                area += (line.EndPnt.Y + line.StartPnt.Y)/2 * (line.EndPnt.X - line.StartPnt.X);
            }
            return area;
        }
    }

    /// <summary>
    /// PelnoTecFEMSystem, enthält allle Slabs, die statisch miteinander verbunden sind.
    /// </summary>
    public class ISB_FEMSystem
    {
        public Slab[] Slabs { get; protected set; }
        public ISB_FEMSystem(params Slab[] slabs)
        {
            // The array is stored as passed. If an array is handed directly to params, later
            // changes to it show up in Slabs.
            this.Slabs = slabs;
        }
    }
    #endregion

    #endregion

    #region Support

    /// <summary>
    /// FederKoppel, wird verwendet um FE-Linien zu koppeln und Auflager zu modellieren
    /// </summary>
    public class Coupling : IFEIn_Support
    {
        public Coupling(double k_Phi_X, double k_Phi_Y, double k_U_Z)
        {
            K_Phi_X = k_Phi_X;
            K_Phi_Y = k_Phi_Y;
            K_U_Z = k_U_Z;
        }

        /// <summary>
        /// Without arguments, all three stiffnesses are positive infinity, which gives a fully
        /// rigid coupling.
        /// </summary>
        public Coupling()
            :this(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity)
        {}

        #region IFEIn_Support Member

        /// <summary>
        /// Federsteifigeit rotation um X
        /// </summary>
        public double K_Phi_X { get; set; }

        /// <summary>
        /// Federsteifigkeit rotation um Y
        /// </summary>
        public double K_Phi_Y { get; set; }

        /// <summary>
        /// Federsteifigkeit in Z-Richtung
        /// </summary>
        public double K_U_Z { get; set; }

        #endregion
    }
    #endregion
    
}
