/*
 * Loads product option lists, default values and building-physics data for an insulation connector
 * from a database file chosen by country code, and works out a maximum balcony cantilever from a
 * fixed height-and-cover table. The constructor sets Germany, 80 mm thickness, 200 mm height and
 * 35 mm cover, then runs LoadNormData, which fills the concrete, thickness, height and cover
 * lists, the defaults and BPdata. The type names and their load-level lists come from a separate
 * step, getTypListen, which reads the TSGRUPPE table of the same file over OLE DB. Until that step
 * succeeds, those lists stay null. Country, thickness, height and cover are shared inputs to both
 * steps, and changing them has no effect until the matching step is called again. Both steps reset
 * errorID first, so it reports only the most recent call.
 */
namespace FindPelnotec
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using System.Data;

    using System.Data.OleDb;
    using System.Windows.Forms;
    using System.Linq;

    using IK.Datenbank;


/// <summary>
/// The Category and Description attributes group and label the public properties when the object is
/// shown in a PropertyGrid.
/// </summary>
public class Find_IK_Listen
{
    #region lokale Variablen
    /// <summary>
    /// Only 0 and 1 are set here: 1 when the database file could not be opened or read, 0
    /// otherwise.
    /// </summary>
    private int _errorID;
    /// <summary>
    /// Can be set from outside, but each successful LoadNormData replaces it with the database
    /// default.
    /// </summary>
    private bool ik_Namen_doppelt;

    /// <summary>
    /// Thickness in mm. LoadNormData uses it to pick the cantilever table variant, and
    /// makeTypListen uses it to pick the type series.
    /// </summary>
    private int _isoT;
    private int _isoH;
    private int _cv;

    /// <summary>
    /// In m. It is 0 when the height or cover falls outside the table or the table entry itself is
    /// 0.
    /// </summary>
    private double _maxCantilever;

    private string _Country;
    private double _Standard_isoT;
    private double _Standard_isoH;
    private string _Standard_concrete;

    /// <summary>
    /// These stay null until a successful load finds a non-empty list. A later load that finds an
    /// empty list keeps the earlier array.
    /// </summary>
    private string[] _concrete_List;
    private int[] _ikt_List;
    private int[] _ikh_List;
    private int[] _ikcv_List;

    private string _NormName_Default;
    private int _ikcv_Default;
    private double _LiveLoad_Default;

    /// <summary>
    /// Replaced by a new instance on every successful load, so a reference taken earlier keeps the
    /// old values.
    /// </summary>
    BP_data _BPdata;

    /// <summary>
    /// All type and load-level lists are created only by makeTypListen, after the TSGRUPPE table
    /// has been read and found non-empty.
    /// </summary>
    private List<string> _Typen { get; set; }
    private List<string> _K { get; set; }
    private List<string> _KF { get; set; }
    private List<string> _K_HV { get; set; }
    private List<string> _K_BH { get; set; }
    private List<string> _K_WO { get; set; }
    private List<string> _K_WU { get; set; }
    private List<string> _Q { get; set; }
    private List<string> _Q_Q { get; set; }
    private List<string> _QP { get; set; }
    private List<string> _QP_QP { get; set; }
    private List<string> _QPZ { get; set; }
    private List<string> _D { get; set; }

    /// <summary>
    /// The shear-load lists are filled with fixed values in makeTypListen, not in LoadNormData.
    /// </summary>
    private List<string> _K_VL { get; set; }
    private List<string> _D_VL { get; set; }


    /// <summary>
    /// Recomputed at the start of each load from the startup directory and the current country.
    /// </summary>
    private string appPath;
    private string NormDatei;
    /// <summary>
    /// Both objects are built from the same database file. The first supplies the option lists and
    /// the second supplies the defaults.
    /// </summary>
    private SearchIK Obj_normDB;
    private IK_Optionen Opti_normDB;
    #endregion

    #region Dimensions + Country


    [Category("generally")]
    [Description("ErrorID 0=no error 1=DB-file error 2=dimensions error 3=material error 4=generally error")]
    public int errorID
    {
        // Read-only. Check it after LoadNormData or getTypListen to learn whether the database
        // file could be used.
        get { return _errorID; }
    }

