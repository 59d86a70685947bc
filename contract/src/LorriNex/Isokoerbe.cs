/*
 * Describes a connecting element in a slab model through its stiffnesses, its design resistances
 * per metre and per element, its geometry and its text data, and ranks candidate elements against
 * each other. The constructor multiplies the per-metre resistances by the element length to get
 * the element values and keeps both sets as Schnittgroessen. Unit attributes on properties carry
 * factors to metres, newtons and newton-metres for output. The stiffness values decide the support
 * kind through IstMQ, IstQ and IstFrei, and SetPauschalSteifigkeit reads that kind before it
 * overwrites them. CompareTo orders candidates through a long chain of tie-breaks, from F90 and
 * the name families down to rounded resistances.
 */
using System;
using System.Diagnostics;
using contract;
using contract.Eingabedaten;
using HLMATH;

namespace LorriNex
{
    #region Einheiten-Attribute
    /// <summary>
    /// Legt die Ausgabeeinheit von Längen(-Steifigkeiten) für diese Variable fest
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class EinhLeAttribute : Attribute
    {
        public eEinhLe Einh { get; set; }
        public EinhLeAttribute(eEinhLe einheit)
        {
            Einh = einheit;
        }
        /// <summary>
        /// Factor to metres: 0.001 for mm and 1 for any other unit, so 250 mm times auf_m gives
        /// 0.25 m.
        /// </summary>
        public double auf_m
        {
            get
            {
                if (Einh == eEinhLe.mm)
                    return 1.0/1000.0;
                else
                    return 1.0;
            }
        }
    }
    /// <summary>
    /// Legt die Ausgabeeinheit von Kräften(-Steifigkeiten) für diese Variable fest
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class EinhKrAttribute : Attribute
    {
        public eEinhKraft Einh { get; set; }
        public EinhKrAttribute(eEinhKraft einheit)
        {
            Einh = einheit;
        }
        /// <summary>
        /// Factor to newtons: 1000 for kN and 1 for any other unit, so 3.5 kN times auf_N gives
        /// 3500 N.
        /// </summary>
        public double auf_N
        {
            get
            {
                if (Einh == eEinhKraft.kN)
                    return 1000.0;
                else
                    return 1.0;
            }
        }
    }
    /// <summary>
    /// Legt die Ausgabeeinheit von Momenten(-Steifigkeiten) für diese Variable fest
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class EinhMomAttribute : Attribute
    {
        public eEinhMom Einh { get; set; }
        public EinhMomAttribute(eEinhMom einheit)
        {
            Einh = einheit;
        }
        /// <summary>
        /// Factor to newton-metres: 1000 for kNm and 1 for any other unit.
        /// </summary>
        public double auf_Nm
        {
            get
            {
                if (Einh == eEinhMom.kNm)
                    return 1000.0;
                else
                    return 1.0;
            }
        }
    }
    #endregion

    [DebuggerDisplay("Name {Name}")]
    public class Pelnotec : contract.FEMInput.IFEIn_Support, IClasseMitNamen, IComparable
    {
        #region Konstruktoren
        /// <summary>
        /// Main constructor. The m_ and v_ arguments are per-metre resistances. Rd_pro_El
        /// multiplies each of them by orgLaenge, so m_min -20000 with length 0.5 gives an element
        /// value of -10000. The shear parameters arrive as v_max before v_min.
        /// </summary>
        public Pelnotec(string name, double fi_x, double u_z, double m_min, double m_max, double v_max, double v_min,
                       double heoehe,
                       IK_DaemDicken daemstoffdicke, double orgLaenge, CVTypen cv, IKTypen typ,
                       string f90text, bool f90, double lambda, double stabLaengBalkon, double stabLaengDecke,
                       double hv, double wandDicke, double[] schneidKette, double ueberhFakt,
                       double maxAbstVomFestpunkt, double z, double ZRd, double DRd,
                       string nameAlt, string kurztext, bool altenNamenAnzeigen, string materialnummer, double lkmax, double delta_l_nvw, double r_eq)
        {
            Name = name;
            LaengeOrg = orgLaenge;
            K_Phi_X = fi_x;
            K_U_Z = u_z;
            // Schnittgroessen takes v_min before v_max, the reverse of this constructor's
            // parameter order. It sorts each pair together with 0, so the minimum always ends at
            // or below 0 and the maximum at or above 0, whatever order or sign is passed.
            Rd_pro_m = new Schnittgroessen(m_min, m_max, v_min, v_max);
            Rd_pro_El = new Schnittgroessen(m_min * orgLaenge, m_max * orgLaenge,
                                            v_min * orgLaenge, v_max * orgLaenge);
            Heoehe = heoehe;
            Daemstoffdicke = daemstoffdicke;
            Cv = cv;
            Typ = typ;
            F90Text = f90text;
            F90 = f90;
            Lambda = lambda;
            StabLaengBalkon = stabLaengBalkon;
            StabLaengDecke = stabLaengDecke;
            Hv = hv;
            WandDicke = wandDicke;
            SchneidKette = schneidKette;
            UeberhFakt = ueberhFakt;
            MaxAbstandVomFestpunkt = maxAbstVomFestpunkt;
            z_PRI = z;
            ZRd_PRI = ZRd;
            DRd_PRI = DRd;
            NameAlt = nameAlt;
            // The Kurztext setter falls back to Name for null or empty text, so Name has to be
            // assigned before this line, as it is at the top of the constructor.
            Kurztext = kurztext;
            AltenNamenAnzeigen = altenNamenAnzeigen;
            Materialnummer = materialnummer;
            Lkmax = lkmax;
            Delta_l_nvw = delta_l_nvw;
            R_eq = r_eq;
        }

