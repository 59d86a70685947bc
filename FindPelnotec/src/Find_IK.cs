/*
 * Selects insulation connection elements for balcony slabs and for parapets, based on geometry,
 * material, loads and building-physics filters that the caller sets as properties. find() opens
 * the options database and then runs one of three searches, chosen by the product range. find_IK
 * builds a support situation and internal forces, queries SearchIK.GetIKs for the element families
 * that fit the geometry and loads, filters the merged list, and reads capacities for the element
 * named in IK_Name. find_all_products runs fixed zero-load queries over every height and thickness
 * that the database lists. find_AXT reads ABXT λ values through OleDb, picks a parapet type,
 * searches the widest spacing that AxtDaten resistances can carry, and then builds the name and
 * reads building physics.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using IK.Datenbank;
using contract; 
using contract.Eingabedaten;
using LorriNex;

namespace FindPelnotec
{
    /// <summary>
    /// Callers set the input properties, call find, and then read the read-only outputs. The
    /// searches also write back into several inputs (isoT, balconyT, minfck, CV, the load fields
    /// and the AXT names). Reusing one instance therefore carries those changed values into the
    /// next call.
    /// </summary>
    public class Find_IK
    {
        #region Variablen

        // General
        int _errorID;
        /// <summary>
        /// Upper-cased by find and by each search. find_IK compares it with "DE", and find_AXT
        /// compares it with "AT" and "CH" to choose the database file and the name prefix.
        /// </summary>
        string _Country;
        string _Contact;
        int _ProductRange_ID;
        int _ProductLinie_ID;
        string _IK_Name;
        int _isoT;
        int _isoH;
        int _CV;
        int _lineinsuID;
        int _connectionID;
        int _balconyT;
        /// <summary>
        /// Because the property negates on set, a positive stored value means the caller passed a
        /// negative offset. The offset bands in find_IK are written against this stored sign.
        /// </summary>
        int _height_offset;
        int _ceilingT;
        int _wallT;
        int _fireProID;
        int _kfID;
        double _minfck;
        double _nMcalc;
        double _pMcalc;
        double _pVcalc;
        double _nVcalc;
        double _LiveLoad;
        double _DeadLoad;
        double _AddDeadLoad;
        double _cantilever;
        int _supportedID;
        /// <summary>
        /// Holds a placeholder of length 1 with a null entry until a search finishes. It then holds
        /// one display name per element that passed the filters.
        /// </summary>
        string[] _IK_List;
        /// <summary>
        /// Kept parallel to _IK_List: entry i pairs the display name of element i with its
        /// alternative name.
        /// </summary>
        Pelnotecnamen[] _IK_List_Namen;
        /// <summary>
        /// Written by find_IK from the matched element's LaengeOrg, and by set_BuildingPhysics from
        /// column 10 of RLeq, so the last search that ran decides its value.
        /// </summary>
        double _IK_Length;
        /// <summary>
        /// The four capacities are stored in kN and kNm, after dividing the database values by
        /// 1000.
        /// </summary>
        double _nMdb;
        double _pMdb;
        double _pVdb;
        double _nVdb;
        double _lambdaEQ;
        double _tor_stiffness;
        double _vert_stiffness;
        string _IKdrawing;
        /// <summary>
        /// Recommended cantilever read from _slenderness for the current cover and height; 0 when
        /// no row matches.
        /// </summary>
        double _max_slenderness;
        double _min_DeltaLnvw;
        /// <summary>
        /// Only Klasse1 and Klasse2 set a lower R_eq bound in the final filter; every other value
        /// filters nothing on R_eq.
        /// </summary>
        IK_Warmeschutzkategorie _filterWaermeschutz;
        /// <summary>
        /// Upper bound in m for the AXT spacing search. The search starts at this value times 1000
        /// mm and steps down by 50 mm to 300 mm, so the default 5 gives 5000, 4950 … 300.
        /// </summary>
        double _a_max_prov = 5;

        // AXT
        string _IK_NameAXT;
        /// <summary>
        /// Starts as an empty string, so the property returns a non-null value before find_AXT has
        /// run.
        /// </summary>
        string _IK_NameAXT_Alt = "";
        string _IK_DWG_NameAXT;
        
        /// <summary>
        /// 0 lets find_AXT choose the type from the parapet height, while 1 and 2 force a type.
        /// </summary>
        int _selectAXT;
        /// <summary>
        /// Selects how find_AXT gets its loads. The default of 2 derives them from hB, B, B2 and
        /// the wind and horizontal loads.
        /// </summary>
        int _caseAXT;
        double _hB;
        double _B;
        double _B2;
        /// <summary>
        /// Output of the spacing search in m. It stays 0 when no spacing from a_max_prov down to
        /// 0.3 m passes all three checks.
        /// </summary>
        double _a_prov;
        double _parapet_wall_h_load;
        double _parapet_wall_wind_load; 
        /// <summary>
        /// The three E-fields are read as per-metre inputs in case 1 and are rewritten as
        /// per-element values at the found spacing. The three R-fields hold the resistances from
        /// the last AxtDaten query.
        /// </summary>
        double _parapet_load_MEdy;
        double _parapet_load_VEdx;
        double _parapet_load_NEdz;
        double _parapet_load_MRdy;
        double _parapet_load_VRdx;
        double _parapet_load_NRdz;

        /// <summary>
        /// These three are filled only by set_BuildingPhysics, from the RLeq row whose width
        /// matches the final name.
        /// </summary>
        double _AXT_CV;
        double _AXT_LAMBDAeq;
        double _AXT_Req;        
        /// <summary>
        /// The four name lists are copied from AxtDaten each time set_BuildingPhysics runs.
        /// </summary>
        string[] _AXT1_List_R0;
        string[] _AXT1_List_REI120;
        string[] _AXT2_List_R0;
        string[] _AXT2_List_REI120;

        /// <summary>
        /// Twelve slots, one per parapet width, indexed through GetIndexAbhängigB: 150..250 in
        /// steps of 10 plus 175. These are static, so every instance shares and overwrites them.
        /// </summary>
        public static double[] lambdaAXT1R0 = new double[12];
        public static double[] lambdaAXT1R120 = new double[12];
        public static double[] lambdaAXT2R0 = new double[12];
        public static double[] lambdaAXT2R120 = new double[12];
        /// <summary>
        /// Of these six static arrays, only the two ABXT arrays are written in this class, by
        /// find_AXT from database rows.
        /// </summary>
        public static double[] lambdaABXTR0 = new double[12];
        public static double[] lambdaABXTR120 = new double[12];
        
        /// <summary>
        /// Rows are {concrete cover mm, insulation height mm, limit for 60/80 mm insulation, limit
        /// for 120 mm insulation}. find_IK picks column 2 or 3 through _slenderSpalte. A zero entry
        /// means no limit is stored for that pair, for example cover 50 with height 160.
        /// </summary>
        double[,] _slenderness = new double[,] {    {30, 160, 1.81, 1.65},
                                                     {30, 170, 1.95, 1.78},
                                                     { 30, 180, 2.1, 1.9},
                                                     { 30, 190, 2.25, 2.03},
                                                     { 30, 200, 2.39, 2.15},
                                                     { 30, 210, 2.54, 2.28},
                                                     { 30, 220, 2.68, 2.4},
                                                     { 30, 230, 2.83, 2.53},
                                                     { 30, 240, 2.98, 2.65} ,
                                                     { 30, 250, 3.12, 2.78} ,                                                     
                                                     { 35, 160, 1.74, 1.65},
                                                     { 35, 170, 1.88, 1.78},
                                                     { 35, 180, 2.03, 1.9},
                                                     { 35, 190, 2.17, 2.03},
                                                     { 35, 200, 2.32, 2.15},
                                                     { 35, 210, 2.46, 2.28},
                                                     { 35, 220, 2.61, 2.4},
                                                     { 35, 230, 2.76, 2.53},
                                                     { 35, 240, 2.9, 2.65} ,
                                                     { 35, 250, 3.05, 2.78},                                                     
                                                     {50, 160, 0, 0} ,
                                                     {50, 170, 0, 0} ,
                                                     {50, 180, 1.81, 1.7} ,
                                                     { 50, 190, 1.95, 1.8},
                                                     { 50, 200, 2.1, 1.9},
                                                     { 50, 210, 2.25, 2},
                                                     { 50, 220, 2.39, 2.1},
                                                     { 50, 230, 2.54, 2.2},
                                                     { 50, 240, 2.68, 2.3},
                                                     { 50, 250, 2.83, 2.4},
                                                   };

        /// <summary>
        /// appPath and NormDatei are rebuilt at the start of find and of each balcony search.
        /// find_AXT uses its own local copies instead.
        /// </summary>
        string appPath;
        string NormDatei;
        /// <summary>
        /// Recreated by find_IK and find_all_products. Every GetIKs query goes through it.
        /// </summary>
        SearchIK Obj_normDB;
        /// <summary>
        /// Supplies the default e-mail, the default live load, the partial factors and the naming
        /// flag passed to every GetIKs call.
        /// </summary>
        IK_Optionen Opti_normDB;
        /// <summary>
        /// Copied from the options only when a cantilever length is set. Otherwise they keep
        /// whatever value they had before.
        /// </summary>
        double _gammaLiveLoad;
        double _gammaDeadLoad;
        /// <summary>
        /// Collects the results of all GetIKs calls in one search. It is replaced at the start of
        /// each balcony search, so results never mix between calls.
        /// </summary>
        List<Pelnotec> PF_iklist;
        /// <summary>
        /// Used only to build the drawing name of the matched element.
        /// </summary>
        PelnotecDaten IK_Lib;

        /// <summary>
        /// Column of _slenderness to read: 2 for 60/80 mm insulation and 3 for 120 mm.
        /// </summary>
        int _slenderSpalte;
        /// <summary>
        /// Filled by set_BuildingPhysics from AxtDaten. Column 0 is the parapet width; columns 1-8
        /// are R_eq/λ pairs per type and fire class; 9 is the concrete cover and 10 the element
        /// length. Only the first 12 rows are read.
        /// </summary>
        double[,] RLeq; 

        #endregion

        #region Allgemein

        /// <summary>
        /// Only 0, 1, 2 and 3 are assigned in this class. A 1 from the database step stops find_IK
        /// and find_all_products before any search runs.
        /// </summary>
        [CategoryAttribute("generally"), DescriptionAttribute("ErrorID 0=no error 1=DB-file error 2=dimensions error 3=material error 4=generally error")]
        public int errorID { 
            // find_IK and find_all_products reset this to 0 at their start. A failure that find()
            // recorded while opening the options therefore survives only into find_AXT, which
            // never resets it.
            get { return _errorID; }
        }

        [CategoryAttribute("generally"), DescriptionAttribute("The 2-letter country codes.")]
        public string Country { 
            get { return _Country; }
            // No check is made here. The value is upper-cased later, and an unknown code still
            // reaches Norm.findNormDatei.
            set { _Country = value; }
        }

        [CategoryAttribute("generally"), DescriptionAttribute("The 2-letter country codes.")]
        public string Contact
        {
            get { return _Contact; }
            // find() overwrites this with Def_EMail whenever the options file opens, so a value
            // set by the caller is kept only when opening fails.
            set { _Contact = value; }
        }

        [CategoryAttribute("generally"), DescriptionAttribute("ID for the product range. (0=balcony, 1=attic, 2=all)")]
        public int ProductRange_ID { 
            get { return _ProductRange_ID; }
            // Values other than 0, 1 and 2 make find() run no search at all.
            set { _ProductRange_ID =  value;}
        }

        [CategoryAttribute("generally"), DescriptionAttribute("ID für die Produktlinie. (0=nicht relavant, 1=Pelnotec (80mm), 2=Pelnotec XT (120mm), 3=Pelnotec XT-Combar (120mm), 4=Pelnotec ID (80mm), 5=Pelnotec ID (120mm), 6=Pelnotec T-Combar (80mm))")]
        public int ProductLinie_ID
        {
            get { return _ProductLinie_ID; }
            set { _ProductLinie_ID = value; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("The name of a single Pelnotec.")]
        public string IK_Name { 
            get { return _IK_Name; }
            // Compared exactly, by string equality, with each element's display name when the
            // capacities and drawing are filled.
            set { _IK_Name =  value;}
        }

        [CategoryAttribute("product"), DescriptionAttribute("Thickness of the insulation layer (Pelnotec) in mm.")]
        public int isoT { 
            get { return _isoT; }
            // Besides being overwritten by the product line, any value other than 60, 80 or 120 is
            // searched as 80 mm.
            set { _isoT = value;}
        }

        [CategoryAttribute("product"), DescriptionAttribute("Height of the insulation layer (Pelnotec) in mm.")]
        public int isoH { 
            get { return _isoH; }
            // Used in metres as the element height in every query. Together with CV, it selects
            // the _slenderness row.
            set { _isoH = value;}
        }

        [CategoryAttribute("product"), DescriptionAttribute("Concrete cover (Pelnotec) in mm.")]
        public int CV { 
            get { return _CV; }
            // Must be one of the listed covers, otherwise find_IK searches with 35 mm.
            // set_BuildingPhysics overwrites it with the AXT cover.
            set { _CV =  value;}
        }

        [CategoryAttribute("dimensions"), DescriptionAttribute("lineinsuID 0=Pelnotec in line with the external insulation layer 1=without insulation layer (Pelnotec insulation in line with the wall)")]
        public int lineinsuID { 
            get { return _lineinsuID; }
            // 0 means sepInsu true and any positive value means false. Negative values count as 0.
            set { _lineinsuID =  value;}
        }

        [CategoryAttribute("dimensions"), DescriptionAttribute("connectionID 0=plate-plate 1=plate-wall up 2=plate-wall down.")]
        public int connectionID { 
            get { return _connectionID; }
            // Values other than 1 and 2 follow the plate-to-plate logic in find_IK.
            set { _connectionID = value;}
        }

        [CategoryAttribute("dimensions"), DescriptionAttribute("Thickness of the balcony slab in mm.")]
        public int balconyT { 
            get { return _balconyT; }
            // find_IK raises this to isoH when it is smaller, and the raised value stays in the
            // field.
            set { _balconyT =  value;}
        }

        [CategoryAttribute("dimensions"), DescriptionAttribute("A vertical offset balcony to ceiling in mm.")]
        public int height_offset { 
            // The backing field holds the negated value. The public sign is flipped on both get
            // and set, and all internal checks in find_IK use the stored, negated sign.
            get { return _height_offset*-1; }
            set { _height_offset = value*-1;}
        }

        [CategoryAttribute("dimensions"), DescriptionAttribute("Thickness of the ceiling in mm.")]
        public int ceilingT { 
            get { return _ceilingT; }
            // Passed as iDeckDick in metres. It becomes the second height in offset queries.
            set { _ceilingT = value;}
        }

        [CategoryAttribute("dimensions"), DescriptionAttribute("Thickness of the wall/beam in mm.")]
        public int wallT { 
            get { return _wallT; }
            set { _wallT =  value;}
        }

        [CategoryAttribute("product"), DescriptionAttribute("Enhanced fire protection ID 0=no 1=yes 2=all.")]
        public int fireProID { 
            get { return _fireProID; }
            // In find_AXT, 0 appends "-R0" and 1 appends "-REI120", while 2 appends no fire
            // suffix. In find_IK, 2 runs every query twice, once without fire protection and once
            // with it.
            set { _fireProID =  value;}
        }

        [CategoryAttribute("product"), DescriptionAttribute("KF-types for precast ID 0=no 1=yes.")]
        public int kfID { 
            get { return _kfID;}
            set { _kfID = value;}
        }

        [CategoryAttribute("material"), DescriptionAttribute("min. concrete quality fck in N/mm² - like 20, 25, 30, 35, 40, 45, 50.")]
        public double minfck { 
            get {return _minfck;}
            // find_IK writes the adjusted grade back: outside DE it is raised to at least 25, and
            // anywhere it is raised to at least 20.
            set { _minfck =  value;}
        }

        [CategoryAttribute("load"), DescriptionAttribute("Negative moment in kNm (entered or calculated).")]
        public double nMcalc { 
            get { return _nMcalc; }
            // Forced to zero or below by find_IK. It is replaced by the calcVM moment when
            // cantilever > 0.
            set{ _nMcalc = value;}
        }

        [CategoryAttribute("load"), DescriptionAttribute("Positive moment in kNm (entered or calculated).")]
        public double pMcalc { 
            get { return _pMcalc; }
            // Forced to zero or above, and set to 0 when cantilever > 0.
            set { _pMcalc =  value;}
        }

        [CategoryAttribute("load"), DescriptionAttribute("Positive vertical load in kNm (entered or calculated).")]
        public double pVcalc { 
            get { return _pVcalc;}
            // Forced to zero or above. It is replaced by the calcVM shear when cantilever > 0.
            set {_pVcalc =  value;}
        }

        [CategoryAttribute("load"), DescriptionAttribute("Negative vertical load in kNm (entered or calculated).")]
        public double nVcalc {
            get { return _nVcalc; }
            // Forced to zero or below, and set to 0 when cantilever > 0.
            set { _nVcalc = value; }
        }


        [CategoryAttribute("load"), DescriptionAttribute("Liveload in kN/m² (from database).")]
        public double LiveLoad {
            // Reset to 0 by each find_IK run, and filled from the options only when cantilever >
            // 0.
            get { return _LiveLoad; }
        }

        [CategoryAttribute("load"), DescriptionAttribute("Deadload in kN/m² (calculated).")]
        public double DeadLoad {
            // Only the slab self-weight, balconyT/1000 × 25. AddDeadLoad is not part of this
            // value.
            get { return _DeadLoad; }
        }

        [CategoryAttribute("load"), DescriptionAttribute("Additional Deadload (plaster and covering) in kN/m² (entered).")]
        public double AddDeadLoad
        {
            get { return _AddDeadLoad; }
            // Added to the slab self-weight inside calcVM before γG is applied. It has no effect
            // unless cantilever > 0.
            set { _AddDeadLoad = value; }
        }

        [CategoryAttribute("load"), DescriptionAttribute("The cantilever or support span of the balcony slab in mm.")]
        public double cantilever { 
            get { return _cantilever;}
            // In mm. A positive value makes find_IK compute the loads itself.
            set { _cantilever =  value;}
        }

        [CategoryAttribute("load"), DescriptionAttribute("Is the balcony slab supported ID 0=no 1=yes.")]
        public int supportedID { 
            get { return  _supportedID;}
            // Any positive value selects the supported-span formula in calcVM.
            set { _supportedID =  value;}
        }

        [CategoryAttribute("product"), DescriptionAttribute("A list of Pelnotecs that are possible.")]
        public string[] IK_List
        {
            // After a search that finds nothing, find_IK leaves an empty array, while
            // find_all_products leaves the length-1 placeholder.
            get { return _IK_List; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("A list of Pelnotecs, with all names, that are possible.")]
        public Pelnotecnamen[] IK_List_Namen
        {
            get { return _IK_List_Namen; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("The length of the Pelnotec.")]
        public double IK_Length
        {
            // 0 after find_IK when IK_Name is not among the results.
            get { return _IK_Length; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Negative moment in kNm (entered or dbulated).")]
        public double nMdb
        {
            // Read back only for the element that matches IK_Name. When the filtered list is
            // empty, the values from the previous call remain.
            get { return _nMdb; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Positive moment in kNm (entered or dbulated).")]
        public double pMdb
        {
            get { return _pMdb; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Positive vertical load in kNm (entered or dbulated).")]
        public double pVdb
        {
            get { return _pVdb; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Negative vertical load in kNm (entered or dbulated).")]
        public double nVdb
        {
            get { return _nVdb; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Equivalent thermal conductivity λ in W/(K*m).")]
        public double lambdaEQ
        {
            get { return _lambdaEQ; }
            // Used as an upper bound: elements whose Lambda exceeds it are dropped.
            set { _lambdaEQ = value; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Torsional stiffness in kNm/rad/m.")]
        public double tor_stiffness
        {
            // K_Phi_X of the matched element divided by 1000.
            get { return _tor_stiffness; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Vertical stiffness in kN/m/m.")]
        public double vert_stiffness
        {
            // K_U_Z of the matched element divided by 1000.
            get { return _vert_stiffness; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("The file name of the drawing.")]
        public string IKdrawing
        {
            // Set to "nothing.dwg" before matching, but only when the filtered list is non-empty.
            // Otherwise the value from an earlier search remains.
            get { return _IKdrawing; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Maximale empfohlene Auskragung in m.")]
        public double max_slenderness
        {
            get { return _max_slenderness; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Minimal weighted impact sound reduction in dB.")]
        public double min_DeltaLnvw
        {
            get { return _min_DeltaLnvw; }
            // Used as a lower bound: elements whose Delta_l_nvw is below it are dropped.
            set { _min_DeltaLnvw = value; }
        }

        [CategoryAttribute("product"), DescriptionAttribute("Wärmeschutzkategorie.")]
        public IK_Warmeschutzkategorie filterWaermeschutz
        {
            get { return _filterWaermeschutz; }
            set { _filterWaermeschutz = value; }
        }

        #endregion

        #region AXT

        [CategoryAttribute("AXT"), DescriptionAttribute("The name of an ATX-Pelnotec.")]
        public string IK_NameAXT { 
            get { return _IK_NameAXT; }
            // In caseAXT 0 it is read to detect the type. At the end of find_AXT it holds the new
            // name returned by GetNameNeu.
            set { _IK_NameAXT =  value;}
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The name of an ATX-Pelnotec drawing.")]
        public string IK_DWG_NameAXT
        {
            get { return _IK_DWG_NameAXT; }
            // Overwritten by find_AXT with the DwgName that AxtDaten returns for the built name.
            set { _IK_DWG_NameAXT = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("0=auto 1=AXT1 2=AXT2.")]
        public int selectAXT
        {
            get { return _selectAXT; }
            // Any value other than 0, 1 and 2 leaves the type at -1 unless the caseAXT 0 name
            // check sets it.
            set { _selectAXT = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("0=ATX available, 1=Ed available, 2=nothing available.")]
        public int caseAXT
        {
            get { return _caseAXT; }
            // Values other than 0, 1 and 2 run neither a spacing search nor a single query. The
            // name and building physics are still built.
            set { _caseAXT = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The height of parapet wall in mm.")]
        public double hB
        {
            get { return _hB; }
            // Truncated to int for the load formulas. In auto mode, hB below 520 (hB − 120 < 400)
            // picks type 1 unless the AT/CH prefix is in use.
            set { _hB = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The thickness of parapet wall in mm.")]
        public double B
        {
            get { return _B; }
            // Truncated to int and sent as ParapetThickness. It also sets the width part of the
            // name, from 150 to 259, or "000-R" below 150.
            set { _B = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The thickness of parapet wall outside of B in mm.")]
        public double B2
        {
            get { return _B2; }
            // A positive value adds the self-weight of the extra thickness to the tension and adds
            // its eccentric moment.
            set { _B2 = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The distance between the Pelnotecs in m.")]
        public double a_prov
        {
            get { return _a_prov; }
            set { _a_prov = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The max. distance between the Pelnotecs in m.")]
        public double a_max_prov
        {
            get { return _a_max_prov; }
            // Converted to whole mm for the search. For example, 2.5 starts the search at 2500 mm.
            set { _a_max_prov = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Parapet horizontal load in kN/m.")]
        public double parapet_wall_h_load
        {
            get { return _parapet_wall_h_load; }
            // A value of zero or below is replaced by 0.5 inside the moment and shear formulas.
            set { _parapet_wall_h_load = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Parapet horizontal wind load in kN/m².")]
        public double parapet_wall_wind_load
        {
            get { return _parapet_wall_wind_load; }
            // A value of zero or below is replaced by 0.75 inside the moment and shear formulas.
            set { _parapet_wall_wind_load = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Moment Input in kNm, Output kNm/Element.")]
        public double parapet_load_MEdy
        {
            get { return _parapet_load_MEdy; }
            set { _parapet_load_MEdy = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Shear load Input in kN/m, Output kN/Element.")]
        public double parapet_load_VEdx
        {
            get { return _parapet_load_VEdx; }
            set { _parapet_load_VEdx = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Shear load Input in kN/m, Output kN/Element.")]
        public double parapet_load_NEdz
        {
            get { return _parapet_load_NEdz; }
            // In caseAXT 0, a value of zero or below is replaced by 15 before the single
            // resistance query.
            set { _parapet_load_NEdz = value; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Moment in kNm/Element.(resistance)")]
        public double parapet_load_MRdy
        {
            // These three hold the resistances from the last AxtDaten query. A failed search
            // resets them to 0.
            get { return _parapet_load_MRdy; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Shear load in kN/Element.(resistance)")]
        public double parapet_load_VRdx
        {
            get { return _parapet_load_VRdx; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("Shear load in kN/Element.(resistance)")]
        public double parapet_load_NRdz
        {
            get { return _parapet_load_NRdz; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("min. concrete cover inner B with AXT")]
        public double AXT_CV
        {
            get { return _AXT_CV; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("lambda eq [W/(m*K)]")]
        public double AXT_LAMBDAeq
        {
            get { return _AXT_LAMBDAeq; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("R eq [(m²*K)/W]")]
        public double AXT_Req
        {
            get { return _AXT_Req; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("List of ATX1 R0")]
        public string[] AXT1_List_R0
        {
            get { return _AXT1_List_R0; }
        }
        [CategoryAttribute("AXT"), DescriptionAttribute("List of ATX1 REI120")]
        public string[] AXT1_List_REI120
        {
            get { return _AXT1_List_REI120; }
        }
        [CategoryAttribute("AXT"), DescriptionAttribute("List of ATX2 R0")]
        public string[] AXT2_List_R0
        {
            get { return _AXT2_List_R0; }
        }
        [CategoryAttribute("AXT"), DescriptionAttribute("List of ATX2 REI120")]
        public string[] AXT2_List_REI120
        {
            get { return _AXT2_List_REI120; }
        }

        [CategoryAttribute("AXT"), DescriptionAttribute("The old name of an AXT-Pelnotec.")]
        public string IK_NameAXT_Alt
        {
            get { return _IK_NameAXT_Alt; }
        }

        #endregion
  
        /// <summary>
        /// Defaults describe a 120 mm plate-to-plate connection with fire protection and no loads,
        /// plus a 200 mm × 800 mm parapet whose loads are computed from its geometry.
        /// </summary>
        public Find_IK()
        {
            _Country = "DE";
            _Contact = "";
            _isoT = 120;
            _isoH = 200;
            _balconyT = 200;
            _ceilingT = 200;
            // 26 maps to CVTypen.CV26 in find_IK but matches no _slenderness row, so with this
            // default max_slenderness stays 0.
            _CV = 26;
            _ProductRange_ID = 0;
            _ProductLinie_ID = 3;
            _connectionID = 0;
            _height_offset = 0;
            _minfck = 25; 
            _wallT = 240;
            _cantilever = 0;
            _supportedID = 0;
            _fireProID = 1;
            _kfID = 0;
            _lineinsuID = 0;
            _AddDeadLoad = 1.5; 
            //load
            _nMcalc = 0;
            _nVcalc = 0;
            _pMcalc = 0;
            _pVcalc = 0;

            _selectAXT = 0;
		    _caseAXT =2;

            _B = 200;
            _B2 = 0;
            // 800 − 120 = 680 is not below 400, so the automatic type choice for these defaults is
            // type 2.
            _hB = 800;
            // 999 is far above any real λ, so by default the λ filter removes nothing.
            _lambdaEQ = 999;
            // 0 dB keeps every element in the sound filter unless the caller raises it.
            _min_DeltaLnvw = 0;
            _filterWaermeschutz = IK_Warmeschutzkategorie.None;
            
        }

        /// <summary>Calculate pressure and tension (kN/m²) from a cantilevered plate (or support span).</summary>
        private double[] calcVM(double cantileverBalcony, double thicknessBalcony, double liveloadBolcony, int supportBalcony, double gDL, double gLL, double AddDL)
        {
            // Index 0 holds the shear and index 1 the moment, per metre. Example: slab 200 mm,
            // AddDL 1.5, γG 1.35, live load 4, γQ 1.5 give q = 6.5·1.35 + 4·1.5 = 14.775 kN/m². A
            // 2000 mm cantilever then gives V = 29.55 and M = −29.55.
            double[] temp = new double[2];

            //support span
            if (supportBalcony > 0)
            {
                // A supported slab carries half the line load at this edge and no moment. With the
                // same numbers this gives V = 14.775.
                temp[1] = 0;
                temp[0] = ((thicknessBalcony / 1000.0 * 25.0 + AddDL) * gDL + liveloadBolcony * gLL) * (cantileverBalcony / 1000.0) / 2;
            }
            else
            {
                // A cantilever moment is -q·l²/2. It is negative on purpose, because find_IK feeds
                // this into the negative-moment field.
                temp[1] = ((thicknessBalcony / 1000.0 * 25.0 + AddDL) * gDL + liveloadBolcony * gLL) * System.Math.Pow((cantileverBalcony / 1000.0), 2) / -2;
                temp[0] = ((thicknessBalcony / 1000.0 * 25.0 + AddDL) * gDL + liveloadBolcony * gLL) * (cantileverBalcony / 1000.0);
            }
            return temp;
        }

        /// <summary>Calculate min. tension of the AXT at bearing point (kN/m²)</summary>
        private double calcNEd_AXT(int hB_AXT, int B_AXT, int B2_AXT, double L, double gamma)
        {
            // Widths outside 150–250 mm give zero tension. Example: hB 800, B 200, B2 0, L 1, γ
            // 1.35 give (0.8·0.2·25 + 0.25)·1.35 = 5.7375 kN.
            if (B_AXT >= 150 && B_AXT <= 250)
                return (hB_AXT / 1000.0 * (B_AXT + B2_AXT) / 1000.0 * 25.0 + 0.25) * L * gamma;
            else
                    return 0;
        }

        /// <summary>Calculate max. moment of the AXT (kNm/m)</summary>
        private double calcMEd_AXT(int hB_AXT, double wind, double fhor, double L, double gamma)
        {
            // Non-positive inputs fall back to 0.75 kN/m² wind and 0.5 kN/m horizontal load. The
            // result is per metre, and find_AXT passes L = 1.
            if (wind <= 0) wind = 0.75;
            if (fhor <= 0) fhor = 0.5;

            // Wind is multiplied by 1.3 and acts at mid-height plus a 0.12 m lever. The horizontal
            // line load acts at the top plus 0.22 m. The larger governs, 0.05 is added, and then γ
            // is applied. Example: hB 800 with the defaults gives a = 0.4056 and b = 0.51, so M =
            // (0.51+0.05)·1.5 = 0.84.
            double a = wind * 1.3 * hB_AXT / 1000 * (hB_AXT / 1000.0 / 2 + 0.12);
            double b = fhor * (hB_AXT / 1000.0 + 0.12 + 0.1);

            return (System.Math.Max(a, b) + 0.05) * gamma;
        }

        /// <summary>Calculate moment caused by net-weight of AXT (kNm/m)</summary>
        private double calcMEdV_AXT(int hB_AXT, int B_AXT, int B2_AXT, double L, double gamma)
        {
            // Only the outer part B2 adds weight, acting at a lever of (B+B2)/2. Example: hB 800,
            // B 200, B2 50, γ 1.35 give 0.8·0.05·25·0.125·1.35 = 0.16875 kNm.
            return (hB_AXT / 1000.0 * B2_AXT / 1000.0 * 25.0 * ((B_AXT + B2_AXT) / 1000.0 / 2)) * gamma;
        }

        /// <summary>Calculate shear load from wind andd horizontal load (kN/m)</summary>
        private double calcVEd_AXT(int hB_AXT, double wind, double fhor, double L, double gamma)
        {
            // Same fallback values as the moment formula, so both use the same assumed loads.
            if (wind <= 0) wind = 0.75;
            if (fhor <= 0) fhor = 0.5;

            // The shear is the larger of the wind on the full height and the horizontal line load.
            // Example: hB 800 with the defaults gives max(0.78, 0.5)·1.5 = 1.17 kN.
            double a = wind * 1.3 * (hB_AXT / 1000.0);
            double b = fhor;

            return System.Math.Max(a, b) * gamma;
        }

        /// <summary>Set the building physics.</summary>
        private void set_BuildingPhysics(string AXT_string)
        {
            // The flags come from substrings of the final name. "-REI120" does not contain "R0",
            // so only a "-R0" suffix selects the R0 columns.
            bool AXT1 , R0;

            int width = 0;

            // Names built with the AT/CH prefix, such as "ABXT-B…", do not contain "AXT1" and are
            // read as type 2.
            if (AXT_string.Contains("AXT1")) AXT1 = true;
            else AXT1 = false;

            if (AXT_string.Contains("R0")) R0 = true;
            else R0 = false;

            // The first width from 150 up that appears in the string wins.
            for (int i = 150; i <= 250; i += 10)
            {
                if (AXT_string.Contains(i.ToString()))
                {
                    width = i;
                    break;
                }
            }
            // 175 is checked after the loop so it overrides the match on 170, because "175" does
            // not contain "170". Widths outside 150..250 leave width 0, and then no row matches
            // and the previous values stay.
            if (AXT_string.Contains("175"))
            {
                width = 175; 
            }

            // Only Country is set before GetAxtData. The RLeq table and the four name lists are
            // then taken from this object.
            AxtDaten objAXT = new AxtDaten();
            objAXT.Country = _Country;
            objAXT.GetAxtData();
            RLeq = objAXT.RLeq;

            _AXT1_List_R0 = objAXT.AXT1_List_R0;
            _AXT1_List_REI120 = objAXT.AXT1_List_REI120;
            _AXT2_List_R0 = objAXT.AXT2_List_R0;
            _AXT2_List_REI120 = objAXT.AXT2_List_REI120;

            // If several of the 12 rows carry the same width, the last match wins.
            for (int i = 0; i < 12; i++)
            {
                if (width == (int)RLeq[i, 0])
                {
                    // The four flag combinations are exclusive, so exactly one column pair is
                    // taken.
                    if (AXT1 && R0)
                    {
                        _AXT_Req = RLeq[i, 1];
                        _AXT_LAMBDAeq = RLeq[i, 2];
                    }
                    if (!AXT1 && R0)
                    {
                        _AXT_Req = RLeq[i, 3];
                        _AXT_LAMBDAeq = RLeq[i, 4];
                    }

                    if (AXT1 && !R0)
                    {
                        _AXT_Req = RLeq[i, 5];
                        _AXT_LAMBDAeq = RLeq[i, 6];
                    }
                    if (!AXT1 && !R0)
                    {
                        _AXT_Req = RLeq[i, 7];
                        _AXT_LAMBDAeq = RLeq[i, 8];
                    }

                    _AXT_CV = RLeq[i, 9];

                    // Overwriting _CV here means a later balcony search on the same instance
                    // starts from the AXT cover unless the caller resets CV.
                    _CV = (int)RLeq[i, 9];
                    _IK_Length = (int)RLeq[i, 10];

                }
            }
        }

        #region Funktionen
        /// <summary>
        /// Entry point. The product range decides the search: 0 runs the balcony search, 1 the
        /// parapet search, 2 lists everything; other values do nothing. The country is upper-cased
        /// here and again in each search.
        /// </summary>
        public void find()
        {
            // Application.StartupPath is the folder of the running executable, so the database
            // files are looked up next to it.
            appPath = Application.StartupPath;
            _Country = _Country.ToUpperInvariant();
            NormDatei = Norm.findNormDatei(_Country, appPath);
            

            try
            {
                // If the options cannot be opened, errorID becomes 1 and Contact keeps its old
                // value, but the chosen search still runs.
                Opti_normDB = new IK_Optionen(NormDatei);
                Contact = Opti_normDB.Def_EMail;
            }
            catch { _errorID = 1; }

            // The three tests are exclusive, so at most one search runs per call.
            if (_ProductRange_ID == 0) find_IK();
            if (_ProductRange_ID == 1) find_AXT();
            if (_ProductRange_ID == 2) find_all_products();
        }
        
        /// <summary>
        /// Fills the candidate list for balcony and slab connections, then fills the stored
        /// capacities and stiffness for the element named in IK_Name. Loads given as inputs are
        /// overwritten whenever a cantilever length is set.
        /// </summary>
        private void find_IK()
        {
            // A new helper is created on each run. It is needed only for the drawing name at the
            // end.
            IK_Lib = new PelnotecDaten();
            _errorID = 0;
            // Placeholder arrays of length 1. They are replaced only when the database opened and
            // PF_iklist is built.
            _IK_List = new string[1];
            _IK_List_Namen = new Pelnotecnamen[1];

            appPath = Application.StartupPath;
            _Country = _Country.ToUpperInvariant();
            NormDatei = Norm.findNormDatei(_Country, appPath);

            // If either constructor throws, errorID becomes 1 and the whole search body below is
            // skipped.
            try
            {
                Obj_normDB = new SearchIK(NormDatei);
                Opti_normDB = new IK_Optionen(NormDatei);
            }
            catch { _errorID = 1; }

            // Produktlinie
            switch (_ProductLinie_ID)
            {
                case 1: //"Pelnotec" 
                        _isoT = 80; 
                        break;
                case 2: _isoT = 120;
                        break;
                case 3: _isoT = 120;
                        break;
                case 4: //"Pelnotec ID" 
                        _isoT = 80; 
                        break;
                case 5: //"Pelnotec ID" 
                        _isoT = 120; 
                        break;
                case 6: //"Pelnotec T" 
                        _isoT = 80; 
                        break;
            }

            // Only errorID 0 reaches this point without a database failure, because the value was
            // reset just before the try block.
            if (_errorID < 1)
            {
                PF_iklist = new List<Pelnotec>();

                //Produkt
                double[] tempAngaben;
                IK_DaemDicken daemD;

                // Column 3 of _slenderness is used only for 120 mm. Any other thickness falls back
                // to the 80 mm column and D80.
                switch (_isoT)
                {
                    case 60: daemD = IK_DaemDicken.D60; 
                             _slenderSpalte = 2; 
                             break;
                    case 80: daemD = IK_DaemDicken.D80; 
                             _slenderSpalte = 2; 
                             break;
                    case 120: daemD = IK_DaemDicken.D120; 
                              _slenderSpalte = 3; 
                              break;
                    default: daemD = IK_DaemDicken.D80; 
                             _slenderSpalte = 2; 
                             break;
                }

                // Auskragung prüfen
                _max_slenderness = 0;

                // Matching uses a 0.001 tolerance. If no row matches, the recommended cantilever
                // stays 0; if several matched, the last one would win.
                for (int i = 0; i < _slenderness.GetLength(0); i++)
                {
                    if (System.Math.Abs(_CV - _slenderness[i, 0]) < 0.001 && System.Math.Abs(_isoH - _slenderness[i, 1]) < 0.001)
                        _max_slenderness = _slenderness[i, _slenderSpalte];
                }
                // Betondeckung
                CVTypen cv;
                // Cover 0 means the database may choose. Unlisted covers are treated as 35 mm.
                switch (_CV)
                {
                    case 0: cv = CVTypen.ErsteWahl;
                            break;
                    case 26: cv = CVTypen.CV26;
                             break;
                    case 30: cv = CVTypen.CV30;
                            break;
                    case 35: cv = CVTypen.CV35;
                            break;
                    case 40: cv = CVTypen.CV40;
                            break;
                    case 46: cv = CVTypen.CV46;
                            break;
                    case 50: cv = CVTypen.CV50;
                            break;
                    case 65: cv = CVTypen.CV65;
                            break;
                    default: cv = CVTypen.CV35;
                            break;
                }
              

                if (_Country != "DE" && _Country != "de")
                {
                     // Outside Germany the minimum concrete grade is lifted to 25.
                     _minfck = System.Math.Max(_minfck, 25);
                }

                // Betonfestigkeit
                int cutBeton = 0;
                // Grades below 20 are raised to 20 and flagged as a material error, but the search
                // still runs.
                if (_minfck < 20)
                {
                    // The raised grade is kept in minfck, so the property reports 20 after the
                    // call.
                    _minfck = 20;
                    _errorID = 3;
                }

                // The index is 0 for 20–24, 1 for 25–29 and 2 for 30 and above. Higher grades give
                // no further steps.
                if (_minfck >= 20) cutBeton = 0;
                // Example: minfck 27 gives cutBeton 1, and 45 gives 2.
                if (_minfck >= 25) cutBeton = 1;
                if (_minfck >= 30) cutBeton = 2;

                // KF-Typen
                bool kf;
                // Any positive kfID selects the precast types.
                if (_kfID > 0) kf = true;
                else kf = false;

                //BMT
                bool bmt;
                // Only ID 1 means fire protection. ID 2 searches without it here, and the
                // "Brandschutz" blocks below add the fire-protected variants, so the result holds
                // both.
                if (_fireProID == 1) bmt = true;
                else bmt = false;

                // A slab thinner than the insulation element is raised to the element height.
                if (_balconyT < _isoH) _balconyT = _isoH;

                // Lage Pelnotec
                AnschlGeometrie anschlGeom;
                // Unlisted connection IDs are sent as plate-to-plate geometry.
                switch (_connectionID)
                {
                    case 0: anschlGeom = AnschlGeometrie.PlattePlatte;
                            break;
                    case 1: anschlGeom = AnschlGeometrie.PlatteWandOben;
                            break;
                    case 2: anschlGeom = AnschlGeometrie.PlatteWandUnten;
                            break;
                    default: anschlGeom = AnschlGeometrie.PlattePlatte;
                            break;
                }

                // Reset on every run so that, without a cantilever, both outputs read 0 instead of
                // a previous result.
                _LiveLoad = 0;
                _DeadLoad = 0;

                // A cantilever length switches on internal load calculation. The moment and shear
                // then come from calcVM and all four load inputs are replaced.
                if (_cantilever > 0)
                {
                    // Live load and both partial factors come from the options database of the
                    // current country.
                    _LiveLoad = Opti_normDB.Def_Verkehr1;
                    _gammaDeadLoad = Opti_normDB.Def_gammaG;
                    _gammaLiveLoad = Opti_normDB.Def_gammaQ;

                    // Berechnung Auskragungslast

                    _DeadLoad = _balconyT / 1000.0 * 25;

                    // Example: with balconyT 200, AddDeadLoad 1.5 and the factors and live load
                    // from the options, the worked numbers in calcVM apply directly.
                    tempAngaben = calcVM(_cantilever, _balconyT, _LiveLoad, _supportedID, _gammaDeadLoad, _gammaLiveLoad, _AddDeadLoad);

                    // The cantilever moment goes into the negative-moment field and the shear into
                    // the positive-shear field.
                    _nMcalc = tempAngaben[1];
                    _pVcalc = tempAngaben[0];

                    _pMcalc = 0;
                    _nVcalc = 0;
                }

                // Forces the sign convention: the positive fields are ≥ 0 and the negative fields
                // ≤ 0, whatever sign the caller used.
                if (_pMcalc < 0) _pMcalc *= -1;
                if (_nMcalc > 0) _nMcalc *= -1;

                if (_pVcalc < 0) _pVcalc *= -1;
                if (_nVcalc > 0) _nVcalc *= -1;
                
                // Loads go in ×1000, kN to N. The capacities read back at the end are divided by
                // 1000 again.
                Schnittgroessen schnittkr = new Schnittgroessen(_nMcalc * 1000, _pMcalc * 1000, _nVcalc * 1000, _pVcalc * 1000);
                // One support situation is built, and the same object is passed to every query of
                // this run.
                List<LagerSitu> lagerList = new List<LagerSitu>() { new LagerSitu() };

                lagerList[0].AnschlGeom = anschlGeom;

                // Starts at 0, so a zero offset is passed as no offset.
                lagerList[0].iHoehver = 0;
   
                // Positive offsets snap to the steps the product has. 1–89 counts as no offset,
                // 90–140 as 0.1 m, 150–190 as 0.15 m and 200–300 as 0.2 m. Values between or above
                // these bands keep the raw mm/1000, for example 350 gives 0.35.
                if (_height_offset > 0)
                {
                    // The field holds the negated caller value. A caller value of −120 arrives
                    // here as 120 and snaps to 0.1.
                    lagerList[0].iHoehver = _height_offset / 1000f;
                    if (_height_offset >= 200 && _height_offset <= 300)
                        lagerList[0].iHoehver = 0.200; 
                    if (_height_offset >= 150 && _height_offset <= 190)
                        lagerList[0].iHoehver = 0.150;
                    if (_height_offset >= 90 && _height_offset <= 140)
                        lagerList[0].iHoehver = 0.100;
                    if (_height_offset >= 1 && _height_offset <= 89)
                        lagerList[0].iHoehver = 0;
                }
                
                // Negative offsets snap down: -100 gives -0.1, -150 gives -0.15, -200 and below
                // give -0.2. Offsets between -1 and -99 keep the raw value, for example -50 gives
                // -0.05.
                if (_height_offset < 0)
                {
                    // A caller value of +120 arrives here as −120. The raw −0.12 is then replaced
                    // by −0.1 because −120 ≤ −100.
                    lagerList[0].iHoehver = _height_offset / 1000f;
                    if (_height_offset <= -100)
                        lagerList[0].iHoehver = -0.1; 
                    if (_height_offset <= -150)
                        lagerList[0].iHoehver = -0.15; 
                    if (_height_offset <= -200)
                        lagerList[0].iHoehver = -0.2; 
                
                }

                //ceilingT
                lagerList[0].iDeckDick = _ceilingT / 1000f;

                //wallT
                lagerList[0].iWandDicke = _wallT / 1000f;

                if (_isoH > _balconyT) _errorID = 2;
                   
                // ohne getrennter Dämmung - Id 0 ist gesetzt
                bool sepInsu;

                // lineinsuID 0 means the element sits in line with a separate external insulation
                // layer.
                if (_lineinsuID > 0) sepInsu = false;
                else sepInsu = true;

                // Pelnoteclisten erstellen
                List<Pelnotec> IKList1, IKList2, IKList3;

                // Fresh lists, so a family that is not queried contributes nothing.
                IKList1 = new List<Pelnotec>();
                IKList2 = new List<Pelnotec>();
                IKList3 = new List<Pelnotec>();

                // Lines 0, 1 and 2 use the detailed branches below. Lines 3, 4, 5 and 6 are
                // handled only without a height offset, so with an offset they return an empty
                // list.
                if (_ProductLinie_ID == 1 || _ProductLinie_ID == 2 || _ProductLinie_ID == 0)
                {
                    // Plate-to-plate handling, including unlisted connection IDs. Connection IDs 1
                    // and 2 are handled after this block.
                    if (_connectionID != 1 && _connectionID != 2)
                    {
                        // With all four internal forces near zero, every element able to carry
                        // nothing is listed. Only the height offset decides the family.
                        if (System.Math.Abs(schnittkr.M_max) < 0.001 && System.Math.Abs(schnittkr.M_min) < 0.001 && System.Math.Abs(schnittkr.V_max) < 0.001 && System.Math.Abs(schnittkr.V_min) < 0.001)
                        {
                            // Plattenanschluss ohne Belastung mit Höhenversatz
                            if (System.Math.Abs(lagerList[0].iHoehver) > 0.001)
                            {
                                // With an offset, the ceiling thickness is passed as the second
                                // height instead of isoH.
                                IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, lagerList[0].iDeckDick, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DQuad, IKTypen.IK_DOpti, IKTypen.unbekannt);

                                // Each batch is sorted before it is appended, and the whole list
                                // is sorted again after filtering.
                                IKList1.Sort();
                                PF_iklist.AddRange(IKList1);
                                 
                                // Brandschutz
                                if (_fireProID == 2)
                                {
                                    // The fire-protection pass repeats the same query with the
                                    // fire flag forced true, so both variants end up in the list.
                                    IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, lagerList[0].iDeckDick, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DQuad, IKTypen.IK_DOpti, IKTypen.unbekannt);

                                    IKList1.Sort();
                                    PF_iklist.AddRange(IKList1);
                                }
                            }                        
                            else
                            {
                                // Plattenanschluss ohne Momentenbelastung und ohne Höhenversatz (alle Standard-Pelnotecs)
                                IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt, IKTypen.heizkoerpernische, IKTypen.Folie, IKTypen.Flachs, IKTypen.SonderA, IKTypen.SonderB, IKTypen.SonderC, IKTypen.W_Anschluss_XT);
                                // This zero-load, zero-offset query also includes W_Anschluss_XT,
                                // which the loaded case below leaves out.
                                IKList1.Sort();
                                PF_iklist.AddRange(IKList1);

                                // Brandschutz
                                if (_fireProID == 2) 
                                {
                                    IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt, IKTypen.heizkoerpernische, IKTypen.Folie, IKTypen.Flachs, IKTypen.SonderA, IKTypen.SonderB, IKTypen.SonderC, IKTypen.W_Anschluss_XT);
                                    IKList1.Sort();
                                    PF_iklist.AddRange(IKList1);
                                }

                                // Combar
                                IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);

                                // Combar and CT families are queried separately from the standard
                                // families, with the same inputs.
                                IKList2.Sort();
                                PF_iklist.AddRange(IKList2);

                                // Brandschutz
                                if (_fireProID == 2) 
                                {
                                    IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                                    IKList2.Sort();
                                    PF_iklist.AddRange(IKList2);
                                }
                            }
                        }
                        else
                        {
                            // Shear only, with no moment, leaves just the Combar and CT families.
                            if (System.Math.Abs(schnittkr.M_max) < 0.001 && System.Math.Abs(schnittkr.M_min) < 0.001)
                            {
                                // Plattenanschluss mit Querkraftbelastung 
                                IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                                // With shear but no moment, only the Combar and CT families are
                                // queried.
                                IKList1.Sort();
                                PF_iklist.AddRange(IKList1);

                                // Brandschutz
                                if (_fireProID == 2)
                                {
                                    IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                                    IKList1.Sort();
                                    PF_iklist.AddRange(IKList1);
                                }
                            }
                            else
                            {
                                // Plattenanschluss mit Momenten und Querkraft
                                if (System.Math.Abs(lagerList[0].iHoehver) > 0.001)
                                {
                                    // Plattenanschluss mit höhenversatz 
                                    IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, lagerList[0].iDeckDick, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DQuad, IKTypen.IK_DOpti, IKTypen.unbekannt);
                                    // With loads and an offset, the search is limited to the
                                    // offset families, and the ceiling thickness is used as the
                                    // second height.
                                    IKList1.Sort();

                                    PF_iklist.AddRange(IKList1);

                                    // Brandschutz
                                    if (_fireProID == 2)
                                    {
                                        IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, lagerList[0].iDeckDick, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DQuad, IKTypen.IK_DOpti, IKTypen.unbekannt);
                                        IKList1.Sort();

                                        PF_iklist.AddRange(IKList1);
                                    }
                                }
                                else
                                {
                                    // Plattenanschluss mit Momenten und ohne Höhenversatz
                                    IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt, IKTypen.heizkoerpernische, IKTypen.Folie, IKTypen.Flachs, IKTypen.SonderA, IKTypen.SonderB, IKTypen.SonderC);
                                    // The type list of this query equals the zero-load one without
                                    // W_Anschluss_XT.
                                    IKList1.Sort();
                                    PF_iklist.AddRange(IKList1);

                                    // Brandschutz
                                    if (_fireProID == 2) 
                                    {
                                        IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt, IKTypen.heizkoerpernische, IKTypen.Folie, IKTypen.Flachs, IKTypen.SonderA, IKTypen.SonderB, IKTypen.SonderC);
                                        IKList1.Sort();
                                        PF_iklist.AddRange(IKList1);
                                    }

                                    IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                                    IKList2.Sort();
                                    PF_iklist.AddRange(IKList2);

                                    // Brandschutz
                                    if (_fireProID == 2)
                                    {
                                        IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                                        IKList2.Sort();
                                        PF_iklist.AddRange(IKList2);
                                    }
                                }
                            }
                        }
                    }
                    
                    // Wall connections are searched with the balcony thickness as the second
                    // height, not isoH.
                    if (_connectionID == 1)
                    {     // Plattenanschluss Oberkante mit Lasten 
                        // Plate-to-wall at the top edge: only ID_AussenDammung and unbekannt types
                        // are queried.
                        IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _balconyT / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_AussenDammung, IKTypen.unbekannt);
                        IKList1.Sort();
                        PF_iklist.AddRange(IKList1);

                        // Brandschutz
                        if (_fireProID == 2)
                        {
                            IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _balconyT / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_AussenDammung, IKTypen.unbekannt);
                            IKList1.Sort();
                            PF_iklist.AddRange(IKList1);
                        }
                    }
                
                    if (_connectionID == 2)
                    {
                        // Plattenanschluss Unterkante mit Lasten
                        IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _balconyT / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_InnenDammung, IKTypen.unbekannt);
                        // Plate-to-wall at the bottom edge: only ID_InnenDammung and unbekannt
                        // types are queried.
                        IKList1.Sort();
                        PF_iklist.AddRange(IKList1);

                        // Brandschutz
                        if (_fireProID == 2)
                        {
                            IKList1 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _balconyT / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_InnenDammung, IKTypen.unbekannt);
                            IKList1.Sort();
                            PF_iklist.AddRange(IKList1);
                        }
                    }

                    // Lines 1 and 2 exclude the Combar families, which the branches above may have
                    // added. The loop runs backwards so RemoveAt does not skip the next entry.
                    if (_ProductLinie_ID == 1 || _ProductLinie_ID == 2)
                    {
                        for (int i = PF_iklist.Count - 1; i >= 0; i--)
                        {
                            // The match uses Name, not Kurztext, and is case-sensitive. Any name
                            // that contains "CT" anywhere is removed.
                            if (PF_iklist[i].Name.Contains("CXT") || PF_iklist[i].Name.Contains("CT") || PF_iklist[i].Name.Contains("Combar"))
                            {
                                PF_iklist.RemoveAt(i);
                            }
                        }
                    }
                }
                else if (_ProductLinie_ID == 3 && System.Math.Abs(lagerList[0].iHoehver) < 0.001)
                {
                    // A single query with only IKTypen.unbekannt, narrowed afterwards by the short
                    // text.
                    IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt);
                    // Keeps only short texts with CXT or COMBAR. The i-- after RemoveAt re-checks
                    // the element that moved into slot i.
                    for (int i = 0; i < IKList2.Count; i++)
                    {
                        // ToUpper makes the match case-insensitive, so "Combar" and "COMBAR" are
                        // both kept.
                        if (!IKList2[i].Kurztext.ToUpper().Contains("CXT") && !IKList2[i].Kurztext.ToUpper().Contains("COMBAR"))
                        {
                            IKList2.RemoveAt(i);
                            i--;
                        }
                    }

                    IKList2.Sort();
                    PF_iklist.AddRange(IKList2);

                    // Brandschutz
                    if (_fireProID == 2)
                    {
                        IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt);
                        for (int i = 0; i < IKList2.Count; i++)
                        {
                            if (!IKList2[i].Kurztext.ToUpper().Contains("CXT") && !IKList2[i].Kurztext.ToUpper().Contains("COMBAR"))
                            {
                                IKList2.RemoveAt(i);
                                i--;
                            }
                        }

                        IKList2.Sort();
                        PF_iklist.AddRange(IKList2);
                    }
                }
                else if (_ProductLinie_ID == 6 && System.Math.Abs(lagerList[0].iHoehver) < 0.001)
                {
                    IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt);
                    for (int i = 0; i < IKList2.Count; i++)
                    {
                        // A plain "CT" match also keeps names where CT appears inside CXT.
                        if (!IKList2[i].Kurztext.ToUpper().Contains("CT"))
                        {
                            IKList2.RemoveAt(i);
                            i--;
                        }
                    }

                    IKList2.Sort();
                    PF_iklist.AddRange(IKList2);

                    // Brandschutz
                    if (_fireProID == 2)
                    {
                        IKList2 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt);
                        for (int i = 0; i < IKList2.Count; i++)
                        {
                            if (!IKList2[i].Kurztext.ToUpper().Contains("CT"))
                            {
                                IKList2.RemoveAt(i);
                                i--;
                            }
                        }

                        IKList2.Sort();
                        PF_iklist.AddRange(IKList2);
                    }
                }
                else if ( (_ProductLinie_ID == 4 || _ProductLinie_ID == 5) && System.Math.Abs(lagerList[0].iHoehver) < 0.001)
                {
                    IKList3 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, bmt, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt);
                    IKList3.Sort();
                    PF_iklist.AddRange(IKList3);

                    // Brandschutz
                    if (_fireProID == 2)
                    {
                        IKList3 = Obj_normDB.GetIKs(daemD, _isoH / 1000.0, _isoH / 1000.0, cv, cutBeton, schnittkr, lagerList[0], kf, true, sepInsu, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.unbekannt);
                        IKList3.Sort();
                        PF_iklist.AddRange(IKList3);
                    }
                }

                if (PF_iklist != null)
                {
                    // The sound, λ and R_eq filters apply only when at least one element was
                    // found.
                    if (PF_iklist.Count > 0)
                    {
                        // Klasse1 requires R_eq ≥ 0.615 and Klasse2 requires R_eq ≥ 0.923. Any
                        // other category sets no R_eq limit.
                        double temp_Waermeschutz = 0;
                        if (_filterWaermeschutz == IK_Warmeschutzkategorie.Klasse1) temp_Waermeschutz = 0.615;
                        if (_filterWaermeschutz == IK_Warmeschutzkategorie.Klasse2) temp_Waermeschutz = 0.923;

                        for (int i = 0; i < PF_iklist.Count; i++)
                        {
                            // An element is dropped if it fails any one of the three filters. The
                            // i-- keeps the index on the element that slid into slot i.
                            if (PF_iklist[i].Delta_l_nvw < _min_DeltaLnvw || PF_iklist[i].Lambda > _lambdaEQ || PF_iklist[i].R_eq < temp_Waermeschutz)
                            {
                                PF_iklist.RemoveAt(i);
                                i--;
                            }
                        }
                        // Batches from separate queries are merged without removing repeated
                        // entries.
                        PF_iklist.Sort();

                        // Both arrays are sized to the filtered count. If the filters removed
                        // everything, they have length 0 and the capacity lookup below is skipped.
                        _IK_List = new string[PF_iklist.Count];
                        _IK_List_Namen = new Pelnotecnamen[PF_iklist.Count];

                        for (int i = 0; i < PF_iklist.Count; i++)
                        {
                            // The list shows display names. The alternative names are kept only in
                            // _IK_List_Namen.
                            _IK_List[i] = PF_iklist[i].DispName;
                            _IK_List_Namen[i] = new Pelnotecnamen();
                            _IK_List_Namen[i].IK_Name = PF_iklist[i].DispName;
                            _IK_List_Namen[i].IK_Name_alt = PF_iklist[i].NameAlt;
                        }      

                        // Outputs are reset first, so a name that is not in the list returns zeros
                        // and "nothing.dwg".
                        if (_IK_List.Length != 0)
                        {
                            _IK_Length = 0;
                            _IKdrawing = "nothing.dwg";
                            _tor_stiffness = 0;
                            _vert_stiffness = 0;
                            _nMdb = 0;
                            _pMdb = 0;
                            _pVdb = 0;
                            _nVdb = 0;

                            for (int i = 0; i < PF_iklist.Count; i++)
                            {
                                // Matching is by display name. If duplicates exist, for example
                                // from the fire-protection pass, the last one wins.
                                if (PF_iklist[i].DispName == _IK_Name)
                                {
                                    // LaengeOrg is copied without unit conversion, unlike the
                                    // capacities below.
                                    _IK_Length = PF_iklist[i].LaengeOrg;
                                    _IKdrawing = PF_iklist[i].Name + ".dwg";
                                    // Replaces the name built on the line above. The drawing name
                                    // comes from IK_Lib for the requested name.
                                    _IKdrawing = IK_Lib.makeDWG(_IK_Name);
                                    // Stiffness and capacities are divided by 1000 to match the kN
                                    // units of the load inputs.
                                    _tor_stiffness = PF_iklist[i].K_Phi_X / 1000;
                                    _vert_stiffness = PF_iklist[i].K_U_Z / 1000;
                                    _nMdb = PF_iklist[i].ElemMRdmin / 1000;
                                    _pMdb = PF_iklist[i].ElemMRdmax / 1000;
                                    _pVdb = PF_iklist[i].ElemVRdmax / 1000;
                                    _nVdb = PF_iklist[i].ElemVRdmin / 1000;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty search gives empty arrays, not null. This lets callers tell "no
                        // result" apart from the length-1 placeholder set at the start.
                        _IK_List = new string[0];
                        _IK_List_Namen = new Pelnotecnamen[0];
                    }
                }
            }
        } 
        
        /// <summary>
        /// Returns all possible ICs (without datacheck).
        /// </summary>
        private void find_all_products()
        {
            // Same placeholders as find_IK. They stay in place if the database cannot be opened.
            _IK_List_Namen = new Pelnotecnamen[1];
            _IK_List = new string[1];
            _errorID = 0;

            appPath = Application.StartupPath;
            _Country = _Country.ToUpperInvariant();
            NormDatei = Norm.findNormDatei(_Country, appPath);

            // A failure here sets errorID 1 and skips all queries.
            try
            {
                Obj_normDB = new SearchIK(NormDatei);
                Opti_normDB = new IK_Optionen(NormDatei);
            }
            catch { _errorID = 1; }

            if (_errorID < 1)
            {
                PF_iklist = new List<Pelnotec>();

                List<Pelnotec> IKList2, IKList3;

                IKList2 = new List<Pelnotec>();
                IKList3 = new List<Pelnotec>();

                // Zero loads in every query, so the results are not limited by any capacity check.
                Schnittgroessen schnittkr = new Schnittgroessen(0, 0, 0, 0);
                List<LagerSitu> lagerList = new List<LagerSitu>() { new LagerSitu() };
                // Overwritten inside the loop before each query.
                lagerList[0].AnschlGeom = AnschlGeometrie.PlattePlatte;
                // Zero loads plus these fixed, extreme geometry values are passed for every query.
                // Each query below sets its own offset and ceiling values before it runs, so the
                // order of assignments matters.
                lagerList[0].iWandDicke = 5000;
                lagerList[0].iDeckDick = 10;

                // Every height in DSHList is paired with every thickness ID in DSDList. Each pair
                // runs ten queries, five with the fire flag true and five with it false.
                foreach (int DSH in Obj_normDB.DSHList)
                {
                    foreach (int DSD in Obj_normDB.DSDList)
                    {
                        List<Pelnotec> PF_ikListetemp = new List<Pelnotec>();
                        // Offset −5000 with the wall-top geometry is used for the
                        // external-insulation types. The fixed values are cover 26, concrete index
                        // 1, no precast types and separate insulation.
                        lagerList[0].iHoehver = -5000;
                        lagerList[0].AnschlGeom = AnschlGeometrie.PlatteWandOben;
                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, true, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_AussenDammung);
                        PF_ikListetemp.AddRange(IKList2);

                        // Plattenanschluss Unterkante ohne Lasten (divers Dämmung)

                        lagerList[0].iHoehver = 5000;
                        // Offset +5000 with the wall-bottom geometry is used for the
                        // internal-insulation types.
                        lagerList[0].AnschlGeom = AnschlGeometrie.PlatteWandUnten;

                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, true, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_InnenDammung);
                        PF_ikListetemp.AddRange(IKList2);

                        lagerList[0].AnschlGeom = AnschlGeometrie.PlattePlatte;

                        lagerList[0].iHoehver = 0;
                        //Plattenanschluss ohne Lasten (Flach, Plastik, Heizkörpernische)
                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, true, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DQuad, IKTypen.Folie, IKTypen.unbekannt, IKTypen.heizkoerpernische, IKTypen.SonderA, IKTypen.SonderB, IKTypen.SonderC, IKTypen.W_Anschluss_XT);
                        PF_ikListetemp.AddRange(IKList2);

                        // The optimised offset types are queried with a 0.2 offset and a 0.25
                        // ceiling.
                        lagerList[0].iHoehver = 0.2;
                        lagerList[0].iDeckDick = 0.25;       

                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, true, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DOpti);
                        PF_ikListetemp.AddRange(IKList2);

                        lagerList[0].iHoehver = 0;
                        // These values are restored before the grid query. iDeckDick stays 10000
                        // into the next pair's first query, instead of the initial 10.
                        lagerList[0].iDeckDick = 10000;
                        // Gitter
                        IKList3 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.ErsteWahl, 1, schnittkr, lagerList[0], false, true, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                        PF_ikListetemp.AddRange(IKList3);

                        PF_iklist.AddRange(PF_ikListetemp);

                        // The second half repeats the same five queries with the fire flag false.
                        PF_ikListetemp = new List<Pelnotec>();

                        lagerList[0].iHoehver = -5000;
                        lagerList[0].AnschlGeom = AnschlGeometrie.PlatteWandOben;
                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, false, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_AussenDammung);
                        PF_ikListetemp.AddRange(IKList2);

                        // Plattenanschluss Unterkante ohne Lasten (divers Dämmung)
                        lagerList[0].iHoehver = 5000;
                        lagerList[0].AnschlGeom = AnschlGeometrie.PlatteWandUnten;

                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, false, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.ID_InnenDammung);
                        PF_ikListetemp.AddRange(IKList2);

                        lagerList[0].AnschlGeom = AnschlGeometrie.PlattePlatte;

                        lagerList[0].iHoehver = 0;
                        //Plattenanschluss ohne Lasten (Flach, Plastik, Heizkörpernische)
                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, false, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DQuad, IKTypen.Folie, IKTypen.unbekannt, IKTypen.heizkoerpernische, IKTypen.SonderA, IKTypen.SonderB, IKTypen.SonderC);
                        // Unlike the fire-protected pass, this plate query leaves out
                        // W_Anschluss_XT.
                        PF_ikListetemp.AddRange(IKList2);

                        lagerList[0].iHoehver = 0.2;
                        lagerList[0].iDeckDick = 0.25;
                        IKList2 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.CV26, 1, schnittkr, lagerList[0], false, false, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.IK_DOpti);
                        PF_ikListetemp.AddRange(IKList2);

                        lagerList[0].iHoehver = 0;
                        lagerList[0].iDeckDick = 10000;
                        // Gitter
                        IKList3 = Obj_normDB.GetIKs((IK_DaemDicken)DSD, DSH / 1000.0, DSH / 1000.0, CVTypen.ErsteWahl, 1, schnittkr, lagerList[0], false, false, true, Opti_normDB.Def_Naming_alt_anzeigen, IKTypen.CxtQuad, IKTypen.CxtSingle, IKTypen.IK_Cxt, IKTypen.IK_Ct, IKTypen.IK_CtSingle);
                        PF_ikListetemp.AddRange(IKList3);

                        PF_iklist.AddRange(PF_ikListetemp);
                    }
                }

                // Same three filters and display-name arrays as find_IK, but no element is matched
                // and no capacities are read.
                if (PF_iklist != null)
                {
                    if (PF_iklist.Count > 0)
                    {
                        double temp_Waermeschutz = 0;
                        if (_filterWaermeschutz == IK_Warmeschutzkategorie.Klasse1) temp_Waermeschutz = 0.615;
                        if (_filterWaermeschutz == IK_Warmeschutzkategorie.Klasse2) temp_Waermeschutz = 0.923;

                        for (int i = 0; i < PF_iklist.Count; i++)
                        {
                            if (PF_iklist[i].Delta_l_nvw < _min_DeltaLnvw || PF_iklist[i].Lambda > _lambdaEQ || PF_iklist[i].R_eq < temp_Waermeschutz)
                            {
                                PF_iklist.RemoveAt(i);
                                i--;
                            }
                        }
                        PF_iklist.Sort();

                        _IK_List = new string[PF_iklist.Count];
                        _IK_List_Namen = new Pelnotecnamen[PF_iklist.Count];

                        for (int i = 0; i < PF_iklist.Count; i++)
                        {
                            _IK_List[i] = PF_iklist[i].DispName;
                            _IK_List_Namen[i] = new Pelnotecnamen();
                            _IK_List_Namen[i].IK_Name = PF_iklist[i].DispName;
                            _IK_List_Namen[i].IK_Name_alt = PF_iklist[i].NameAlt;
                        }      
                    }
                    else
                    {
                        // Unlike find_IK, _IK_List keeps its placeholder of length 1 when nothing
                        // is found.
                        _IK_List_Namen = new Pelnotecnamen[0];
                    }
                }
            }

        } 

        #region find_join_AXT

        /// <summary>
        /// Picks the parapet type, searches the largest spacing whose loads the element can carry,
        /// then builds the full name and reads drawing and building-physics data. caseAXT 2
        /// computes loads from geometry, 1 takes given loads per metre, and 0 only reads capacities
        /// for a given name.
        /// </summary>
        private void find_AXT()
        {
            // −1 means no type has been chosen yet. It stays −1 in caseAXT 0 when the given name
            // matches neither type test.
            int axtTyp = -1;
            double M2, N2, V2;

            // By default the name is built as "A" + "XT2-B" = "AXT2-B".
            string axt1 = "A", axt2 = "XT2-B";
            AxtDaten objAXT;

            bool ok = false;

            // These locals hide the fields of the same name, so find_AXT leaves the balcony
            // search's path fields unchanged.
            string appPath = Application.StartupPath;
            string NormDatei;

            // Chooses the database file directly by country instead of through Norm.findNormDatei.
            if ((_Country == "AT") || (_Country == "CH"))
                NormDatei = appPath + "\\IK_EC2_at.sikdb";
            else
                NormDatei = appPath + "\\IK_EC2_02_de.sikdb";

            // The Jet OLEDB provider opens the chosen database file, and the whole Pelnotec table
            // is read into memory.
            OleDbConnection Conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + NormDatei + ";");

            String SQL = "SELECT * FROM Pelnotec";
            OleDbCommand Cmd = new OleDbCommand(SQL, Conn);

            OleDbDataAdapter dap = new OleDbDataAdapter(Cmd);

            DataSet Daten_Set = new DataSet();

            DataTable IK_Daten;

            // On any failure the table is null and the λ loop below runs zero times. Close is
            // called in both paths.
            try
            {
                Conn.Open();
                dap.Fill(Daten_Set, "Pelnotec");
                Conn.Close();

                IK_Daten = Daten_Set.Tables["Pelnotec"];            
            }
            catch
            {
                IK_Daten = null; 
                Conn.Close();
            } 
            
            // Collects λ per parapet width from ABXT rows. Any failure opening the file leaves the
            // static arrays unchanged.
            for (int k = 0; IK_Daten != null && k < IK_Daten.Rows.Count; k++)
            {
                // Kurztext is checked only if the column exists. The IK_name column is always read
                // as the fallback.
                if (
                       (IK_Daten.Rows[k].Table.Columns.Contains("Kurztext") && IK_Daten.Rows[k]["Kurztext"].ToString().Contains("ABXT") && IK_Daten.Rows[k]["Kurztext"].ToString().Contains("REI120"))
                       || (IK_Daten.Rows[k]["IK_name"].ToString().Contains("ABXT") && IK_Daten.Rows[k]["IK_name"].ToString().Contains("REI120"))
                   )
                {
                    // A non-double cell, for example DBNull, stores λ = 0.
                    double tempLambda = IK_Daten.Rows[k]["lambda_0"] is double ? Convert.ToDouble(IK_Daten.Rows[k]["lambda_0"]) : 0;

                    // The width is read as the three characters after the first "H" in the name.
                    // If those are not digits, Int32.Parse throws. Widths not in the twelve slots
                    // are skipped.
                    int B_pos = IK_Daten.Rows[k]["IK_name"].ToString().IndexOf("H");
                    int B_value = Int32.Parse(IK_Daten.Rows[k]["IK_name"].ToString().Substring(B_pos + 1, 3));

                    // Example: if the three characters after the first H are "175", the λ goes to
                    // slot 3.
                    if (GetIndexAbhängigB(B_value) != -1)
                        lambdaABXTR120[GetIndexAbhängigB(B_value)] = tempLambda;
                }
                else if (
                          (IK_Daten.Rows[k].Table.Columns.Contains("Kurztext") && IK_Daten.Rows[k]["Kurztext"].ToString().Contains("ABXT") && !IK_Daten.Rows[k]["Kurztext"].ToString().Contains("REI120"))
                          || (IK_Daten.Rows[k]["IK_name"].ToString().Contains("ABXT") && !IK_Daten.Rows[k]["IK_name"].ToString().Contains("REI120"))
                        )
                {
                    double tempLambda = IK_Daten.Rows[k]["lambda_0"] is double ? Convert.ToDouble(IK_Daten.Rows[k]["lambda_0"]) : 0;

                    int B_pos = IK_Daten.Rows[k]["IK_name"].ToString().IndexOf("H");
                    int B_value = Int32.Parse(IK_Daten.Rows[k]["IK_name"].ToString().Substring(B_pos + 1, 3));

                    if (GetIndexAbhängigB(B_value) != -1)
                        lambdaABXTR0[GetIndexAbhängigB(B_value)] = tempLambda;
                }
            }            

            // AT and CH use their own prefix. The later checks on "AB" keep these names from being
            // changed to the A/XT1 naming.
            if ((_Country.ToUpper() == "AT") || (_Country.ToUpper() == "CH"))
            {
                axt1 = "AB";
                axt2 = "XT-B";
            }

            // Auto mode picks a type only when loads are given or computed. In caseAXT 0 the type
            // comes from the name further down.
            if (_selectAXT == 0)
            {
                // select the ATX of values according to the set values
                if (_caseAXT == 1 || _caseAXT == 2)
                {
                    // geometrie überprüfen
                    if (_hB - 120 < 400 && axt1 != "AB")
                    {
                        // Example: hB 500 gives 380 < 400, which selects type 1 and the name
                        // "AXT1-B". With the AT/CH prefix, auto mode always selects type 2.
                        axt1 = "A";
                        axt2 = "XT1-B";
                        axtTyp = 1;
                    }
                    else
                    {
                        axtTyp = 2;
                    }
                }
            }
            // A forced type 1 switches to the A/XT1 naming, but AT and CH keep "AB" + "XT-B".
            if (_selectAXT == 1)
            {
                axtTyp = _selectAXT;
                if (axt1 != "AB")
                {
                    axt1 = "A";
                    axt2 = "XT1-B";
                }        
            }

            // A forced type 2 keeps the default "XT2-B" part, or "XT-B" for AT and CH.
            if (_selectAXT == 2)
            {
                axtTyp = _selectAXT;
                if (axt1 != "AB")
                {
                    axt1 = "A";
                }       
            }
            // caseAXT 0 without a selection takes the type from the given name below, so a given
            // type-1 name is kept here.
            if (_caseAXT != 0 || _selectAXT != 0 || _IK_NameAXT == null || !(_IK_NameAXT.Contains(axt1 + "XT1") || _IK_NameAXT.Contains("A-MM1")))
                _IK_NameAXT = axt1 + axt2;

            // In case 2 the loads are built per metre from the parapet geometry and then scaled by
            // each trial spacing.
            if (_caseAXT == 2)
            {
                // Design loads per metre use γ 1.35 for self-weight and 1.5 for wind and
                // horizontal load.
                N2 = calcNEd_AXT((int)_hB, (int)_B, (int)_B2, 1, 1.35);

                // The eccentric self-weight moment is added only when there is an outer part B2.
                if (_B2 > 0)
                {
                    M2 = calcMEd_AXT((int)_hB, _parapet_wall_wind_load, _parapet_wall_h_load, 1, 1.5) + calcMEdV_AXT((int)_hB, (int)_B, (int)_B2, 1, 1.35);
                }
                else
                {
                    M2 = calcMEd_AXT((int)_hB, _parapet_wall_wind_load, _parapet_wall_h_load, 1, 1.5);
                }

                // The shear uses the same wind and horizontal-load fallbacks as the moment.
                V2 = calcVEd_AXT((int)_hB, _parapet_wall_wind_load, _parapet_wall_h_load, 1, 1.5);

                ok = false;
                // Starts from the widest spacing and takes the first one where all three
                // resistances cover the loads scaled by that spacing. Outputs then hold
                // per-element values. If none fits, spacing and resistances end at 0.
                for (int i = (int)(_a_max_prov * 1000); i >= 300; i -= 50)
                {
                    // With the default a_max_prov of 5, up to 95 spacings are tried, from 5.0 m
                    // down to 0.3 m, and each one queries AxtDaten.
                    _a_prov = i / 1000.0;
                    _parapet_load_NEdz = N2 * _a_prov;
                    _parapet_load_MEdy = M2 * _a_prov;
                    _parapet_load_VEdx = V2 * _a_prov;

                    objAXT = new AxtDaten();
                    objAXT.Country = _Country;
                    // The type is passed as chosen above. It may be −1 if no type was picked.
                    objAXT.AXT = axtTyp;
                    objAXT.ParapetThickness = (int)_B;
                    // NEd is passed in because the returned resistances may depend on it.
                    // GetAxtData therefore runs once per spacing.
                    objAXT.NEd = _parapet_load_NEdz;

                    objAXT.GetAxtData();
                    _parapet_load_MRdy = objAXT.MRd;
                    _parapet_load_VRdx = objAXT.VRd;
                    _parapet_load_NRdz = objAXT.NRd;

                    // A spacing is accepted only if all three resistances cover their loads.
                    // Equality counts as passing.
                    if (_parapet_load_NRdz >= _parapet_load_NEdz && _parapet_load_VRdx >= _parapet_load_VEdx && _parapet_load_MRdy >= _parapet_load_MEdy)
                    {
                        ok = true;
                        break;
                    }

                    if (!ok)
                    {
                        _parapet_load_MRdy = 0;
                        _parapet_load_VRdx = 0;
                        _parapet_load_NRdz = 0;
                        _a_prov = 0;
                    }
                }

                // ist ein Namen gefunden, wird die nächste Schleife nicht mehr ausgeführt
                if (!ok && axtTyp == 1)
                {
                    axtTyp = 2;
                    // AT and CH keep "XT-B", so only the A naming switches to "XT2-B".
                    if (axt1 != "AB") axt2 = "XT2-B";
                    _IK_NameAXT = axt1 + axt2;

                    for (int i = (int)(_a_max_prov * 1000); i >= 300; i -= 50)
                    {
                        _a_prov = i / 1000.0;
                        _parapet_load_NEdz = N2 * _a_prov;
                        _parapet_load_MEdy = M2 * _a_prov;
                        _parapet_load_VEdx = V2 * _a_prov;

                        objAXT = new AxtDaten();
                        objAXT.Country = _Country;
                        objAXT.AXT = axtTyp;
                        objAXT.ParapetThickness = (int)_B;
                        objAXT.NEd = _parapet_load_NEdz;

                        objAXT.GetAxtData();
                        _parapet_load_MRdy = objAXT.MRd;
                        _parapet_load_VRdx = objAXT.VRd;
                        _parapet_load_NRdz = objAXT.NRd;

                        if (_parapet_load_NRdz >= _parapet_load_NEdz && _parapet_load_VRdx >= _parapet_load_VEdx && _parapet_load_MRdy >= _parapet_load_MEdy)
                        {
                            ok = true;
                            break;
                        }

                        if (!ok)
                        {
                            _parapet_load_MRdy = 0;
                            _parapet_load_VRdx = 0;
                            _parapet_load_NRdz = 0;
                            _a_prov = 0;
                        }
                    }
                }
            }

            if (_caseAXT == 1)
            {
                // In this case the inputs are read as per-metre loads and replaced by per-element
                // values at the found spacing.
                N2 = parapet_load_NEdz;
                M2 = parapet_load_MEdy;
                V2 = parapet_load_VEdx;

                ok = false;
                // precheck for values that are to high (300 is value for overestimated consumption - no AXT)
                for (int i = (int)(_a_max_prov * 1000); i >= 300; i -= 50)
                {
                    // Example: an input of NEdz 10 kN/m tried at 1.5 m is checked as 15 kN per
                    // element.
                    _a_prov = i / 1000.0;
                    _parapet_load_NEdz = N2 * _a_prov;
                    _parapet_load_MEdy = M2 * _a_prov;
                    _parapet_load_VEdx = V2 * _a_prov;

                    objAXT = new AxtDaten();
                    objAXT.Country = _Country;
                    objAXT.AXT = axtTyp;
                    objAXT.ParapetThickness = (int)_B;
                    objAXT.NEd = _parapet_load_NEdz;

                    objAXT.GetAxtData();
                    _parapet_load_MRdy = objAXT.MRd;
                    _parapet_load_VRdx = objAXT.VRd;
                    _parapet_load_NRdz = objAXT.NRd;

                    if (_parapet_load_NRdz >= _parapet_load_NEdz && _parapet_load_VRdx >= _parapet_load_VEdx && _parapet_load_MRdy >= _parapet_load_MEdy)
                    {
                        ok = true;
                        break;
                    }

                    if (!ok)
                    {
                        _parapet_load_MRdy = 0;
                        _parapet_load_VRdx = 0;
                        _parapet_load_NRdz = 0;
                        _a_prov = 0;
                    }
                }

                // ist ein Namen gefunden, wird die nächste Schleife nicht mehr ausgeführt
                // maximal Werte für axt 2 prüfen, wenn axt 1 gewählt wurde
                if (!ok && axtTyp == 1)
                {
                    // Same fallback to type 2 as in case 2, now with the given loads.
                    axtTyp = 2;
                    if (axt1 != "AB") axt2 = "XT2-B";
                    _IK_NameAXT = axt1 + axt2;
                    for (int i = (int)(_a_max_prov * 1000); i >= 300; i -= 50)
                    {
                        _a_prov = i / 1000.0;
                        _parapet_load_NEdz = N2 * _a_prov;
                        _parapet_load_MEdy = M2 * _a_prov;
                        _parapet_load_VEdx = V2 * _a_prov;

                        objAXT = new AxtDaten();
                        objAXT.Country = _Country;
                        objAXT.AXT = axtTyp;
                        objAXT.ParapetThickness = (int)_B;
                        objAXT.NEd = _parapet_load_NEdz;

                        objAXT.GetAxtData();
                        _parapet_load_MRdy = objAXT.MRd;
                        _parapet_load_VRdx = objAXT.VRd;
                        _parapet_load_NRdz = objAXT.NRd;

                        if (_parapet_load_NRdz >= _parapet_load_NEdz && _parapet_load_VRdx >= _parapet_load_VEdx && _parapet_load_MRdy >= _parapet_load_MEdy)
                        {
                            ok = true;
                            break;
                        }

                        if (!ok)
                        {
                            _parapet_load_MRdy = 0;
                            _parapet_load_VRdx = 0;
                            _parapet_load_NRdz = 0;
                            _a_prov = 0;
                        }
                    }
                }
            }

            // In case 0 there is no spacing search. The type comes from the given name and one
            // query reads the resistances.
            if (_caseAXT == 0)
            {
                // set the type of the AXT vom values that are already set
                if (IK_NameAXT.Contains(axt1 + "XT1") || IK_NameAXT.Contains("A-MM1"))
                {
                    _IK_NameAXT = axt1 + "XT1-B";
                    axtTyp = 1;
                }

                // If a name passes both tests, this second test runs later and type 2 wins. Names
                // that contain "ABXT" always end as type 2.
                if (IK_NameAXT.Contains(axt1 + "XT2") || IK_NameAXT.Contains("A-MM2") || IK_NameAXT.Contains("ABXT"))
                {
                    _IK_NameAXT = axt1 + "XT2-B";
                    axtTyp = 2;
                }

                // Moment and shear loads are cleared, so only the resistances are meaningful
                // outputs in this case.
                _parapet_load_MEdy = 0;
                _parapet_load_VEdx = 0;
                // Without a given tension, 15 kN is used so GetAxtData has an NEd to work with.
                if (_parapet_load_NEdz <= 0)
                    _parapet_load_NEdz = 15;

                // The query uses the type set above and the parapet thickness. It does not use a
                // spacing.
                objAXT = new AxtDaten();
                objAXT.Country = _Country;
                objAXT.AXT = axtTyp;
                objAXT.ParapetThickness = (int)_B;
                objAXT.NEd = _parapet_load_NEdz;

                objAXT.GetAxtData();
                _parapet_load_MRdy = objAXT.MRd;
                _parapet_load_VRdx = objAXT.VRd;
                _parapet_load_NRdz = objAXT.NRd;
            }

            // add the width of the AXT
            if (_B < 150)
            {
                // Widths below 150 mm get "000-R" as the width part.
                _IK_NameAXT += "000-R";
            }
            else
            {
                string tempName = _IK_NameAXT;

                // Example: B 205 appends "200". A width of 260 or more appends nothing.
                for (int i = 150; i <= 250; i += 10)
                {
                    if (_B >= i && _B < i + 10)
                        _IK_NameAXT += i.ToString();
                }
                // 175–179 becomes 175, but only for names containing "AXT". Other names keep 170.
                if (_B >= 175 && _B < 180 && _IK_NameAXT.Contains("AXT"))
                    _IK_NameAXT = tempName + "175";
            }

            // add the fireprotection
            if (_fireProID == 0)
            {
                // fireProID 2 matches neither test, so the name gets no fire suffix and
                // set_BuildingPhysics reads it as non-R0.
                _IK_NameAXT += "-R0";
            }

            if (_fireProID == 1)
            {
                _IK_NameAXT += "-REI120";
            }

            //Bauphysikalische Werte einstellen
            set_BuildingPhysics(_IK_NameAXT);

            // A separate AxtDaten query by full name supplies the drawing name and the name
            // conversions.
            objAXT = new AxtDaten();
            objAXT.Country = _Country;
            objAXT.AxtName = _IK_NameAXT;
            objAXT.GetAxtData();
            _IK_DWG_NameAXT = objAXT.DwgName;
            // The old name is taken from the internal name before it is replaced below.
            _IK_NameAXT_Alt = objAXT.GetNameAlt(_IK_NameAXT, _Country);

            // The internal name is replaced here, so IK_NameAXT ends up holding the new name. The
            // old name was already taken on the line above.
            _IK_NameAXT = objAXT.GetNameNeu(_IK_NameAXT, _Country, _fireProID, axtTyp);
        }

        #endregion

        // get the Index of the Parapet-Width
        private static int GetIndexAbhängigB(int b)
        {
            // Any width not in the list returns −1, and callers skip it. Because 175 sits at slot
            // 3, 180 to 250 sit one slot later than a plain step of 10 would give, for example 200
            // at slot 6.
            int temp_Ergabnis = -1;
            if (b == 150) //0
                temp_Ergabnis = 0;
            else if (b == 160) //1
                temp_Ergabnis = 1;
            else if (b == 170) //2
                temp_Ergabnis = 2;
            else if (b == 175) //3
                temp_Ergabnis = 3;
            else if (b == 180) //4
                temp_Ergabnis = 4;
            else if (b == 190) //5
                temp_Ergabnis = 5;
            else if (b == 200) //6
                temp_Ergabnis = 6;
            else if (b == 210) //7
                temp_Ergabnis = 7;
            else if (b == 220) //8
                temp_Ergabnis = 8;
            else if (b == 230) //9
                temp_Ergabnis = 9;
            else if (b == 240) //10
                temp_Ergabnis = 10;
            else if (b == 250) //11
                temp_Ergabnis = 11;

            return temp_Ergabnis;
        }


        #endregion

        /// <summary>
        /// Pairs the display name with the alternative name of one element for the result list.
        /// </summary>
        public class Pelnotecnamen
        {
            /// <summary>
            /// Both fields are public and start as null until a search fills them.
            /// </summary>
            public string IK_Name;
            public string IK_Name_alt;

            public Pelnotecnamen()
            {
                
            }
        }

    }
    
}