    [Category("generally")]
    [Description("Sollen die alten und die neuen Namen angezeigt werden?")]
    public bool Ik_Namen_doppelt
    {
        get { return ik_Namen_doppelt; }
        // A value set here holds only until the next successful LoadNormData.
        set { ik_Namen_doppelt = value; }
    }

    [Category("generally")]
    [Description("Thickness of the insulation layer (Pelnotec) in mm.")]
    public int InsulationThickness
    {
        get { return this._isoT; }
        // Setting this recomputes nothing. The cantilever uses the second variant for any
        // thickness from 120 up, while the type lists switch series only at exactly 120, so call
        // both LoadNormData and getTypListen after a change.
        set { this._isoT = value; }
    }
    [Category("generally")]
    [Description("Hight of the insulation layer (Pelnotec) in mm.")]
    public int InsulationHeight
    {
        get { return this._isoH; }
        // Used only for the cantilever lookup, so it matters only after LoadNormData runs again.
        set { this._isoH = value; }
    }
    [Category("generally")]
    [Description("The concrete cover (Pelnotec) in mm.")]
    public int ConcreteCover
    {
        get { return this._cv; }
        // Used only for the cantilever lookup, where it selects the table column.
        set { this._cv = value; }
    }

    [Category("generally")]
    [Description("The max. cantilever of the balcony slab in m.")]
    public double maxCantilever
    {
        // No setter; the value is set only by LoadNormData through get_lk.
        get { return this._maxCantilever;}

    }

    [Category("generally")]
    [Description("The 2-letter country codes.")]
    public string Country
    {
        get { return this._Country; }
        // Stored as given and upper-cased at the next load. It is passed with the startup path to
        // pick the database file.
        set { this._Country = value; }
    }

    [Category("generally")]
    [Description("[mm] - Standardwert der Dicke der Dämmschicht")]
    public double Standard_isoT
    {
        // Taken from the database defaults on each successful load; it stays 0 before that.
        get { return _Standard_isoT; }
    }

    [Category("generally")]
    [Description("[mm] - Standardwert für die Dicke der Balkonplatte bzw. Pelnotechöhe")]
    public double Standard_isoH
    {
        get { return _Standard_isoH; }
    }

    [Category("generally")]
    [Description("Name der Standardbetongüte")]
    public string Standard_concrete
    {
        // Set by indexing the concrete list with the database's default concrete index.
        get { return _Standard_concrete; }
    }

    #endregion

    #region Listen for combobox


    [Category("product")]
    [Description("A list of possible concrete strengths.")]
    public string[] concrete_List
    {
        // Returns the stored array itself, so a caller that changes its elements changes this
        // object's list.
        get { return _concrete_List; }
    }

    [Category("product")]
    [Description("A list of possible insulation thicknesses of Pelnotec [mm].")]
    public int[] ikt_List
    {
        // Copied from the database thickness list in database order, without sorting.
        get { return _ikt_List; }
    }
    [Category("product")]
    [Description("A list of possible Pelnotec heights [mm].")]
    public int[] ikh_List
    {
        get { return _ikh_List; }
    }
    [Category("product")]
    [Description("A list of possible concrete covers of Pelnotec [mm].")]
    public int[] ikcv_List
    {
        get { return _ikcv_List; }
    }

    [Category("product")]
    [Description("The name of the norm.")]
    public string NormName_Default
    {
        // Filled from the database defaults; null before the first successful load.
        get { return _NormName_Default; }
    }
    [Category("product")]
    [Description("A default value for concrete covers of Pelnotec [mm].")]
    public int ikcv_Default
    {
        get { return _ikcv_Default; }
    }
    [Category("product")]
    [Description("A default value for a live load (Verkehrslast) in kN/m².")]
    public double LiveLoad_Default
    {
        get { return _LiveLoad_Default; }
    }

