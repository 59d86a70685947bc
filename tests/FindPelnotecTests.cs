/*
 * Checks the product queries of FindPelnotec and IK.Datenbank against a sample database. It covers
 * the AXT parapet data and names, the drawing names from makeDWG, the Find_IK search and its
 * lists, the Find_IK_Listen defaults, and the SearchIK lookups. Some tests first copy the German
 * sample under another country's file name and alter it with SQL. The query code then reads the
 * changed table through its normal country lookup.
 */
using System.IO;
using System.Linq;
using contract.Eingabedaten;
using FindPelnotec;
using IK.Datenbank;
using LorriNex;
using Mono.Data.Sqlite;
using Xunit;

namespace evtarex.Tests
{
    public class FindPelnotecTests
    {
        /// <summary>
        /// Runs a Find_IK search at height 200 and fails unless errorID is 0, so callers only need
        /// to check the lists.
        /// </summary>
        static Find_IK Suche(int produktLinie, int cv, int fireProID, double nMcalc = -20, double pVcalc = 30)
        {
            var suche = new Find_IK { ProductLinie_ID = produktLinie, isoH = 200, CV = cv, fireProID = fireProID, nMcalc = nMcalc, pVcalc = pVcalc };
            suche.find();
            Assert.Equal(0, suche.errorID);
            return suche;
        }

        [Fact]
        public void AxtDaten_CapacitiesAndNames()
        {
            // Defaults: DE, AXT2, B 160, NEd 5.0 (+0.01).
            var axt = new AxtDaten();
            axt.GetAxtData();
            // MRd falls by 0.046 per unit of NEd: 4.40 - 0.046·5.01 = 4.16954. NRd is read back on
            // the same line, 95.65 - 4.16954/0.046, which comes to about 5.008.
            Assert.Equal(4.40 - 0.046 * 5.01, axt.MRd, 10);
            Assert.Equal(95.65 - axt.MRd / 0.046, axt.NRd, 10);
            Assert.Equal(7.1, axt.VRd);
            // For the defaults, twelve R0 names of AXT2 are listed.
            Assert.Equal(12, axt.AXT2_List_R0.Length);

            // The drawing name follows AxtName, not the AXT and ParapetThickness fields, as the
            // DwgName check below shows.
            axt = new AxtDaten { Country = "AT", AXT = 2, ParapetThickness = 200, AxtName = "AXT1-B180-R0" };
            axt.GetAxtData();
            Assert.Equal(new[] { 8.9, 12, 14.1 }, new[] { axt.MRd, axt.NRd, axt.VRd });
            Assert.Equal("AXT1_B180.dwg", axt.DwgName);
            Assert.Equal("ABXT-B150-R0", axt.AXT2_List_R0[0]);
            // Without a call to GetAxtData, the capacities stay at 0.
            Assert.Equal(0, new AxtDaten { AXT = 3 }.MRd);

            // GetNameNeu writes the type word by country, Typ for DE and AT and type for UK, and
            // carries the REI120 or R0 part over from the name it is given.
            Assert.Equal("Pelnotec® XT Typ A-MM2-VV1-REI120-X120-B200-L250-5.0", axt.GetNameNeu("AXT2-B200-REI120", "DE", 1, 2));
            Assert.Equal("Pelnotec® XT type A-MM1-VV1-R0-X120-B180-L250-5.0", axt.GetNameNeu("AXT1-B180-R0", "UK", 0, 1));
            Assert.Equal("Pelnotec® XT Typ AP-REI120-H200-1.0", axt.GetNameNeu("ABXT-B200-REI120", "AT", 1, 2));
            Assert.Equal("AXT2-B200-REI120", axt.GetNameAlt("AXT2-B200-REI120", "DE"));
            // An ABXT name under AT has no old name and returns no text.
            Assert.Equal("", axt.GetNameAlt("ABXT-B200-REI120", "AT"));
        }