        /// <summary>
        /// Copy constructor. The stored old name is copied even when the source does not show it.
        /// MinMomentFaktor, K_Phi_Y, PDF1/PDF2 and SG_Ed_MaxMin_pro_m
        /// are not copied.
        /// </summary>
        public Pelnotec(Pelnotec baseIK)
            : this(baseIK.Name, baseIK.K_Phi_X, baseIK.K_U_Z, baseIK.mRd_min_pro_m, baseIK.mRd_max_pro_m,
                   baseIK.vRd_max_pro_m, baseIK.vRd_min_pro_m,
                   baseIK.Heoehe, baseIK.Daemstoffdicke, baseIK.LaengeOrg, baseIK.Cv, baseIK.Typ,
                   baseIK.F90Text, baseIK.F90, baseIK.Lambda, baseIK.StabLaengBalkon, baseIK.StabLaengDecke,
                   baseIK.Hv, baseIK.WandDicke, baseIK.SchneidKette, baseIK.UeberhFakt, baseIK.MaxAbstandVomFestpunkt,
                   baseIK.z_PRI, baseIK.ZRd_PRI, baseIK.DRd_PRI, baseIK.nameAlt, baseIK.Kurztext,
                   baseIK.AltenNamenAnzeigen, baseIK.Materialnummer, baseIK.Lkmax, baseIK.Delta_l_nvw, baseIK.R_eq)
        {}
        #endregion

        public string Name { get; set; }
        /// <summary>
        /// Display name, which here is just Name. Derived classes may override it, and CompareTo
        /// splits it into numeric fields for type D elements.
        /// </summary>
        public virtual string DispName
        {
            get
            {
                return Name;
            }
        }

        #region Steifigkeiten
        /// <summary>
        /// Rotationssteifigkeit
        /// </summary>
        [EinhMom(eEinhMom.kNm)]
        [EinhLe(eEinhLe.m)]
        public double K_Phi_X { get; private set; }
        /// <summary>
        /// gibt die Rotationssteifigkeit um die Y-Achse an
        /// </summary>
        [EinhMom(eEinhMom.kNm)]
        [EinhLe(eEinhLe.m)]
        public double K_Phi_Y { get; private set; }
        /// <summary>
        /// gibt die Translationssteifigkeit in z-Richtung (lokal) an
        /// </summary>
        [EinhKr(eEinhKraft.kN)]
        [EinhLe(eEinhLe.m)]
        public double K_U_Z { get; private set; }

        /// <summary>
        /// Setzt Pauschale Steifigkeiten ein
        /// </summary>
        public virtual void SetPauschalSteifigkeit(double k_Phi_X, double k_Uz)
        {
            // The kind is read from the current stiffnesses before they are replaced, and it
            // decides which new values are taken. MQ elements take both values. Q elements take
            // only k_Uz and get rotation 0. All other elements get 0 for both. For example, a Q
            // element given (5000, 200000) ends with K_Phi_X 0 and K_U_Z 200000. The kind can
            // still change if a new value passed in is 1 or less.
            if (IstMQ)
            {
                K_Phi_X = k_Phi_X;
                K_U_Z = k_Uz;
            }
            else if (IstQ)
            {
                K_Phi_X = 0;
                K_U_Z = k_Uz;
            }
            else
            {
                K_Phi_X = 0;
                K_U_Z = 0;
            }
        }
        #endregion

