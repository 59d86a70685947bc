/*
 * Holds one settable label string for each input quantity of a position, from dimensions and
 * support data to loads, flags and remarks. The long constructor fills 36 properties by position.
 * Name, Bemerkung, Anzahl, Beton, TranspAnker, TransportankerLaenge and Erdbeben are left null
 * there and must be set through their setters. After the empty constructor, every property must be
 * set that way.
 */
namespace contract.Eingabedaten
{
    /// <summary>
    /// Klasse zur bezeichnung der Massen
    /// </summary>
    public class MassNames
    {
        /// <summary>
        /// All properties have public setters, so any holder of a shared instance can change its
        /// labels.
        /// </summary>
        public string Lx { get; set; }
        public string Ly { get; set; }
        public string Ax { get; set; }
        public string Ay { get; set; }
        public string Ul { get; set; }
        public string Ur { get; set; }
        public string BalkDicke { get; set; }
        public string LSitDeckdicke { get; set; }
        public string LSitHV { get; set; }
        public string LSitWandDicke { get; set; }
        public string IkHoehe { get; set; }
        public string LagBerlange { get; set; }
        public string IkDicke { get; set; }
        public string LagBerLSitNR { get; set; }
        public string Vorgesetzt { get; set; }
        /// <summary>
        /// St0 to St5 are six separate labels, not an array, so a different count needs new
        /// properties.
        /// </summary>
        public string St0 { get; set; }
        public string St1 { get; set; }
        public string St2 { get; set; }
        public string St3 { get; set; }
        public string St4 { get; set; }
        public string St5 { get; set; }
        public string Belag { get; set; }
        public string Verklast1 { get; set; }
        public string RandVerk { get; set; }
        public string RandQ { get; set; }
        public string RandM { get; set; }
        public string Vorne { get; set; }
        public string WandQ { get; set; }
        public string WandAbst { get; set; }
        public string Cv { get; set; }
        public string F90 { get; set; }
        public string BalkTyp { get; set; }
        public string LSitAnschGeom { get; set; }
        public string LSitAuflStat { get; set; }
        public string LSitkPhiX { get; set; }
        public string LSitkUz { get; set; }
        public string Name { get; set; }
        public string Bemerkung { get; set; }
        public string Anzahl { get; set; }
        public string Beton { get; set; }
        public string TranspAnker { get; set; }
        /// <summary>
        /// TranspAnker and TransportankerLaenge are set only through their setters, never by a
        /// constructor.
        /// </summary>
        public string TransportankerLaenge { get; set; }
        public string Erdbeben { get; set; }
        /// <summary>
        /// All 36 parameters are strings taken in order. Swapping two arguments therefore compiles
        /// without error and mislabels both quantities.
        /// </summary>
        public MassNames(string lx, string ly, string ax, string ay, string ul, string ur, string balkDicke,
                        string lSitdeckdicke, string lSithV, string lSitwandDicke, string ikHoehe, string lagBerlange,
                        string ikDicke, string lagBerLSitNR, string vorgesetzt, string st0, string st1, string st2,
                        string st3, string st4, string st5, string belag, string verklast1, string verklast2,
                        string randQ, string randM, string vorne, string wandQ, string wandAbst, string cv, string f90,
                        string balkTyp, string lSitAnschGeom, string lSitAuflStat, string lSitkPhiX, string lSitkUz)
        {
            this.Lx = lx;
            this.Ly = ly;
            this.Ax = ax;
            this.Ay = ay;
            this.Ul = ul;
            this.Ur = ur;
            this.BalkDicke = balkDicke;
            this.LSitDeckdicke = lSitdeckdicke;
            this.LSitHV = lSithV;
            this.LSitWandDicke = lSitwandDicke;
            this.IkHoehe = ikHoehe;
            this.LagBerlange = lagBerlange;
            this.IkDicke = ikDicke;
            this.LagBerLSitNR = lagBerLSitNR;
            this.Vorgesetzt = vorgesetzt;
            this.St0 = st0;
            this.St1 = st1;
            this.St2 = st2;
            this.St3 = st3;
            this.St4 = st4;
            this.St5 = st5;
            this.Belag = belag;
            this.Verklast1 = verklast1;
            // The parameter verklast2 is stored in RandVerk; the class has no property named
            // Verklast2.
            this.RandVerk = verklast2;
            this.RandQ = randQ;
            this.RandM = randM;
            this.Vorne = vorne;
            this.WandQ = wandQ;
            this.WandAbst = wandAbst;
            this.Cv = cv;
            this.F90 = f90;
            this.BalkTyp = balkTyp;
            this.LSitAnschGeom = lSitAnschGeom;
            this.LSitAuflStat = lSitAuflStat;
            this.LSitkPhiX = lSitkPhiX;
            this.LSitkUz = lSitkUz;
        }

        /// <summary>
        /// Every property starts as null here.
        /// </summary>
        public MassNames()
        { }
    }
}