        [Fact]
        public void PelnotecDaten_MakeDWG()
        {
            var daten = new PelnotecDaten();
            // makeDWG drops the capacity digits and the cover part and keeps the family, VV or HV,
            // and the height; HV100 becomes HV10.
            Assert.Equal("KXT-H200.DWG", daten.makeDWG("KXT25-CV35-V6-H200"));
            Assert.Equal("KXT-VV-H200.DWG", daten.makeDWG("KXT25-CV35-VV-H200"));
            Assert.Equal("KXT-HV10-H200.DWG", daten.makeDWG("KXT25-HV100-CV35-H200"));
            // QXT adds a bracketed range, and Q gets a different one, [10-50].
            Assert.Equal("QXT-H200[10-40].DWG", daten.makeDWG("QXT30-CV35-H200"));
            // The range comes from the load level, not from the digits of the height.
            Assert.Equal("QXT-H180[10-40].DWG", daten.makeDWG("QXT30-CV35-H180"));
            Assert.Equal("Q-H180[10-50].DWG", daten.makeDWG("Q30-CV35-H180"));
            // A Q+Q name keeps both parts and gets no range.
            Assert.Equal("Q+Q-H180.DWG", daten.makeDWG("Q10+Q10-CV35-H180"));
            // A name without a height part, or of an unknown family, gives no drawing name.
            Assert.Equal("", daten.makeDWG("KXT25-CV35"));
            Assert.Equal("", daten.makeDWG("XYZ-H200"));
        }

        /// <summary>
        /// Copies the German sample database under another country's file name and changes it.
        /// </summary>
        static void NormKopie(string datei, string sql)
        {
            // The third argument of File.Copy overwrites any earlier copy, so each test starts
            // from the unchanged German data.
            string ziel = Path.Combine(Evtarex.Ordner, datei);
            File.Copy(Evtarex.NormDE, ziel, true);
            // The using blocks close the command and the connection before the test code reads the
            // changed file.
            using (var verbindung = new SqliteConnection("Data Source=" + ziel))
            using (var befehl = new SqliteCommand(sql, verbindung))
            {
                verbindung.Open();
                // ExecuteNonQuery runs the whole text, so both statements separated by a semicolon
                // take effect.
                befehl.ExecuteNonQuery();
            }
        }

        [Fact]
        public void PelnotecDaten_ThickInsulationAndTheLayoutWithoutKfTyp()
        {
            // Insulation above 120 mm takes the 80 mm slenderness column, as Find_IK does.
            NormKopie("IK_EC2_hu.sikdb", "UPDATE Pelnotec SET iso_t = 160 WHERE IK_name = 'KXT25-CV35-V6-H200'");
            // Setting Country makes PelnotecDaten read the HU file that was just written.
            var daten = new PelnotecDaten { Country = "HU", IK_Name = "KXT25-CV35-V6-H200" };
            daten.IK_Daten();
            Assert.Equal(2.32, daten.max_slenderness);

            // Without kf_typ a fire suffix on the asked name selects lambda_1 of a fire-rated row.
            NormKopie("IK_EC2_cz.sikdb", "ALTER TABLE Pelnotec DROP COLUMN kf_typ; UPDATE Pelnotec SET fire_r = 90 WHERE IK_name = 'KXT25-CV35-V6-H200'");
            daten = new PelnotecDaten { Country = "CZ", IK_Name = "KXT25-CV35-V6-H200-R90" };
            daten.IK_Daten();
            // The name with -R90 is found even though the stored name has no fire suffix, because
            // the row itself is set to fire_r 90.
            Assert.Equal(0, daten.errorID);
            Assert.Equal(0.21, daten.lambda);
        }

        [Fact]
        public void SearchIK_DataOfTheCompressionBars()
        {
            var db = new SearchIK(Evtarex.NormDE);
            // Each bar gives three numbers; for DSD20 the second is 100π, which equals π·(20/2)²
            // built from the first entry, 20.
            double[] dsd20 = db.get_data_Druckstab("DSD20");
            Assert.Equal(20, dsd20[0]);
            Assert.Equal(100 * System.Math.PI, dsd20[1], 10);
            Assert.Equal(new[] { 38.0, 720, 45000 }, db.get_data_Druckstab("HTE120"));
            // An unknown name returns three zeros rather than throwing.
            Assert.Equal(new[] { 0.0, 0, 0 }, db.get_data_Druckstab("unbekannt"));
        }

        [Fact]
        public void IK_Optionen_ReadsEveryOptionItsCallersUse()
        {
            // Reads the Optionen table of the sample: "1" becomes true, 35 becomes an int, and -5
            // becomes a negative double through the invariant culture.
            var opt = new IK_Optionen(Evtarex.NormDE);
            Assert.Equal("technik@example.org", opt.Def_EMail);
            Assert.True(opt.Def_Naming_alt_anzeigen);
            Assert.Equal(1, opt.Def_Beton);
            Assert.Equal(35, opt.Def_Betondeckung);
            Assert.Equal(1.35, opt.Def_gammaG);
            Assert.Equal(-5, opt.Def_T_out);
            Assert.Equal(0.08, opt.Def_Rs_Ventilation_FS);
        }

