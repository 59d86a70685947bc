/*
 * Builds the path of the norm database file for a country by appending a backslash and a fixed
 * file name to the given folder. Codes without their own case, including null and lower-case
 * spellings, get the DE file.
 */
namespace FindPelnotec
{
    // überprüft die gewählte Norm
    /// <summary>
    ///Klasse Norm
    ///</summary>
    public class Norm
    {
        /// <summary>
        ///returns path to normfile
        ///</summary>
        public static string findNormDatei(string country, string path)
        {
            string pathNorm = "";
            // Exact, case-sensitive matching: "de" or "at" fall to the default branch, unlike the
            // lower-case checks in AxtDaten.
            switch (country)
            {
                case "DE":
                    // The folder is concatenated as given, so a folder ending in a backslash
                    // yields a doubled separator.
                    pathNorm = path + @"\IK_EC2_02_de.sikdb";
                    break;
                case "AT":
                    pathNorm = path + @"\IK_EC2_at.sikdb";
                    break;
                case "CH":
                    pathNorm = path + @"\IK_SIA_ch.sikdb";
                    break;
                case "FI":
                    pathNorm = path + @"\IK_EC2_fi.sikdb";
                    break;
                case "UK":
                    pathNorm = path + @"\IK_EC2_uk.sikdb";
                    break;
                case "PL":
                    pathNorm = path + @"\IK_PN_pl.sikdb";
                    break;
                case "BE":
                    pathNorm = path + @"\IK_EC2_be.sikdb";
                    break;
                // A combined key, matched only by this exact string including the plus sign.
                case "BE+CXTKE":
                    pathNorm = path + @"\IK_EC2_be+CXTKE.sikdb";
                    break;
                case "HU":
                    pathNorm = path + @"\IK_EC2_hu.sikdb";
                    break;
                case "CZ":
                    pathNorm = path + @"\IK_EC2_cz.sikdb";
                    break;
                case "HR":
                    pathNorm = path + @"\IK_EC2_hr.sikdb";
                    break;
                case "IT":
                    pathNorm = path + @"\IK_UNI_it.sikdb";
                    break;
                case "SI":
                    pathNorm = path + @"\IK_SIST_si.sikdb";
                    break;
                // Same file as "DE", so an unknown code silently uses the DE norm.
                default:
                    pathNorm = path + @"\IK_EC2_de.sikdb";
                    break;
            }
            // Always a non-empty path, since every branch assigns one.
            return pathNorm;
        }
    }
}