        #region Tragfähigkeiten
        /// <summary>
        /// Per-metre resistances as passed in. Rd_pro_El is computed from them and the length only
        /// in the constructor, so a later change to LaengeOrg through its internal setter leaves
        /// Rd_pro_El at the old length.
        /// </summary>
        public Schnittgroessen Rd_pro_m { get; private set; }
        public Schnittgroessen Rd_pro_El { get; private set; }
        [EinhLe(eEinhLe.m)]
        [EinhMom(eEinhMom.kNm)]
        public double mRd_min_pro_m { get { return Rd_pro_m.M_min; } }
        [EinhLe(eEinhLe.m)]
        [EinhMom(eEinhMom.kNm)]
        public double mRd_max_pro_m { get { return Rd_pro_m.M_max; } }
        [EinhLe(eEinhLe.m)]
        [EinhKr(eEinhKraft.kN)]
        public double vRd_max_pro_m { get { return Rd_pro_m.V_max; } }
        [EinhLe(eEinhLe.m)]
        [EinhKr(eEinhKraft.kN)]
        public double vRd_min_pro_m { get { return Rd_pro_m.V_min; } }

        /// <summary>
        /// Element resistances, i.e. the per-metre values times the length used at construction.
        /// </summary>
        public double ElemMRdmax { get{return Rd_pro_El.M_max;} }
        public double ElemMRdmin { get{return Rd_pro_El.M_min;} }
        public double ElemVRdmax { get{return Rd_pro_El.V_max;} }
        public double ElemVRdmin { get{return Rd_pro_El.V_min;} }
        public double MinMomentFaktor { get; set; }
        #endregion

        [EinhLe(eEinhLe.mm)]
        public double Heoehe { get; private set; }
        [EinhLe(eEinhLe.mm)]
        public IK_DaemDicken Daemstoffdicke { get; private set; }
        /// <summary>
        /// Looks up a value from the insulation thickness: 45 for d60 and d80, 35 for d120. Any
        /// other thickness throws IKFehler with the internal code.
        /// </summary>
        public double WinkelQ_Stab
        {
            get
            {
                switch (Daemstoffdicke)
                {
                    case IK_DaemDicken.d60:
                        return 45;
                    case IK_DaemDicken.d80:
                        return 45;
                    case IK_DaemDicken.d120:
                        return 35;
                    default:
                        throw new IKFehler(IKFehler.FCode.Intern);
                }
            }
        }
        /// <summary>
        /// The internal setter lets PelnotecEck halve a copied element, and IKStyropor re-exposes
        /// it publicly.
        /// </summary>
        [EinhLe(eEinhLe.mm)]
        public double LaengeOrg { get; internal set; }
        [EinhLe(eEinhLe.mm)]
        public CVTypen Cv { get; private set; }
        public IKTypen Typ { get; set; }

        /// <summary>
        /// The three flags split the two stiffnesses at the threshold 1, so at most one of them is
        /// true. K_Phi_X above 1 with K_U_Z at or below 1 makes all three false.
        /// </summary>
        public bool IstMQ { get { return K_Phi_X > 1 && K_U_Z > 1; } }
        public bool IstQ { get { return K_Phi_X <= 1 && K_U_Z > 1; } }
        public bool IstFrei { get { return K_Phi_X <= 1 && K_U_Z <= 1; } }

        public bool F90 { get; private set; }
        public string F90Text { get; private set; }
        public double Lambda { get; private set; }
        public double StabLaengBalkon { get; private set; }
        public double StabLaengDecke { get; private set; }
        /// <summary>
        /// Internal value used only as a tie-break in CompareTo, where a larger Hv sorts first.
        /// </summary>
        internal double Hv { get; private set; }

        public double WandDicke { get; private set; }
        public double[] SchneidKette { get; private set; }
        public double UeberhFakt { get; private set; }
        public double MaxAbstandVomFestpunkt { get; private set; }

