using contract.Eingabedaten;

namespace FindPelnotec
{
    /// <summary>
    ///class LagerSitu
    /// ;Lagersituation, in der der Pelnotec verwendet wird, entsprechend der Definition des Zulassungsbereichs (vgl. Kapitel 1)
    ///;Weitere Angaben zur Lagersituation: U_Z in cm   */The vertical offset at the Z-axis
    ///;Weitere Angaben zur Lagersituation: Phi_X on 0,001 rad The X-axis rotation
    ///;Weitere Angaben zur Lagersituation: Deckendicke in m
    ///;Weitere Angaben zur Lagersituation: Geschosshoehenunterschied in m
    ///Lagersituation, in der der Pelnotec verwendet wird, entsprechend der Definition des Zulassungsbereichs (vgl. Kapitel 1)
    /// </summary>
    public class LagerSitu : IEing_LagerSituation
    {
        /// <summary>
        /// Defaults describe a complete support case (cold support, vertical connection), so an
        /// instance can be used without setting anything.
        /// </summary>
        AuflagerStatik auflagStatik = AuflagerStatik.Kaltlager;
        AnschlGeometrie anschlGeom = AnschlGeometrie.Lotrecht;

        /// <summary>
        /// Slab and wall thickness are in metres, not mm like the parapet thickness in AxtDaten.
        /// </summary>
        double deckenDicke = 0.16;  // Deckendicke in Meter
        double wandDicke = 0.24;    // Wanddicke in Meter
        double hoehenversatz = 0d;  // Geschosshöhenunterschied in Meter         !Z.B. 0.02m

        /// <summary>
        /// The very large defaults sit far outside a usual range for rotation and offset, so every
        /// real case is below them.
        /// </summary>
        double phi_X = 100000;      // in 0,001 rad (z.B. 100000)       !x-Achse
        /// <summary>
        /// Unit is cm, unlike the metre-based thickness and offset fields.
        /// </summary>
        double u_Z   = 500000;      // in cm (z.B. 500000)              !z-Achse

        #region IEing_LagerSituation Members

        public AnschlGeometrie AnschlGeom
        {
            get
            {
                return anschlGeom;
            }
            set
            {
                anschlGeom = value;
            }
        }

        public AuflagerStatik AuflagStatik
        {
            get
            {
                return auflagStatik;
            }
            set
            {
                auflagStatik = value;
            }
        }

        public double iDeckDick
        {
            get
            {
                return deckenDicke;
            }
            set
            {
                deckenDicke = value;
            }
        }

        public double iHoehver
        {
            get
            {
                return hoehenversatz;
            }
            set
            {
                hoehenversatz = value;
            }
        }

        public double ikPhi_X
        {
            get
            {
                return phi_X;
            }
            set
            {
                phi_X = value;
            }
        }

        public double ikU_Z
        {
            get
            {
                return u_Z;
            }
            set
            {
                u_Z = value;
            }
        }

        public double iWandDicke
        {
            get
            {
                return wandDicke;
            }
            set
            {
                wandDicke = value;
            }
        }

        public string Name
        {
            // Fixed text. All instances report the same name, whatever their values.
            get { return "testSit"; }
        }

        #endregion
    }
}
