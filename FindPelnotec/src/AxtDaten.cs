/*
 * Holds the settings for one cantilever module (country, product name, module number 1 or 2, B
 * dimension and design normal force) and derives its resistance values, product name lists, value
 * table and drawing file name from them. Callers set the writable properties first and then call
 * GetAxtData; until then the read-only lists, RLeq, DwgName and the Rd values stay null or zero.
 * GetAxtData selects the lists and table per country, computes M_Rd from the normal force, then
 * N_Rd from that M_Rd, then V_Rd. GetNameAlt and GetNameNeu work separately from that call and
 * only record their result in AxtNameAlt and AxtNameNeu. Every country test treats "AT", "at",
 * "CH" and "ch" as one group; any other code, including null, takes the other branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace FindPelnotec
{
    /// <summary>
    /// Exposes its values through Category/Description attributes, so a property grid can show and
    /// edit the writable ones.
    /// </summary>
    public class AxtDaten
    {
        /// <summary>
        /// Only compared against the exact spellings "AT", "at", "CH" and "ch" (and in GetNameNeu
        /// also DE/PL/UK), so a code such as "At" counts as a non-AT/CH country.
        /// </summary>
        private string _country;		// das Land
        private string _axtName;		// das Produkt
        /// <summary>
        /// Only 1 and 2 are recognised by the Rd methods; any other value makes M_Rd, N_Rd and V_Rd
        /// all 0.
        /// </summary>
        private int _axt;			    // das Auskragungsmodul AXT (Wert: 1,2,3... für das Produkt AXT1, AXT2, AXT3, ...)
        private int _fireProtection;    // Brandschutz
        /// <summary>
        /// In mm, exposed as ParapetThickness; the Rd methods switch formulas at 150, 160 and 190,
        /// and GetIndexAbhängigB expects one of the steps 150 to 250.
        /// </summary>
        private int _b;				    // das Stützenmaß (Steigwerkmaß) B_AXT
        /// <summary>
        /// Passed to the M_Rd formula with 0.01 added in GetAxtData, not as stored.
        /// </summary>
        private double _nEd;		    // Normalkraft

        /// <summary>
        /// Derived only from _axtName by getDWG; null until GetAxtData runs.
        /// </summary>
        private string _dwgName;        // AXT-Datei
        private string _axtNameAlt;     // bisherige Pelnotec-Namen
        private string _axtNameNeu;     // neue Pelnotec-Namen

        /// <summary>
        /// The three Rd values are written only by GetAxtData, in the order M, N, V.
        /// </summary>
        private double _mRd;
        private double _nRd;
        private double _vRd;

        /// <summary>
        /// Refers to RLeqDE or RLeqATCH itself, as arrays are reference types, so it shares rows
        /// with the selected table.
        /// </summary>
        private double[,] _rLeq;
        //Liste der AXT hängt hier zu sehr von der Norm (Land) ab; siehe oben
        //AXT1
        private string[] _axt1ListR0;
        /// <summary>
        /// The REI120 lists hold the same B steps as the matching R0 list.
        /// </summary>
        private string[] _axt1ListREI120;

        //AXT2
        private string[] _axt2ListR0;
        /// <summary>
        /// For AT/CH these names start with "ABXT", which getDWG rewrites to the AXT2 drawings.
        /// </summary>
        private string[] _axt2ListREI120;


        [CategoryAttribute("AXT"),
        DescriptionAttribute("The 2-letter country codes.")]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("The 2-letter country codes.")]
        public string AxtName
        {
            get { return _axtName; }
            set { _axtName = value; }
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("Type of AXT 1 or 2 (for 'AXT' = 2).")]
        public int AXT
        {
            get { return _axt; }
            set { _axt = value; }            
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("FireProtection")]
        public int FireProtection
        {
            get { return _fireProtection; }
            set { _fireProtection = value; }
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("The thickness of parapet wall in mm.")]
        public int ParapetThickness
        {
            get { return _b; }
            set { _b = value; }            
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("The normal force in kN/Element.")]
        public double NEd
        {
            get { return _nEd; }
            set { _nEd = value; }
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("Name of the dwg drawing.")]
        public string DwgName
        {
            get { return _dwgName; }
        }

        /// <summary>
        /// alter Pelnotec-Name
        /// </summary>
        [CategoryAttribute("AXT"),
        DescriptionAttribute("Old name")]
        public string AxtNameAlt
        {
            get { return _axtNameAlt; }
        }

        /// <summary>
        /// neuer Pelnotec-Name
        /// </summary>
        [CategoryAttribute("AXT"),
        DescriptionAttribute("New name")]
        public string AxtNameNeu
        {
            get { return _axtNameNeu; }
        }

        /// <summary>
        /// Biegemoment Element
        /// </summary>
        [CategoryAttribute("AXT"),
        DescriptionAttribute("The moment M Rd in kNm/Element.")]
        public double MRd
        {
            get { return _mRd; }            
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("The normal force N Rd in kN/Element.")]
        public double NRd
        {
            get { return _nRd; }
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("The shear force V Rd in kN/Element.")]
        public double VRd
        {
            get { return _vRd; }
        }

        [CategoryAttribute("AXT"),
        DescriptionAttribute("Data for Pelnotec AXT")]
        public double[,] RLeq
        {
            // Returns the shared 12 x 14 table, so a caller writing into it changes the table used
            // by this instance.
            get { return _rLeq; }
        }

        //Liste der AXT hängt hier zu sehr von der Norm (Land) ab; siehe oben
        //AXT1
        [CategoryAttribute("AXT"),
        DescriptionAttribute("List of ATX1 R0")]
        public string[] AXT1_List_R0
        {
            get { return _axt1ListR0; }
        }
        [CategoryAttribute("AXT"),
        DescriptionAttribute("List of ATX1 REI120")]
        public string[] AXT1_List_REI120
        {
            get { return _axt1ListREI120; }
        }

        //AXT2
        [CategoryAttribute("AXT"),
        DescriptionAttribute("List of ATX2 R0")]
        public string[] AXT2_List_R0
        {
            get { return _axt2ListR0; }
        }
        [CategoryAttribute("AXT"),
        DescriptionAttribute("List of ATX2 REI120")]
        public string[] AXT2_List_REI120
        {
            get { return _axt2ListREI120; }
        }

        // die Funktion getDWG gibt für die AXT die entsprechende DWG-Datei zurück
        /// <summary>
        /// Bestimmung der AXT-DWG
        /// </summary>
        /// <param name="produkt">AXT_ID</param>
        /// <returns>getDWG-Datei</returns>
        private string getDWG(string produkt)
        {
            // Returned unchanged when no pattern below matches the product name.
            string getDWG = "NoName";
            // The AT/CH AXT2 names (ABXT-B...) take the AXT2 drawings, as the AP names below do.
            produkt = produkt.Replace("ABXT-B", "AXT2-B");
            
            // AXT 01
            //AXT1-B150-R0, AXT1-B160-R0, AXT1-B170-R0, AXT1-B180-R0, AXT1-B190-R0, AXT1-B200-R0, AXT1-B210-R0, AXT1-B220-R0, AXT1-B230-R0, AXT1-B240-R0, AXT1-B250-R0
            if (produkt.Contains ("XT1-B150")) getDWG = "AXT1_B150.dwg";
            if (produkt.Contains ("XT1-B160")) getDWG = "AXT1_B160.dwg";
            if (produkt.Contains ("XT1-B170")) getDWG = "AXT1_B170.dwg";
            if (produkt.Contains ("XT1-B175")) getDWG = "AXT1_B175.dwg";
            if (produkt.Contains ("XT1-B180")) getDWG = "AXT1_B180.dwg";
            if (produkt.Contains ("XT1-B190")) getDWG = "AXT1_B190.dwg";
            if (produkt.Contains ("XT1-B200")) getDWG = "AXT1_B200.dwg";
            if (produkt.Contains ("XT1-B210")) getDWG = "AXT1_B210.dwg";
            if (produkt.Contains ("XT1-B220")) getDWG = "AXT1_B220.dwg";
            if (produkt.Contains ("XT1-B230")) getDWG = "AXT1_B230.dwg";
            if (produkt.Contains ("XT1-B240")) getDWG = "AXT1_B240.dwg";
            if (produkt.Contains ("XT1-B250")) getDWG = "AXT1_B250.dwg";

            // AXT 02, 03
            //AXT2-B150-R0, AXT2-B160-R0, AXT2-B170-R0, AXT2-B180-R0, AXT2-B190-R0, AXT2-B200-R0, AXT2-B210-R0, AXT2-B220-R0, AXT2-B230-R0, AXT2-B240-R0, AXT2-B250-R0
            if (produkt.Contains ("XT2-B150")) getDWG = "AXT2_B150.dwg";
            if (produkt.Contains ("XT2-B160")) getDWG = "AXT2_B160.dwg";
            if (produkt.Contains ("XT2-B170")) getDWG = "AXT2_B170.dwg";
            if (produkt.Contains ("XT2-B175")) getDWG = "AXT2_B175.dwg";
            if (produkt.Contains ("XT2-B180")) getDWG = "AXT2_B180.dwg";
            if (produkt.Contains ("XT2-B190")) getDWG = "AXT2_B190.dwg";
            if (produkt.Contains ("XT2-B200")) getDWG = "AXT2_B200.dwg";
            if (produkt.Contains ("XT2-B210")) getDWG = "AXT2_B210.dwg";
            if (produkt.Contains ("XT2-B220")) getDWG = "AXT2_B220.dwg";
            if (produkt.Contains ("XT2-B230")) getDWG = "AXT2_B230.dwg";
            if (produkt.Contains ("XT2-B240")) getDWG = "AXT2_B240.dwg";
            if (produkt.Contains ("XT2-B250")) getDWG = "AXT2_B250.dwg";
								
            // Handles the AT/CH names from GetNameNeu, e.g. "Pelnotec® XT Typ AP-R0-H160-1.0"
            // contains "AP" and "H160" and gets "AXT2_B160.dwg". The checks are plain if
            // statements, not else-if, so a later match overwrites an earlier one; there is no
            // H175 entry, so an AP name with H175 and no other match keeps "NoName". Contains is
            // case-sensitive.
            if (produkt.Contains ("AP"))
            {
                if (produkt.Contains ("H150")) getDWG = "AXT2_B150.dwg";
                if (produkt.Contains ("H160")) getDWG = "AXT2_B160.dwg";
                if (produkt.Contains ("H170")) getDWG = "AXT2_B170.dwg";
                if (produkt.Contains ("H180")) getDWG = "AXT2_B180.dwg";
                if (produkt.Contains ("H190")) getDWG = "AXT2_B190.dwg";
                if (produkt.Contains ("H200")) getDWG = "AXT2_B200.dwg";
                if (produkt.Contains ("H210")) getDWG = "AXT2_B210.dwg";
                if (produkt.Contains ("H220")) getDWG = "AXT2_B220.dwg";
                if (produkt.Contains ("H230")) getDWG = "AXT2_B230.dwg";
                if (produkt.Contains ("H240")) getDWG = "AXT2_B240.dwg";
                if (produkt.Contains ("H250")) getDWG = "AXT2_B250.dwg";
            }

            // A null produkt would already have thrown at the Replace call above.
            return getDWG;
        }


        ///////////////////////////////////////////////////////////////////////
        /// - die Funktion getM_Rd_AXT bestimmt steht für die AXT den Grenzwert des Biegemomentes M_Rd in kNm/Element zur Verfügung
        /// - die Funktion getN_Rd_AXT bestimmt steht für die AXT den Grenzwert der Normalkraft N_Rd in kN/Element zur Verfügung
        /// - die Funktion getV_Rd_AXT bestimmt steht für die AXT den Grenzwert der Querkraft V_Rd in kN/Element zur Verfügung
        ///////////////////////////////////////////////////////////////////////

        // bestimmt M_Rd
        /// <summary>
        /// Bestimmung der Biegemomentes M_Rd in kNm/Element für AXT.
        /// </summary>
        /// <param name="AXT">AXT-Reihe </param>
        /// <param name="B_AXT">B-Wert der AXT</param>
        /// <param name="N_AXT">N-Wert der AXT</param>
        /// <param name="Land">Land</param>
        /// <returns></returns>
        ///
        private double getMRd_AXT(int AXT, int B_AXT, double N_AXT, string Land)
        {
            // AT/CH branch: only AXT1 depends on the normal force; AXT2 uses fixed values per B
            // range.
            if (Land == "AT" || Land == "at" || Land == "CH" || Land == "ch")
            {
                if (AXT == 1)
                {
                    // Example: N_AXT = 5.01 gives 1.75 - 0.046 * 5.01 = 1.51954. There is no lower
                    // bound, so N_AXT above about 38.04 gives a negative moment.
                    return 1.75 - 0.046 * N_AXT;
                }
                else if (AXT == 2)
                {
                    // B below 160 gives 0, so for AT/CH an AXT2 with B150 has no moment
                    // resistance; B above 190 switches to 8.9.
                    if (B_AXT >= 160 && B_AXT <= 190)
                    {
                        return 6.6;
                    }
                    else if (B_AXT > 190)
                    {
                        return 8.9;
                    }
                    else return 0;
                }
                else return 0;                
            }
            else
            {
                // Every country outside AT/CH uses the formulas below.
                if (AXT == 1)
                {
                    return 1.75 - 0.046 * N_AXT;
                }
                else if (AXT == 2)
                {
                    // Example: B = 160 and N_AXT = 5.01 give 4.40 - 0.046 * 5.01 = 4.16954.
                    if (B_AXT >= 150 && B_AXT <= 190)
                    {
                        return 4.40 - 0.046 * N_AXT;
                    }
                    else if (B_AXT > 190)
                    {
                        // Example: B = 200 and N_AXT = 5.01 give 6.13 - 0.066 * 5.01 = 5.79934; B
                        // below 150 falls to the final 0.
                        return 6.13 - 0.066 * N_AXT;
                    }
                    else return 0;
                }
                else return 0;
            }
        }

        // bestimmt N_Rd
        /// <summary>
        /// Bestimmung der Normalkraft N_Rd in kN/Element für AXT.
        /// </summary>
        /// <param name="AXT">AXT-Reihe </param>
        /// <param name="B_AXT">B-Wert der AXT</param>
        /// <param name="M_AXT">M-Wert der AXT</param>
        /// <param name="Land">Land</param>
        /// <returns></returns>
        private double getNRd_AXT(int AXT, int B_AXT, double M_AXT, string Land)
        {
            // Each formula here reverses the matching M_Rd line (1.75 / 0.046 ≈ 38.04, 4.40 /
            // 0.046 ≈ 95.65, 6.13 / 0.066 ≈ 92.88), so feeding in the M_Rd computed from N returns
            // roughly that N.
            if (Land == "AT" || Land == "at" || Land == "CH" || Land == "ch")
            {
                //AT
                if (AXT == 1)
                {
                    // Example: M_AXT = 1.51954 gives 38.04 - 33.0335 = 5.0065, close to the 5.01
                    // used for M_Rd; Math.Abs makes the sign of M irrelevant and Math.Max keeps
                    // the result at 0 or above.
                    return Math.Max(38.04 - Math.Abs(M_AXT) / 0.046, 0);                    
                }
                else if (AXT == 2)
                {
                    // A fixed 12.0 for any B from 160 upward, with no upper limit; below 160 gives
                    // 0, matching the M_Rd gap for B150.
                    if (B_AXT >= 160)
                        return 12.0;
                    else return 0;
                }
                else return 0;
            }
            else
            {
                //DE
                if (AXT == 1)
                {
                    // Same formula as the AT/CH branch for AXT1.
                    return Math.Max(38.04 - Math.Abs(M_AXT) / 0.046, 0);
                }
                else if (AXT == 2)
                {
                    // The B ranges match those of getMRd_AXT, so M and N are always taken from the
                    // same pair of coefficients.
                    if (B_AXT >= 150 && B_AXT <= 190)
                        return Math.Max(95.65 - Math.Abs(M_AXT) / 0.046, 0);
                    else if (B_AXT > 190)
                        return Math.Max(92.89 - Math.Abs(M_AXT) / 0.066, 0);
                    else return 0;
                }
                else return 0;
            }           
        }

        // bestimmt V_Rd
        /// <summary>
        /// Bestimmung der Querkraft V_Rd in kN/Element für AXT.
        /// </summary>
        /// <param name="AXT">AXT-Reihe </param>
        /// <param name="Land">Land</param>
        /// <returns></returns>
        private double getVRd_AXT(int AXT, string Land)
        {
            // Depends only on module number and country group, not on B or the forces.
            if (Land == "AT" || Land == "at" || Land == "CH" || Land == "ch")
            {
                if (AXT == 1)
                    return 5.8;
                else if (AXT == 2)
                    return 14.1;
                else
                    return 0;
            }
            else
            {
                // Outside AT/CH an AXT2 gets 7.1 instead of 14.1.
                if (AXT == 1)
                    return 5.8;
                else if (AXT == 2)
                    return 7.1;
                else
                    return 0;
            }
        }

        # region alte und neue Pelnotec-Namen
        //-----------------------------------
        /// <summary>
        /// alter Pelnotec-Name
        /// </summary>
        public string GetNameAlt(string name, string country)
        {
            // Stays empty for AT/CH; any other country, including null, gets the given name
            // unchanged.
            string neueBelegung = "";
            // Gibt es nur bei deutschen Produkten
            if (country != "AT" && country != "at" && country != "CH" && country != "ch") neueBelegung = name;
            // Stored so AxtNameAlt reflects the last call.
            _axtNameAlt = neueBelegung;
            return neueBelegung;
        }
        /// <summary>
        /// neuer Pelnotec-Name
        /// </summary>
        public string GetNameNeu(string name, string country, int fireProID, int AXT_ID)
        {
            // Countries not listed below (e.g. "FI", "BE") get the input name back unchanged.
            string neuerName = name;
            // DE + PL + UK        
            if (country == "DE" || country == "de" || country == "PL" || country == "pl" || country == "uk" || country == "UK")
            {
                // Example: "AXT2-B160-R0" has "-B" at index 4, so the three characters from index
                // 6 give "160". Without "-B" IndexOf returns -1 and the characters from index 1
                // are taken; Substring throws if fewer than three characters follow.
                int pos_B = name.IndexOf("-B");
                string b = name.Substring(pos_B + 2, 3);
                neuerName = "Pelnotec® XT Typ A-MM1-VV1-R0-X120-B" + b + "-L250-5.0";
                if (country == "uk" || country == "UK") neuerName = "Pelnotec® XT type A-MM1-VV1-R0-X120-B" + b + "-L250-5.0";
                // Any non-zero fire protection id switches to the REI120 form; Replace changes
                // every "R0" in the string, and the template holds just one.
                if (fireProID != 0)
                {
                    neuerName = neuerName.Replace("R0", "REI120");                    
                }
                // Uses the AXT_ID parameter, not the stored _axt field; any value other than 2
                // keeps MM1.
                if (AXT_ID == 2)
                {
                    neuerName = neuerName.Replace("MM1", "MM2");                    
                }
            }
            else if (country == "AT" || country == "at" || country == "CH" || country == "ch")
            {
                // Example: "ABXT-B160-R0" gives "Pelnotec® XT Typ AP-R0-H160-1.0"; the module
                // number is not part of this name.
                int pos_B = name.IndexOf("-B");
                string h = name.Substring(pos_B + 2, 3);
                neuerName = "Pelnotec® XT Typ AP-R0-H" + h + "-1.0";
                if (fireProID != 0)
                {                    
                    neuerName = neuerName.Replace("R0", "REI120");                    
                }                
            }
            
            // Stored so AxtNameNeu reflects the last call.
            _axtNameNeu = neuerName;
            return neuerName;
        }

        // Intervall R_Leq-Werte für Deutschland
        // { B-Wert;M_Rd;N_Rd;V_Rd;PublNr_DIBt_vor24032010_AXR_0versch;PublNr_DIBt_vor24032010_ABXT_0versch;PublNr_DIBt_seit24032010_AXR_REI120;M_Rd;PublNr_DIBt_seit24032010_ABXT_REI120;M_Rd;N_Rd min (ohne/mit Feuerw.);V_Rd  }
        double[,] RLeqDE = new double[12, 14] 
        {
            {
                150,
                0.897, Find_IK.lambdaAXT1R0[0], 0.69, Find_IK.lambdaAXT2R0[0],
                0.000,
                Find_IK.lambdaAXT1R120[0], 0.000, Find_IK.lambdaAXT2R120[0],
                25,250, 120, 230, 370
            },
            {
                160,
                0.942, Find_IK.lambdaAXT1R0[1], 0.727, Find_IK.lambdaAXT2R0[1],
                0.753,
                Find_IK.lambdaAXT1R120[1], 0.609, Find_IK.lambdaAXT2R120[1],
                30,250, 120, 230, 370
            },
            {
                170,
                0.986, Find_IK.lambdaAXT1R0[2], 0.764, Find_IK.lambdaAXT2R0[2],
                0.787,
                Find_IK.lambdaAXT1R120[2], 0.638, Find_IK.lambdaAXT2R120[2],
                35,250, 120, 230, 370
            },
            {
                175,
                1.007, Find_IK.lambdaAXT1R0[3], 0.781, Find_IK.lambdaAXT2R0[3],
                0.803,
                Find_IK.lambdaAXT1R120[3], 0.652, Find_IK.lambdaAXT2R120[3],
                37.5,250, 120, 230, 370
            },
            {
                180,
                1.028, Find_IK.lambdaAXT1R0[4], 0.799, Find_IK.lambdaAXT2R0[4],
                0.819,
                Find_IK.lambdaAXT1R120[4], 0.667, Find_IK.lambdaAXT2R120[4],
                40,250, 120, 230, 370
            },
            {
                190,
                1.070, Find_IK.lambdaAXT1R0[5], 0.834, Find_IK.lambdaAXT2R0[5],
                0.850,
                Find_IK.lambdaAXT1R120[5], 0.694, Find_IK.lambdaAXT2R120[5],
                45,250, 120, 230, 370
            },
            {
                200,
                1.110, Find_IK.lambdaAXT1R0[6],0.868, Find_IK.lambdaAXT2R0[6],
                0.880,
                Find_IK.lambdaAXT1R120[6],0.721, Find_IK.lambdaAXT2R120[6],
                30,250, 120, 230, 370
            },
            {
                210,
                1.149, Find_IK.lambdaAXT1R0[7],0.901, Find_IK.lambdaAXT2R0[7],
                0.909,
                Find_IK.lambdaAXT1R120[7], 0.747, Find_IK.lambdaAXT2R120[7],
                35,250, 120, 230, 370
            },
            {
                220,
                1.187, Find_IK.lambdaAXT1R0[8],0.934, Find_IK.lambdaAXT2R0[8],
                0.938,
                Find_IK.lambdaAXT1R120[8], 0.772, Find_IK.lambdaAXT2R120[8],
                40,250, 120, 230, 370
            },
            {
                230,
                1.224, Find_IK.lambdaAXT1R0[9],0.966, Find_IK.lambdaAXT2R0[9],
                0.965,
                Find_IK.lambdaAXT1R120[9], 0.797, Find_IK.lambdaAXT2R120[9],
                45,250, 120, 230, 370
            },
            {
                240,
                1.260, Find_IK.lambdaAXT1R0[10],0.997, Find_IK.lambdaAXT2R0[10],
                0.991,
                Find_IK.lambdaAXT1R120[10], 0.821, Find_IK.lambdaAXT2R120[10],
                50,250, 120, 230, 370
            },
            {
                250,
                1.295, Find_IK.lambdaAXT1R0[11],1.028, Find_IK.lambdaAXT2R0[11],
                1.017,
                Find_IK.lambdaAXT1R120[11],0.845, Find_IK.lambdaAXT2R120[11],
                55,250, 120, 230, 370
            }            
        };

        // Intervall R_Leq-Werte für Österreich
        // { B-Wert;M_Rd;N_Rd;V_Rd;PublNr_DIBt_vor24032010_AXR_0versch;PublNr_DIBt_vor24032010_ABXT_0versch;PublNr_DIBt_seit24032010_AXR_REI120;M_Rd;PublNr_DIBt_seit24032010_ABXT_REI120;M_Rd;N_Rd min (ohne/mit Feuerw.);V_Rd }
        double[,] RLeqATCH = new double[12, 14] 
        {
            {
                150,
                0.897, Find_IK.lambdaAXT1R0[0], 0.611, Find_IK.lambdaABXTR0[0],
                0.000,
                Find_IK.lambdaAXT1R120[0], 0.000, Find_IK.lambdaABXTR120[0],
                25,250, 120, 230, 370
            },
            {
                160,
                0.942, Find_IK.lambdaAXT1R0[1], 0.645, Find_IK.lambdaABXTR0[1],
                0.753,
                Find_IK.lambdaAXT1R120[1], 0.550, Find_IK.lambdaABXTR120[1],
                30,250, 120, 230, 370
            },
            {
                170,
                0.986, Find_IK.lambdaAXT1R0[2], 0.678, Find_IK.lambdaABXTR0[2],
                0.787,
                Find_IK.lambdaAXT1R120[2], 0.577, Find_IK.lambdaABXTR120[2],
                35,250, 120, 230, 370
            },
            {
                175,
                0, Find_IK.lambdaAXT1R0[3],0, Find_IK.lambdaABXTR0[3],
                0,
                Find_IK.lambdaAXT1R120[3],0, Find_IK.lambdaABXTR120[3],
                37.5,250, 120, 230, 370
            },
            {
                180,
                1.028, Find_IK.lambdaAXT1R0[4], 0.710, Find_IK.lambdaABXTR0[4],
                0.819,
                Find_IK.lambdaAXT1R120[4],0.604, Find_IK.lambdaABXTR120[4],
                40,250, 120, 230, 370
            },
            {
                190,
                1.070, Find_IK.lambdaAXT1R0[5], 0.742, Find_IK.lambdaABXTR0[5],
                0.850,
                Find_IK.lambdaAXT1R120[5], 0.629, Find_IK.lambdaABXTR120[5],
                45,250, 120, 230, 370
            },
            {
                200,
                1.110, Find_IK.lambdaAXT1R0[6], 0.773, Find_IK.lambdaABXTR0[6],
                0.880,
                Find_IK.lambdaAXT1R120[6], 0.654, Find_IK.lambdaABXTR120[6],
                30,250, 120, 230, 370
            },
            {
                210,
                1.149, Find_IK.lambdaAXT1R0[7], 0.804, Find_IK.lambdaABXTR0[7],
                0.909,
                Find_IK.lambdaAXT1R120[7], 0.679, Find_IK.lambdaABXTR120[7],
                35,250, 120, 230, 370
            },
            {
                220,
                1.187, Find_IK.lambdaAXT1R0[8], 0.834, Find_IK.lambdaABXTR0[8],
                0.938,
                Find_IK.lambdaAXT1R120[8], 0.703, Find_IK.lambdaABXTR120[8],
                40,250, 120, 230, 370
            },
            {
                230,
                1.224, Find_IK.lambdaAXT1R0[9], 0.864, Find_IK.lambdaABXTR0[9],
                0.965,
                Find_IK.lambdaAXT1R120[9], 0.726, Find_IK.lambdaABXTR120[9],
                45,250, 120, 230, 370
            },
            {
                240,
                1.260, Find_IK.lambdaAXT1R0[10], 0.892, Find_IK.lambdaABXTR0[10],
                0.991,
                Find_IK.lambdaAXT1R120[10], 0.749, Find_IK.lambdaABXTR120[10],
                50,250, 120, 230, 370
            },
            {
                250,
                1.295, Find_IK.lambdaAXT1R0[11], 0.921, Find_IK.lambdaABXTR0[11],
                1.017,
                Find_IK.lambdaAXT1R120[11], 0.771, Find_IK.lambdaABXTR120[11],
                55,250, 120, 230, 370
            }
        };
        #endregion

        /// <summary>
        /// Construktor der Klasse AxtDaten.
        /// </summary>
        public AxtDaten()
        {
            // The RLeqDE and RLeqATCH initialisers have already run when this body starts, since
            // they are instance field initialisers reading the Find_IK arrays.
            _country = "DE";
            _axtName = "AXT2-B160-R0";
            _axt = 2;
            _b = 160;
            // GetAxtData works with this value plus 0.01, i.e. 5.01 by default.
            _nEd = 5.0;   // Anfang bei +0,01
        }

        /// <summary>
        /// Must run after the inputs are set, and again after any of them changes, because nothing
        /// recomputes the derived values on its own.
        /// </summary>
        public void GetAxtData()
        {
            //Liste der AXT hängt hier zu sehr von der Norm (Land) ab; Wegen den unterschiedlichen Bemessung
            if (_country == "AT" || _country == "at" || _country == "CH" || _country == "ch")
            {
                //AXT1
                _axt1ListR0 = new string[]
                {
                    "AXT1-B150-R0", "AXT1-B160-R0", "AXT1-B170-R0", "AXT1-B180-R0", "AXT1-B190-R0", "AXT1-B200-R0", "AXT1-B210-R0", "AXT1-B220-R0", "AXT1-B230-R0", "AXT1-B240-R0", "AXT1-B250-R0"
                };
                // The AT/CH lists have 11 entries without B175, so from B180 on a list position is
                // one lower than the row of RLeqATCH, whose row 3 is the zero-filled B175 row.
                _axt1ListREI120 = new string[]{
                    "AXT1-B150-REI120", "AXT1-B160-REI120", "AXT1-B170-REI120", "AXT1-B180-REI120", "AXT1-B190-REI120", "AXT1-B200-REI120", "AXT1-B210-REI120", "AXT1-B220-REI120", "AXT1-B230-REI120", "AXT1-B240-REI120", "AXT1-B250-REI120"
                };

                // Table rows run B150 to B250 with B175 at row 3, the same order GetIndexAbhängigB
                // returns.
                _rLeq = RLeqATCH;

                //AXT2
                _axt2ListR0 = new string[]
                {    
                    "ABXT-B150-R0", "ABXT-B160-R0", "ABXT-B170-R0", "ABXT-B180-R0", "ABXT-B190-R0", "ABXT-B200-R0", "ABXT-B210-R0", "ABXT-B220-R0", "ABXT-B230-R0", "ABXT-B240-R0", "ABXT-B250-R0", 
                };
                _axt2ListREI120 = new string[]{
                    "ABXT-B150-REI120", "ABXT-B160-REI120", "ABXT-B170-REI120", "ABXT-B180-REI120", "ABXT-B190-REI120", "ABXT-B200-REI120", "ABXT-B210-REI120", "ABXT-B220-REI120", "ABXT-B230-REI120", "ABXT-B240-REI120", "ABXT-B250-REI120"
                };
            }
            else
            {
                //DE
                //AXT1
                _axt1ListR0 = new string[]{
                    "AXT1-B150-R0", "AXT1-B160-R0", "AXT1-B170-R0", "AXT1-B175-R0", "AXT1-B180-R0", "AXT1-B190-R0", "AXT1-B200-R0", "AXT1-B210-R0", "AXT1-B220-R0", "AXT1-B230-R0", "AXT1-B240-R0", "AXT1-B250-R0"
                };
                // The non-AT/CH lists have 12 entries including B175, so list position and table
                // row match one to one.
                _axt1ListREI120 = new string[]{
                    "AXT1-B150-REI120", "AXT1-B160-REI120", "AXT1-B170-REI120", "AXT1-B175-REI120", "AXT1-B180-REI120", "AXT1-B190-REI120", "AXT1-B200-REI120", "AXT1-B210-REI120", "AXT1-B220-REI120", "AXT1-B230-REI120", "AXT1-B240-REI120", "AXT1-B250-REI120"
                };

                // Selected for every country outside AT/CH, not only DE.
                _rLeq = RLeqDE;

                //AXT2
                _axt2ListR0 = new string[12]{
                    "AXT2-B150-R0", "AXT2-B160-R0", "AXT2-B170-R0", "AXT2-B175-R0", "AXT2-B180-R0", "AXT2-B190-R0", "AXT2-B200-R0", "AXT2-B210-R0", "AXT2-B220-R0", "AXT2-B230-R0", "AXT2-B240-R0", "AXT2-B250-R0"
                };
                _axt2ListREI120 = new string[12]{
                    "AXT2-B150-REI120", "AXT2-B160-REI120", "AXT2-B170-REI120", "AXT2-B175-REI120", "AXT2-B180-REI120", "AXT2-B190-REI120", "AXT2-B200-REI120", "AXT2-B210-REI120", "AXT2-B220-REI120", "AXT2-B230-REI120", "AXT2-B240-REI120", "AXT2-B250-REI120"
                };
            }

            // M_Rd must be computed before N_Rd, which takes it as input; the 0.01 is added here
            // only, so _nEd itself is left unchanged.
            _mRd = getMRd_AXT(_axt, _b, _nEd + 0.01, _country );
            _nRd = getNRd_AXT(_axt, _b, _mRd, _country);
            // Independent of B and of the forces.
            _vRd = getVRd_AXT(_axt, _country);

            // Es hägt vom AXT_ID ab
            _dwgName = getDWG(_axtName);
        }

        /// <summary>
        /// Maps a B step in mm to its row in RLeqDE/RLeqATCH, e.g. 175 gives 3 and 200 gives 6.
        /// </summary>
        private int GetIndexAbhängigB(int b)
        {
            // Stays -1 for any B that is not one of the twelve steps, which would be an invalid
            // row index.
            int iA = -1;
            if (b == 150) iA = 0;
            else if (b == 160) iA = 1;
            else if (b == 170) iA = 2;
            else if (b == 175) iA = 3;
            else if (b == 180) iA = 4;
            else if (b == 190) iA = 5;
            else if (b == 200) iA = 6;
            else if (b == 210) iA = 7;
            else if (b == 220) iA = 8;
            else if (b == 230) iA = 9;
            else if (b == 240) iA = 10;
            else if (b == 250) iA = 11;

            // Returns the row index or -1.
            return iA;
        }
    }
}