        /// <summary>
        /// Geometrische Lage des Druckstabes
        /// </summary>
        public double z_PRI { get; private set; }
        public double ZRd_PRI { get; private set; }
        /// <summary>
        /// Negative product of ZRd_PRI and z_PRI; for example, ZRd_PRI 100000 and z_PRI 0.2 give
        /// -20000.
        /// </summary>
        public double MRd_Z_PRI { get { return -ZRd_PRI * z_PRI; } }
        public double DRd_PRI { get; private set; }
        public string PDF1 { get; set; }
        public string PDF2 { get; set; }
        public double Lkmax { get; private set; }
        public double Delta_l_nvw { get; private set; }
        public double R_eq { get; private set; }
        #region Beschreibungstexte
        /// <summary>
        /// Builds a label with one-decimal values. It returns empty text when both values are 0,
        /// only the negative value when rdp is 0, and "+" with the positive value when rdn is 0. It
        /// uses "±" when rdn equals -rdp exactly, and "+p/n" otherwise. For example, ("VRd =",
        /// 45.2, -45.2, "kN") gives "VRd = ±45.2 kN". Number formatting follows the current
        /// culture.
        /// </summary>
        protected static string GetRdText(string bez, double rdp, double rdn, string einh)
        {
            if (rdp == 0 && rdn == 0)
                return "";
            string r = bez + " ";
            if (rdp == 0)
            {
                r += rdn.ToString("F1");
            }
            else if (rdn == 0)
            {
                r += "+" + rdp.ToString("F1");
            }
            else if (rdn == -rdp)
            {
                r += "±" + rdp.ToString("F1");
            }
            else
            {
                r += "+" + rdp.ToString("F1") + "/" + rdn.ToString("F1");
            }
            r += " " + einh;
            return r;
        }
        public string Beschr_Vrd
        {
            get
            {
                // Stored resistances are divided by 1000 so that the text shows kN; here the
                // element values are used, not the per-metre ones.
                return GetRdText("VRd =", Rd_pro_El.V_max / 1000.0, Rd_pro_El.V_min / 1000.0, "kN");
            }
        }
        public string Beschr_Mrd
        {
            get
            {
                return GetRdText("MRd =", Rd_pro_El.M_max / 1000.0, Rd_pro_El.M_min / 1000.0, "kNm");
            }
        }

        /// <summary>
        /// Virtual so that PelnotecEck can show the values of its two parts side by side.
        /// </summary>
        public virtual string Beschr_vrd
        {
            get
            {
                return GetRdText("vRd =", Rd_pro_m.V_max / 1000.0, Rd_pro_m.V_min / 1000.0, "kN/m");
            }
        }
        public virtual string Beschr_mrd
        {
            get
            {
                return GetRdText("mRd =", Rd_pro_m.M_max / 1000.0, Rd_pro_m.M_min / 1000.0, "kNm/m");
            }
        }

        public string Beschr_Lambd
        {
            get
            {
                // Empty when Lambda is 1e-5 or less, otherwise three decimals; for example, 0.15
                // gives "λ ≤ 0.150 W/(m·K)".
                return Lambda > 1e-5 ? "λ ≤ " + Lambda.ToString("F3") + " W/(m·K)" : "";
            }
        }

        private string nameAlt;
        /// <summary>
        /// The getter returns the stored old name only while AltenNamenAnzeigen is true, otherwise
        /// empty text. The field itself keeps the value either way.
        /// </summary>
        public string NameAlt
        {
            get
            {
                if (AltenNamenAnzeigen)
                    return nameAlt;
                else
                    return "";
            }
            private set { nameAlt = value; }
        }
        private string kurztext;
        public string Kurztext
        {
            get { return kurztext; }
            // Null or empty input is replaced by the current Name, so Kurztext is never empty
            // while Name is not.
            set { kurztext = !string.IsNullOrEmpty(value) ? value : Name; }
        }
        public bool AltenNamenAnzeigen { get; set; }

        private string materialnummer;
        public string Materialnummer
        {
            get { return materialnummer; }
            private set { materialnummer = value; }
        }
        #endregion

        /// <summary>
        /// Methode zur Ermittlung des Momenten-Rd (m_min + Abstand*|Q|) in halber Pelnotec-Höhe als Hilfsgröße für Ersatzquerkraftmethode
        /// </summary>
        internal static Double GibEqvMrd(Pelnotec coIK)
        {
            // Adds vRd_min times a lever of Heoehe minus 2·(int)Cv·0.001 to mRd_min. For example,
            // Heoehe 0.2 and an enum value of 30 give a lever of 0.14, so the result is mRd_min +
            // 0.14·vRd_min. The cover type's underlying integer value enters the arithmetic
            // directly.
            return coIK.mRd_min_pro_m + coIK.vRd_min_pro_m * (coIK.Heoehe - 2 * ((int)coIK.Cv) * 0.001);
        }

