/*
 * Loads the default settings of a Jet database file into typed properties. The constructor opens
 * an OleDb connection, fills a DataSet from the Optionen table and closes the connection again. It
 * then walks the rows, finds the public property whose name equals the Option column and converts
 * the Wert text to that property's type. The properties are written only here, through reflection,
 * so an instance does not change once built. A property with no matching row keeps null, 0 or
 * false, and a later row for the same option overwrites an earlier one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Reflection;

namespace IK.Datenbank
{
    /// <summary>
    /// Reads the defaults of the norm database from its Optionen table (ID, Option, Wert). Each
    /// property carries the name of its option; options without a property are skipped.
    /// </summary>
    public class IK_Optionen
    {
        public string Def_EMail { get; private set; }
        public string Def_Norm { get; private set; }
        public bool Def_Naming_alt_anzeigen { get; private set; }
        /// <summary>
        /// Integer options need a whole number in Wert: "35" becomes 35, while "35.0" makes
        /// Convert.ChangeType throw and ends the constructor.
        /// </summary>
        public int Def_Betondeckung { get; private set; }
        /// <summary>
        /// Index into the concrete list.
        /// </summary>
        public int Def_Beton { get; private set; }
        /// <summary>
        /// Double options are parsed with the invariant culture, so Wert must use a point as the
        /// decimal separator: "1.35" gives 1.35.
        /// </summary>
        public double Def_Verkehr1 { get; private set; }
        public double Def_gammaG { get; private set; }
        public double Def_gammaQ { get; private set; }
        public double Def_Daemmschicht { get; private set; }
        public double Def_h { get; private set; }

        #region Bauphysik
        public double Def_rF_i_A { get; private set; }
        public double Def_rF_e_A { get; private set; }
        public double Def_T_out { get; private set; }
        public double Def_T_unbeheizt { get; private set; }
        public double Def_T_beheizt { get; private set; }
        public double Def_Rse_WS_B_W_1 { get; private set; }
        public double Def_Rsi_WS_B_W_1 { get; private set; }
        public double Def_Rsi_WS_B_W_2 { get; private set; }
        public double Def_Rsi_WS_B_W_3 { get; private set; }
        public double Def_Rsi_WS_B_W_4 { get; private set; }
        public double Def_Rsi_WS_B_B_1 { get; private set; }
        public double Def_Rsi_WS_B_B_2 { get; private set; }
        public double Def_Rsi_WS_B_D_1 { get; private set; }
        public double Def_Rsi_WS_B_D_2 { get; private set; }
        public double Def_Rse_FS_B_W_1 { get; private set; }
        public double Def_Rsi_FS_B_W_1 { get; private set; }
        public double Def_Rsi_FS_B_W_2 { get; private set; }
        public double Def_Rsi_FS_B_W_3 { get; private set; }
        public double Def_Rsi_FS_B_W_4 { get; private set; }
        public double Def_Rsi_FS_B_W_5 { get; private set; }
        public double Def_Rse_WS_A_W_1 { get; private set; }
        public double Def_Rse_WS_A_W_2 { get; private set; }
        public double Def_Rsi_WS_A_W_2 { get; private set; }
        public double Def_Rsi_WS_A_D_1 { get; private set; }
        public double Def_Rse_FS_A_W_1 { get; private set; }
        public double Def_Rse_FS_A_W_2 { get; private set; }
        public double Def_Rsi_FS_A_W_1 { get; private set; }
        public double Def_fRsi_GW { get; private set; }
        public double Def_Psi_e { get; private set; }
        public double Def_Psi_i { get; private set; }
        public double Def_Rs_Ventilation_WS { get; private set; }
        public double Def_Rs_Ventilation_FS { get; private set; }
        #endregion

        /// <summary>
        /// Liest die Optionen aus der Datenbankdatei; eine fehlende Datei wirft wie in SearchIK
        /// </summary>
        public IK_Optionen(string fileName)
        {
            //Erstellung Dataset
            OleDbConnection Conne = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");
            // SELECT * brings every column, but the loop below reads only Option and Wert.
            OleDbCommand Cmd = new OleDbCommand("SELECT * FROM Optionen", Conne);
            OleDbDataAdapter Daptr = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            // The connection is open only around Fill, and the rows stay in the DataSet
            // afterwards, so the loop below needs no open connection.
            Conne.Open();
            Daptr.Fill(Ds, "Optionen");
            Conne.Close();
            DataTable dbTable = Ds.Tables["Optionen"];
            //Erstellung Dataset

            foreach (DataRow row in dbTable.Rows)
            {
                // GetType() gives the runtime type, and GetProperty matches the name
                // case-sensitively among public properties, so "def_norm" finds nothing and its
                // row is skipped.
                PropertyInfo option = GetType().GetProperty(row["Option"].ToString());
                if (option == null) continue;
                // Wert is taken as text whatever its column type, and both conversions below start
                // from that text.
                string wert = row["Wert"].ToString();
                // Flags are set only by the value "1"; numbers are read with the invariant culture
                // as SearchIK reads Def_NormVersion.
                if (option.PropertyType == typeof(bool))
                    option.SetValue(this, wert == "1", null);
                else
                    option.SetValue(this, Convert.ChangeType(wert, option.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }
    }
}
