/*
 * Loads option flags and lookup lists from a Jet (OLE DB) database file, then answers queries for
 * matching Pelnotec elements. The constructor reads the option, concrete and DATA_* tables once
 * and keeps the results in public lists. It also sets VerDB and Text_FW, which DS2IK, GetIKs and
 * get_cmd read later. For a query, GetIKs either builds fixed earthquake elements without touching
 * the database, or has get_cmd build a filtered SQL query. It then prunes the loaded rows by
 * connection geometry, turns each row into a Pelnotec through DS2IK, applies cover, load, ftw and
 * type filters, and pairs corner rows into PelnotecEck objects. The static helpers compute the
 * preliminary values that DS2IK passes to each element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriNex;
using IK.Materials;
using contract.Eingabedaten;
using System.Data.OleDb;
using System.Data;
using System.Globalization;

namespace IK.Datenbank
{
    /// <summary>
    /// Each instance is bound to one database file. Reads happen in the constructor and again on
    /// every GetIKs or GetAll call, each time through a new connection.
    /// </summary>
    public class SearchIK : ISearchIK
    {
        /// <summary>
        /// Path of the database file. It is pasted unquoted into every connection string after
        /// "Data Source=".
        /// </summary>
        private string fileName;
        /// <summary>
        /// Version number read from the Def_NormVersion option. It stays 0 when that option is
        /// missing. A value of 10 or more changes fire handling in DS2IK, in the GetIKs row
        /// renaming and in the fire_r clause of get_cmd.
        /// </summary>
        private double VerDB;

        /// <summary>
        /// Balcony types whose Def_Balkon_* option equals "1", in the order their rows appear in
        /// the option table.
        /// </summary>
        public List<BalkTypen> BalkList { get; set; }

        /// <summary>
        /// One DBMaterial per row of the concrete table, scaled as in erstelleMatListe.
        /// </summary>
        public List<Material> BetonList { get; set; }

        /// <summary>
        /// Wert column of DATA_DSH, one entry per row in table order.
        /// </summary>
        public List<int> DSHList { get; set; }

        /// <summary>
        /// Wert column of DATA_DSD, one entry per row in table order.
        /// </summary>
        public List<int> DSDList { get; set; }

        /// <summary>
        /// Wert column of DATA_CV, one entry per row in table order.
        /// </summary>
        public List<int> CVList { get; set; }

        /// <summary>
        /// Prefix for the fire text that DS2IK builds when VerDB is below 10. It stays empty unless
        /// a Def_Feuerwiderstand row exists.
        /// </summary>
        string Text_FW = "";

        /// <summary>
        /// Erstellt eine neue SearchIK-Instanz
        /// </summary>
        /// <param name="fileName">Der Pfad zur Datenbankdatei</param>
        public SearchIK(string fileName)
        {
            // Every loader opens and closes its own connection, so construction reads the file
            // five times. None of the loaders catch, so a missing table or a failed open throws
            // out of the constructor. erstelleBalkListe runs first and is the one that sets VerDB
            // and Text_FW.
            this.fileName = fileName;
            erstelleBalkListe();
            erstelleMatListe();
            erstelleDSHListe();
            erstelleDSDListe();
            erstelleCVListe();
        }
        /// <summary>
        /// Lese Optionen aus der Optionen-Tabelle aus
        /// </summary>
        private void erstelleBalkListe()
        {
            //Erstellung Dataset
            int i;
            string cmdStr;
            // The Jet provider reads the file at fileName. Any failure to open it surfaces at Open
            // below.
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            cmdStr = "SELECT * FROM Optionen";
            OleDbCommand Cmd = new OleDbCommand(cmdStr, Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Conne.Open();
            // Fill loads every row into a DataTable named "Optionen". Rows are only read here,
            // never written back.
            Daptr.Fill(Ds, "Optionen");
            Conne.Close();

            DataTable dbTable = Ds.Tables["Optionen"];
            //Erstellung Dataset

            BalkList = new List<BalkTypen>();
            // Every row is tested against every option name. Two rows with the same Def_Balkon_*
            // name and Wert "1" therefore add that balcony type twice.
            for (i = 0; i < dbTable.Rows.Count; i++)
            {
                if (dbTable.Rows[i]["Option"].ToString() == "Def_Balkon_K")
                {
                    // Only the exact text "1" enables the type. "1.0", " 1" or an empty value
                    // leave it out.
                    if (dbTable.Rows[i]["Wert"].ToString() == "1")
                        BalkList.Add(BalkTypen.K);
                    
                }

                if (dbTable.Rows[i]["Option"].ToString() == "Def_Balkon_L")
                {
                    if (dbTable.Rows[i]["Wert"].ToString() == "1")
                        BalkList.Add(BalkTypen.L);
                  
                }
                
                if (dbTable.Rows[i]["Option"].ToString() == "Def_Balkon_IE")
                {
                   
                    if (dbTable.Rows[i]["Wert"].ToString() == "1")
                        BalkList.Add(BalkTypen.IE);                   
                }
                if (dbTable.Rows[i]["Option"].ToString() == "Def_Balkon_AE")
                {
                    
                    if (dbTable.Rows[i]["Wert"].ToString() == "1")
                        BalkList.Add(BalkTypen.AE);                       
                } 
                
                // When several Def_Feuerwiderstand rows exist, the last one in table order wins.
                if (dbTable.Rows[i]["Option"].ToString() == "Def_Feuerwiderstand")
                {
                    Text_FW = dbTable.Rows[i]["Wert"].ToString();
                }
                if (dbTable.Rows[i]["Option"].ToString() == "Def_NormVersion")
                {
                    // The invariant culture makes a value such as "10.5" parse the same under any
                    // locale. A non-numeric Wert throws FormatException, and a DBNull Wert throws
                    // InvalidCastException.
                    VerDB = Convert.ToDouble(dbTable.Rows[i]["Wert"], CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Gibt die verfuegbaren Materialien an
        /// </summary>
        private void erstelleMatListe()
        {
            //Erstellung Dataset
            int i;
            string cmdStr;
            // Same load pattern as the option reader, this time for the concrete table.
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            cmdStr = "SELECT * FROM concrete";
            OleDbCommand Cmd = new OleDbCommand(cmdStr, Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Conne.Open();
            Daptr.Fill(Ds, "concrete");
            Conne.Close();
            DataTable dbTable = Ds.Tables["concrete"];
            //Erstellung Dataset
            BetonList = new List<Material>();

            // Rows become materials in table order. A DBNull in any of the six columns makes the
            // matching Convert call throw, which aborts construction.
            for (i = 0; i < dbTable.Rows.Count; i++)
            {
                
                // ElastMod is multiplied by 1,000,000 and WeightDens by 1000 before being handed
                // to Material. A stored ElastMod of 30 becomes 30,000,000, and a WeightDens of 25
                // becomes 25,000. PoissonRat is passed through unchanged.
                BetonList.Add(new DBMaterial(dbTable.Rows[i]["Name"].ToString(),
                    Convert.ToDouble(dbTable.Rows[i]["ElastMod"]) * 1000000,
                    Convert.ToDouble(dbTable.Rows[i]["PoissonRat"]),
                    Convert.ToDouble(dbTable.Rows[i]["WeightDens"]) * 1000,
                    Convert.ToBoolean(dbTable.Rows[i]["ComboView"]),
                    Convert.ToBoolean(dbTable.Rows[i]["IK_calc"])));
            }
        }

        /// <summary>
        /// Fills DSHList from the Wert column of DATA_DSH, keeping table order and duplicates.
        /// </summary>
        private void erstelleDSHListe()
        {
            //Erstellung Dataset
            int i;
            string cmdStr;
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            cmdStr = "SELECT * FROM DATA_DSH";
            OleDbCommand Cmd = new OleDbCommand(cmdStr, Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Conne.Open();
            Daptr.Fill(Ds, "DATA_DSH");
            Conne.Close();
            DataTable dbTable = Ds.Tables["DATA_DSH"];
            //Erstellung Dataset
            DSHList = new List<int>();

            for (i = 0; i < dbTable.Rows.Count; i++)
            {
                // The value goes through Int16 before widening to int. A Wert outside −32768…32767
                // throws OverflowException, and a fractional value is rounded by Convert.
                DSHList.Add(Convert.ToInt16(dbTable.Rows[i]["Wert"]));
            }
        }

        /// <summary>
        /// Fills DSDList from DATA_DSD with the same Int16 conversion and overflow behaviour as the
        /// DSH loader.
        /// </summary>
        private void erstelleDSDListe()
        {
            //Erstellung Dataset
            int i;
            string cmdStr;
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            cmdStr = "SELECT * FROM DATA_DSD";
            OleDbCommand Cmd = new OleDbCommand(cmdStr, Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Conne.Open();
            Daptr.Fill(Ds, "DATA_DSD");
            Conne.Close();
            DataTable dbTable = Ds.Tables["DATA_DSD"];
            //Erstellung Dataset
            DSDList = new List<int>();

            for (i = 0; i < dbTable.Rows.Count; i++)
            {
                DSDList.Add(Convert.ToInt16(dbTable.Rows[i]["Wert"]));
            }
        }

        /// <summary>
        /// Fills CVList from DATA_CV with the same Int16 conversion and overflow behaviour as the
        /// other list loaders.
        /// </summary>
        private void erstelleCVListe()
        {
            
            //Erstellung Dataset
            int i;
            string cmdStr;
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            cmdStr = "SELECT * FROM DATA_CV";
            OleDbCommand Cmd = new OleDbCommand(cmdStr, Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Conne.Open();
            Daptr.Fill(Ds, "DATA_CV");
            Conne.Close();
            DataTable dbTable = Ds.Tables["DATA_CV"];
            //Erstellung Dataset
            CVList = new List<int>();

            for (i = 0; i < dbTable.Rows.Count; i++)
            {
                CVList.Add(Convert.ToInt16(dbTable.Rows[i]["Wert"]));
            }
        }

        /// <summary>
        /// Erstellt aus einer DB-Zeile eine IK-Instanz
        /// </summary>
        /// <param name="dr">Die DB-Zeile</param>
        /// <param name="beton">Der Beton als int</param>
        /// <returns>Die IK-Instanz</returns>
        private Pelnotec DS2IK(DataRow dr, int beton, bool feuerw, bool altenNamenAnzeigen)
        {
            // Turns one Pelnotec row into an element. Most numeric columns use a type test ("is
            // double" or "is short") before converting. A DBNull value, or a value stored with a
            // different numeric type, falls back to a default, mostly 0. Optional columns are read
            // only after dr.Table.Columns.Contains succeeds, so the same method works on tables
            // with and without them.
            string name;
            double fi, uz, m1, m2, q1, q2, hoehe;
            IK_DaemDicken daemmdicke;
            double l;
            CVTypen cv;
            bool feuerwiderstand;
            string fw;
            double lambda;
            double req;
            IKTypen typ;
            double disL, disR;
            int ik_stat;
            double khut;

            string iKHTE_ART = "";
            double[] HTE_DZUGSTAB = new double[3];
            string iKHTE_DZUGSTAB = "";
            int iKHTE_ANZZUGSTAB = 0;
            int iKHTE_ANZDRUCKSTAB = 0;
            int iKHTE_ANZKBUEGEL = 0;
            double HTE_CS = 0;
            // Fixed inputs to getZRd for the two bar strengths.
            const double HTE_fydk = 435;
            const double HTE_fydk_NR = 609;
            bool newKopfplatte = false;
            bool KXT100C3037 = false;
            // Maps the beton index to the value passed as fck and as fck to the helpers: 0 gives
            // 20, 1 gives 25, 2 gives 30. Any other index leaves it at 0.
            if (beton == 0) HTE_CS = 20;
            if (beton == 1) HTE_CS = 25;
            if (beton == 2) HTE_CS = 30;


            // The flag is set when Kurztext (if that column exists) or IK_name contains "-VV-".
            // getDRd receives it as vv, where it changes the spacing chosen for 8, 12, 13 and 15
            // bars.
            if ((dr.Table.Columns.Contains("Kurztext") && dr["Kurztext"].ToString().Contains("-VV-")) || dr["IK_name"].ToString().Contains("-VV-"))
            {
                newKopfplatte = true;
            }

            // && binds tighter than ||, so the test is (Kurztext exists and contains "KXT100") or
            // (IK_name contains "KXT100"), and beton must be 2 in either case. It makes getDRd use
            // the flat HTE120 rate.
            if ((dr.Table.Columns.Contains("Kurztext") && dr["Kurztext"].ToString().Contains("KXT100") || dr["IK_name"].ToString().Contains("KXT100")) && beton == 2)
            {
                KXT100C3037 = true;
            }


            // All the preliminary-design columns are read only when IKARTDRUCKSTAB is present.
            // IKARTZUGSTAB and the three count columns are then expected to exist as well.
            if (dr.Table.Columns.Contains("IKARTDRUCKSTAB"))
            {
                iKHTE_ART = dr["IKARTDRUCKSTAB"].ToString();
                iKHTE_DZUGSTAB = dr["IKARTZUGSTAB"].ToString();
                // Returns three diameters for the bar code. An unknown or empty code gives {0, 0,
                // 0}, which later makes the getZRd result 0.
                HTE_DZUGSTAB = getDZugstab(iKHTE_DZUGSTAB);

                int temp;
                // TryParse rejects empty text, so a DBNull count (ToString gives "") becomes 0, as
                // does any non-integer text.
                if (int.TryParse(dr["ANZZUGSTAB"].ToString(), out temp))
                {
                    iKHTE_ANZZUGSTAB = temp;
                }
                else
                {
                    iKHTE_ANZZUGSTAB = 0;
                }
                if (int.TryParse(dr["ANZDRUCKSTAB"].ToString(), out temp))
                {
                    iKHTE_ANZDRUCKSTAB = temp;
                }
                else
                {
                    iKHTE_ANZDRUCKSTAB = 0;
                }
                if (int.TryParse(dr["ANZKBUEGEL"].ToString(), out temp))
                {
                    iKHTE_ANZKBUEGEL = temp;
                }
                else
                {
                    iKHTE_ANZKBUEGEL = 0;
                }
            }

            List<double> schnitt;
            double[] schnittArray = null;
            string zahl = "";
            schnitt = new List<double>();
            name = dr["IK_name"].ToString();

            string nameAlt = "";
            string kurztext = "";
            bool altenNamenAnzeigenInDb = altenNamenAnzeigen;
            string strukturobjekt = "";

            // Optional text columns default to an empty string when the column is absent. A DBNull
            // value becomes an empty string through ToString.
            if (dr.Table.Columns.Contains("IK_name_alt")) nameAlt = dr["IK_name_alt"].ToString();
            if (dr.Table.Columns.Contains("Kurztext")) kurztext = dr["Kurztext"].ToString();
            if (dr.Table.Columns.Contains("IK_name_alt")) nameAlt = dr["IK_name_alt"].ToString();
            if (dr.Table.Columns.Contains("Strukturobjekt")) strukturobjekt = dr["Strukturobjekt"].ToString();

            // Stiffness values are multiplied by 1000 only when stored as double. A stored 2.5
            // becomes 2500, and DBNull gives 0.
            fi = dr["fi_stiffness"] is double ? Convert.ToDouble(dr["fi_stiffness"]) * 1000 : 0;
            uz = dr["uz_stiffness"] is double ? Convert.ToDouble(dr["uz_stiffness"]) * 1000 : 0;

            // Picks the M1/M2/Q1/Q2 column set that matches the beton index. Any index other than
            // 1 or 2 uses the CC1 columns, and each value is multiplied by 1000.
            switch (beton)
            {
                case 0: m1 = dr["M1_CC1"] is double ? Convert.ToDouble(dr["M1_CC1"]) * 1000 : 0;
                    m2 = dr["M2_CC1"] is double ? Convert.ToDouble(dr["M2_CC1"]) * 1000 : 0;
                    q1 = dr["Q1_CC1"] is double ? Convert.ToDouble(dr["Q1_CC1"]) * 1000 : 0;
                    q2 = dr["Q2_CC1"] is double ? Convert.ToDouble(dr["Q2_CC1"]) * 1000 : 0;
                    break;
                case 1: m1 = dr["M1_CC2"] is double ? Convert.ToDouble(dr["M1_CC2"]) * 1000 : 0;
                    m2 = dr["M2_CC2"] is double ? Convert.ToDouble(dr["M2_CC2"]) * 1000 : 0;
                    q1 = dr["Q1_CC2"] is double ? Convert.ToDouble(dr["Q1_CC2"]) * 1000 : 0;
                    q2 = dr["Q2_CC2"] is double ? Convert.ToDouble(dr["Q2_CC2"]) * 1000 : 0;
                    break;
                case 2: m1 = dr["M1_CC3"] is double ? Convert.ToDouble(dr["M1_CC3"]) * 1000 : 0;
                    m2 = dr["M2_CC3"] is double ? Convert.ToDouble(dr["M2_CC3"]) * 1000 : 0;
                    q1 = dr["Q1_CC3"] is double ? Convert.ToDouble(dr["Q1_CC3"]) * 1000 : 0;
                    q2 = dr["Q2_CC3"] is double ? Convert.ToDouble(dr["Q2_CC3"]) * 1000 : 0;
                    break;
                default: m1 = dr["M1_CC1"] is double ? Convert.ToDouble(dr["M1_CC1"]) * 1000 : 0;
                    m2 = dr["M2_CC1"] is double ? Convert.ToDouble(dr["M2_CC1"]) * 1000 : 0;
                    q1 = dr["Q1_CC1"] is double ? Convert.ToDouble(dr["Q1_CC1"]) * 1000 : 0;
                    q2 = dr["Q2_CC1"] is double ? Convert.ToDouble(dr["Q2_CC1"]) * 1000 : 0;
                    break;
            }

            // IK_stat_typ must be boxed as short to be read. Otherwise the stat type falls back to
            // 0, which is the same source and fallback the typ cast uses further down.
            ik_stat = dr["IK_stat_typ"] is short ? Convert.ToInt32(dr["IK_stat_typ"]) : 0;
            // Converts height from millimetres to metres, so 200 becomes 0.2. A non-short value
            // falls back to 0.16.
            hoehe = dr["iso_h"] is short ? Convert.ToDouble(dr["iso_h"]) / 1000 : 0.16;


            // Unlike the neighbouring fields, iso_t has no type check. Its number is cast straight
            // to IK_DaemDicken, and a DBNull value makes Convert.ToInt16 throw.
            daemmdicke = (IK_DaemDicken)Convert.ToInt16(dr["iso_t"]);
            // Length in metres, with 1 used when iso_l is not a short.
            l = dr["iso_l"] is short ? Convert.ToDouble(dr["iso_l"]) / 1000 : 1;

            // A cover value that is not numeric becomes CVTypen.NP, which leaves iKHTE_CV
            // at 0.
            if (IsNumeric(dr["cv"]))
                cv = (CVTypen)Convert.ToInt16(dr["cv"]);
            else
                cv = CVTypen.NP;
            // Translates the cover enum into millimetres for getZ, for example CV40 to 40. Covers
            // not listed, including NP, stay 0.
            int iKHTE_CV = 0;
            if (cv == CVTypen.CV30) iKHTE_CV = 30;
            if (cv == CVTypen.CV35) iKHTE_CV = 35;
            if (cv == CVTypen.CV40) iKHTE_CV = 40;
            if (cv == CVTypen.CV50) iKHTE_CV = 50;
            if (cv == CVTypen.CV55) iKHTE_CV = 55;
            if (cv == CVTypen.CV65) iKHTE_CV = 65;   
            
            // No fire rating is applied when fire_r is 0 or negative, or when the caller did not
            // request fire checks. Convert.ToInt16 here throws on DBNull.
            if (Convert.ToInt16(dr["fire_r"]) <= 0 || !feuerw)
            {
                feuerwiderstand = false;
                fw = "";
            }
            else
            {
                // From database version 10 on, the flag is set but no fire text is built.
                if (VerDB >= 10)
                {
                    feuerwiderstand = true;
                    fw = "";
                }
                else
                {
                    feuerwiderstand = true;
                    // For older databases the fire text is Text_FW followed by fire_r with spaces
                    // removed, so fire_r "90" gives Text_FW + "90". Every "-R0" in the name is
                    // then removed.
                    fw = Text_FW + dr["fire_r"].ToString().Replace(" ", "");
                    if (Convert.ToInt16(dr["fire_r"]) > 0) name = name.Replace("-R0", "");
                }
            }

            // lambda_0 and the optional r_eq column both default to 0 when missing or not stored
            // as double.
            lambda = dr["lambda_0"] is double ? Convert.ToDouble(dr["lambda_0"]) : 0;
            req = 0;
            if (dr.Table.Columns.Contains("r_eq"))
                req = dr["r_eq"] is double ? Convert.ToDouble(dr["r_eq"]) : 0;


            // The element type is the IK_stat_typ number cast to IKTypen, so it agrees with
            // ik_stat, including the 0 fallback.
            typ = (IKTypen)(dr["IK_stat_typ"] is short ? Convert.ToInt16(dr["IK_stat_typ"]) : 0);

            // Edge distances are converted from millimetres to metres and default to 0.
            disL = dr["dis_left"] is short ? Convert.ToDouble(dr["dis_left"]) / 1000 : 0;

            disR = dr["dis_right"] is short ? Convert.ToDouble(dr["dis_right"]) / 1000 : 0;

            // The h_factor is kept only for stat types up to 5 and for 11. All other types get 0
            // even when the column holds a value.
            if (ik_stat <= 5 || ik_stat == 11)
            {
                khut = dr["h_factor"] is double ? Convert.ToDouble(dr["h_factor"]) : 0;
            }
            else khut = 0;

            // Height offset and wall value are converted from millimetres to metres, with 0 when
            // not stored as short.
            double disH = dr["dis_h"] is short ? Convert.ToDouble(dr["dis_h"]) / 1000 : 0;

            double wallt = dr["wall"] is short ? Convert.ToDouble(dr["wall"]) / 1000 : 0;

            // cut_chain is split at each "#" into numbers. For "120#80#40" the list becomes {120,
            // 80, 40}. Without a "#", or with one character or fewer, schnittArray stays null.
            string cutChain = dr["cut_chain"].ToString();
            if (cutChain.Length > 1 && cutChain.Contains("#"))
            {
                for (int i = 0; i < cutChain.Length; i++)
                {
                    if (cutChain.Substring(i, 1) != "#")
                    {
                        zahl = zahl + cutChain.Substring(i, 1);
                    }
                    else
                    {
                        schnitt.Add(Convert.ToDouble(zahl));
                        zahl = "";
                    }
                }
                // The text after the last "#" is never followed by a separator, so it is added
                // after the loop.
                schnitt.Add(Convert.ToDouble(zahl));
                schnittArray = schnitt.ToArray();
            }
            
            // fix_dist is taken as stored, without unit scaling, and defaults to 0.
            double vFix = dr["fix_dist"] is double ? Convert.ToDouble(dr["fix_dist"]) : 0;

            double IKb, IKq, IKz;
            // Preliminary values are computed only when the preliminary-design columns exist, the
            // thickness is not T60 and the stat type is at most 5. Every other case gets 0 for all
            // three.
            if (dr.Table.Columns.Contains("IKARTDRUCKSTAB"))
            {
                if (daemmdicke != IK_DaemDicken.T60 && ik_stat <= 5)
                {
                    //Vorbemessungsformel verwenden
                    IKz = getZ(hoehe * 1000, iKHTE_ART, iKHTE_CV, Math.Max(HTE_DZUGSTAB[0], HTE_DZUGSTAB[1]));
                    // getZ receives the height in millimetres and the larger of the first two bar
                    // diameters. For 0.2 m, an HTE120 type (38), CV35 (35) and diameters 12 and
                    // 10, z = 200 − 38 − 35 − 6 = 121.
                    IKq = getZRd(iKHTE_ANZZUGSTAB, HTE_DZUGSTAB[0], HTE_fydk, HTE_DZUGSTAB[1], HTE_fydk_NR, HTE_CS);
                    // Uses the counts and diameters read above. With HTE_CS 0, meaning a beton
                    // outside 0–2, getZRd still scales by 2.3/2.7, while getDRd returns 0.
                    IKb = getDRd(HTE_CS, iKHTE_ANZDRUCKSTAB, iKHTE_ART, iKHTE_ANZKBUEGEL, newKopfplatte, KXT100C3037);
                }
                else
                {
                    IKz = 0;
                    IKq = 0;
                    IKb = 0;
                }
            }
            else
            {
                IKz = 0;
                IKq = 0;
                IKb = 0;
            }

            double qPZ = 0;

            // beton 0 reads lkmax_CC1, while 1 and 2 both read lkmax_CC2. A missing column or
            // non-numeric value gives 999, the same value the earthquake elements use.
            switch (beton)
            {
                case 0: if (dr.Table.Columns.Contains("lkmax_CC1") && IsNumeric(dr["lkmax_CC1"])) { qPZ = Convert.ToDouble(dr["lkmax_CC1"]); } else { qPZ = 999; }
                    break;
                case 1:
                case 2: if (dr.Table.Columns.Contains("lkmax_CC2") && IsNumeric(dr["lkmax_CC2"])){ qPZ = Convert.ToDouble(dr["lkmax_CC2"]); } else { qPZ = 999; }            
                    break;
                default: if (dr.Table.Columns.Contains("lkmax_CC1") && IsNumeric(dr["lkmax_CC1"])) { qPZ = Convert.ToDouble(dr["lkmax_CC1"]); } else { qPZ = 999; }
                    break;
            }
            

            double deltaL = 0;
            // deltaL stays 0 unless the IK_DELTA_L_NVW column exists and holds a numeric value.
            if (dr.Table.Columns.Contains("IK_DELTA_L_NVW") && IsNumeric(dr["IK_DELTA_L_NVW"]))
            {
                deltaL = Convert.ToDouble(dr["IK_DELTA_L_NVW"]);
            }

            // The arguments are positional, so their order must match the Pelnotec constructor
            // exactly. Swapping two doubles would compile but store them in the wrong fields.
            Pelnotec ik = new Pelnotec(name, fi, uz, m1, m2, q1, q2, hoehe, daemmdicke, l, cv, typ, fw, feuerwiderstand, lambda, disL, disR, disH, wallt, schnittArray, khut, vFix,
                IKz, IKq, IKb, nameAlt, kurztext, altenNamenAnzeigenInDb, strukturobjekt,qPZ,deltaL, req);

            return ik;
        }

        /// <summary>
        /// Builds one fixed earthquake element without reading the database. welcher selects "ES8",
        /// "ES10", "EQ1" or "EQ2", and any other value leaves the name empty and fi, uz and m1 at
        /// 0. t, h and cv are passed through to the element, and cv also decides the name suffix
        /// and the EQ moment values.
        /// </summary>
        private Pelnotec DS2IK_Erdbeben(IK_DaemDicken t, double h, double h_bp, CVTypen cv, int beton, 
            bool feuerw, string welcher, bool altenNamenAnzeigen)
        {
            string name="";

            // The cast truncates toward zero, so a height of 0.1655 becomes 165. That matches no
            // case below and leaves m1 at 0.
            int iHoehe =  (int)(h*1000);


            // Every cover not listed, including CV35 itself and NP, gets the "-CV35" suffix.
            string cvString="-CV35";           
            if(cv==CVTypen.CV30) cvString="-CV30";            
            if(cv==CVTypen.CV40) cvString="-CV40";            
            if(cv==CVTypen.CV50) cvString="-CV50";            
            if(cv==CVTypen.CV55) cvString="-CV55";            
            if(cv==CVTypen.CV65) cvString="-CV65";

            double fi = 0;
            double uz = 0;
            double m1 = 0;

            IKTypen typ = IKTypen.EQS;
            double maxLast = 0.5;
            double maxLast2 = 0.5;

            // Stiffness and moment constants are divided by this value, which multiplies them by
            // ten. For example, 15000 becomes 150000.
            double hoehver = 0.1;
            if (welcher == "ES8")
            {
                // The ES names carry the cover suffix. ES8 with CV30 at 0.2 m gives
                // "ES8-CV30-H200".
                name = welcher+cvString+"-H" + (h * 1000).ToString();

                typ = IKTypen.EQS;
                maxLast = 0.473;
                maxLast2 = 0.473;

                fi = 15000 / hoehver;
                uz = 0;
            }

            if (welcher == "ES10")
            {
                name = welcher+cvString+"-H" + (h * 1000).ToString();

                typ = IKTypen.EQS;
                maxLast = 0.592;
                maxLast2 = 0.592;

                fi = 23000 / hoehver;
                uz = 0;
            }

            // EQ1 and EQ2 are defined only for CV30 and CV35. With any other cover this block is
            // skipped and the element keeps an empty name. The EQ names omit the cover suffix.
            if (welcher == "EQ1" && (cv == CVTypen.CV30 || cv == CVTypen.CV35))
            {
                name = welcher + "-H" + (h * 1000).ToString();

                typ = IKTypen.EQZ;
                maxLast = 0.575;
                maxLast2 = 0.575;

                fi = 15400 / hoehver;
                uz = 43700 / hoehver;

                m1 = 0;
                // The moment is looked up in 10 mm steps from 160 to 250, and CV30 always gets the
                // larger value. At 200 mm with CV30, m1 = 5700 / 0.1 = 57000.
                switch (iHoehe)
                {
                    case 160: if (cv == CVTypen.CV30)
                                  m1 = 3900 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 3700 / hoehver;
                              break;
                    case 170: if (cv == CVTypen.CV30)
                                  m1 = 4400 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 4200 / hoehver;
                              break;
                    case 180: if (cv == CVTypen.CV30)
                                  m1 = 4800 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 4600 / hoehver;
                              break;
                    case 190: if (cv == CVTypen.CV30)
                                  m1 = 5200 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 5000 / hoehver;
                              break;
                    case 200: if (cv == CVTypen.CV30)
                                  m1 = 5700 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 5500 / hoehver;
                              break;
                    case 210: if (cv == CVTypen.CV30)
                                  m1 = 6100 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 5900 / hoehver;
                              break;
                    case 220: if (cv == CVTypen.CV30)
                                  m1 = 6600 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 6300 / hoehver;
                              break;
                    case 230: if (cv == CVTypen.CV30)
                                  m1 = 7000 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 6800 / hoehver;
                              break;
                    case 240: if (cv == CVTypen.CV30)
                                  m1 = 7400 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 7200 / hoehver;
                              break;
                    case 250: if (cv == CVTypen.CV30)
                                  m1 = 7900 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 7600 / hoehver;
                              break;
                    default:
                     break;
                }
                
                // Heights from 251 to 300 mm reuse the 250 mm values. Below 160, above 300, or
                // between steps, m1 stays 0.
                if (iHoehe > 250 && iHoehe <= 300)
                {
                    if (cv == CVTypen.CV30)
                        m1 = 7900 / hoehver;
                    if (cv == CVTypen.CV35)
                        m1 = 7600 / hoehver;
                }

               
            }

            // Same structure as EQ1, with higher fi, uz and maxLast values and its own moment
            // table.
            if (welcher == "EQ2" && (cv == CVTypen.CV30 || cv == CVTypen.CV35))
            {
                name = welcher + "-H" + (h * 1000).ToString();

                typ = IKTypen.EQZ;
                maxLast = 0.74;
                maxLast2 = 0.74;

                fi = 34700 / hoehver;
                uz = 83700 / hoehver;

                m1 = 0;
                switch (iHoehe)
                {
                    case 160: if (cv == CVTypen.CV30)
                                  m1 = 7500 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 7100 / hoehver;
                              break;
                    case 170: if (cv == CVTypen.CV30)
                                  m1 = 8400 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 8000 / hoehver;
                              break;
                    case 180: if (cv == CVTypen.CV30)
                                  m1 = 9200 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 8800 / hoehver;
                              break;
                    case 190: if (cv == CVTypen.CV30)
                                  m1 = 10000 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 9600 / hoehver;
                              break;
                    case 200: if (cv == CVTypen.CV30)
                                  m1 = 10900 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 10500 / hoehver;
                              break;
                    case 210: if (cv == CVTypen.CV30)
                                  m1 = 11700 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 11300 / hoehver;
                              break;
                    case 220: if (cv == CVTypen.CV30)
                                  m1 = 12600 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 12100 / hoehver;
                              break;
                    case 230: if (cv == CVTypen.CV30)
                                  m1 = 13400 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 13000 / hoehver;
                              break;
                    case 240: if (cv == CVTypen.CV30)
                                  m1 = 14200 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 13800 / hoehver;
                              break;
                    case 250: if (cv == CVTypen.CV30)
                                  m1 = 15100 / hoehver;
                            if (cv == CVTypen.CV35)
                                  m1 = 14700 / hoehver;
                              break;
                    default:
                     break;
                }
                // As for EQ1, heights from 251 to 300 mm take the 250 mm moment.
                if (iHoehe > 250 && iHoehe <= 300)
                {
                    if (cv == CVTypen.CV30)
                        m1 = 15100 / hoehver;
                    if (cv == CVTypen.CV35)
                        m1 = 14700 / hoehver;
                }
            }

            bool feuerwiderstand;
            string fw;
            double lambda = 0;
            // When fire checks are requested, names containing "ES" get "R90" and all others get
            // "R120". An empty name also gets "R120".
            if (!feuerw)
            {
                feuerwiderstand = false;
                fw = "";
            }
            else
            {
                feuerwiderstand = true;
                if (name.Contains("ES"))
                {
                    fw = "R90";
                }
                else
                {
                    fw = "R120";                    
                }
            }
            
            // Fields that a database row would supply are fixed here instead: no h_factor, no edge
            // distances, a wall of 50 and no cut chain.
            double khut = 0;

            double disL = 0;
            double disR = 0;
            double wall = 50;

            double[] schnitt=null;

            string strukturobjekt = "";

            double qpz = 999;

            double deltaL = 0;

            // The name is passed in three argument positions, and qPZ 999 matches the DS2IK
            // fallback for a missing lkmax value.
            Pelnotec ik = new PelnotecEQS(name, 0, 0, 0, m1, 0, 0, fi, uz, h, t, hoehver, cv, typ, fw, feuerwiderstand, lambda,
                maxLast, maxLast2, disL, disR, schnitt, khut, wall, 0, 0, 0,
                 name, name, altenNamenAnzeigen, strukturobjekt, 999, deltaL, qpz);

            return ik;
        }

        /// <summary>
        /// Returns every Pelnotec row sorted by stat type, cover and the CC2 load columns. A Fill
        /// error is swallowed, so the caller receives whatever table Fill produced, which may be
        /// null. A failure to open the connection is not caught and throws.
        /// </summary>
        public System.Data.DataTable GetAll()
        {
            string cmdStr;
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            cmdStr = "SELECT * FROM Pelnotec ORDER BY IK_stat_typ, cv, M1_CC2 DESC, Q2_CC2 DESC, Q1_CC2 ASC";
            OleDbCommand Cmd = new OleDbCommand(cmdStr, Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Conne.Open();
            try
            {
                Daptr.Fill(Ds, "Pelnotec");
            }
            catch (Exception)
            { }
            Conne.Close();
            return Ds.Tables["Pelnotec"];
        }

        /// <summary>
        /// Collects matching elements. When typen contains EQS or EQZ, only earthquake elements are
        /// returned. Otherwise the database is queried and every row passes through DS2IK and the
        /// filters. Loads in sg are divided by 1000 before use, and lengths in lagsit are turned
        /// into millimetres. If the database query fails, the result is an empty list rather than
        /// an exception.
        /// </summary>
        public List<Pelnotec> GetIKs(IK_DaemDicken t, double h, double h_bp, CVTypen cv, int beton, Schnittgroessen sg, IEing_LagerSituation lagsit,
            bool ftw, bool feuerw, bool vorgesetzt, bool altenNamenAnzeigen, params IKTypen[] typen)
        {
            string strCmd;
            OleDbConnection oCon;
            OleDbCommand oCmd;
            OleDbDataAdapter oAda;
            DataSet oDst;
            DataTable dbTable;
            bool dbSuccess = false;
            // This local shares its name with the isQPZ method, so the method has to be called
            // through this.
            bool isQPZ = true;

            int j;
            Pelnotec ik = null;
            Pelnotec ik2 = null;
            PelnotecEck IKEck = null;
            double r;
            bool SGKontrolle = true;
            bool ftwKontrolle = true;
            bool IKArt = true;
            double versatz = 0;

            List<Pelnotec> iks = new List<Pelnotec>();
            
            // The presence of EQS or EQZ skips the database completely. Other types requested
            // alongside them return nothing. The result order is ES8, ES10, then EQ1, EQ2.
            if (in_Liste(IKTypen.EQS, typen) || in_Liste(IKTypen.EQZ, typen))
            {

                if (in_Liste(IKTypen.EQS, typen))
                {
                    ik = DS2IK_Erdbeben(t, h, h_bp, cv, beton, feuerw, "ES8", altenNamenAnzeigen);
                    iks.Add(ik);
                    ik = DS2IK_Erdbeben(t, h, h_bp, cv, beton, feuerw, "ES10", altenNamenAnzeigen);
                    iks.Add(ik);
                }
                // EQ1 and EQ2 exist only for CV30 and CV35.
                if (in_Liste(IKTypen.EQZ, typen) && (cv == CVTypen.CV30 || cv == CVTypen.CV35))
                {
                    ik = DS2IK_Erdbeben(t, h, h_bp, cv, beton, feuerw, "EQ1", altenNamenAnzeigen);
                    iks.Add(ik);
                    ik = DS2IK_Erdbeben(t, h, h_bp, cv, beton, feuerw, "EQ2", altenNamenAnzeigen);
                    iks.Add(ik);
                }
            }
            else
            {
                //Suche ob eine max. QPZ festgelegt wurde. Wenn nicht kann nur die IK genommen werden, welche diese Feld nicht führen
                if (this.isQPZ(fileName) == false)
                {
                    // Without a Def_QPZ limit, EQT requests are turned into EQ requests in the row
                    // loop below.
                    isQPZ = false;
                }

                oCon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");


                //SQL-Abfrage
                // -> in eine eigene Funktion ausgelagert
                if (h_bp > h)
                {
                    // When h_bp exceeds h, the difference is added to the offset before conversion
                    // to millimetres and rounding. For iHoehver 0.05, h_bp 0.22 and h 0.2, versatz
                    // = 70.
                    versatz = Math.Round((lagsit.iHoehver + (h_bp - h)) * 1000,0);
                }
                else
                    versatz = lagsit.iHoehver * 1000;
                    

                // sg loads are divided by 1000 here, and get_cmd writes them into the SQL as they
                // arrive. Geometry values are multiplied by 1000, and t and cv are passed as their
                // enum numbers.
                strCmd = get_cmd((int)t, h * 1000, (int)cv, beton, (int)lagsit.AnschlGeom, lagsit.iDeckDick * 1000, lagsit.iWandDicke * 1000,
                    versatz,
                    vorgesetzt, feuerw,
                    sg.M_min / 1000, sg.V_max / 1000, sg.M_max / 1000, sg.V_min / 1000);
                oCmd = new OleDbCommand(strCmd, oCon);
                oAda = new OleDbDataAdapter(oCmd);
                oDst = new DataSet();

                oCon.Open();
                // Only Fill is guarded. A Fill error leaves dbSuccess false, and the method then
                // skips all row handling and returns an empty list. Open sits outside the try and
                // still throws.
                try
                {
                    oAda.Fill(oDst, "Pelnotec");
                    dbSuccess = true;
                }
                catch (Exception)
                {
                    dbSuccess = false;
                }
                oCon.Close();

                dbTable = oDst.Tables["Pelnotec"];
                //SQL-Abfrage

                if (dbSuccess)
                {
                    //Wenn der Anschlusstyp == IBK ist, werden die KO's und KXTO's aus der Tabelle gefiltert
                    int _i;
                    // Rows are walked from the end because Delete followed by AcceptChanges
                    // removes the row from the collection at once. A forward walk would skip the
                    // row after each deletion.
                    if (lagsit.AnschlGeom == AnschlGeometrie.IBK)
                    {
                        for (_i = dbTable.Rows.Count - 1; _i >= 0; _i--)
                        {
                            if (dbTable.Rows[_i]["IKTYPGRUPPE2"].ToString()=="KO" || dbTable.Rows[_i]["IKTYPGRUPPE2"].ToString()=="KXTO")
                            {
                                dbTable.Rows[_i].Delete();
                                dbTable.AcceptChanges();
                            }
                        }
                    }

                    //Wenn der Anschlusstyp == IRK ist, werden die KU's und KXTU's aus der Tabelle gefiltert
                    if (lagsit.AnschlGeom == AnschlGeometrie.IRK)
                    {
                        // IRK connections drop the KU and KXTU groups instead, again walking
                        // backwards.
                        for (_i = dbTable.Rows.Count - 1; _i >= 0; _i--)
                        {
                            if (dbTable.Rows[_i]["IKTYPGRUPPE2"].ToString()=="KU" || dbTable.Rows[_i]["IKTYPGRUPPE2"].ToString()=="KXTU")
                            {
                                dbTable.Rows[_i].Delete();
                                dbTable.AcceptChanges();
                            }
                        }
                    }


                    if (lagsit.AnschlGeom == AnschlGeometrie.IBK || lagsit.AnschlGeom == AnschlGeometrie.IRK)
                    {
                        // For IBK and IRK, rows whose wall value exceeds the wall thickness in
                        // millimetres are dropped. Rows with a DBNull wall are kept.
                        for (_i = dbTable.Rows.Count - 1; _i >= 0; _i--)
                        {
                            if (dbTable.Rows[_i]["wall"] != System.DBNull.Value && Convert.ToInt32(dbTable.Rows[_i]["wall"]) > lagsit.iWandDicke*1000)
                            {
                                dbTable.Rows[_i].Delete();
                                dbTable.AcceptChanges();
                            }
                        }

                        // Stat-type-0 rows survive only when IK_name contains "O-", "U-" or "UZ".
                        for (_i = dbTable.Rows.Count - 1; _i >= 0; _i--)
                        {
                            if (Convert.ToInt32(dbTable.Rows[_i]["IK_stat_typ"]) == 0)
                            {
                                if(!dbTable.Rows[_i]["IK_name"].ToString().Contains("O-") && 
                                   !dbTable.Rows[_i]["IK_name"].ToString().Contains("U-") &&
                                   !dbTable.Rows[_i]["IK_name"].ToString().Contains("UZ"))
                                {
                                    dbTable.Rows[_i].Delete();
                                    dbTable.AcceptChanges();
                                }
                            }
                        }
                    }

                    //Kragarm Schmelztafeln nehmen KO und KXTO
                    if (lagsit.AnschlGeom == AnschlGeometrie.OBK && lagsit.iHoehver > 0)
                    {
                        // An OBK connection with a positive offset removes the KO and KXTO groups
                        // as well.
                        for (_i = dbTable.Rows.Count - 1; _i >= 0; _i--)
                        {
                            if (dbTable.Rows[_i]["IKTYPGRUPPE2"].ToString() == "KO" || dbTable.Rows[_i]["IKTYPGRUPPE2"].ToString() == "KXTO")
                            {
                                dbTable.Rows[_i].Delete();
                                dbTable.AcceptChanges();
                            }
                        }
                    }


                    for (int i = 0; i < dbTable.Rows.Count; i++)
                    {

                        // This rewrite changes the elements of typen in place. A caller that
                        // passes its own array, rather than a params list, sees EQT replaced by EQ
                        // after the call.
                        if (!isQPZ && typen.Count() != 0)
                        {
                            for (j = 0; j < typen.Length; j++)
                            {
                                if (typen[j] == IKTypen.EQT)
                                    typen[j] = IKTypen.EQ;
                            }
                        }

                        // From database version 10, with ftw set, a row whose kf_typ text is
                        // longer than 4 characters takes kf_typ as its name and KF as its stat
                        // type before conversion. The change only affects the in-memory DataTable.
                        if (VerDB >= 10)
                        {
                            if (dbTable.Rows[i]["kf_typ"].ToString().Length > 4 && ftw)
                            {
                                dbTable.Rows[i]["IK_name"] = dbTable.Rows[i]["kf_typ"];
                                dbTable.Rows[i]["IK_stat_typ"] = (int)IKTypen.KF;
                            }
                        }


                        ik = DS2IK(dbTable.Rows[i], beton, feuerw, altenNamenAnzeigen);

                        // IKTypen cover values are compared by their underlying numbers. An
                        // element with a smaller cover than requested is dropped, except for the
                        // KXT, KXTL, EQ, EQL, EQT and KXTZUG types, which stay.
                        if (ik.Cv < cv)
                        {
                            if (ik.Typ != IKTypen.KXT && ik.Typ != IKTypen.KXTL && ik.Typ != IKTypen.EQ && ik.Typ != IKTypen.EQL && ik.Typ != IKTypen.EQT && ik.Typ != IKTypen.KXTZUG)
                            {
                                ik = null;
                            }
                        }

                        if (ik != null)
                        {

                            //Für die Ecken müssen eigene auch wenn sie nicht den eingestandenen CVs zugeordnet werden können zugelassen werden
                            if (ik.Typ != IKTypen.KE && ik.Typ != IKTypen.KEL)
                            {

                                SGKontrolle = true;

                                //SG-Kontrolle nur wenn Schnittgrößen frei eingegeben wurden
                                if (!(sg.M_min == 0 && sg.M_max == 0 && sg.V_max == 0 && sg.V_min == 0))
                                {
                                    //Dabei muss berücksichtigt werden, dass für IK mit der Flanke nach außen der Schnittpunkt an der Oberseite angeommen wird
                                    if ((ik.Typ == IKTypen.KB || ik.Typ == IKTypen.KF || ik.Typ == IKTypen.KO || ik.Typ == IKTypen.KBL || ik.Typ == IKTypen.KU) || 
                                        
                                        ik.Typ == IKTypen.KBR)
                                    {
                                        double hebelarm;

                                        // The lever arm subtracts the cover's enum number plus 38,
                                        // in millimetres, from the height. If that number is 35
                                        // and Heoehe is 0.2, the arm is 0.127. With V_max 20000, r
                                        // = 20 × −0.127 = −2.54. An M_min of −3000 gives −3, and
                                        // −2.54 < −3 is false, so the element passes.
                                        hebelarm = ik.Heoehe - (Convert.ToDouble(ik.Cv) + 38) / 1000;
                                        r = (sg.V_max / 1000) * -hebelarm;
                                        if (r < sg.M_min / 1000)
                                            SGKontrolle = false;

                                    }
                                    if ((ik.Typ == IKTypen.EK || ik.Typ == IKTypen.MK ) || ik.Typ ==  IKTypen.KOMEF)
                                    {
                                        // EK, MK and KOMEF are not in the group tested above, so
                                        // their check is already true here.
                                        SGKontrolle = true;
                                    }
                                    
                                } //Ende SG-Kontrolle

                                ftwKontrolle = true;
                                //Filter FTW/ohne FTW einbauen
                                if (ftw)
                                {
                                    // With ftw set, only KF, EQT, KXT, EQ, KXTL, EQL, EK, MK and
                                    // KOMEF pass. Without ftw this flag stays true and is not
                                    // used.
                                    if (ik.Typ != IKTypen.KF && ik.Typ != IKTypen.EQT && ik.Typ != IKTypen.KXT && ik.Typ != IKTypen.EQ && ik.Typ != IKTypen.KXTL &&
                                        ik.Typ != IKTypen.EQL && ik.Typ != IKTypen.EK && ik.Typ != IKTypen.MK && ik.Typ != IKTypen.KOMEF)
                                    {
                                        ftwKontrolle = false;
                                    }
                                    else
                                    {
                                        ftwKontrolle = true;
                                    }
                                }

                                IKArt = true;
                                // An empty typen array lets every type through this check.
                                if (typen.Count() != 0)
                                {
                                    if (!in_Liste(ik.Typ, typen))
                                    {
                                        IKArt = false;
                                    }
                                }
                                

                                if (SGKontrolle == true && IKArt == true)
                                {
                                    // Without ftw every type except KF is added. With ftw only the
                                    // types accepted by the ftw filter above are added. A KF with
                                    // ftw off is never added.
                                    if (ik.Typ != IKTypen.KF && ftw == false)
                                    {
                                        iks.Add(ik);
                                    }
                                    else
                                    {
                                        if(ftwKontrolle==true && ftw == true)
                                        { 
                                            //kragarme mit fi=0 notwendig bei ftw nehmen
                                            if (ik.Typ == IKTypen.EK || ik.Typ == IKTypen.MK || ik.Typ == IKTypen.KOMEF)
                                            {
                                                // EK, MK and KOMEF get every "EXT" in their name
                                                // replaced by "EFXT" when ftw is set. This renames
                                                // the element object itself.
                                                ik.Name = ik.Name.Replace("EXT", "EFXT");
                                                iks.Add(ik);
                                            }
                                            else
                                                iks.Add(ik);
                                        }
                                    }
                                    
                                }
                            }
                            else      //Ecken
                            {
                                // Corners are built from Eckcode. A "2010" row becomes a corner on
                                // its own. A "3011" or "5011" row is combined with every "3012" or
                                // "5012" row in the same table, so several partner rows yield
                                // several corners. in_Liste returns false for an empty typen
                                // array, so corners appear only when their type is requested
                                // explicitly.
                                if (ik.Typ == IKTypen.KE)
                                {
                                    if (dbTable.Rows[i]["Eckcode"].ToString() == "2010")
                                    {
                                        // The corner takes its name, old name and short text from
                                        // the row with "Eck-10-" shortened to "Eck-".
                                        IKEck = new PelnotecEck(ik, null, true, ik.Name.Replace("Eck-10-", "Eck-"), ik.NameAlt.Replace("Eck-10-", "Eck-"), ik.Kurztext.Replace("Eck-10-", "Eck-"),
                                            ik.AltenNamenAnzeigen);
                                        if (IKEck != null && in_Liste(ik.Typ, typen))
                                        {
                                            // Replace changes every "K" in the name, not just the
                                            // first one. "KXT" becomes "KFXT".
                                            if (ftw)
                                                IKEck.Name = IKEck.Name.Replace("K", "KF");

                                            iks.Add(IKEck);
                                        }
                                    }
                                    if (dbTable.Rows[i]["Eckcode"].ToString() == "3011")
                                    {
                                        for (j = 0; j < dbTable.Rows.Count; j++)
                                        {
                                            if (dbTable.Rows[j]["Eckcode"].ToString() == "3012")
                                            {
                                                // The partner row is converted again through DS2IK
                                                // for each match found.
                                                ik2 = DS2IK(dbTable.Rows[j], beton, feuerw, altenNamenAnzeigen);
                                                // Paired KE corners shorten "Eck-11-" to "Eck-" for
                                                // both the 3011 and the 5011 codes.
                                                IKEck = new PelnotecEck(ik, ik2, true, ik.Name.Replace("Eck-11-", "Eck-"), ik.NameAlt.Replace("Eck-11-", "Eck-"), ik.Kurztext.Replace("Eck-11-", "Eck-"), ik.AltenNamenAnzeigen);
                                                if (IKEck != null && in_Liste(ik.Typ, typen))
                                                {
                                                    if (ftw)
                                                        IKEck.Name = IKEck.Name.Replace("K", "KF");

                                                    iks.Add(IKEck);
                                                }
                                            }
                                        }
                                    }
                                    if (dbTable.Rows[i]["Eckcode"].ToString() == "5011")
                                    {
                                        for (j = 0; j < dbTable.Rows.Count; j++)
                                        {
                                            if (dbTable.Rows[j]["Eckcode"].ToString() == "5012")
                                            {
                                                ik2 = DS2IK(dbTable.Rows[j], beton, feuerw, altenNamenAnzeigen);
                                                IKEck = new PelnotecEck(ik, ik2, true, ik.Name.Replace("Eck-11-", "Eck-"), ik.NameAlt.Replace("Eck-11-", "Eck-"), ik.Kurztext.Replace("Eck-11-", "Eck-"), ik.AltenNamenAnzeigen);
                                                if (IKEck != null && in_Liste(ik.Typ, typen))
                                                {
                                                    if (ftw)
                                                        IKEck.Name = IKEck.Name.Replace("K", "KF");

                                                    iks.Add(IKEck);
                                                }
                                            }
                                        }
                                    }
                                }
                                // KEL corners follow the same pattern with the flag false and
                                // codes 2020, 3021/3022 and 5021/5022.
                                if (ik.Typ == IKTypen.KEL)
                                {
                                    if (dbTable.Rows[i]["Eckcode"].ToString() == "2020")
                                    {
                                        IKEck = new PelnotecEck(ik, null, false, ik.Name.Replace("Eck-20-", "Eck-"), ik.NameAlt.Replace("Eck-20-", "Eck-"), ik.Kurztext.Replace("Eck-20-", "Eck-"), ik.AltenNamenAnzeigen);
                                        if (IKEck != null && in_Liste(ik.Typ, typen))
                                        {
                                            if (ftw)
                                                IKEck.Name = IKEck.Name.Replace("K", "KF");

                                            iks.Add(IKEck);
                                        }
                                    }
                                    if (dbTable.Rows[i]["Eckcode"].ToString() == "3021")
                                    {
                                        for (j = 0; j < dbTable.Rows.Count; j++)
                                        {
                                            if (dbTable.Rows[j]["Eckcode"].ToString() == "3022")
                                            {
                                                ik2 = DS2IK(dbTable.Rows[j], beton, feuerw, altenNamenAnzeigen);
                                                IKEck = new PelnotecEck(ik, ik2, false, ik.Name.Replace("Eck-21-", "Eck-"), ik.NameAlt.Replace("Eck-21-", "Eck-"), ik.Kurztext.Replace("Eck-21-", "Eck-"), ik.AltenNamenAnzeigen);
                                                if (IKEck != null && in_Liste(ik.Typ, typen))
                                                {
                                                    if (ftw)
                                                        IKEck.Name = IKEck.Name.Replace("K", "KF");

                                                    iks.Add(IKEck);
                                                }
                                            }
                                        }
                                    }
                                    if (dbTable.Rows[i]["Eckcode"].ToString() == "5021")
                                    {
                                        for (j = 0; j < dbTable.Rows.Count; j++)
                                        {
                                            if (dbTable.Rows[j]["Eckcode"].ToString() == "5022")
                                            {
                                                ik2 = DS2IK(dbTable.Rows[j], beton, feuerw, altenNamenAnzeigen);
                                                // Both paired KEL codes shorten "Eck-21-", the same
                                                // prefix as the 3021 pairing.
                                                IKEck = new PelnotecEck(ik, ik2, false, ik.Name.Replace("Eck-21-", "Eck-"), ik.NameAlt.Replace("Eck-21-", "Eck-"), ik.Kurztext.Replace("Eck-21-", "Eck-"), ik.AltenNamenAnzeigen);
                                                if (IKEck != null && in_Liste(ik.Typ, typen))
                                                {
                                                    if (ftw)
                                                        IKEck.Name = IKEck.Name.Replace("K", "KF");

                                                    iks.Add(IKEck);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // Returns the earthquake list, the filtered database list, or an empty list when Fill
            // failed. Elements appear in query order, and corners appear where their first row
            // sits.
            return iks;
        }

        //Prüft, ob ein Schlüsselwort im Array vorhanden ist
        private bool in_Liste(IKTypen IKTyp, IKTypen[] IKListe)
        {
            // Linear scan with no early exit. It returns true if the value occurs at least once
            // and false for an empty array.
            int i;
            bool hasit = false;
            for (i = 0; i < IKListe.Length; i++)
            {
                if (IKListe[i] == IKTyp) hasit = true;
            }
            return hasit;
        }
         
        //Liest die Option Def_QPZ aus der Optionen-Tabelle
        private bool isQPZ(string fileName_db)
        {
            // Opens the option table again on every GetIKs call that does not request EQS or EQZ.
            int i;
            string strCmd;
            OleDbConnection oCon;
            OleDbCommand oCmd;
            OleDbDataAdapter oAda;
            DataSet oDst;
            DataTable dbTable;
            
            // The result stays true when no Def_QPZ row exists. Only a Wert of exactly "0" turns
            // it off, and with several Def_QPZ rows the last one wins.
            bool IsQPZ = true;     
            
            oCon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName_db + ";");
            strCmd = "SELECT * FROM Optionen";
            oCmd = new OleDbCommand(strCmd, oCon);
            oAda = new OleDbDataAdapter(oCmd);
            oDst = new DataSet();
            oCon.Open();
            oAda.Fill(oDst, "Optionen");
            oCon.Close();
            dbTable = oDst.Tables["Optionen"];
            for (i = 0; i < dbTable.Rows.Count; i++)
            {
                if (dbTable.Rows[i]["ID"] != null)
                {
                    if (dbTable.Rows[i]["Option"].ToString() == "Def_QPZ")
                    {
                        if (dbTable.Rows[i]["Wert"].ToString() != "0")
                        {
                            IsQPZ = true;

                        }
                        else
                        {
                            IsQPZ = false;
                        }
                    }
                }
            }
            return IsQPZ;            
        }


        /// <summary>
        /// Convert.ToString turns DBNull into an empty string, which fails to parse, so null fields
        /// count as non-numeric. NumberStyles.Any with invariant info also accepts forms such as
        /// "1,000" or "(5)".
        /// </summary>
        private bool IsNumeric(object Expression)
        {
            bool IsNum;
            double retNum;

            IsNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return IsNum;
        }
        #region getData_etc

        /// <summary>
        /// Returns {diameter, area, third value} for a compression bar code. Codes whose area is
        /// derived from the diameter use πd²/4, so "DSD12" gives an area of about 113.1. The HTE
        /// codes carry fixed triples, and an unknown code gives {0, 0, 0}.
        /// </summary>
        public double[] get_data_Druckstab(string ART_DRUCKSTAB)
        {
            double[] hilfvar = new double[3];
            switch (ART_DRUCKSTAB)
            {
                case "DP14":
                    hilfvar[0] = 14;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    //"DP"+d +"-"+le+"-"+qe
                    //AbZ Z-34.1-76 S 4
                    break;

                case "DSD10":
                    hilfvar[0] = 10;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    //"DSD"+d
                    //AbZ Z-14.4-490 S 5
                    break;

                case "DSD12":
                    hilfvar[0] = 12;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    //"DSD"+d
                    //AbZ Z-14.4-490 S5
                    break;

                case "DSD1210":
                    hilfvar[0] = 10;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "DSD121012":
                    hilfvar[0] = 10;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;


                    //"DSD12-"+d1+"/"+d2
                    //hti z-34.1-576 S. 51
                    break;

                case "DSD12SDLS":
                    hilfvar[0] = 12;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    //AbZ Z-34.1-576 S.50+52
                    //DSD12+SDLS(d2)
                    break;

                case "DSD14":
                    hilfvar[0] = 14;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    //AbZ Z-14.4-490 S. 5

                    break;

                case "DSD14HTE":
                    hilfvar[0] = 14;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "DSD16":
                    hilfvar[0] = 16;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    //AbZ Z-14.4-490 S. 5
                    break;

                case "DSD20":
                    hilfvar[0] = 20;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;


                    break;

                case "DSD6":
                    hilfvar[0] = 6;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "DSD8":
                    hilfvar[0] = 8;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    //"DSD"+d
                    //AbZ Z-14.4-490 S 5
                    break;

                case "DSD87":
                    hilfvar[0] = 7;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "DSD878":
                    hilfvar[0] = 7;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "DSM16":
                    hilfvar[0] = 16;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;


                    break;

                case "DSM22":
                    hilfvar[0] = 22;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "GSM16":
                    hilfvar[0] = 16;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "GSM22":
                    hilfvar[0] = 22;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;
                    break;

                case "HTE120":
                    hilfvar[0] = 38;
                    hilfvar[1] = 720;
                    hilfvar[2] = 45000;
                    //AbZ HTE120 
                    break;

                case "HTE120H20V":
                    hilfvar[0] = 33;
                    hilfvar[1] = 480;
                    hilfvar[2] = 45000;
                    break;

                case "HTE120H30V":
                    hilfvar[0] = 38;
                    hilfvar[1] = 720;
                    hilfvar[2] = 45000;
                    break;

                case "HTE60":
                    hilfvar[0] = 38;
                    hilfvar[1] = 720;
                    hilfvar[2] = 45000;
                    break;

                case "HTE80":
                    hilfvar[0] = 38;
                    hilfvar[1] = 720;
                    hilfvar[2] = 45000;
                    break;

                case "HTE80H20V":
                    hilfvar[0] = 33;
                    hilfvar[1] = 480;
                    hilfvar[2] = 45000;
                    break;

                case "HTE80H30V":
                    hilfvar[0] = 38;
                    hilfvar[1] = 720;
                    hilfvar[2] = 45000;
                    break;

                case "SDLD10":
                    hilfvar[0] = 10;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    //"DSD"+d
                    //AbZ Z-14.4-490 S 5
                    break;

                case "SDLD12":
                    hilfvar[0] = 12;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    break;

                case "SDLD14":
                    hilfvar[0] = 14;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    break;

                case "SDLD16":
                    hilfvar[0] = 16;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    break;

                case "SDLD20":
                    hilfvar[0] = 20;
                    hilfvar[1] = Math.Pow(hilfvar[0], 2) * Math.PI / 4;
                    hilfvar[2] = 160000;

                    break;

            }


            return hilfvar;
        }

        //Funktion zur Abfrage von Zugstabdaten
        static double[] getDZugstab(string ZStab)
        {
            // Maps a bar code to three diameters. DS2IK uses entries 0 and 1. An unknown or empty
            // code returns {0, 0, 0}, which turns getZRd into 0 and removes the half-diameter from
            // getZ.
            double[] hilfvar = new double[3];
            switch (ZStab)
            {
                case "1010":
                    hilfvar[0] = 10;
                    hilfvar[1] = 10;
                    hilfvar[2] = 10;
                    break;
                case "101010":
                    hilfvar[0] = 10;
                    hilfvar[1] = 10;
                    hilfvar[2] = 10;
                    break;
                case "10810":
                    hilfvar[0] = 10;
                    hilfvar[1] = 8;
                    hilfvar[2] = 10;
                    break;
                case "121012":
                case "121036":
                    hilfvar[0] = 12;
                    hilfvar[1] = 10;
                    hilfvar[2] = 12;
                    break;
                case "1212":
                    hilfvar[0] = 12;
                    hilfvar[1] = 12;
                    hilfvar[2] = 12;
                    break;
                case "121212":
                    hilfvar[0] = 12;
                    hilfvar[1] = 12;
                    hilfvar[2] = 12;
                    break;
                case "141214":
                    hilfvar[0] = 14;
                    hilfvar[1] = 12;
                    hilfvar[2] = 14;
                    break;
                case "1414":
                    hilfvar[0] = 14;
                    hilfvar[1] = 14;
                    hilfvar[2] = 14;
                    break;
                case "141414":
                    hilfvar[0] = 14;
                    hilfvar[1] = 14;
                    hilfvar[2] = 14;
                    break;
                case "161616":
                    hilfvar[0] = 16;
                    hilfvar[1] = 16;
                    hilfvar[2] = 16;
                    break;
                case "2020":
                    hilfvar[0] = 20;
                    hilfvar[1] = 20;
                    hilfvar[2] = 20;
                    break;
                case "202020":
                    hilfvar[0] = 20;
                    hilfvar[1] = 20;
                    hilfvar[2] = 20;
                    break;
                case "666":
                    hilfvar[0] = 6;
                    hilfvar[1] = 6;
                    hilfvar[2] = 6;
                    break;
                case "8658":
                    hilfvar[0] = 8;
                    hilfvar[1] = 6.5;
                    hilfvar[2] = 8;
                    break;
                case "878":
                    hilfvar[0] = 8;
                    hilfvar[1] = 7;
                    hilfvar[2] = 8;
                    break;
                case "888":
                    hilfvar[0] = 8;
                    hilfvar[1] = 8;
                    hilfvar[2] = 8;
                    break;
                case "GEBZUG8":
                    hilfvar[0] = 8;
                    hilfvar[1] = 8;
                    hilfvar[2] = 8;
                    //AbZ DSD10 Z-14.4-490 S.8+LV
                    break;
                case "GEBZUG12":
                    hilfvar[0] = 12;
                    hilfvar[1] = 12;
                    hilfvar[2] = 12;
                    //AbZ: DSD12 Z-14.4-490 S.7+LV
                    break;
                case "GEBZUG14":
                    hilfvar[0] = 14;
                    hilfvar[1] = 14;
                    hilfvar[2] = 14;
                    //AbZ: DSD12 Z-14.4-490 S.7+LV
                    break;
                case "GEWM16":
                    hilfvar[0] = 16;
                    hilfvar[1] = 16;
                    hilfvar[2] = 16;
                    break;
                case "GEWM22":
                    hilfvar[0] = 22; hilfvar[1] = 22; hilfvar[2] = 22;
                    break;
                case "H121212":
                    hilfvar[0] = 12; hilfvar[1] = 12; hilfvar[2] = 12; 
                    break;
                default:
                    hilfvar[0] = 0;
                    hilfvar[1] = 0;
                    hilfvar[2] = 0;
                    break;
            }

            return hilfvar;
        }

        //Vorbemessung von Z
        static double getZ(double h, string HTE_Typ, double cv, double d_ZStab)
        {
            // "H20V" names use 33 and every other name uses 38. For h 200, HTE120, cv 35 and d 12:
            // 200 − 38 − 35 − 6 = 121.
            double dk;
            if (HTE_Typ.Contains("H20V"))
            {
                dk = 33;
            }
            else
            {
                dk = 38;
            }
            return ((h - dk - cv) - (d_ZStab / 2));
        }

        //Vorbemessung von ZRd
        static double getZRd(int nZRd, double d_ZRd, double fyd_ZRd, double d_NR_ZRd, double fyd_NR_ZRd, double fck)
        {
            // Strengths of 0 or less fall back to 435 and 609. For 4 bars of 12 and 10 at those
            // strengths, zrd ≈ 196,789 and nr_zrd ≈ 191,323, so the result is 191.3. With fck 20,
            // zrd becomes ≈ 167,637 and the result is 167.6.
            if (fyd_ZRd <= 0) fyd_ZRd = 435;
            if (fyd_NR_ZRd <= 0) fyd_NR_ZRd = 609;
            double zrd = nZRd * d_ZRd * d_ZRd * Math.PI / 4 * fyd_ZRd;
            // The 2.3/2.7 reduction applies only to the first product and only when fck is below
            // 25.
            if (fck < 25) zrd = zrd * 2.3 / 2.7;

            double nr_zrd = nZRd * d_NR_ZRd * d_NR_ZRd * Math.PI / 4 * fyd_NR_ZRd;

            return Math.Min(zrd, nr_zrd)/1000;
        }

        //Vorbemessung von DRd
        double getDRd(double fck, int nDRd, string HTE_Typ, int SBuegel, bool vv, bool KXT100C3037)
        {
            // For HTE120 the per-bar value depends on fck and on whether there are more than 10
            // bars. Twelve bars at fck 25 give 381.6. When fck is below 20 no branch returns, and
            // the method ends at 0.
            if (HTE_Typ == "HTE120")
            {
                if (!KXT100C3037)
                {
                    if (fck >= 25 && nDRd <= 10)
                        return nDRd * 34.4;//kNm
                    if (fck >= 25 && nDRd > 10)
                        return nDRd * 31.8;//kNm
                    if (fck >= 20 && nDRd <= 10)
                        return nDRd * 34.4;//kNm
                    if (fck >= 20 && nDRd > 10)
                        return nDRd * 25.5;//kNm
                }
                else
                {
                    // The KXT100 case with beton 2 always uses 34.4 per bar, whatever the count.
                    return nDRd*34.4;
                }
            }
            if (HTE_Typ == "HTE120H20V" || HTE_Typ == "HTE120H30V")
            {
                double d_DR = 0;//mm
                double v1, v2, d, z, hton_min = 0;
                // fck from 20 gives 25, from 25 gives 30. Below 20 it stays 0, so the square-root
                // term and the result are 0.
                if (fck >= 20) hton_min = 25;
                if (fck >= 25) hton_min = 30;
                // Bar count picks the spacing. Counts not listed, such as 14, 16 or 17, and 13 or
                // 15 without vv, leave it at 0, and the method then returns 0.
                switch(nDRd)
                {
                    case 4: d_DR = 250;
                        break;
                    case 5:
                    case 6:
                    case 7: d_DR = 125;
                        break;
                    case 8:
                        if (vv == false)
                            d_DR = 125;
                        else
                            d_DR = 100;
                        break;
                    case 9:
                    case 10:
                    case 11: d_DR = 83.3;
                        break;
                    case 12:
                        if (vv == false)
                            d_DR = 83.3;
                        else
                            d_DR = 50;
                        break;
                    case 13:
                    case 15:
                        if (vv == false)
                            d_DR = 0;
                        else
                            d_DR = 50;
                        break;
                    case 18: d_DR = 50;
                        break;
                }
                if (HTE_Typ == "HTE120H20V")
                {
                    v1 = 1.7;
                    z = 33;
                    d = 38;

                    if (d_DR > 0)
                    {
                        // The spacing is capped at 2·33 + 44 = 110. For 6 bars at fck 25: 1.7 × 33
                        // × 110 × √30 / 1000 ≈ 33.8, below the 38 cap, so 33.8 × 6 ≈ 202.8.
                        d_DR = Math.Min(d_DR, 2*z+44);
                        return Math.Min(v1 * z * d_DR * Math.Sqrt(hton_min) / 1000, d)*nDRd;
                    }

                }
                else
                {
                    v1 = 1.8;
                    v2 = 2.23;
                    z = 38;
                    d = 50.1;
                    if (d_DR > 0)
                    {
                        // The cap is 2·38 + 44 = 120. For 8 bars without vv at fck 25: 1.8 × 38 ×
                        // 120 × √30 / 1000 ≈ 44.96, giving ≈ 359.6. With stirrups, 2.23 gives ≈
                        // 55.7, which is capped to 50.1, giving 400.8.
                        d_DR = Math.Min(d_DR, 2 * z + 44);
                        if (SBuegel <= 0)
                            return Math.Min(v1 * z * d_DR * Math.Sqrt(hton_min) / 1000, d) * nDRd;
                        else
                            return Math.Min(v2 * z * d_DR * Math.Sqrt(hton_min) / 1000, d) * nDRd;
                    }
                }
                 
            }

            // Any type other than the three HTE120 names gets 0.
            return 0;
        }
        #endregion
        #region SQLCommand
        /// <summary>
        /// Builds the Pelnotec query from the geometry and design loads. The loads arrive already
        /// divided by 1000. t, cv and anschluss are numeric enum values, and h, decke, wand and
        /// versatz are in millimetres.
        /// </summary>
        private string get_cmd(double t, double h, int cv, int beton, int anschluss, double decke, double wand, double versatz,
            bool vorgesetzt, bool feuerw, double Mmin, double Vmax, double Mmax, double Vmin)
        {
            string basic_cmd = "SELECT * FROM Pelnotec";
            string where_cmd = " WHERE ";
            string order_cmd = " ORDER BY IK_stat_typ ASC";
            string restrictions_d = "";
            string restrictions_h = "";
            string restrictions_extention = "";
            string restrictions_M_min = "";
            string restrictions_M_max = "";
            string restrictions_V_min = "";
            string restrictions_V_max = "";
            string restrictions_wand = "";
            string restrictions_maxuk = "";
            string restrictions_minok = "";
            string restrictions_fire_r = "";

            // Held at 0, so the first test of the wall-filter condition is true only for a
            // negative offset.
            double ik_versatzdeck = 0;
            // The wall offset starts at minus the height. Together with ik_minok it decides below
            // whether the wall-thickness filter applies. For h 200, versatz 70 and decke 180,
            // minok is -110 and -200 < -110 holds, so the filter applies.
            double ik_versatzwand = h * (-1);
            // ik_maxuk is the offset and ik_minok is the offset minus the slab thickness.
            // Connection 1 replaces maxuk with 5000, and connection 2 replaces minok with −5000.
            double ik_maxuk = versatz;
            double ik_minok = versatz - decke;
            //Fuer Endplatten
            if (anschluss == 1) { ik_maxuk = 5000; }  //Versatz fuer Endplatten
            if (anschluss == 2) { ik_minok = -5000; }//Abarbeitung für die Unterkonsolen
            
            //Dicke
            restrictions_d = "iso_t=\"" + t.ToString() + "\"";
            //Hoehe
            restrictions_h = " AND iso_h=\"" + h.ToString() + "\"";

            // Only a positive Mmax or Vmax and a negative Mmin or Vmin add a limit, using the
            // column set of the beton index. An index outside 0–2 adds no load limits. Mmax 25.5
            // gives " AND M2_CC1>=25.5", and the comma replacement keeps the decimal point under
            // comma cultures.
            switch (beton)
            {
                case 0:

                    if (Mmax > 0)
                    {
                        restrictions_M_max = " AND M2_CC1>=" + Mmax.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_M_max = ""; }

                    if (Mmin < 0)
                    {
                        restrictions_M_min = " AND M1_CC1<=" + Mmin.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_M_min = ""; }

                    if (Vmax > 0)
                    {
                        restrictions_V_max = " AND Q1_CC1>=" + Vmax.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_V_max = ""; }

                    if (Vmin < 0)
                    {
                        restrictions_V_min = " AND Q2_CC1<=" + Vmin.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_V_min = ""; }
                    break;
                case 1:
                    if (Mmax > 0)
                    {
                        restrictions_M_max = " AND M2_CC2>=" + Mmax.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_M_max = ""; }

                    if (Mmin < 0)
                    {
                        restrictions_M_min = " AND M1_CC2<=" + Mmin.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_M_min = ""; }

                    if (Vmax > 0)
                    {
                        restrictions_V_max = " AND Q1_CC2>=" + Vmax.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_V_max = ""; }

                    if (Vmin < 0)
                    {
                        restrictions_V_min = " AND Q2_CC2<=" + Vmin.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_V_min = ""; }
                    break;
                case 2:
                    if (Mmax > 0)
                    {
                        restrictions_M_max = " AND M2_CC3>=" + Mmax.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_M_max = ""; }

                    if (Mmin < 0)
                    {
                        restrictions_M_min = " AND M1_CC3<=" + Mmin.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_M_min = ""; }

                    if (Vmax > 0)
                    {
                        restrictions_V_max = " AND Q1_CC3>=" + Vmax.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_V_max = ""; }

                    if (Vmin < 0)
                    {
                        restrictions_V_min = " AND Q2_CC3<=" + Vmin.ToString().Replace(",", ".");
                    }
                    else
                    { restrictions_V_min = ""; }
                    break;
            }


            // Any connection number above 0 always applies the wall limit.
            if ((ik_versatzdeck > ik_maxuk || ik_versatzwand < ik_minok) || anschluss > 0)
            {
                // Elements set in front are limited by the full wall thickness. Otherwise the
                // thickness enum number is subtracted first: wand 240 and a t value of 80 give "
                // AND wall<=160".
                if (vorgesetzt) { restrictions_wand = " AND wall<=" + wand.ToString().Replace(",", "."); }
                else { restrictions_wand = " AND wall<=" + (wand - Convert.ToDouble(t)).ToString().Replace(",", "."); }
            }
            else
            {
                restrictions_wand = "";
            }

            // The offset minus the cover enum number. For versatz 70 and cv 35 the gap is 35.
            double interior_gap = ik_maxuk - cv;

            // The maxUKD column must be at least ik_minok. With versatz 70 and decke 180 that
            // gives " AND maxUKD>=-110".
            restrictions_maxuk = " AND maxUKD>=" + ik_minok.ToString().Replace(",", "."); ;
            
            //Wandplatten sind mit 65mm Rsd versehen -> Länge der IK würde nicht bis in die konstruktive Platte reichen

          if(cv > 65) restrictions_minok = " AND (minOKD-"+cv.ToString() + ")<=" + interior_gap.ToString().Replace(",", ".");
          // The later assignments overwrite earlier ones, so the value subtracted from minOKD is
          // the smallest of 30, 35, 40, 50, 55, 65 that is at least cv. cv 45 ends with 50, and cv
          // 60 with 65. Above 65, cv itself is used.
          if(!( cv > 65) ) restrictions_minok = " AND (minOKD-65)<=" + interior_gap.ToString().Replace(",", ".");

          if (!(cv > 55)) restrictions_minok = " AND (minOKD-55)<=" + interior_gap.ToString().Replace(",", ".");
          if (!(cv > 50)) restrictions_minok = " AND (minOKD-50)<=" + interior_gap.ToString().Replace(",", ".");
          if (!(cv > 40)) restrictions_minok = " AND (minOKD-40)<=" + interior_gap.ToString().Replace(",", ".");
          if (!(cv > 35)) restrictions_minok = " AND (minOKD-35)<=" + interior_gap.ToString().Replace(",", ".");
          if (!(cv > 30)) restrictions_minok = " AND (minOKD-30)<=" + interior_gap.ToString().Replace(",", ".");

            
            //fire_r = 0 wenn Feuerwiderstand nicht geprüft werden soll
            if (feuerw)
            {
                // Fire checks require a positive fire_r. Without them, version-10 databases are
                // restricted to fire_r below 90, and older ones get no fire clause.
                restrictions_fire_r = " AND fire_r>0";
            }
            else
            {
                restrictions_fire_r = "";
                //incl. R90
                if (VerDB >= 10)
                {
                    restrictions_fire_r = " AND fire_r<90";
                }
            }



            // The clauses are joined in a fixed order after WHERE. restrictions_extention is
            // always empty.
            basic_cmd = basic_cmd + where_cmd + restrictions_d + restrictions_h + restrictions_extention +
                restrictions_M_max + restrictions_M_min + restrictions_V_max + restrictions_V_min +
                restrictions_wand + restrictions_maxuk + restrictions_minok + restrictions_fire_r;

            //Abfrage ob unbedingt ein Mindestmoment gemaess Restriktion eintreten muss, um Veraenderung an order cmd vorzunehmen
            if (restrictions_M_max == "" && restrictions_M_min == "")
            {
                //Ohne Mmax/Mmin --> Typ0 vor Typ4,Vorrang hoher Hebelarm = hohe Schnittkraefte                                                
                if (beton == 0) order_cmd = " ORDER BY IK_stat_typ, Q2_CC1 DESC, Q1_CC1 ASC";
                // Without moment limits, the sort is by stat type, then Q2 descending and Q1
                // ascending of the chosen concrete columns.
                if (beton == 1) order_cmd = " ORDER BY IK_stat_typ, Q2_CC2 DESC, Q1_CC2 ASC";
                if (beton == 2) order_cmd = " ORDER BY IK_stat_typ, Q2_CC3 DESC, Q1_CC3 ASC";
            }
            else
            {
                //Moment: hoch --> hoher Versatz
                if (beton == 0) order_cmd = " ORDER BY IK_stat_typ, cv, M1_CC1 DESC, Q2_CC1 DESC, Q1_CC1 ASC";
                // With a moment limit, cover and M1 descending are inserted before the shear
                // columns. For a beton index outside 0–2 the default " ORDER BY IK_stat_typ ASC"
                // remains.
                if (beton == 1) order_cmd = " ORDER BY IK_stat_typ, cv, M1_CC2 DESC, Q2_CC2 DESC, Q1_CC2 ASC";
                if (beton == 2) order_cmd = " ORDER BY IK_stat_typ, cv, M1_CC3 DESC, Q2_CC3 DESC, Q1_CC3 ASC";
            }

            basic_cmd = basic_cmd + order_cmd;
            return basic_cmd;
        }
        #endregion


        /// <summary>
        /// A Material that also carries the two database flags read by erstelleMatListe.
        /// </summary>
        public class DBMaterial : Material
        {
            /// <summary>
            /// Gibt an, ob das Material in der Combobox von IK angezeigt wird
            /// </summary>
            public bool CombView { get; set; }

            /// <summary>
            /// Gibt an, ob das Material im IK-Modul verwendet wird
            /// </summary>
            public bool IKCalc { get; set; }

            /// <summary>
            /// Initialisierung der DBMaterial-Klasse
            /// </summary>
            /// <param name="name">Name des Materials</param>
            /// <param name="elastMod">E-Modul in N/mm²</param>
            /// <param name="poissonRat">Poissonzahl in [-], z.B. 0,2</param>
            /// <param name="weightDens">Wichtedichte in N/m³</param>
            public DBMaterial(string name, double elastMod, double poissonRat, double weightDens, bool combView, bool iKCalc)
                : base( name,  elastMod,  poissonRat,  weightDens)
            {
                // Both flags are stored exactly as passed. The base constructor receives the
                // remaining values unchanged.
                CombView = combView;
                IKCalc = iKCalc;
            }

        }
    }




}
