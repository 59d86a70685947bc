using System;

using HLMATH.Geometry;

namespace contract.FEMOutput
{
    /// <summary>
    /// Berechnungergebniss eines Knoten
    /// </summary>
    public class OutNode : PointD
    {
        /// <summary>
        /// Winkel des Knoten
        /// </summary>
        public double Winkel
        {
            get;
            protected set;
        }
        /// <summary>
        /// Zusätzliche Länge der Steife für Auflagerstein
        /// </summary>
        public double ZusMass
        {
            get;
            protected set;
        }
        /// <summary>
        /// Phi_X: Verdrehung um globale x-Achse
        /// </summary>
        public double Phi_X
        {
            get;
            protected set;
        }
        /// <summary>
        /// Phi_Y: Verdrehung um globale y-Achse
        /// </summary>
        public double Phi_Y
        {
            get;
            protected set;
        }
        /// <summary>
        /// U_Z:Verschiebung in z-Richtung
        /// </summary>
        public double U_Z
        {
            get;
            protected set;
        }

        /// <summary>
        /// Faktor der Feder kphi_X
        /// </summary>
        public double k_phi_X
        {
            get;
            private set;
        }

        /// <summary>
        /// Faktor der Feder kphi_Y
        /// </summary>
        public double k_phi_Y
        {
            get;
            private set;
        }

        /// <summary>
        /// Faktor der Feder kUz
        /// </summary>
        public double k_u_Z
        {
            get;
            private set;
        }



        /// <summary>
        /// phi_x: Verdrehung um lokale x-Achse
        /// </summary>
        public double Phi_x
        {
            get;
            private set;
        }
        /// <summary>
        /// phi_y: Verdrehung um lokale y-Achse
        /// </summary>
        public double Phi_y
        {
            get;
            private set;
        }
        /// <summary>
        /// u_z: Verschiebung in z-Richtung
        /// </summary>
        public double U_z
        {
            get { return U_Z; }
        }

        /// <summary>
        /// Faktor der Feder kphi_x
        /// </summary>
        public double k_phi_x
        {
            get;
            protected set;
        }

        /// <summary>
        /// Faktor der Feder kphi_y
        /// </summary>
        public double k_phi_y
        {
            get;
            protected set;
        }

        /// <summary>
        /// Faktor der Feder ku_z
        /// </summary>
        public double k_u_z
        {
            get { return k_u_Z; }
            protected set { k_u_Z = value; }
        }
        

        /// <summary>
        /// Momentenkraft um globale X-Achse
        /// </summary>
        public double m_X
        {
            get;
            private set;
        }

        /// <summary>
        /// Momentenkraft um globale Y-Achse
        /// </summary>
        public double m_Y
        {
            get;
            private set;
        }

        /// <summary>
        /// Querkraft in globaler Z-Richtung
        /// </summary>
        public double v_Z
        {
            get;
            private set;
        }



        /// <summary>
        /// Momentenkraft um lokale x-Achse (orgin. ohne Abzug von m_exz)
        /// </summary>
        public double m_x_org
        {
            get;
            private set;
        }

        /// <summary>
        /// Momentenkraft um lokale x-Achse
        /// </summary>
        public double m_x
        {
            get;
            private set;
        }

        /// <summary>
        /// Momentenkraft um lokale y-Achse
        /// </summary>
        public double m_y
        {
            get;
            private set;
        }

        /// <summary>
        /// Querkraft in lokaler z-Richtung
        /// </summary>
        public double v_z
        {
            get;
            private set;
        }

        /// <summary>
        /// erstellt ein Objekt des Berechnungsergebniss einen Knoten
        /// </summary>
        /// <param name="x">x-Koordinate in Global</param>
        /// <param name="y">y-Koordinate in Global</param>
        /// <param name="winkel">winkel des Knoten</param>
        /// <param name="k_phix">Faktor der Feder kphi_x</param>
        /// <param name="k_phiy">Faktor der Feder kphi_y</param>
        /// <param name="k_uz">Faktor der Feder kUz</param>
        /// <param name="phi_X">Phi_X: Verdrehung um globale x-Achse</param>
        /// <param name="phi_Y">Phi_Y: Verdrehung um globale y-Achse</param>
        /// <param name="u_Z">U_Z:Verschiebung in z-Richtung </param>
        /// <param name="zusMass">Zusätzliche Höhe für Steife bei Auflagerstein</param>
        public OutNode(double x, double y, double winkel, double k_phix, double k_phiy, double k_uz,
             double phi_X, double phi_Y, double u_Z, double zusMass)
            : base(x, y)
        {
            // The constructor stores the global rotations, the displacement and the local spring
            // factors, then SetWerte derives every local and global force from them, so all
            // results are fixed once the constructor returns.
            this.Winkel = winkel;
            this.k_phi_x = k_phix;
            this.k_phi_y = k_phiy;
            this.k_u_Z = k_uz;

            this.Phi_X = phi_X;
            this.Phi_Y = phi_Y;
            this.U_Z = u_Z;


            this.ZusMass = zusMass;

            SetWerte();

        }

