/*
 * Loads the parameters of one named product from an Access/Jet database file into an object. The
 * caller creates an instance with the empty constructor and then calls IK_Daten with the file path
 * and product name. IK_Daten queries the Pelnotec table and copies the matching row into the
 * read-only properties. If no single match is found, it fills them with placeholders instead. The
 * properties can only be set by IK_Daten, so they hold whatever the most recent call left in them.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace IK.Datenbank
{
    public class IK_Produkt
    {
        public string DXF_name { get; private set; }
        public string PDF_0 { get; private set; }
        public string PDF_1 { get; private set; }
        public double lambda_0 { get; private set; }
        public double lambda_1 { get; private set; }
        public double drehfeder { get; private set; }
        public double senkfeder { get; private set; }
        public double ueberhoehung { get; private set; }
        public double M1_CC1 { get; private set; }
        public double M1_CC2 { get; private set; }
        public double M1_CC3 { get; private set; }
        public double Q1_CC1 { get; private set; }
        public double Q1_CC2 { get; private set; }
        public double Q1_CC3 { get; private set; }
        public double M2_CC1 { get; private set; }
        public double M2_CC2 { get; private set; }
        public double M2_CC3 { get; private set; }
        public double Q2_CC1 { get; private set; }
        public double Q2_CC2 { get; private set; }
        public double Q2_CC3 { get; private set; }


        /// <summary>
        /// Leerer Konstruktor
        /// </summary>
        public IK_Produkt() { }

        /// <summary>
        /// Overwrites every property on each call, unless the query throws. In that case the
        /// exception propagates and the values from the previous call remain.
        /// </summary>
        public void IK_Daten(string fileName, string IKname)
        {
            string query = "SELECT * FROM Pelnotec WHERE IK_name = ?";

            // The file path is placed directly into the connection string for the Jet 4.0 OLE DB
            // provider.
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName + ";");

            OleDbCommand commando = new OleDbCommand(query, connection);
            // OLE DB binds "?" placeholders by position, so the parameter name here has no effect.
            // A null name is sent as an empty string, which matches only rows whose IK_name is
            // empty.
            commando.Parameters.AddWithValue("@IK_name", IKname ?? string.Empty);
            OleDbDataAdapter adapter = new OleDbDataAdapter(commando);
            DataSet dataSet = new DataSet();

            
            // The finally block closes the connection even when Open or Fill throws.
            try
            {
                connection.Open();
                adapter.Fill(dataSet, "Pelnotec");
            }
            finally
            {
                connection.Close();
            }
            
            // Fill created this table under the name "Pelnotec", so the lookup uses the same name.
            DataTable t1 = dataSet.Tables["Pelnotec"];

            // Only exactly one matching row counts as found. Zero rows and duplicate names both
            // fall through to the placeholder branch.
            if (t1.Rows.Count == 1)
            {
                // A DBNull text column converts to an empty string here, not to "-/-".
                DXF_name = t1.Rows[0]["DXF_name"].ToString();
                PDF_0 = t1.Rows[0]["PDF_name0"].ToString();
                PDF_1 = t1.Rows[0]["PDF_name1"].ToString();
                // Only a boxed double is converted. DBNull, integer, decimal or single columns all
                // give 0, so a stored single 1.5 becomes 0.
                lambda_0 = t1.Rows[0]["lambda_0"] is double ? Convert.ToDouble(t1.Rows[0]["lambda_0"]) : 0;
                lambda_1 = t1.Rows[0]["lambda_1"] is double ? Convert.ToDouble(t1.Rows[0]["lambda_1"]) : 0;
                drehfeder = t1.Rows[0]["fi_stiffness"] is double ? Convert.ToDouble(t1.Rows[0]["fi_stiffness"]) : 0;
                senkfeder = t1.Rows[0]["uz_stiffness"] is double ? Convert.ToDouble(t1.Rows[0]["uz_stiffness"]) : 0;
                ueberhoehung = t1.Rows[0]["h_factor"] is double ? Convert.ToDouble(t1.Rows[0]["h_factor"]) : 0;
                M1_CC1 = t1.Rows[0]["M1_CC1"] is double ? Convert.ToDouble(t1.Rows[0]["M1_CC1"]) : 0;
                M1_CC2 = t1.Rows[0]["M1_CC2"] is double ? Convert.ToDouble(t1.Rows[0]["M1_CC2"]) : 0;
                M1_CC3 = t1.Rows[0]["M1_CC3"] is double ? Convert.ToDouble(t1.Rows[0]["M1_CC3"]) : 0;
                M2_CC1 = t1.Rows[0]["M2_CC1"] is double ? Convert.ToDouble(t1.Rows[0]["M2_CC1"]) : 0;
                M2_CC2 = t1.Rows[0]["M2_CC2"] is double ? Convert.ToDouble(t1.Rows[0]["M2_CC2"]) : 0;
                M2_CC3 = t1.Rows[0]["M2_CC3"] is double ? Convert.ToDouble(t1.Rows[0]["M2_CC3"]) : 0;
                Q1_CC1 = t1.Rows[0]["Q1_CC1"] is double ? Convert.ToDouble(t1.Rows[0]["Q1_CC1"]) : 0;
                Q1_CC2 = t1.Rows[0]["Q1_CC2"] is double ? Convert.ToDouble(t1.Rows[0]["Q1_CC2"]) : 0;
                Q1_CC3 = t1.Rows[0]["Q1_CC3"] is double ? Convert.ToDouble(t1.Rows[0]["Q1_CC3"]) : 0;
                Q2_CC1 = t1.Rows[0]["Q2_CC1"] is double ? Convert.ToDouble(t1.Rows[0]["Q2_CC1"]) : 0;
                Q2_CC2 = t1.Rows[0]["Q2_CC2"] is double ? Convert.ToDouble(t1.Rows[0]["Q2_CC2"]) : 0;
                Q2_CC3 = t1.Rows[0]["Q2_CC3"] is double ? Convert.ToDouble(t1.Rows[0]["Q2_CC3"]) : 0;
            }
            else
            {
               // "-/-" marks a product that was not found or not unique. This lets callers tell it
               // apart from a found row with an empty text column.
               DXF_name = "-/-";
               PDF_0 = "-/-";
               PDF_1 = "-/-";
               lambda_0 = 0;
               lambda_1 = 0;
               drehfeder = 0;
               senkfeder = 0;
               ueberhoehung = 0;
               M1_CC1 = 0;
               M1_CC2 = 0;
               M1_CC3 = 0;
               M2_CC1 = 0;
               M2_CC2 = 0;
               M2_CC3 = 0;
               Q1_CC1 = 0;
               Q1_CC2 = 0;
               Q1_CC3 = 0;
               Q2_CC1 = 0;
               Q2_CC2 = 0;
               Q2_CC3 = 0;
            }
        }
    }
}