        #region IComparable
        /// <summary>
        /// Design forces per metre, set from outside. Reading AusnutzungMaxMin before this is
        /// assigned dereferences null inside the division operator.
        /// </summary>
        public Schnittgroessen SG_Ed_MaxMin_pro_m { get; set; }

        public Ausnutzung AusnutzungMaxMin
        {
            get { return SG_Ed_MaxMin_pro_m / Rd_pro_m; }
        }
        /// <summary>
        /// Sort order for selecting candidates, with the preferred elements first. F90 elements
        /// come first, then the name families XT, T and CXT. Greater height comes before lesser.
        /// Names are matched with spaces around them so that substrings do not hit. Non-Pelnotec
        /// objects compare as 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if(obj is Pelnotec)
            {
                Pelnotec sc = obj as Pelnotec;
                int cmprslt = 0;
                if (this.F90 && !sc.F90)//F90-Skalare sortieren
                {
                    return -1;
                }
                else if (!this.F90 && sc.F90)
                {
                    return 1;
                }
                else if (this.Name.Contains(" XT ") && sc.Name.Contains(" T "))
                {
                    return -1;
                }
                else if (this.Name.Contains(" T ") && sc.Name.Contains(" XT "))
                {
                    return 1;
                }
                else if (this.Name.Contains(" T ") && sc.Name.Contains(" CXT "))
                {
                    return -1;
                }
                else if (this.Name.Contains(" CXT ") && sc.Name.Contains(" T "))
                {
                    return 1;
                }
                else if (this.Name.Contains(" XT ") && sc.Name.Contains(" CXT "))
                {
                    return -1;
                }
                else if (this.Name.Contains(" CXT ") && sc.Name.Contains(" XT "))
                {
                    return 1;
                }
                
                else
                {
                    // Taller elements first, because the sign is negated: Heoehe 250 against 200
                    // gives -1.
                    cmprslt = Math.Sign(this.Heoehe - sc.Heoehe) * (-1);
                    if (cmprslt != 0)
                        return cmprslt;

                    // A LaengeOrg of exactly 0.99 matches neither test and leaves this step
                    // undecided.
                    if (sc.LaengeOrg < 0.99 && this.LaengeOrg > 0.99)
                        cmprslt = +1;    //Eck-IK zuerst, da diese i.d.R. mit den schlechidesten EC2-Tragfähigkeiten ausgelegt sind
                    if (sc.LaengeOrg > 0.99 && this.LaengeOrg < 0.99)
                        cmprslt = -1;
                    if (cmprslt != 0)
                        return cmprslt;

                    // Names containing HV or WO sort before names containing UZ; other
                    // combinations go on to the type comparison.
                    if (this.Name.Contains("UZ") && sc.Name.Contains("HV"))
                    {
                        return 1;
                    }
                    else if (this.Name.Contains("HV") && sc.Name.Contains("UZ"))
                    {
                        return -1;
                    }
                    else if (this.Name.Contains("UZ") && sc.Name.Contains("WO"))
                    {
                        return 1;
                    }
                    else if (this.Name.Contains("WO") && sc.Name.Contains("UZ"))
                    {
                        return -1;
                    }
                    else
                    {
                        // K110150 is ranked as K in this step only, so the two tie here and are
                        // split by the later raw Typ comparison.
                        IKTypen thistyp = this.Typ == IKTypen.K110150 ? IKTypen.K : this.Typ;
                        IKTypen sctyp = sc.Typ == IKTypen.K110150 ? IKTypen.K : sc.Typ;
                        cmprslt = Math.Sign((int)thistyp - (int)sctyp);//Z-Biegedruckskalare zuerst sortieren
                        if (cmprslt != 0)
                            return cmprslt;
                        // Kurztext without UZ comes first, then without -O-, then without -U-.
                        // After that, ES- sorts before E-.
                        if (this.Kurztext.Contains("UZ") && !sc.Kurztext.Contains("UZ"))
                        {
                            return 1;
                        }
                        else if (!this.Kurztext.Contains("UZ") && sc.Kurztext.Contains("UZ"))
                        {
                            return -1;
                        }

                        else if (this.Kurztext.Contains("-O-") && !sc.Kurztext.Contains("-O-"))
                        {
                            return 1;
                        }
                        else if (!this.Kurztext.Contains("-O-") && sc.Kurztext.Contains("-O-"))
                        {
                            return -1;
                        }
                        else if (this.Kurztext.Contains("-U-") && !sc.Kurztext.Contains("-U-"))
                        {
                            return 1;
                        }
                        else if (!this.Kurztext.Contains("-U-") && sc.Kurztext.Contains("-U-"))
                        {
                            return -1;
                        }
                        else if (this.Kurztext.Contains("ES-") && sc.Kurztext.Contains("E-"))
                        {
                            return -1;
                        }
                        else if (this.Kurztext.Contains("E-") && sc.Kurztext.Contains("ES-"))
                        {
                            return 1;
                        }

                        // Lower Cv enum value first, then larger Hv first, because the operands in
                        // the Hv step are swapped.
                        cmprslt = Math.Sign((int)this.Cv - (int)sc.Cv);
                        if (cmprslt != 0)
                            return cmprslt;
                        cmprslt = Math.Sign(sc.Hv - Hv);
                        if (cmprslt != 0)
                            return cmprslt;

                        // Raw Typ values are compared here, so K and K110150, which tied above,
                        // are now separated.
                        cmprslt = Math.Sign((int)this.Typ - (int)sc.Typ);
                        if (cmprslt != 0)
                            return cmprslt;

                        // für mit ngl-0.1 und ngl-test identisch Skalare auf eine Pelnotecform und CV bringen
                        if (!(this.Typ != IKTypen.D && this.Typ != IKTypen.K && this.Typ != IKTypen.K_BH && this.Typ != IKTypen.K_HV
                        && this.Typ != IKTypen.K_WO && this.Typ != IKTypen.K_WU && this.Typ != IKTypen.KF && this.Typ != IKTypen.KP
                        && this.Typ != IKTypen.EXT_L && this.Typ != IKTypen.EXT_R) || this.Typ == IKTypen.EXT_S)
                            cmprslt = Math.Sign((int)this.Cv - (int)sc.Cv);
                        if (cmprslt != 0)
                            return cmprslt;

                        // For type D, both display names are split at '-', 'M' and 'V', and pieces
                        // 3 and then 6 are parsed as Int16 and compared ascending. A name with
                        // fewer pieces, or a piece that is not a number, throws at this point.
                        if (this.Typ == IKTypen.D)
                        {
                            string[] scsplt = sc.DispName.Split(new char[] { '-', 'M', 'V' });
                            string[] thissplt = this.DispName.Split(new char[] { '-', 'M', 'V' });
                            cmprslt = Math.Sign(Int16.Parse(thissplt[3]) - Int16.Parse(scsplt[3]));
                            if (cmprslt != 0)
                                return cmprslt;
                            cmprslt = Math.Sign(Int16.Parse(thissplt[6]) - Int16.Parse(scsplt[6]));
                            if (cmprslt != 0)
                                return cmprslt;
                        }
                        else
                        {
                            // Smaller magnitude of mRd_min first: this -30000 against sc -20000
                            // gives sc minus this = 10000, so this sorts after sc. Rounding makes
                            // differences below 0.5 count as equal.
                            cmprslt = Math.Sign(Math.Round(sc.mRd_min_pro_m - this.mRd_min_pro_m));
                            if (cmprslt != 0)
                                return cmprslt;
                        }
                        // The same rule for vRd_min, followed by smaller vRd_max first and then
                        // smaller mRd_max first. Each step uses rounded differences, and the
                        // method returns 0 only if all of them tie.
                        cmprslt = Math.Sign(Math.Round(sc.vRd_min_pro_m - this.vRd_min_pro_m));
                        if (cmprslt != 0)
                            return cmprslt;
                        cmprslt = Math.Sign(Math.Round(this.vRd_max_pro_m - sc.vRd_max_pro_m));
                        if (cmprslt != 0)
                            return cmprslt;
                        cmprslt = Math.Sign(Math.Round(this.mRd_max_pro_m - sc.mRd_max_pro_m));
                        if (cmprslt != 0)
                            return cmprslt;
                        return 0;
                    }
                }
            }
            return 0;
        }
        #endregion
    }
}