        /// <summary>
        /// Rotates a global vector (X, Y) into the local frame turned by alfa radians; with alfa =
        /// pi/2, (1, 0) becomes (0, -1).
        /// </summary>
        private double lok_m_x(double Glob_X, double Glob_Y, double alfa)
        {
            return (Glob_X * Math.Cos(alfa) + Glob_Y * Math.Sin(alfa));
        }

        private double lok_m_y(double Glob_X, double Glob_Y, double alfa)
        {
            return (-Glob_X * Math.Sin(alfa) + Glob_Y * Math.Cos(alfa));
        }

        /// <summary>
        /// Transforms spring factors using squared sine and cosine, so the result never depends on
        /// the sign of alfa; with alfa = 0 the local x factor passes through unchanged.
        /// </summary>
        private double lok_k_x(double Glob_X, double Glob_Y, double alfa)
        {
            double s = Math.Sin(alfa);
            double c = Math.Cos(alfa);
            return (Glob_X * c * c + Glob_Y * s * s);
        }

        private double lok_k_y(double Glob_X, double Glob_Y, double alfa)
        {
            double s = Math.Sin(alfa);
            double c = Math.Cos(alfa);
            return (Glob_X * s * s + Glob_Y * c * c);
        }



        /// <summary>
        /// Order matters: the local rotations and global spring factors must exist before any
        /// moment is formed from them.
        /// </summary>
        private void SetWerte()
        {
            this.Phi_x = lok_m_x(this.Phi_X, this.Phi_Y, this.Winkel);
            this.Phi_y = lok_m_y(this.Phi_X, this.Phi_Y, this.Winkel);

            // The global spring factors are computed from the local ones with the same formula, so
            // at alfa = pi/2 the x and y factors swap.
            this.k_phi_X = lok_k_x(this.k_phi_x, this.k_phi_y, this.Winkel);
            this.k_phi_Y = lok_k_y(this.k_phi_x, this.k_phi_y, this.Winkel);

            this.m_x_org = this.k_phi_x * this.Phi_x;
            this.m_y = this.k_phi_y * this.Phi_y;
            this.v_z = this.k_u_z * this.U_z;

            // The offset moment v_z * ZusMass is only taken off when the rotational spring exceeds
            // 1; at 1 or below the node counts as free of moment and m_x is 0, while m_x_org still
            // keeps the raw value.
            if (this.k_phi_x > 1)
                this.m_x = this.m_x_org - this.v_z * this.ZusMass;
            else
                this.m_x = 0;

            this.m_X = this.k_phi_X * this.Phi_X;
            this.m_Y = this.k_phi_Y * this.Phi_Y;
            this.v_Z = this.k_u_Z * this.U_Z;

        }

        /// <summary>
        /// Ergebnis-Werte entsprechend dem Faktor verändern
        /// </summary>
        /// <param name="outNode">Berechnungergebniss eines Knoten</param>
        /// <param name="ErgFaktor">Faktor</param>
        /// <returns>neue OutNode</returns>
        public static OutNode operator *(OutNode outNode, double ErgFaktor)
        {
            // Only Phi_X, Phi_Y and U_Z are scaled; the springs stay the same, so every force
            // scales linearly with ErgFaktor, for example a factor of 1.5 gives 1.5 times v_z.
            return new OutNode(outNode.X, outNode.Y, outNode.Winkel, outNode.k_phi_x, outNode.k_phi_y,
           outNode.k_u_z, outNode.Phi_X * ErgFaktor,
            outNode.Phi_Y * ErgFaktor, outNode.U_Z * ErgFaktor, outNode.ZusMass);

        }
    }

}