        [Fact]
        public void Find_IK_AllProducts()
        {
            // ProductRange_ID 2, with no line, height or load given, lists every element of the
            // range.
            var suche = new Find_IK { ProductRange_ID = 2 };
            suche.find();
            Assert.Equal(0, suche.errorID);
            Assert.Equal("technik@example.org", suche.Contact);
            // Every balcony element of the sample, with and without fire protection; corners are not listed.
            Assert.Equal(15, suche.IK_List.Length);
            Assert.Contains("KXT50-CV35-V10-H200-REI120", suche.IK_List);
            Assert.Contains("K50-CV35-V10-H200", suche.IK_List);
            Assert.Contains("CXT30-CV35-V8-H200", suche.IK_List);
            Assert.DoesNotContain(suche.IK_List, n => n.Contains("Eck"));
            // IK_List_Namen pairs each listed name with its old name.
            Assert.Equal("KXT25-V6-CV35-200", suche.IK_List_Namen.First(n => n.IK_Name == "KXT25-CV35-V6-H200").IK_Name_alt);
        }

        [Fact]
        public void Find_IK_CoverRuleAndLineFilters()
        {
            // Less cover than asked for drops the element; more is kept.
            Assert.DoesNotContain("KXT40-CV30-V8-H200", Suche(2, 35, 0).IK_List);
            Assert.Contains("KXT40-CV30-V8-H200", Suche(2, 30, 0).IK_List);
            // Line 0 keeps the Combar elements that line 2 takes out.
            Assert.Contains("CXT30-CV35-V8-H200", Suche(0, 35, 0).IK_List);
            Assert.DoesNotContain(Suche(2, 35, 0).IK_List, n => n.Contains("CXT"));
            // fireProID 2 lists the fire-rated elements beside the others.
            var beide = Suche(2, 35, 2).IK_List;
            Assert.Contains("KXT30-CV35-V8-H200-REI120", beide);
            Assert.Contains("KXT30-CV35-V8-H200", beide);
        }

        [Fact]
        public void Find_IK_ValuesOfTheNamedElement()
        {
            // Naming an element makes find also fill that element's database values, stiffness and
            // drawing name.
            var suche = new Find_IK { ProductLinie_ID = 2, isoH = 200, CV = 35, fireProID = 0, nMcalc = -20, pVcalc = 30, IK_Name = "KXT25-CV35-V6-H200" };
            suche.find();
            // nMdb and pVdb are the element's own values, -28 and 43, alongside the requested -20
            // and 30.
            Assert.Equal(-28, suche.nMdb);
            Assert.Equal(43, suche.pVdb);
            Assert.Equal(8500, suche.tor_stiffness);
            Assert.Equal("KXT-H200.DWG", suche.IKdrawing);
            Assert.Equal(2.15, suche.max_slenderness);
        }

        [Fact]
        public void Find_IK_MissingDatabase_EndsInErrorOne()
        {
            // No database exists for FI, so find ends with errorID 1 and leaves every list entry
            // null; LoadNormData ends the same way.
            var suche = new Find_IK { Country = "FI" };
            suche.find();
            Assert.Equal(1, suche.errorID);
            Assert.DoesNotContain(suche.IK_List, n => n != null);
            var listen = new Find_IK_Listen { Country = "FI" };
            listen.LoadNormData();
            Assert.Equal(1, listen.errorID);
        }

        [Fact]
        public void Find_IK_Listen_ListsDefaultsAndTypeLists()
        {
            // The constructor already loads the German defaults, so errorID is 0 without any
            // further call.
            var listen = new Find_IK_Listen();
            Assert.Equal(0, listen.errorID);
            Assert.Equal(new[] { "C20/25", "C25/30", "C30/37" }, listen.concrete_List);
            Assert.Equal(new[] { 80, 120 }, listen.ikt_List);
            Assert.Equal(new[] { 180, 200, 220 }, listen.ikh_List);
            Assert.Equal(new[] { 30, 35, 50 }, listen.ikcv_List);
            Assert.Equal("C25/30", listen.Standard_concrete);
            Assert.Equal(35, listen.ikcv_Default);
            Assert.Equal(4.0, listen.LiveLoad_Default);
            Assert.Equal(120, listen.Standard_isoT);
            Assert.Equal("EN 1992-1-1/NA DE", listen.NormName_Default);
            Assert.True(listen.Ik_Namen_doppelt);
            Assert.Equal(0.13, listen.BPdata.Def_Rsi_WS_B_W_1);
            Assert.Equal(0.15, listen.BPdata.Def_Psi_e);
            Assert.Equal(2.32, listen.maxCantilever);

            // A load level of K is still listed for the other groups.
            listen.getTypListen();
            Assert.Equal(new[] { "20", "30", "50" }, listen.TypeK);
            Assert.Equal(new[] { "10", "30" }, listen.TypeQ);
            Assert.Equal(new[] { "10" }, listen.TypeD);
            // getTypListen builds the type lists for the current InsulationThickness, so it must
            // be called again after that changes, as the second call shows.
            listen.InsulationThickness = 120;
            listen.getTypListen();
            Assert.Equal("KXT", listen.Typen[0]);
            Assert.Equal(new[] { "15", "25", "40", "65" }, listen.TypeK);
            Assert.Equal(new[] { "25", "40" }, listen.TypeQ);
            Assert.Equal(new[] { "25" }, listen.TypeKHV);
        }