    [Category("physik")]
    [Description("bauphysikalische Daten")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public BP_data BPdata
    {
        // Null before the first successful load. The ExpandableObjectConverter lets a PropertyGrid
        // expand its fields in place.
        get { return _BPdata; }
    }

    #endregion

    #region TypenListen

    [Category("typen")]
    [Description("List Typen")]
    public List<string> Typen
    {
        // Holds twelve display names, in a fixed order, once getTypListen has succeeded.
        get { return _Typen; }
    }


    [Category("select")]
    [Description("List K Type")]
    public List<string> TypeK
    {
        // Load levels as numeric strings sorted by value, with duplicates removed.
        get { return _K; }
    }
    [Category("select")]
    [Description("List KF Type")]
    public List<string> TypeKF
    {
        get { return _KF; }
    }
    [Category("select")]
    [Description("List K-HV Type")]
    public List<string> TypeKHV
    {
        get { return _K_HV; }
    }
    [Category("select")]
    [Description("List K-BH Type")]
    public List<string> TypeKBH
    {
        get { return _K_BH; }
    }
    [Category("select")]
    [Description("List K-WO Type")]
    public List<string> TypeKWO
    {
        get { return _K_WO; }
    }
    [Category("select")]
    [Description("List K-WU Type")]
    public List<string> TypeKWU
    {
        get { return _K_WU; }
    }
    [Category("select")]
    [Description("List Q Type")]
    public List<string> TypeQ
    {
        get { return _Q; }
    }
    [Category("select")]
    [Description("List Q+Q Type")]
    public List<string> TypeQQ
    {
        get { return _Q_Q; }
    }
    [Category("select")]
    [Description("List QP Type")]
    public List<string> TypeQP
    {
        get { return _QP; }
    }
    [Category("select")]
    [Description("List QP+QP Type")]
    public List<string> TypeQPQP
    {
        get { return _QP_QP; }
    }
    [Category("select")]
    [Description("List QPZ Type")]
    public List<string> TypeQPZ
    {
        get { return _QPZ; }
    }
    [Category("select")]
    [Description("List D Type")]
    public List<string> TypeD
    {
        get { return _D; }
    }

    #endregion


    #region Bewehrung

    [Category("typen")]
    [Description("List V-load for Type K")]
    public List<string> ShearLoadsTypeK
    {
        get
        {
            // Always V6, V8, V10 and V12 once built; it does not depend on the database rows.
            return _K_VL;
        }
    }

    [Category("typen")]
    [Description("List V-load for Type D")]
    public List<string> ShearLoadsTypeD
    {
        get
        {

            // Always VV6, VV8 and VV10 once built.
            return _D_VL;
        }
    }

    #endregion

    /// <summary>
    /// Starts with Germany and 80 mm insulation, 200 mm height and 35 mm cover, then loads
    /// immediately so the lists and maxCantilever are filled after construction.
    /// </summary>
    public Find_IK_Listen()
    {
        _Country = "DE";


        
        _isoT = 80;
        _isoH = 200;
        _cv = 35;
        // Only the option lists and defaults are loaded here. Type lists stay null until
        // getTypListen is called.
        this.LoadNormData();
    }
    /// <summary>
    /// Looks up the maximum balcony cantilever in m for a connector height in mm and a concrete
    /// cover in mm. The table's first column is the height; the remaining columns hold cantilevers
    /// per cover and variant, and a 0 entry means that combination has no value. Heights from 250
    /// to 300 repeat the same values.
    /// </summary>
    private double get_lk(double pelnotecHeight, double pelnotecCv, bool xtTyp)
    {

        // Column index into the table. It stays 0 when the cover is too small for the chosen
        // variant, which makes the method return 0.
        int i = 0;
        // Each row starts at a height in mm, in steps of 10 from 160 to 300. Columns 1 to 3 are
        // the standard variant and columns 4 and 5 the other variant.
        double[,] result = new double[,] { 
                 { 160,1.81,1.74,0,1.65,0},
                 { 170,1.95,1.88,0,1.78,0},
                 { 180,2.10,2.03,1.81,1.9,1.7},
                 { 190,2.25,2.17,1.95,2.03,1.8},
                 { 200,2.39,2.32,2.1,2.15,1.9},
                 { 210,2.54,2.46,2.25,2.28,2.0},
                 { 220,2.68,2.61,2.39,2.40,2.1},
                 { 230,2.83,2.76,2.54,2.53,2.2},
                 { 240,2.98,2.9,2.68,2.65,2.3},
                 { 250,3.12,3.05,2.83,2.78,2.4},
                 { 260,3.12,3.05,2.83,2.78,2.4},
                 { 270,3.12,3.05,2.83,2.78,2.4},
                 { 280,3.12,3.05,2.83,2.78,2.4},
                 { 290,3.12,3.05,2.83,2.78,2.4},
                 { 300,3.12,3.05,2.83,2.78,2.4}     };
        // Standard connectors use columns 1 to 3 by cover: 30–34 mm gives column 1, 35–49 gives
        // column 2, 50 and more gives column 3. Example: height 200, cover 35 gives 2.32 m.
        if (xtTyp == false)
        {
            // The tests run in rising order and each later match overwrites i, so the last
            // threshold reached wins. For example, cover 40 sets i to 1 and then 2.
            if (pelnotecCv >= 30) { i = 1; }
            if (pelnotecCv >= 35) { i = 2; }
            if (pelnotecCv >= 50) { i = 3; }

        }
        else
        {
            // For this variant a cover below 35 leaves i at 0 and gives no value. For example,
            // height 180 with cover 35 gives column 4, which is 1.9 m; height 160 with cover 50
            // gives column 5, which is 0.
            if (pelnotecCv >= 35) { i = 4; }
            if (pelnotecCv >= 50) { i = 5; }
        }
        // Rows are 10 mm apart and each window is just under 10 mm wide, so at most one row can
        // match.
        for (int y = 0; y < result.GetLength(0); y++)
        {
            // A row matches when the height falls in [row height, row height + 9.999), so 205 mm
            // uses the 200 row; heights below 160 or from 310 up match no row and return 0. With
            // column index 0 (no matching cover) the loop never returns a table value, so the
            // result is 0.
            if (pelnotecHeight >= result[y, 0] && pelnotecHeight < result[y, 0] + 9.999 && i > 0)
            {
                // May still return 0 where the table has no value for that height and column.
                return result[y, i];
            }
        }
        return 0;

    }


    /// <summary>
    /// Parses with the current culture, so the decimal separator accepted depends on the machine's
    /// regional settings.
    /// </summary>
    private bool IsNumeric(object Expression)
    {

        bool isNum;
        double retNum;

        // NumberStyles.Float accepts surrounding white space, a leading sign, a decimal point and
        // an exponent, but not thousands separators.
        isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out retNum);
        return isNum;

    }
    public void LoadNormData()
    {

        // Clears any earlier error, because every load starts again from the database file chosen
        // for the current country.
        _errorID = 0;
        // The executable's directory is passed on with the country so the matching database file
        // can be found.
        appPath = Application.StartupPath;
        // Country codes are upper-cased before the file lookup, so "de" and "DE" select the same
        // database.
        _Country = _Country.ToUpperInvariant();
        // The file chosen here is reused by both database objects below.
        NormDatei = Norm.findNormDatei(_Country, appPath);

        #region Norm-Datenbank einlesen
        ///////////////////////////////////////////////////////////////////////////
        // Norm-Datenbank einlesen /////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////
        try
        {
            // Any exception from either constructor lands in the catch. If the first fails, the
            // second is never created.
            Obj_normDB = new SearchIK(NormDatei);
            Opti_normDB = new IK_Optionen(NormDatei);
        }
        catch
        {
            _errorID = 1;
        }
        #endregion

        // Every step below reads the databases opened above; when opening failed, errorID stays 1
        // and all lists, defaults and physics data keep their previous values.
        if (_errorID < 1)
        {

            #region maximale Kraglänge berechnen
            //////////////////////////////////////////////////////////////////////////
            // maximale Kraglänge berechnen //////////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////

            if (_isoT < 120)
            { _maxCantilever = get_lk(_isoH, _cv, false); }
            else
            { _maxCantilever = get_lk(_isoH, _cv, true); }
           #endregion

            #region Listen (int oder string) erzeugen
            //////////////////////////////////////////////////////////////////////////
            //Listen erzeugen
            //////////////////////////////////////////////////////////////////////////
            //Betonfestigkeitsliste
            if (Obj_normDB.BetonList.Count > 0)
            {
                // The array is sized to the list and filled with the concrete names in database
                // order.
                _concrete_List = new string[Obj_normDB.BetonList.Count];
                for (int i = 0; i < Obj_normDB.BetonList.Count; i++)
                {
                    _concrete_List[i] = Obj_normDB.BetonList[i].Name;
                }
            }


            //IK_t_List
            if (Obj_normDB.DSDList.Count > 0)
            {
                // Copies the thickness values in database order. The other int lists below follow
                // the same pattern.
                _ikt_List = new int[Obj_normDB.DSDList.Count];
                for (int i = 0; i < Obj_normDB.DSDList.Count; i++)
                {
                    _ikt_List[i] = Obj_normDB.DSDList[i];
                }
            }
            //IK_h_List
            if (Obj_normDB.DSHList.Count > 0)
            {
                _ikh_List = new int[Obj_normDB.DSHList.Count];
                for (int i = 0; i < Obj_normDB.DSHList.Count; i++)
                {
                    _ikh_List[i] = Obj_normDB.DSHList[i];
                }
            }
            //IK_cv_List
            if (Obj_normDB.CVList.Count > 0)
            {
                _ikcv_List = new int[Obj_normDB.CVList.Count];
                for (int i = 0; i < Obj_normDB.CVList.Count; i++)
                {
                    _ikcv_List[i] = Obj_normDB.CVList[i];
                }
            }
            #endregion

            #region Defaults auslesen
            //////////////////////////////////////////////////////////////////////////
            //Standardwerte einlesen
            //////////////////////////////////////////////////////////////////////////
            _NormName_Default = Opti_normDB.Def_Norm;
            // The defaults are read without a check and overwrite the fields on every successful
            // load.
            _ikcv_Default = Opti_normDB.Def_Betondeckung;
            _LiveLoad_Default = Opti_normDB.Def_Verkehr1;
            _Standard_isoT = Opti_normDB.Def_Daemmschicht;
            // This overwrites any value a caller set through Ik_Namen_doppelt before loading.
            ik_Namen_doppelt = Opti_normDB.Def_Naming_alt_anzeigen;
            _Standard_isoH = Opti_normDB.Def_h;
            // Def_Beton is used as an index into the concrete list, so it must be zero-based and
            // within its range; an empty concrete list leaves the array unassigned and this line
            // then throws.
            _Standard_concrete = _concrete_List[Opti_normDB.Def_Beton];
            ////copy the physical Data in subobject
            _BPdata = new BP_data();
            // Each building-physics value is copied field by field into the fresh BP_data, so a
            // field not listed here keeps its BP_data default.
            _BPdata.Def_rF_i_A = Opti_normDB.Def_rF_i_A;
            _BPdata.Def_rF_e_A = Opti_normDB.Def_rF_e_A;
            _BPdata.Def_T_out = Opti_normDB.Def_T_out;
            _BPdata.Def_T_unbeheizt = Opti_normDB.Def_T_unbeheizt;
            _BPdata.Def_T_beheizt = Opti_normDB.Def_T_beheizt;
            _BPdata.Def_Rse_WS_B_W_1 = Opti_normDB.Def_Rse_WS_B_W_1;
            _BPdata.Def_Rsi_WS_B_W_1 = Opti_normDB.Def_Rsi_WS_B_W_1;
            _BPdata.Def_Rsi_WS_B_W_2 = Opti_normDB.Def_Rsi_WS_B_W_2;
            _BPdata.Def_Rsi_WS_B_W_3 = Opti_normDB.Def_Rsi_WS_B_W_3;
            _BPdata.Def_Rsi_WS_B_W_4 = Opti_normDB.Def_Rsi_WS_B_W_4;
            _BPdata.Def_Rsi_WS_B_B_1 = Opti_normDB.Def_Rsi_WS_B_B_1;
            _BPdata.Def_Rsi_WS_B_B_2 = Opti_normDB.Def_Rsi_WS_B_B_2;
            _BPdata.Def_Rsi_WS_B_D_1 = Opti_normDB.Def_Rsi_WS_B_D_1;
            _BPdata.Def_Rsi_WS_B_D_2 = Opti_normDB.Def_Rsi_WS_B_D_2;

            _BPdata.Def_Rse_FS_B_W_1 = Opti_normDB.Def_Rse_FS_B_W_1;
            _BPdata.Def_Rsi_FS_B_W_1 = Opti_normDB.Def_Rsi_FS_B_W_1;
            _BPdata.Def_Rsi_FS_B_W_2 = Opti_normDB.Def_Rsi_FS_B_W_2;
            _BPdata.Def_Rsi_FS_B_W_3 = Opti_normDB.Def_Rsi_FS_B_W_3;
            _BPdata.Def_Rsi_FS_B_W_4 = Opti_normDB.Def_Rsi_FS_B_W_4;
            _BPdata.Def_Rsi_FS_B_W_5 = Opti_normDB.Def_Rsi_FS_B_W_5;

            _BPdata.Def_Rse_WS_A_W_1 = Opti_normDB.Def_Rse_WS_A_W_1;
            _BPdata.Def_Rse_WS_A_W_2 = Opti_normDB.Def_Rse_WS_A_W_2; ;
            _BPdata.Def_Rsi_WS_A_W_2 = Opti_normDB.Def_Rsi_WS_A_W_2;; 
            _BPdata.Def_Rsi_WS_A_D_1 = Opti_normDB.Def_Rsi_WS_A_D_1; 
                                         
            _BPdata.Def_Rse_FS_A_W_1 = Opti_normDB.Def_Rse_FS_A_W_1; 
            _BPdata.Def_Rse_FS_A_W_2 = Opti_normDB.Def_Rse_FS_A_W_2; 
            _BPdata.Def_Rsi_FS_A_W_1 = Opti_normDB.Def_Rsi_FS_A_W_1; 

            _BPdata.Def_fRsi_GW = Opti_normDB.Def_fRsi_GW; 
            _BPdata.Def_Psi_e = Opti_normDB.Def_Psi_e; 
            _BPdata.Def_Psi_i = Opti_normDB.Def_Psi_i; 
            _BPdata.Def_Rs_Ventilation_WS = Opti_normDB.Def_Rs_Ventilation_WS; 
            _BPdata.Def_Rs_Ventilation_FS = Opti_normDB.Def_Rs_Ventilation_FS; 

            
           #endregion

        }


    }

