namespace FindPelnotec
{
    /// <summary>
    /// Plain value holder for the building-physics parameters. Every property starts at 0 and
    /// nothing here fills or checks them.
    /// </summary>
    public class BP_data
    {
        // Außenluft [K]
        public double Def_rF_i_A { get; set; }
        /// <summary>
        /// The "_i_"/"_e_" pair reads as an inside and an outside value. Units follow the caller,
        /// since nothing here converts them.
        /// </summary>
        public double Def_rF_e_A { get; set; }

        public double Def_T_out { get; set; }

        public double Def_T_unbeheizt { get; set; }

        // Brandschutz: Drucklufttemperatur für beheizte Geschosse [K] -> jetzt mit Variable
        public double Def_T_beheizt { get; set; }

        // Zulagerungsbeiwert für Wände [m2K/W]
        public double Def_Rse_WS_B_W_1 { get; set; }

        // Wände unbelüftet [m2K/W]
        public double Def_Rsi_WS_B_W_1 { get; set; }

        // Wände leicht belüftet [m2K/W]
        public double Def_Rsi_WS_B_W_2 { get; set; }

        // Wände gut belüftet [m2K/W]
        public double Def_Rsi_WS_B_W_3 { get; set; }

        // Wände außen belüftet [m2K/W]
        public double Def_Rsi_WS_B_W_4 { get; set; }

        // Balken unbelüftet [m2K/W]
        public double Def_Rsi_WS_B_B_1 { get; set; }

        // Balken leicht belüftet [m2K/W]
        public double Def_Rsi_WS_B_B_2 { get; set; }

        // Decke oben unbelüftet [m2K/W]
        public double Def_Rsi_WS_B_D_1 { get; set; }

        // Decke oben leicht belüftet [m2K/W]
        public double Def_Rsi_WS_B_D_2 { get; set; }

        // Flächenbauteile Beiwert für die Berechnung der Oberflächentemperatur (DIN 1077 Innenlaibung)
        public double Def_Rse_FS_B_W_1 { get; set; }

        // Flächenbauteile unbelüftet [m2K/W] (DIN 1077 Innenlaibung)
        public double Def_Rsi_FS_B_W_1 { get; set; }

        // Flächenbauteile leicht belüftet [m2K/W] (DIN 1077 Innenlaibung) 
        public double Def_Rsi_FS_B_W_2 { get; set; }

        // Flächenbauteile gut belüftet [m2K/W] (DIN 1077 Innenlaibung)
        public double Def_Rsi_FS_B_W_3 { get; set; }

        // Flächenbauteile außen belüftet [m2K/W] (DIN 1077 Innenlaibung)
        public double Def_Rsi_FS_B_W_4 { get; set; }

        // Flächenbauteile stark belüftet [m2K/W] (DIN 1077 Innenlaibung)
        public double Def_Rsi_FS_B_W_5 { get; set; }

        // Zulagerungsbeiwert für Wände an der Außenseite [m2K/W]
        public double Def_Rse_WS_A_W_1 { get; set; }

        // Wände außen vor schlecht gedämmten Fenstern (Außenluft "2 K über Tu") [m2K/W]
        public double Def_Rse_WS_A_W_2 { get; set; }


        /// <summary>
        /// Rsi/Rse values in this class are surface resistances in m²K/W, per the comments on the
        /// neighbouring fields.
        /// </summary>
        public double Def_Rsi_WS_A_W_2 { get; set; }

        public double Def_Rsi_WS_A_D_1 { get; set; }

        // Flächenbauteile außen belüftet Beiwert für die Berechnung der Oberflächentemperatur (Auflager Außenkragplatte)
        public double Def_Rse_FS_A_W_1 { get; set; }

        // Flächenbauteile außen belüftet Beiwert für die Berechnung der Oberflächentemperatur (Wind auf Parapet)
        public double Def_Rse_FS_A_W_2 { get; set; }

        // Flächenbauteile außen belüftet (Auflager Außenkragplatte)
        public double Def_Rsi_FS_A_W_1 { get; set; }

        // fRsi: Faktor zur Berechnung der Innenoberflächentemperaturen im Bereich von Wärmebrücken
        //       auch zur Bestimmung der Oberflächentemperatur innen im Bereich der Wärmebrücken;
        //       bei Berechnung mit gemittelter Temperaturamplitude verwendet man 0,75; Siehe Berechnung Tsi_min_B 
        public double Def_fRsi_GW { get; set; }

        // Ausgeglichener horizontaler Fugenanteil der Außenfuge
        public double Def_Psi_e { get; set; }

        // Ausgeglichener horizontaler Fugenanteil der Innenfuge
        public double Def_Psi_i { get; set; }

        /// <summary>
        /// The ventilation resistances are split into a WS and an FS variant, matching the WS/FS
        /// groups above.
        /// </summary>
        public double Def_Rs_Ventilation_WS { get; set; }

        public double Def_Rs_Ventilation_FS { get; set; }






        public BP_data()
        {
        }
    }
}