        [Fact]
        public void SearchIK_SeismicElementsAndCorners()
        {
            var db = new SearchIK(Evtarex.NormDE);
            var sg = new Schnittgroessen(0, 0, 0, 0);
            var lager = new LagerSitu { AnschlGeom = AnschlGeometrie.PlattePlatte, iDeckDick = 0.2 };

            // The last argument selects the type; without it, as in the final call, corner rows
            // are left out.
            var eqs = db.GetIKs(IK_DaemDicken.d120, 0.2, 0.2, CVTypen.CV35, 1, sg, lager, false, false, false, true, IKTypen.EQS);
            Assert.Equal(new[] { "ES8-CV35-H200", "ES10-CV35-H200" }, eqs.Select(i => i.Name));
            var eqz = db.GetIKs(IK_DaemDicken.d120, 0.2, 0.2, CVTypen.CV35, 1, sg, lager, false, true, false, true, IKTypen.EQZ);
            Assert.Equal(new[] { "EQ1-H200", "EQ2-H200" }, eqz.Select(i => i.Name));
            Assert.Equal(55000, eqz[0].mRd_max_pro_m, 6);
            // The first EQ row carries the fire text R120.
            Assert.Equal("R120", eqz[0].F90Text);

            var ecken = db.GetIKs(IK_DaemDicken.d120, 0.2, 0.2, CVTypen.CV35, 1, sg, lager, false, false, false, true, IKTypen.KE);
            Assert.Equal(2, ecken.Count);
            Assert.All(ecken, e => Assert.Equal("KXT-Eck-CV35-H200", e.Name));
            // The 2010 row alone, then the 3011 row merged with its 3012 partner (0.5 m each).
            Assert.Equal("KXT-Eck-CV35-H200", ecken[0].Kurztext);
            Assert.Equal("KXT-Eck-V8-CV35-200", ecken[0].NameAlt);
            Assert.Equal(-40000, ecken[0].mRd_min_pro_m, 6);
            Assert.Equal(-40000, ecken[1].mRd_min_pro_m, 6);
            Assert.Equal(1, ecken[1].LaengeOrg, 6);
            Assert.Equal(-30000, ((PelnotecEck)ecken[1]).Teil_Aus.mRd_min_pro_m, 6);
            Assert.DoesNotContain(db.GetIKs(IK_DaemDicken.d120, 0.2, 0.2, CVTypen.CV35, 1, sg, lager, false, false, false, true), i => i.Name.Contains("Eck"));
        }

        [Fact]
        public void SearchIK_GetAllAndIK_Produkt()
        {
            var alle = new SearchIK(Evtarex.NormDE).GetAll();
            // GetAll returns every row of the Pelnotec table, 26 in the sample, with IK_stat_typ
            // stored as a short.
            Assert.Equal(26, alle.Rows.Count);
            Assert.Equal((short)IKTypen.A, alle.Rows[0]["IK_stat_typ"]);

            var produkt = new IK_Produkt();
            // IK_Daten fills the product fields from the row of the named element in the given
            // file.
            produkt.IK_Daten(Evtarex.NormDE, "KXT25-CV35-V6-H200");
            Assert.Equal("KXT25.dxf", produkt.DXF_name);
            Assert.Equal("KXT25_REI.pdf", produkt.PDF_1);
            Assert.Equal(new[] { -26.5, -28, -29.5 }, new[] { produkt.M1_CC1, produkt.M1_CC2, produkt.M1_CC3 });
            Assert.Equal(0.21, produkt.lambda_1);
            // For an unknown name the text fields become -/- and the numbers become 0, overwriting
            // the previous element's values.
            produkt.IK_Daten(Evtarex.NormDE, "KXT99");
            Assert.Equal("-/-", produkt.DXF_name);
            Assert.Equal(0, produkt.M1_CC2);
        }
    }
}