    /// <summary>
    /// Builds the type lists for the current insulation thickness; call it again after changing
    /// InsulationThickness or Country.
    /// </summary>
    public void getTypListen()
    {

         // Uses the thickness currently stored, so set InsulationThickness first.
         makeTypListen(_isoT);

    }

    private void makeTypListen(int isoT)
    {
        // Suffix added to every type name, and the switch between the two sets of group codes.
        string xt = "";
        int i;

        // Resetting here replaces any error left by LoadNormData with the result of this read
        // alone.
        _errorID = 0;
         appPath = Application.StartupPath;
         // Country is normalized the same way as in LoadNormData, so a changed country takes
         // effect here without reloading the other data.
         _Country = _Country.ToUpperInvariant();
        NormDatei = Norm.findNormDatei(_Country, appPath);
        ///////////////////////////////////////////////////////////////////////////
        // Norm-Datenbank einlesen /////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////
        string NormSQL;
        // Uses the Jet OLE DB provider, which runs only in a 32-bit process.
        OleDbConnection objNormCon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + NormDatei + ";");
        // Reads the whole table. Each row is expected to have Tragstufe and IKTYPGRUPPE2 columns.
        NormSQL = "SELECT * FROM TSGRUPPE";
        OleDbCommand objNormCmd = new OleDbCommand(NormSQL, objNormCon);
        OleDbDataAdapter objNormDA = new OleDbDataAdapter(objNormCmd);
        System.Data.DataSet objNormDs = new System.Data.DataSet();
        DataTable dtNorm;
        try
        {
            // The connection is opened and closed around Fill, and the table is looked up by the
            // name given to Fill.
            objNormCon.Open();
            objNormDA.Fill(objNormDs, "TSGRUPPE");
            objNormCon.Close();
            dtNorm = objNormDs.Tables["TSGRUPPE"];
        }
        catch
        {
            // With no table, every type and load-level list keeps its previous contents, or stays
            // null on the first call.
            dtNorm = null;
            objNormCon.Close();
            _errorID = 1;
        }
        ///////////////////////////////////////////////////////////////////////////
        if (dtNorm != null)
        {
            // An empty table leaves all lists unchanged while errorID stays 0.
            if (dtNorm.Rows.Count > 0)
            {


        // Only exactly 120 mm selects the XT type names and group codes; any other thickness uses
        // the standard ones.
        if (isoT == 120)
        {
            // With the suffix, names come out as KXT, KXT-HV, QXT+QXT, QPXT+QPXT, DXT and so on.
            xt = "XT"; 
        }
        else
        {
            xt = "";
        }

                // The order of the Typen entries is the display order for the type selection and
                // matches the per-type lists built below.
                _Typen = new List<string>();
                // Every list is created new on each run, so earlier contents are dropped and not
                // merged.
                _K = new List<string>();
                _Typen.Add("K" + xt);
                _KF = new List<string>();
                _Typen.Add("KF" + xt);
                _K_HV = new List<string>();
                _Typen.Add("K" + xt + "-HV");
                _K_BH = new List<string>();
                _Typen.Add("K" + xt + "-BH");
                _K_WO = new List<string>();
                _Typen.Add("K" + xt + "-WO");
                _K_WU = new List<string>();
                _Typen.Add("K" + xt + "-WU");
                _Q = new List<string>();
                _Typen.Add("Q" + xt);
                _Q_Q = new List<string>();
                _Typen.Add("Q" + xt + "+Q" + xt);
                _QP = new List<string>();
                _Typen.Add("QP" + xt);
                _QP_QP = new List<string>();
                _Typen.Add("QP" + xt + "+QP" + xt);
                _QPZ = new List<string>();
                _Typen.Add("QPZ" + xt);
                _D = new List<string>();
                _Typen.Add("D" + xt);

                // Shear load options for K and D are fixed here rather than read from the
                // database.
                _K_VL = new List<string>();
                // These strings start with a letter, so they are never passed to the numeric sort
                // below.
                _K_VL.Add("V6");
                _K_VL.Add("V8");
                _K_VL.Add("V10");
                _K_VL.Add("V12");
                _D_VL = new List<string>();
                _D_VL.Add("VV6");
                _D_VL.Add("VV8");
                _D_VL.Add("VV10");

                string tr;//Tragstufe
                // Every row is checked against every group code. A row is added to at most one
                // list, because the codes differ.
                for (i = 0; i < dtNorm.Rows.Count; i++)
                {
                    // Each row adds its load level to the list for its group code; rows whose code
                    // matches no group are ignored.
                    tr = dtNorm.Rows[i]["Tragstufe"].ToString();
                    // The standard series compares rows against the plain group codes and the XT
                    // series against the codes containing XT, so one table can serve both.
                    if (xt == "")
                    {
                        // Each group skips a load level that its own list already holds.
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "K6" && _K.Contains(tr) == false)
                        { _K.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KBH6" && _K_BH.Contains(tr) == false)
                        { _K_BH.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KHV6" && _K_HV.Contains(tr) == false)
                        { _K_HV.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KWO6" && _K_WO.Contains(tr) == false)
                        { _K_WO.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KWU6" && _K_WU.Contains(tr) == false)
                        { _K_WU.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "Q6" && _Q.Contains(tr) == false)
                        { _Q.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QQ6" && _Q_Q.Contains(tr) == false)
                        { _Q_Q.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QP" && _QP.Contains(tr) == false)
                        { _QP.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QPQP" && _QP_QP.Contains(tr) == false)
                        { _QP_QP.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QPZ" && _QPZ.Contains(tr) == false)
                        { _QPZ.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "D" && _D.Contains(tr) == false)
                        { _D.Add(tr); }
                    }
                    else
                    {
                        // Same mapping as the standard branch, but with the XT group codes.
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KXT6" && _K.Contains(tr) == false)
                        { _K.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KXTBH6" && _K_BH.Contains(tr) == false)
                        { _K_BH.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KXTHV6" && _K_HV.Contains(tr) == false)
                        { _K_HV.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KXTWO6" && _K_WO.Contains(tr) == false)
                        { _K_WO.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "KXTWU6" && _K_WU.Contains(tr) == false)
                        { _K_WU.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QXT6" && _Q.Contains(tr) == false)
                        { _Q.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QXTQXT6" && _Q_Q.Contains(tr) == false)
                        { _Q_Q.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QPXT" && _QP.Contains(tr) == false)
                        { _QP.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QPXTQPXT" && _QP_QP.Contains(tr) == false)
                        { _QP_QP.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "QPZXT" && _QPZ.Contains(tr) == false)
                        { _QPZ.Add(tr); }
                        if (dtNorm.Rows[i]["IKTYPGRUPPE2"].ToString() == "DXT" && _D.Contains(tr) == false)
                        { _D.Add(tr); }
                    }


                }

                // KF load levels are fixed per series rather than read from the table.
                if (xt == "")
                {
                    // Standard series: 20, 25, 35, 47 and 65.
                    _KF.Add("20");
                    _KF.Add("25");
                    _KF.Add("35");
                    _KF.Add("47");
                    _KF.Add("65");
                }
                else
                {
                    // XT series: 25, 30, 40, 50 and 65.
                    _KF.Add("25");
                    _KF.Add("30");
                    _KF.Add("40");
                    _KF.Add("50");
                    _KF.Add("65");
                }
                // Sortieren nach zahlenwert
                _K = _K.OrderBy(int.Parse).ToList<string>();
                // Sorting by int.Parse orders by value, so "8" comes before "10". A load level
                // that is not a whole number throws a FormatException out of this method, because
                // the sorts are not inside the try.
                _KF = _KF.OrderBy(int.Parse).ToList<string>();
                _K_HV = _K_HV.OrderBy(int.Parse).ToList<string>();
                _K_BH = _K_BH.OrderBy(int.Parse).ToList<string>();
                _K_WO = _K_WO.OrderBy(int.Parse).ToList<string>();
                _K_WU = _K_WU.OrderBy(int.Parse).ToList<string>();
                _Q = _Q.OrderBy(int.Parse).ToList<string>();
                _Q_Q = _Q_Q.OrderBy(int.Parse).ToList<string>();
                _QP = _QP.OrderBy(int.Parse).ToList<string>();
                _QP_QP = _QP_QP.OrderBy(int.Parse).ToList<string>();
                _QPZ = _QPZ.OrderBy(int.Parse).ToList<string>();
                // OrderBy is stable, and the table has already been deduplicated, so each list
                // ends with unique values in rising order.
                _D = _D.OrderBy(int.Parse).ToList<string>();

            }
        }
    }
        ////////////////////////////////////
        private List<string> getSortTS(List<string> SourceList)
    {
        // tmp1 collects the digit-only keys, and tmp2 collects the original entries rebuilt in key
        // order.
        List<string> tmp1 = new List<string>();
        List<string> tmp2 = new List<string>();

        if (SourceList != null)
        {
            for (int i = 0; i < SourceList.Count; i++)
            {
                // Keeps only the digits of each entry. For example, "V10" becomes "10" and "VV6"
                // becomes "6".
                tmp1.Add(string.Join("", SourceList[i].Where(char.IsDigit)));
            }

            // Numeric sort of the keys. For example, 10, 6 and 8 become 6, 8 and 10. An entry with
            // no digit makes int.Parse throw here.
            tmp1 = tmp1.OrderBy(int.Parse).ToList<string>();
            // Entries with the same digits are all added each time that number occurs in the
            // sorted list, so two entries sharing one digit string appear twice each in the
            // result. A null source gives an empty list.
            for (int i2 = 0; i2 < tmp1.Count; i2++)
            {
                for (int i3 = 0; i3 < SourceList.Count; i3++)
                {
                    // tmp1 already holds digits only, so the second filter returns it unchanged.
                    // The match is exact string equality, so "06" and "6" count as different keys.
                    if (string.Join("", SourceList[i3].Where(char.IsDigit)) == string.Join("", tmp1[i2].Where(char.IsDigit)))
                    {
                        tmp2.Add(SourceList[i3]);
                    }
                }
            }

        }
        // For example, V10, V6 and V8 come back as V6, V8 and V10.
        return tmp2;

    }
    }

}
