/*
 * Looks up the technical data of one insulated connection product by its name and country, and
 * exposes the results through read-only properties. IK_Daten is the single entry point. A name
 * without an upper-case "A" is searched in an Access table that Norm.findNormDatei locates. A name
 * carrying an AP, A-MM, ABXT or AXT marker is resolved through AxtDaten, after LeseLambdaWerteAus
 * has filled shared lambda arrays on Find_IK. Each lookup overwrites the private fields only where
 * it finds data, so some values from an earlier call can remain. Callers set Country and IK_Name,
 * then call IK_Daten; makeDWG and get_stat_typ build a drawing name when the table holds none.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using IK.Datenbank;
using IK.Datenbank.Parameter;
using LorriNex;

namespace FindPelnotec
{
    /// <summary>
    /// Holds the result of the latest lookup. Outside code can set only Country, IK_Name and MatNr,
    /// and changing Country or IK_Name has no effect on the other properties until IK_Daten runs
    /// again.
    /// </summary>
    public class PelnotecDaten
    {

        // Read Pelnotec data from the Access database

        private int _errorID;         //0=kein Fehler 1=error with DB-file 2 oder 3=Fehler Dimensionen
        private String _Country;
        private String _IK_Name;
        private String _MatNr;
        /// <summary>
        /// _isoT picks the column of _slenderness, while _isoH and _CV pick its row. The first
        /// three are exposed as isoX, isoY and isoZ.
        /// </summary>
        private int _isoT, _isoH, _isoL, _CV;
        private String _DWG_Name;
        /// <summary>
        /// _Req decides the waermeschutz category, but only on the table path that has a kf_typ
        /// column.
        /// </summary>
        private double _lambda, _Req;
        private IK_Warmeschutzkategorie _filterWaermeschutz;
        private double _fi_stiffness, _uz_stiffness, _h_factor, _expansionjoint;
        private double _M1_CC1, _M1_CC2, _M1_CC3;
        private double _M2_CC1, _M2_CC2, _M2_CC3;
        private double _Q1_CC1, _Q1_CC2, _Q1_CC3;
        private double _Q2_CC1, _Q2_CC2, _Q2_CC3;

        private double _max_slenderness;
        private String _IK_Name_Alt, _IK_Kurztext;

        private Boolean _IK_Brandschutzklasse;
        private double _IK_DELTA_L_NVW;
        private double _lkmax_CC2, _lkmax_CC1;

        /// <summary>
        /// These hold the database path of the current table lookup. LeseLambdaWerteAus declares
        /// local variables with the same names, which hide these fields.
        /// </summary>
        private String appPath;
        private String NormDatei;
        /// <summary>
        /// Copied from AxtDaten in get_AXT_data. Column 0 holds the height, columns 1 to 8 hold
        /// Req/lambda pairs per variant, and columns 9 to 11 hold CV, isoL and isoH. The loop
        /// indexes 12 rows, so the array needs at least 12 rows and 12 columns.
        /// </summary>
        private double[,] RLeq;
        /// <summary>
        /// Either 2 or 3, the column of _slenderness read for the current insulation thickness.
        /// </summary>
        private int _slenderSpalte;

        /// <summary>
        /// Read after IK_Daten. 0 means lambda and the strength values were filled; 1 means they
        /// are zero.
        /// </summary>
        [Category("generally"), Description("ErrorID 0=no error 1=DB-file error 2=dimensions error 3=material error 4=generally error")]
        public int errorID { get { return _errorID; } }

        /// <summary>
        /// IK_Daten upper-cases this only on the table path. get_AXT_data compares it against
        /// "AT"/"at" and "CH"/"ch" only, so a mixed-case code counts as neither there.
        /// </summary>
        [Category("generally"), Description("The 2-letter country codes.")]
        public String Country { get { return _Country; } set { _Country = value; } }

        /// <summary>
        /// The input of the lookup. A match in a table with a kf_typ column replaces it with the
        /// stored IK_name, and the AXT path replaces it with the name from AxtDaten.GetNameNeu.
        /// </summary>
        [Category("product"), Description("The name of a single Pelnotec.")]
        public String IK_Name { get { return _IK_Name; } set { _IK_Name = value; } }

        /// <summary>
        /// Filled from the Strukturobjekt column on a table match. A failed lookup and the AXT path
        /// leave the previous value.
        /// </summary>
        [Category("product"), Description("Garmelix Material number.")]
        public String MatNr { get { return _MatNr; } set { _MatNr = value; } }

        /// <summary>
        /// isoX, isoY and isoZ return _isoT, _isoH and _isoL in that order.
        /// </summary>
        [Category("product"), Description("Thickness of the insulation layer (x-direction) in mm.")]
        public int isoX { get { return _isoT; } }

        [Category("product"), Description("Thickness of the insulation layer (y-direction) in mm.")]
        public int isoY { get { return _isoH; } }

        [Category("product"), Description("Thickness of the insulation layer (z-direction) in mm.")]
        public int isoZ { get { return _isoL; } }

        [Category("product"), Description("Concrete cover (Pelnotec) in mm.")]
        public int CV { get { return _CV; } }

        [Category("product"), Description("The name of a DWG drawing.")]
        public String DWG_Name { get { return _DWG_Name; } }

        [Category("product"), Description("Lambda value.")]
        public double lambda { get { return _lambda; } }

        [Category("product"), Description("Req value.")]
        public double Req { get { return _Req; } }

        /// <summary>
        /// Only the kf_typ table path sets this. The AXT path never touches it, so there it keeps
        /// whatever an earlier call left.
        /// </summary>
        [Category("product"), Description("Filter Wärmeschutzkategorie. Req<0,615 None, Req>=0,615 KatA, Req>=0,923 KatB")]
        public IK_Warmeschutzkategorie waermeschutz { get { return _filterWaermeschutz; } }

        [Category("product"), Description("Stiffness value (rotation).")]
        public double fi_stiffness { get { return _fi_stiffness; } }

        [Category("product"), Description("Stiffness value (rotation).")]
        public double uz_stiffness { get { return _uz_stiffness; } }

        [Category("product"), Description("hog factor value.")]
        public double h_factor { get { return _h_factor; } }

        [Category("product"), Description("Distance of the expansion joint.")]
        public double expansionjoint { get { return _expansionjoint; } }

        [Category("product"), Description("M1 Rd value for concrete 1.")]
        public double M1_CC1 { get { return _M1_CC1; } }

        [Category("product"), Description("M1 Rd value for concrete 2.")]
        public double M1_CC2 { get { return _M1_CC2; } }

        [Category("product"), Description("M1 Rd value for concrete 3.")]
        public double M1_CC3 { get { return _M1_CC3; } }

        [Category("product"), Description("M2 Rd value for concrete 1.")]
        public double M2_CC1 { get { return _M2_CC1; } }

        [Category("product"), Description("M2 Rd value for concrete 2.")]
        public double M2_CC2 { get { return _M2_CC2; } }

        [Category("product"), Description("M2 Rd value for concrete 3.")]
        public double M2_CC3 { get { return _M2_CC3; } }

        [Category("product"), Description("Q1 Rd value for concrete 1.")]
        public double Q1_CC1 { get { return _Q1_CC1; } }

        [Category("product"), Description("Q1 Rd value for concrete 2.")]
        public double Q1_CC2 { get { return _Q1_CC2; } }

        [Category("product"), Description("Q1 Rd value for concrete 3.")]
        public double Q1_CC3 { get { return _Q1_CC3; } }

        [Category("product"), Description("Q2 Rd value for concrete 1.")]
        public double Q2_CC1 { get { return _Q2_CC1; } }

        [Category("product"), Description("Q2 Rd value for concrete 2.")]
        public double Q2_CC2 { get { return _Q2_CC2; } }

        [Category("product"), Description("Q2 Rd value for concrete 3.")]
        public double Q2_CC3 { get { return _Q2_CC3; } }

        /// <summary>
        /// Taken from _slenderness by CV and isoH on the kf_typ table path. It is 0 when no row
        /// fits, and the other paths leave the earlier value.
        /// </summary>
        [Category("product"), Description("Maximale empfohlene Auskragung in m.")]
        public double max_slenderness { get { return _max_slenderness; } }

        [Category("product"), Description("The old name of a single Pelnotec.")]
        public String IK_Name_Alt { get { return _IK_Name_Alt; } }

        [Category("product"), Description("The shorttext of a single Pelnotec.")]
        public String IK_Kurztext { get { return string.IsNullOrEmpty(_IK_Kurztext) ? IK_Name : _IK_Kurztext; } }

        /// <summary>
        /// Set from the IKBrandschutzklasse column on the kf_typ path when that column exists, and
        /// from the "R0" marker in get_AXT_data. The other table layout leaves it unchanged.
        /// </summary>
        [Category("product"), Description("Is fire protection included?")]
        public Boolean IK_Brandschutzklasse { get { return _IK_Brandschutzklasse; } }

        [Category("product"), Description("Trittschallwert")]
        public double IK_DELTA_L_NVW { get { return _IK_DELTA_L_NVW; } }

        /// <summary>
        /// Both lkmax values become 999 when the stored value is not a double. They keep their
        /// earlier value when the column is absent.
        /// </summary>
        [Category("product"), Description("max. empf. Auskragungslänge für C25/30")]
        public double lkmax_CC2 { get { return _lkmax_CC2; } }

        [Category("product"), Description("max. empf. Auskragungslänge für C20/25")]
        public double lkmax_CC1 { get { return _lkmax_CC1; } }



        /// <summary>
        /// Each row holds CV, isoH and two maximum values. IK_Daten matches columns 0 and 1 and
        /// reads column 2 or 3; a row with zeros gives the same 0 as a missing row. Example: CV 30,
        /// isoH 220 and isoT 100 select column 3 of row 6, which is 2.40.
        /// </summary>
        Double[,] _slenderness = {
            {30,160,	1.81,	1.65},//0
            {30,170,	1.95,	1.78},//1
            {30,180,	2.10,	1.90},//2
            {30,190,	2.25,	2.03},//3
            {30,200,	2.39,	2.15},//4
            {30,210,	2.54,	2.28},//5
            {30,220,	2.68,	2.40},//6
            {30,230,	2.83,	2.53},//7
            {30,240,	2.98,	2.65},//8
            {30,250,	3.12,	2.78},//9
            {35,160,	1.74,	1.65},//10
            {35,170,	1.88,	1.78},//11
            {35,180,	2.03,	1.90},//12
            {35,190,	2.17,	2.03},//13
            {35,200,	2.32,	2.15},//14
            {35,210,	2.46,	2.28},//15
            {35,220,	2.61,	2.40},//16
            {35,230,	2.76,	2.53},//17
            {35,240,	2.90,	2.65},//18
            {35,250,	3.05,	2.78},//19
            {50,160,	0,  0},//20
            {50,170,	0,  0},//21
            {50,180,	1.81,	1.70},//22
            {50,190,	1.95,	1.80},//23
            {50,200,	2.10,	1.90},//24
            {50,210,	2.25,	2.00},//25
            {50,220,	2.39,	2.10},//26
            {50,230,	2.54,	2.20},//27
            {50,240,	2.68,	2.30},//28
            {50,250,	2.83,	2.40},//29
        };


        /// <summary>
        /// Runs a full lookup at once, so creating an instance already reads the country database.
        /// The default name contains no "A", so it takes the table path.
        /// </summary>
        public PelnotecDaten() 
        {
            _Country = "DE";
            _IK_Name = "KXT25-CV35-V6-H200";
            IK_Daten();
        }

        /// <summary>
        /// The two branches below are exclusive, because every AXT marker contains an upper-case
        /// "A". The tests are case-sensitive. A name that contains "A" but none of the markers
        /// changes no field at all, errorID included.
        /// </summary>
        public void IK_Daten()
        {
            if (!_IK_Name.Contains("A"))
            {
                String suchName = "";
                // errorID is reset here only on the table path; the AXT path resets it separately.
                _errorID = 0;

                //reading normDB filename
                appPath = Application.StartupPath;
                // Upper-casing is stored back into _Country before the file lookup, so Country
                // reads upper-case after this path.
                _Country = _Country.ToUpperInvariant();
                NormDatei = Norm.findNormDatei(_Country, appPath);

                //Verbindung zur Access-Datenbank
                OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + NormDatei + ";");

                //SQL-Befehl definieren und ausführen
                String SQLString;
                SQLString = "SELECT * FROM Pelnotec";
                OleDbCommand cmd = new OleDbCommand(SQLString, conn);

                // DataAdapter für Abfrage erstellen
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);

                //Datenbank lesen
                DataSet ds = new DataSet();
                DataTable dt;

                // If opening or filling fails, dt becomes null, no row is read, lambda stays 0,
                // and the check after the loops reports errorID 1.
                try
                {
                    conn.Open();
                    adapter.Fill(ds, "Pelnotec");

                    conn.Close();

                    dt = ds.Tables["Pelnotec"];
                }
                catch
                {
                    dt = null;
                    conn.Close();
                }

                // auswertung für Deutschland

                _lambda = 0;
                // lambda, Req and the category start from zero for every lookup. The other fields
                // are not reset here, so a missed lookup keeps their earlier values.
                _Req = 0;
                _filterWaermeschutz = IK_Warmeschutzkategorie.None;

                if (dt != null)
                {

                    // The kf_typ column only tells the two table layouts apart; its values are not
                    // read.
                    if (dt.Columns.Contains("kf_typ"))
                    {
                        // The loop does not stop at a match. Every matching row overwrites the
                        // fields, so the last matching row wins.
                        for (int x = 0; x < dt.Rows.Count; x++)
                        {
                            // suchName is rebuilt from _IK_Name on every row. Because a match
                            // replaces _IK_Name with the row's IK_name, rows after a match are
                            // compared against that stored name.
                            suchName = _IK_Name.ToUpper();

                            // The comparison ignores case on IK_name, or on IK_name_alt where that
                            // column exists. Example: an input of "kxt25-cv35-v6-h200" matches a
                            // stored "KXT25-CV35-V6-H200".
                            if (dt.Rows[x]["IK_name"].ToString().ToUpper() == suchName || (dt.Rows[x].Table.Columns.Contains("IK_name_alt") && dt.Rows[x]["IK_name_alt"].ToString().ToUpper() == suchName))
                            {

                                _MatNr = dt.Rows[x]["Strukturobjekt"].ToString();

                                _isoT = Convert.ToInt16(dt.Rows[x]["iso_t"]);
                                _isoH = Convert.ToInt16(dt.Rows[x]["iso_h"]);
                                _isoL = Convert.ToInt16(dt.Rows[x]["iso_l"]);
                                _CV = Convert.ToInt16(dt.Rows[x]["cv"]);

                                // Column 3 is used for isoT from 81 to 120 and column 2 for any
                                // other isoT, as in Find_IK.
                                _slenderSpalte = 2;
                                if (_isoT <= 120)
                                    _slenderSpalte = 3;
                                if (_isoT <= 80)
                                    _slenderSpalte = 2;
                                // The table values are compared with a 0.001 tolerance against the
                                // integer dimensions, and no match leaves 0.0. Example: CV 35 and
                                // isoH 200 hit row 14, so isoT 80 gives 2.32, isoT 100 gives 2.15
                                // and isoT 140 gives 2.32 again.
                                _max_slenderness = 0.0;
                                for (int i = 0; i < _slenderness.GetLength(0); i++)
                                {
                                    if (Math.Abs(_CV - _slenderness[i, 0]) < 0.001 && Math.Abs(_isoH - _slenderness[i, 1]) < 0.001)
                                        _max_slenderness = _slenderness[i, _slenderSpalte];
                                }

                                // The is-check accepts only a boxed double. DBNull, or a value of
                                // any other type, becomes 0, and a lambda of 0 later sets errorID
                                // to 1.
                                _lambda = dt.Rows[x]["lambda_0"] is double ? Convert.ToDouble(dt.Rows[x]["lambda_0"]) : 0;

                                // Without an r_eq column, Req keeps the 0 set before the loop, so
                                // the category stays None.
                                if (dt.Rows[x].Table.Columns.Contains("r_eq"))
                                    _Req = dt.Rows[x]["r_eq"] is double ? Convert.ToDouble(dt.Rows[x]["r_eq"]) : 0;
                                // The second test overrides the first. Example: Req 0.7 gives
                                // KatA, Req 0.95 gives KatB, and Req 0.5 leaves None.
                                if (_Req >= 0.615)
                                    _filterWaermeschutz = IK_Warmeschutzkategorie.KatA;
                                if (_Req >= 0.923)
                                    _filterWaermeschutz = IK_Warmeschutzkategorie.KatB;

                                _fi_stiffness = dt.Rows[x]["fi_stiffness"] is double ? Convert.ToDouble(dt.Rows[x]["fi_stiffness"]) : 0;
                                _uz_stiffness = dt.Rows[x]["uz_stiffness"] is double ? Convert.ToDouble(dt.Rows[x]["uz_stiffness"]) : 0;
                                _h_factor = dt.Rows[x]["h_factor"] is double ? Convert.ToDouble(dt.Rows[x]["h_factor"]) : 0;
                                _expansionjoint = dt.Rows[x]["fix_dist"] is double ? Convert.ToDouble(dt.Rows[x]["fix_dist"]) : 0;

                                _M1_CC1 = dt.Rows[x]["M1_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["M1_CC1"]) : 0;
                                _M1_CC2 = dt.Rows[x]["M1_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["M1_CC2"]) : 0;
                                _M1_CC3 = dt.Rows[x]["M1_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["M1_CC3"]) : 0;
                                _M2_CC1 = dt.Rows[x]["M2_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["M2_CC1"]) : 0;
                                _M2_CC2 = dt.Rows[x]["M2_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["M2_CC2"]) : 0;
                                _M2_CC3 = dt.Rows[x]["M2_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["M2_CC3"]) : 0;
                                _Q1_CC1 = dt.Rows[x]["Q1_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["Q1_CC1"]) : 0;
                                _Q1_CC2 = dt.Rows[x]["Q1_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["Q1_CC2"]) : 0;
                                _Q1_CC3 = dt.Rows[x]["Q1_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["Q1_CC3"]) : 0;
                                _Q2_CC1 = dt.Rows[x]["Q2_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["Q2_CC1"]) : 0;
                                _Q2_CC2 = dt.Rows[x]["Q2_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["Q2_CC2"]) : 0;
                                _Q2_CC3 = dt.Rows[x]["Q2_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["Q2_CC3"]) : 0;
                                // Any text containing "R0" counts as no fire protection. Every
                                // other text counts as protected, including an empty cell, because
                                // DBNull.ToString() returns an empty string. The inner else pairs
                                // with the inner if.
                                if (dt.Rows[x].Table.Columns.Contains("IKBrandschutzklasse"))
                                    if (!dt.Rows[x]["IKBrandschutzklasse"].ToString().Contains("R0")) _IK_Brandschutzklasse = true;
                                    else _IK_Brandschutzklasse = false;
                                if (dt.Rows[x].Table.Columns.Contains("IK_name_alt"))
                                    _IK_Name_Alt = dt.Rows[x]["IK_name_alt"].ToString();
                                // Replaces the input with the stored name, so a match found
                                // through the old name leaves IK_Name holding the current one.
                                _IK_Name = dt.Rows[x]["IK_name"].ToString();
                                // Without a Kurztext column, the short text is the stored name.
                                // This text also feeds makeDWG below.
                                if (dt.Rows[x].Table.Columns.Contains("Kurztext"))
                                    _IK_Kurztext = dt.Rows[x]["Kurztext"].ToString();
                                else _IK_Kurztext = dt.Rows[x]["IK_name"].ToString();
                                if (dt.Rows[x].Table.Columns.Contains("Strukturobjekt"))
                                {
                                    _MatNr = dt.Rows[x]["Strukturobjekt"].ToString();
                                }

                                if (dt.Rows[x].Table.Columns.Contains("dwg_symbol"))
                                {
                                    _DWG_Name = dt.Rows[x]["dwg_symbol"].ToString();
                                }
                                // An empty stored symbol, or a missing column on a first call,
                                // falls back to a name built from the short text.
                                if (string.IsNullOrEmpty(_DWG_Name))
                                {
                                    // makeDWG returns an empty string when it cannot read a type
                                    // or a height part from the short text, so _DWG_Name can stay
                                    // empty.
                                    _DWG_Name = makeDWG(_IK_Kurztext);
                                }

                                // A value that is not a double gives 0. A missing column keeps the
                                // earlier value.
                                if (dt.Rows[x].Table.Columns.Contains("IK_DELTA_L_NVW"))
                                {
                                    _IK_DELTA_L_NVW = dt.Rows[x]["IK_DELTA_L_NVW"] is double ? Convert.ToDouble(dt.Rows[x]["IK_DELTA_L_NVW"]) : 0;
                                }

                                if (dt.Rows[x].Table.Columns.Contains("lkmax_CC2"))
                                {
                                    // Unlike the other numeric columns, a value here that is not a
                                    // double becomes 999 rather than 0.
                                    _lkmax_CC2 = dt.Rows[x]["lkmax_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["lkmax_CC2"]) : 999;
                                }
                                if (dt.Rows[x].Table.Columns.Contains("lkmax_CC1"))
                                {
                                    _lkmax_CC1 = dt.Rows[x]["lkmax_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["lkmax_CC1"]) : 999;
                                }
                            }
                        }// for
                    }//IT
                    else
                    {
                        // This second table layout reads fewer columns. It strips fire suffixes
                        // before comparing, checks the dimensions as Int16, and picks lambda by
                        // fire rating. It does not set Req, slenderness, the fire flag, lkmax or
                        // IK_DELTA_L_NVW, and it does not replace IK_Name.
                        for (int x = 0; x < dt.Rows.Count; x++)
                        {
                            suchName = _IK_Name.ToUpper();
                            // Example: "K-CV35-H200-R90" is compared as "K-CV35-H200", so a fire
                            // variant finds the row of its base product.
                            suchName = suchName.Replace("-F90", "").Replace("-F120", "").Replace("-R90", "").Replace("-R120", "");
                            if (dt.Rows[x]["IK_name"].ToString().ToUpper() == suchName || (dt.Rows[x].Table.Columns.Contains("IK_name_alt") && dt.Rows[x]["IK_name_alt"].ToString().ToUpper() == suchName))
                            {
                                _MatNr = dt.Rows[x]["Strukturobjekt"].ToString();

                                // Only values stored as 16-bit integers are taken. Any other type
                                // sets the dimension to 0.
                                _isoT = dt.Rows[x]["iso_t"] is Int16 ? Convert.ToInt16(dt.Rows[x]["iso_t"]) : 0;
                                _isoH = dt.Rows[x]["iso_h"] is Int16 ? Convert.ToInt16(dt.Rows[x]["iso_h"]) : 0;
                                _isoL = dt.Rows[x]["iso_l"] is Int16 ? Convert.ToInt16(dt.Rows[x]["iso_l"]) : 0;
                                _CV = dt.Rows[x]["cv"] is Int16 ? Convert.ToInt16(dt.Rows[x]["cv"]) : 0;

                                _lambda = dt.Rows[x]["lambda_0"] is double ? Convert.ToDouble(dt.Rows[x]["lambda_0"]) : 0;

                                // _IK_Name still carries the fire suffix here. Example:
                                // "K-CV35-H200-R90" on a row whose fire_r is 90 takes lambda_1
                                // instead of lambda_0.
                                if (Convert.ToDouble(dt.Rows[x]["fire_r"]) > 0)
                                {
                                    if (_IK_Name.ToUpper().Contains("-F") || _IK_Name.ToUpper().Contains("-R"))
                                    {
                                        _lambda = dt.Rows[x]["lambda_1"] is double ? Convert.ToDouble(dt.Rows[x]["lambda_1"]) : 0;
                                    }
                                }

                                _fi_stiffness = dt.Rows[x]["fi_stiffness"] is double ? Convert.ToDouble(dt.Rows[x]["fi_stiffness"]) : 0;
                                _uz_stiffness = dt.Rows[x]["uz_stiffness"] is double ? Convert.ToDouble(dt.Rows[x]["uz_stiffness"]) : 0;
                                _h_factor = dt.Rows[x]["h_factor"] is double ? Convert.ToDouble(dt.Rows[x]["h_factor"]) : 0;
                                _expansionjoint = dt.Rows[x]["fix_dist"] is double ? Convert.ToDouble(dt.Rows[x]["fix_dist"]) : 0;

                                _M1_CC1 = dt.Rows[x]["M1_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["M1_CC1"]) : 0;
                                _M1_CC2 = dt.Rows[x]["M1_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["M1_CC2"]) : 0;
                                _M1_CC3 = dt.Rows[x]["M1_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["M1_CC3"]) : 0;
                                _M2_CC1 = dt.Rows[x]["M2_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["M2_CC1"]) : 0;
                                _M2_CC2 = dt.Rows[x]["M2_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["M2_CC2"]) : 0;
                                _M2_CC3 = dt.Rows[x]["M2_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["M2_CC3"]) : 0;
                                _Q1_CC1 = dt.Rows[x]["Q1_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["Q1_CC1"]) : 0;
                                _Q1_CC2 = dt.Rows[x]["Q1_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["Q1_CC2"]) : 0;
                                _Q1_CC3 = dt.Rows[x]["Q1_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["Q1_CC3"]) : 0;
                                _Q2_CC1 = dt.Rows[x]["Q2_CC1"] is double ? Convert.ToDouble(dt.Rows[x]["Q2_CC1"]) : 0;
                                _Q2_CC2 = dt.Rows[x]["Q2_CC2"] is double ? Convert.ToDouble(dt.Rows[x]["Q2_CC2"]) : 0;
                                _Q2_CC3 = dt.Rows[x]["Q2_CC3"] is double ? Convert.ToDouble(dt.Rows[x]["Q2_CC3"]) : 0;
                                if (dt.Rows[x].Table.Columns.Contains("IK_name_alt"))
                                    _IK_Name_Alt = dt.Rows[x]["IK_name_alt"].ToString();
                                if (dt.Rows[x].Table.Columns.Contains("Kurztext"))
                                    _IK_Kurztext = dt.Rows[x]["Kurztext"].ToString();
                                else _IK_Kurztext = dt.Rows[x]["IK_name"].ToString();
                                if (dt.Rows[x].Table.Columns.Contains("dwg_symbol"))
                                {
                                    _DWG_Name = dt.Rows[x]["dwg_symbol"].ToString();
                                }
                                if (string.IsNullOrEmpty(_DWG_Name))
                                {
                                    _DWG_Name = makeDWG(_IK_Kurztext);
                                }
                            }
                        }// for
                    }//else

                }// IT not null

                //error exeption

                if (_lambda <= 0)
                {
                    // When no positive lambda resulted (no matching row, an unreadable file or an
                    // empty value), errorID becomes 1 and every stiffness and strength value is
                    // zeroed. Names, dimensions and MatNr keep what they held.
                    _errorID = 1;
                    _lambda = 0;
                    _fi_stiffness = 0;
                    _uz_stiffness = 0;
                    _h_factor = 0;
                    _expansionjoint = 0;
                    _M1_CC1 = 0;
                    _M1_CC2 = 0;
                    _M1_CC3 = 0;
                    _M2_CC1 = 0;
                    _M2_CC2 = 0;
                    _M2_CC3 = 0;
                    _Q1_CC1 = 0;
                    _Q1_CC2 = 0;
                    _Q1_CC3 = 0;
                    _Q2_CC1 = 0;
                    _Q2_CC2 = 0;
                    _Q2_CC3 = 0;
                }
                // End Pelnotec-SQL-DATA
            }// if (!_IK_Name.Contains("A"))

            //auswertung für österreich, schweiz und Axt

            if (_IK_Name.Contains(" AP") || _IK_Name.Contains(" A-MM") || _IK_Name.Contains("ABXT") || _IK_Name.Contains("AXT"))
            {
                // " AP" and " A-MM" need a leading space to count. LeseLambdaWerteAus refills the
                // shared Find_IK arrays on every call; then the values are zeroed and get_AXT_data
                // sets them from its own table.
                _lambda = 0;
                LeseLambdaWerteAus();

                // The zeroing matters because get_AXT_data sets only lambda, Req, dimensions,
                // names, the drawing and errorID. A height it cannot find must not leave strength
                // values from an earlier product.
                _errorID = 0;
                _lambda = 0;
                _fi_stiffness = 0;
                _uz_stiffness = 0;
                _h_factor = 0;
                _expansionjoint = 0;
                _M1_CC1 = 0;
                _M1_CC2 = 0;
                _M1_CC3 = 0;
                _M2_CC1 = 0;
                _M2_CC2 = 0;
                _M2_CC3 = 0;
                _Q1_CC1 = 0;
                _Q1_CC2 = 0;
                _Q1_CC3 = 0;
                _Q2_CC1 = 0;
                _Q2_CC2 = 0;
                _Q2_CC3 = 0;

                get_AXT_data(_IK_Name);
            }// AXT

        }

        /// <summary>
        /// Reads two fixed files in the start directory whatever the country, and writes lambda_0
        /// of each matching row into static arrays on Find_IK. The index comes from
        /// GetIndexAbhängigB, so each array needs 12 entries. Rows with an unknown height are
        /// skipped, and a file that cannot be read leaves its arrays as they were.
        /// </summary>
        private void LeseLambdaWerteAus()
        {
            String appPath = Application.StartupPath;
            String NormDatei = appPath + "\\IK_EC2_at.sikdb";
            //Verbindung zur Access-Datenbank
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + NormDatei + ";");

            //SQL-Befehl definieren und ausführen
            String SQLString;
            SQLString = "SELECT * FROM Pelnotec";
            OleDbCommand cmd = new OleDbCommand(SQLString, conn);

            // DataAdapter für Abfrage erstellen
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);

            //Material-Datenbank lesen
            DataSet ds = new DataSet();

            DataTable dt;

            // On failure dt becomes null, and the loop condition below then reads no row.
            try
            {
                conn.Open();
                adapter.Fill(ds, "Pelnotec");

                conn.Close();

                dt = ds.Tables["Pelnotec"];
            }
            catch
            {
                dt = null;
                conn.Close();
            }

            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                // REI120 rows go into the R120 array and all other AP/ABXT rows into the R0 array.
                // A lambda_0 that is not a double is written as 0.
                if (((dt.Rows[i]["IK_name"].ToString().Contains("Typ AP") || dt.Rows[i]["IK_name"].ToString().Contains("ABXT")) && dt.Rows[i]["IK_name"].ToString().Contains("REI120")))
                {
                    double lambda_HC = dt.Rows[i]["lambda_0"] is double ? Convert.ToDouble(dt.Rows[i]["lambda_0"]) : 0;
                    // The three characters after the first "H" are read as the height. Example:
                    // "...H180..." gives 180 and array index 4. If there is no H, IndexOf returns
                    // -1 and the digits are taken from the start of the name; int.Parse throws
                    // when those three characters are not digits.
                    int start_index_hc = dt.Rows[i]["IK_name"].ToString().IndexOf("H");
                    int hchefkante = int.Parse((dt.Rows[i]["IK_name"].ToString().Substring(start_index_hc + 1, 3)));
                    if (GetIndexAbhängigB(hchefkante) != -1)
                        Find_IK.lambdaABXTR120[GetIndexAbhängigB(hchefkante)] = lambda_HC;
                }
                else if (((dt.Rows[i]["IK_name"].ToString().Contains("Typ AP") || dt.Rows[i]["IK_name"].ToString().Contains("ABXT")) && !dt.Rows[i]["IK_name"].ToString().Contains("REI120")))
                {
                    double lambda_HC = dt.Rows[i]["lambda_0"] is double ? Convert.ToDouble(dt.Rows[i]["lambda_0"]) : 0;
                    // The height is parsed in the same way as in the REI120 case above.
                    int start_index_hc = dt.Rows[i]["IK_name"].ToString().IndexOf("H");
                    int hchefkante = int.Parse((dt.Rows[i]["IK_name"].ToString().Substring(start_index_hc + 1, 3)));
                    if (GetIndexAbhängigB(hchefkante) != -1)
                        Find_IK.lambdaABXTR0[GetIndexAbhängigB(hchefkante)] = lambda_HC;
                }
            }

            // The second file supplies the AXT1 and AXT2 (A-MM1, A-MM2) rows. It uses the same
            // read pattern, and a failure again yields a null table.
            String appPath2 = Application.StartupPath;
            String NormDatei2 = appPath2 + "\\IK_EC2_02_de.sikdb";

            //Verbindung zur Access-Datenbank
            OleDbConnection conn2 = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + NormDatei2 + ";");

            //SQL-Befehl definieren und ausführen
            String SQLString2;
            SQLString2 = "SELECT * FROM Pelnotec";
            OleDbCommand cmd2 = new OleDbCommand(SQLString2, conn2);

            // DataAdapter für Abfrage erstellen
            OleDbDataAdapter adapter2 = new OleDbDataAdapter(cmd2);

            //Material-Datenbank lesen
            DataSet ds2 = new DataSet();

            DataTable dt2;

            try
            {
                conn2.Open();
                adapter2.Fill(ds2, "Pelnotec");

                conn2.Close();

                dt2 = ds2.Tables["Pelnotec"];
            }
            catch
            {
                dt2 = null;
                conn2.Close();
            }


            int start_index_hc2;
            int hchefkante2;
            for (int i = 0; dt2 != null && i < dt2.Rows.Count; i++)
            {
                // Four cases: variant 1 or 2, each with or without REI120. Here the height follows
                // the first "B". Example: "AXT2-B190-REI120" has "B" at position 5, so it reads
                // "190" and stores into lambdaAXT2R120[5]. Without a "B", IndexOf gives -1 and the
                // digits are read from the start of the name.
                if (((dt2.Rows[i]["IK_name"].ToString().Contains("Typ A-MM1") || dt2.Rows[i]["IK_name"].ToString().Contains("AXT1")) && dt2.Rows[i]["IK_name"].ToString().Contains("REI120")))
                {
                    double lambda_HC = dt2.Rows[i]["lambda_0"] is double ? Convert.ToDouble(dt2.Rows[i]["lambda_0"]) : 0;
                    start_index_hc2 = dt2.Rows[i]["IK_name"].ToString().IndexOf("B");
                    hchefkante2 = int.Parse((dt2.Rows[i]["IK_name"].ToString().Substring(start_index_hc2 + 1, 3)));
                    if (GetIndexAbhängigB(hchefkante2) != -1)
                        Find_IK.lambdaAXT1R120[GetIndexAbhängigB(hchefkante2)] = lambda_HC;
                }
                else if (((dt2.Rows[i]["IK_name"].ToString().Contains("Typ A-MM2") || dt2.Rows[i]["IK_name"].ToString().Contains("AXT2")) && dt2.Rows[i]["IK_name"].ToString().Contains("REI120")))
                {
                    double lambda_HC = dt2.Rows[i]["lambda_0"] is double ? Convert.ToDouble(dt2.Rows[i]["lambda_0"]) : 0;
                    start_index_hc2 = dt2.Rows[i]["IK_name"].ToString().IndexOf("B");
                    hchefkante2 = int.Parse((dt2.Rows[i]["IK_name"].ToString().Substring(start_index_hc2 + 1, 3)));
                    if (GetIndexAbhängigB(hchefkante2) != -1)
                        Find_IK.lambdaAXT2R120[GetIndexAbhängigB(hchefkante2)] = lambda_HC;
                }
                else if (((dt2.Rows[i]["IK_name"].ToString().Contains("Typ A-MM1") || dt2.Rows[i]["IK_name"].ToString().Contains("AXT1")) && !dt2.Rows[i]["IK_name"].ToString().Contains("REI120")))
                {
                    double lambda_HC = dt2.Rows[i]["lambda_0"] is double ? Convert.ToDouble(dt2.Rows[i]["lambda_0"]) : 0;
                    start_index_hc2 = dt2.Rows[i]["IK_name"].ToString().IndexOf("B");
                    hchefkante2 = int.Parse((dt2.Rows[i]["IK_name"].ToString().Substring(start_index_hc2 + 1, 3)));
                    if (GetIndexAbhängigB(hchefkante2) != -1)
                        Find_IK.lambdaAXT1R0[GetIndexAbhängigB(hchefkante2)] = lambda_HC;
                }
                else if (((dt2.Rows[i]["IK_name"].ToString().Contains("Typ A-MM2") || dt2.Rows[i]["IK_name"].ToString().Contains("AXT2")) && !dt2.Rows[i]["IK_name"].ToString().Contains("REI120")))
                {
                    double lambda_HC = dt2.Rows[i]["lambda_0"] is double ? Convert.ToDouble(dt2.Rows[i]["lambda_0"]) : 0;
                    start_index_hc2 = dt2.Rows[i]["IK_name"].ToString().IndexOf("B");
                    hchefkante2 = int.Parse((dt2.Rows[i]["IK_name"].ToString().Substring(start_index_hc2 + 1, 3)));
                    if (GetIndexAbhängigB(hchefkante2) != -1)
                        Find_IK.lambdaAXT2R0[GetIndexAbhängigB(hchefkante2)] = lambda_HC;
                }
            }
            return;
        }


        /// <summary>
        /// Maps the height steps 150, 160, 170, 175, 180 … 250 to 0 … 11. Because 175 sits at index
        /// 3, 180 gives 4 and 250 gives 11. Any other value gives -1, which the callers skip.
        /// </summary>
        private int GetIndexAbhängigB(int b)
        {
            int x = -1;
            if (b == 150)
                x = 0;
            else if (b == 160)
                x = 1;
            else if (b == 170)
                x = 2;
            else if (b == 175)
                x = 3;
            else if (b == 180)
                x = 4;
            else if (b == 190)
                x = 5;
            else if (b == 200)
                x = 6;
            else if (b == 210)
                x = 7;
            else if (b == 220)
                x = 8;
            else if (b == 230)
                x = 9;
            else if (b == 240)
                x = 10;
            else if (b == 250)
                x = 11;
            return x;

        }


        /// <summary>
        /// Reads variant, fire class and height from the name. It then takes Req, lambda and
        /// dimensions from the RLeq row with that height, and asks a second AxtDaten for the
        /// drawing and product names. The first AxtDaten gets only Country; the second also gets
        /// AxtName before GetAxtData runs.
        /// </summary>
        void get_AXT_data(String AXT_string)
        {
            Boolean axt_1;
            Boolean F0;
            int h = 0;
            // The prefix is "AB" only for the exact codes "AT", "at", "CH" and "ch". Any name
            // containing XT1 or MM1 resets it to "A".
            String AB = "A";
            if (_Country == "AT" || _Country == "at") AB = "AB";
            if (_Country == "CH" || _Country == "ch") AB = "AB";

            if (AXT_string.Contains("XT1") || AXT_string.Contains("MM1")) AB = "A";

            // Example: "AXT1-B180-R0" in DE keeps AB as "A" and contains "AXT1", so it is variant
            // 1. Every other name counts as variant 2.
            if (AXT_string.Contains(AB + "XT1") || AXT_string.Contains("MM1"))
                axt_1 = true;
            else
                axt_1 = false;

            // "R0" anywhere in the name marks the no-fire class. "REI120" does not contain "R0",
            // so it counts as fire-protected.
            if (AXT_string.Contains("R0"))
            {
                F0 = true;
                _IK_Brandschutzklasse = false;
            }
            else
            {
                F0 = false;
                _IK_Brandschutzklasse = true;
            }

            // The steps are tested in rising order and the first one found wins. Example: a name
            // containing both "160" and "200" gives 160. When no step is found, h stays 0.
            for (int i = 150; i <= 250; i = i + 10)
            {
                if (AXT_string.Contains(i.ToString()))
                {
                    h = i;
                    break;
                }
            }

            //ABXT
            if (AXT_string.Contains("175"))
            {
                // 175 is not a step of the loop above, so it is tested separately and wins over
                // any height found there.
                h = 175;
            }

            AxtDaten _daten;
            _daten = new AxtDaten();
            _daten.Country = _Country;
            _daten.GetAxtData();
            // RLeq comes from an AxtDaten that received only the country before GetAxtData.
            RLeq = _daten.RLeq;

            // These start at 0, so a height missing from RLeq leads to errorID 1 below.
            _Req = 0;
            _lambda = 0;

            // The row whose column 0 equals h supplies the values. The columns are 1/2 for variant
            // 1 with R0, 3/4 for variant 2 with R0, 5/6 for variant 1 fire-protected and 7/8 for
            // variant 2 fire-protected. isoT becomes the height itself. Without a matching row,
            // the dimensions keep their earlier values.
            for (int i = 0; i < 12; i++)
            {
                if (h == (int)RLeq[i, 0])
                {
                    if (axt_1 && F0)
                    {
                        _Req = RLeq[i, 1];
                        _lambda = RLeq[i, 2];
                    }

                    if (!axt_1 && F0)
                    {
                        _Req = RLeq[i, 3];
                        _lambda = RLeq[i, 4];
                    }

                    if (axt_1 && !F0)
                    {
                        _Req = RLeq[i, 5];
                        _lambda = RLeq[i, 6];
                    }

                    if (!axt_1 && !F0)
                    {
                        _Req = RLeq[i, 7];
                        _lambda = RLeq[i, 8];
                    }

                    _CV = (int)RLeq[i, 9];
                    _isoL = (int)RLeq[i, 10];
                    _isoH = (int)RLeq[i, 11];


                    _isoT = (int)RLeq[i, 0];
                }
            }

            _daten = new AxtDaten();
            _daten.Country = _Country;

            String AxtIKname = AXT_string;

            // Outside AT and CH, AB is always "A" here, and the name is rebuilt in a fixed form.
            // Example: "Typ A-MM2 H200 REI120" becomes "AXT2-B200-REI120". For AT and CH the input
            // string is used as it is.
            if (_Country != "CH" && _Country != "ch" && _Country != "AT" && _Country != "at")
            {
                if (axt_1)
                {
                    AxtIKname = AB + "XT1-B" + h.ToString();
                }
                else //axt2
                {
                    AxtIKname = AB + "XT2-B" + h.ToString();
                }

                if (AXT_string.Contains("R0"))
                {
                    AxtIKname += "-R0";
                }

                if (AXT_string.Contains("REI120"))
                {
                    AxtIKname += "-REI120";
                }


            }
            _daten.AxtName = AxtIKname;

            _daten.GetAxtData();
            // DwgName is read after the second GetAxtData, which ran with AxtName set.
            _DWG_Name = _daten.DwgName;
            // The 0.00001 tolerance treats tiny Req or lambda values as missing. CV and isoL must
            // also be nonzero for errorID 0.
            if (Math.Abs(_Req) > 0.00001 && Math.Abs(_lambda) > 0.00001 && _CV != 0 && _isoL != 0)
            {
                _errorID = 0;
            }
            else
            {
                _errorID = 1;
            }

            // Both names are derived from AxtIKname. The fire class passed is F0 for "R0" and F_NO
            // otherwise, and the type is XT1 or XT2 by variant.
            _IK_Name_Alt = _daten.GetNameAlt(AxtIKname, _Country);
            _IK_Name = _daten.GetNameNeu(AxtIKname, _Country, AXT_string.Contains("R0") ? (int)F_Klasse.F0 : (int)F_Klasse.F_NO, axt_1 ? (int)AXT_Typ.XT1 : (int)AXT_Typ.XT2);
            // Only an empty AxtNameAlt switches to AxtNameNeu. A null AxtNameAlt is kept, and the
            // IK_Kurztext getter then falls back to IK_Name.
            _IK_Kurztext = _daten.AxtNameAlt == "" ? _daten.AxtNameNeu : _daten.AxtNameAlt;
        }

        //IsNumeric Funktion übernommen
        private static Boolean IsNumeric(Object Expression)
        {
            // Variable to collect the Return value of the TryParse method.
            Boolean isNum;

            // Define variable to collect out parameter of the TryParse method. If the conversion fails, the out parameter is zero.
            Double retNum;

            // The TryParse method converts a string in a specified style and culture-specific format to its double-precision floating point number equivalent.
            // The TryParse method does not generate an exception if the conversion fails. If the conversion passes, True is returned. If it does not, False is returned.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            // Convert.ToString of a null object gives an empty string, which TryParse rejects, so
            // null returns false. Parsing always uses invariant number formatting.
            return isNum;
        }



        /// <summary>
        /// The tests run in a fixed order, and each match overwrites the result, so the last
        /// matching test decides. The result is -1 only when none matches. Example:
        /// "KXT25-CV35-V6-H200" matches only "K" and gives K; "QPXT20+QPXT20-H200" ends at QP_QP.
        /// </summary>
        public Int32 get_stat_typ(String Pelnotec_Name)
        {
            Int32 output = -1;

            if (Pelnotec_Name.Contains("K")) output = (int)IKTypen.K;
            if (Pelnotec_Name.Contains("KF")) output = (int)IKTypen.KF;
            if (Pelnotec_Name.Contains("K") && Pelnotec_Name.Contains("-HV")) output = (int)IKTypen.K_HV;
            if (Pelnotec_Name.Contains("K") && Pelnotec_Name.Contains("-BH")) output = (int)IKTypen.K_BH;
            if (Pelnotec_Name.Contains("K") && Pelnotec_Name.Contains("-WO")) output = (int)IKTypen.K_WO;
            if (Pelnotec_Name.Contains("K") && Pelnotec_Name.Contains("-WU")) output = (int)IKTypen.K_WU;

            if (Pelnotec_Name.Contains("Q")) output = (int)IKTypen.Q;
            if (Pelnotec_Name.Contains("Q") && Pelnotec_Name.Contains("+")) output = (int)IKTypen.Q_Q;
            if (Pelnotec_Name.Contains("QP")) output = (int)IKTypen.QP;
            if (Pelnotec_Name.Contains("QP") && Pelnotec_Name.Contains("+")) output = (int)IKTypen.QP_QP;
            if (Pelnotec_Name.Contains("QPZ")) output = (int)IKTypen.QPZ;

            // A name with both "D" and "VV" becomes D, even when earlier tests had matched a K or
            // Q type.
            if (Pelnotec_Name.Contains("D") && Pelnotec_Name.Contains("VV")) output = (int)IKTypen.D;

            // The EXT tests come last, so the side marker -L, -R or -S overrides any earlier
            // result. When more than one is present, -S wins.
            if (Pelnotec_Name.Contains("EXT") && Pelnotec_Name.Contains("-L")) output = (int)IKTypen.EXT_L;
            if (Pelnotec_Name.Contains("EXT") && Pelnotec_Name.Contains("-R")) output = (int)IKTypen.EXT_R;
            if (Pelnotec_Name.Contains("EXT") && Pelnotec_Name.Contains("-S")) output = (int)IKTypen.EXT_S;


            return output;
        }

        /// <summary>
        /// Builds a drawing file name from the type, an "XT" marker, the height part "-Hnnn", and a
        /// range or HV/BH/WO/WU suffix. Example: "KXT25-CV35-V6-H200" gives "KXT-H200.DWG". It
        /// returns an empty string when get_stat_typ finds no type or no height part is found.
        /// </summary>
        public String makeDWG(String Pelnotec_Name)
        {
            String output = "";

            String hw = "";
            String hk = "";
            String hp = "";
            String br = "";
            int hs = -1;

            int typ = -1;
            // The load level stands in the type part before the first "-", e.g. "QXT30".
            String ts = Pelnotec_Name.Split('-')[0];

            typ = get_stat_typ(Pelnotec_Name);

            // An unknown type gives an empty name. The braces that follow form a plain block.
            if (typ < 0) return "";
            {
                hp = "";
                // "XT" anywhere in the name marks the XT family. Only for Q does the family change
                // the load ranges.
                if (Pelnotec_Name.Contains("XT"))
                {
                    hp = "XT";

                    if (typ == (int)IKTypen.Q)
                    {
                        // Plain substring tests on the type part: it can match both range groups,
                        // and the later one wins.
                        if (ts.Contains("10") || ts.Contains("20") || ts.Contains("30") || ts.Contains("40")) br = "[10-40]";
                        if (ts.Contains("60") || ts.Contains("70") || ts.Contains("80") || ts.Contains("90")) br = "[60-90]";
                    }
                }
                else
                {

                    // Example: the type part "Q100" contains "10", which first sets "[10-50]", and
                    // also "100", which then sets "[70-110]".
                    if (typ == (int)IKTypen.Q)
                    {
                        if (ts.Contains("10") || ts.Contains("20") || ts.Contains("30") || ts.Contains("40") || ts.Contains("50")) br = "[10-50]";
                        if (ts.Contains("70") || ts.Contains("80") || ts.Contains("90") || ts.Contains("100") || ts.Contains("110")) br = "[70-110]";
                    }
                }

                hs = -1;

                // HV/BH-Typen & Korrosionsschutz/Wandoffset
                if (Pelnotec_Name.Contains("-HV")) hs = Pelnotec_Name.IndexOf("HV");
                if (Pelnotec_Name.Contains("-BH")) hs = Pelnotec_Name.IndexOf("BH");

                if (hs > 0)
                {
                    // Long and short forms map to the same suffix. Example: "-HV100-" and "-HV10-"
                    // both give "-HV10". The trailing dash means the part cannot end the name.
                    if (Pelnotec_Name.Contains("-HV50-") || Pelnotec_Name.Contains("-HV5-")) hk = "-HV5";
                    if (Pelnotec_Name.Contains("-HV100-") || Pelnotec_Name.Contains("-HV10-")) hk = "-HV10";
                    if (Pelnotec_Name.Contains("-HV150-") || Pelnotec_Name.Contains("-HV15-")) hk = "-HV15";
                    if (Pelnotec_Name.Contains("-HV200-") || Pelnotec_Name.Contains("-HV20-")) hk = "-HV20";
                    if (Pelnotec_Name.Contains("-HV250-") || Pelnotec_Name.Contains("-HV25-")) hk = "-HV25";

                    if (Pelnotec_Name.Contains("-BH50-") || Pelnotec_Name.Contains("-BH5-")) hk = "-BH5";
                    if (Pelnotec_Name.Contains("-BH100-") || Pelnotec_Name.Contains("-BH10-")) hk = "-BH10";
                    if (Pelnotec_Name.Contains("-BH150-") || Pelnotec_Name.Contains("-BH15-")) hk = "-BH15";
                    if (Pelnotec_Name.Contains("-BH200-") || Pelnotec_Name.Contains("-BH20-")) hk = "-BH20";
                    if (Pelnotec_Name.Contains("-BH250-") || Pelnotec_Name.Contains("-BH25-")) hk = "-BH25";
                }

                // WO and WU replace any HV or BH suffix chosen above.
                if (Pelnotec_Name.Contains("-WO-")) hk = "-WO";
                if (Pelnotec_Name.Contains("-WU-")) hk = "-WU";

                // The last matching test in the list sets the position. Five characters are taken
                // from there and a lower-case h is raised. Example: "...-h180-..." gives "-H180".
                // A part at position 0 counts as not found and returns an empty string. Fewer than
                // five characters after the position make Substring throw.
                hs = -1;
                if (Pelnotec_Name.Contains("-H1")) hs = Pelnotec_Name.IndexOf("-H1");
                if (Pelnotec_Name.Contains("-H2")) hs = Pelnotec_Name.IndexOf("-H2");
                if (Pelnotec_Name.Contains("-H3")) hs = Pelnotec_Name.IndexOf("-H3");
                if (Pelnotec_Name.Contains("-h1")) hs = Pelnotec_Name.IndexOf("-h1");
                if (Pelnotec_Name.Contains("-h2")) hs = Pelnotec_Name.IndexOf("-h2");
                if (Pelnotec_Name.Contains("-h3")) hs = Pelnotec_Name.IndexOf("-h3");

                if (hs > 0)
                {
                    hw = Pelnotec_Name.Substring(hs, 5).Replace("h", "H");
                }
                else { return ""; }

                //////////////////////////////////

                switch (typ)
                {
                    // Example: "KXT-H200" becomes "KXT-VV-H200" when the name contains "-VV-".
                    // Without XT, "K-H200" becomes "K-VV-H200".
                    case (int)IKTypen.K: output = "K" + hp + hw;
                        if (Pelnotec_Name.Contains("-VV-"))
                        {
                            if(Pelnotec_Name.Contains("KXT"))
                            {
                                output = output.Replace("KXT-", "KXT-VV-");
                            }
                            else
                            {
                                output = output.Replace("K-", "K-VV-");
                            }
                        }
                        break;

                    case (int)IKTypen.KF: output = "KF" + hp + hw;
                        if (Pelnotec_Name.Contains("-VV-"))
                        {
                            if (Pelnotec_Name.Contains("KFXT"))
                            {
                                output = output.Replace("KFXT-", "KFXT-VV-");
                            }
                            else
                            {
                                output = output.Replace("KF-", "KF-VV-");
                            }
                        }
                        break;

                    // The suffix sits between family and height. Example: "KXT50-HV100-CV35-H200"
                    // gives "KXT-HV10-H200".
                    case (int)IKTypen.K_HV: output = "K" + hp + hk + hw;
                        break;

                    case (int)IKTypen.K_BH: output = "K" + hp + hk + hw;
                        break;

                    case (int)IKTypen.K_WO: output = "K" + hp + hk + hw;
                        break;

                    case (int)IKTypen.K_WU: output = "K" + hp + hk + hw;
                        break;

                    // The load range follows the height. Example: "QXT30-H180" gives
                    // "QXT-H180[10-40]".
                    case (int)IKTypen.Q: output = "Q" + hp + hw + br;
                        break;

                    // The doubled types repeat the family marker after the plus. Example:
                    // "QXT+QXT-H200".
                    case (int)IKTypen.Q_Q: output = "Q" + hp + "+Q" + hp + hw;
                        break;

                    case (int)IKTypen.QP: output = "QP" + hp + hw;
                        break;

                    case (int)IKTypen.QP_QP: output = "QP" + hp + "+QP" + hp + hw;
                        break;

                    case (int)IKTypen.QPZ: output = "QPZ" + hp + hw;
                        break;

                    case (int)IKTypen.D: output = "D" + hp + hw;
                        break;
                    // The three EXT types share the prefix "E", so the side marker does not appear
                    // in the drawing name.
                    case (int)IKTypen.EXT_L: output = "E" + hp + hw;
                        break;
                    case (int)IKTypen.EXT_R: output = "E" + hp + hw;
                        break;
                    case (int)IKTypen.EXT_S: output = "E" + hp + hw;
                        break;

                    // This case serves any type value the cases above do not list, and prefixes
                    // the height part with "IK-".
                    default:
                        output = "IK-" + hw;
                        break;
                }

                // ".DWG" is appended only here. The early returns give an empty string without an
                // extension.
                return output + ".DWG";
            }
        }
    }
}
