/*
 * Reads a text input file named on the command line and, depending on a mode switch, either runs a
 * search or looks up parameters, then writes the result as lines to an output file. In -f mode
 * each input line is a space-separated key and value that fills fields of a Find_IK object before
 * find() is called and its IK_List is written out. In -p mode only the first input line is used,
 * as a name handed to a PelnotecDaten object whose fields are written as "key value" lines after
 * IK_Daten() runs. Errors such as a missing input file or an unparsable integer end in the single
 * catch block, which prints them to the console.
 */
using System;
using System.IO;
using FindPelnotec;



namespace evtarex
{
    class Program
    {
        static void Main(string[] args)
        {
           
            try
            {


                // Exactly three arguments are needed, in the order mode, input path, output path;
                // any other count prints the usage text and returns without touching any file.
                if (args.Length == 3)
                {
                    // Arg 0 hat den berechnungsmodus -f steht für Suchfunktion -p steht für Parameterisierung
                    // Arg 1 = Inputfile
                    // Arg 2 = Outputfile

                    //Programmausführung hält kurz an damit ValneDor Einmallizenz korrekt funktioniert
                    System.Threading.Thread.Sleep(1000);

                    Find_IK Suche;
                    PelnotecDaten Daten;
                    


                    // Eingabedatei DIE MIT DEN PARAMETERN EINLIESEN

                    string eingabe = args[1];
                    string output = args[2];


                    string modus = args[0];
                    // ReadAllLines throws if the input file cannot be read, so control jumps to
                    // the catch block; an existing but empty file yields a zero-length array and
                    // reaches the else branch below.
                    string[] htext = System.IO.File.ReadAllLines(eingabe);

                    Suche = new Find_IK();
                    Daten = new PelnotecDaten();
                    Find_IK_Listen li = new Find_IK_Listen();


                    /////Funktion Suche nach Pelnotec

      if (htext.Length !=0)
      {

                        // Mode matching is exact and case-sensitive; a mode other than "-f" or
                        // "-p" matches neither branch, so nothing is written and no message is
                        // printed.
                        if (modus.Equals("-f"))
                        {
                            //Parameter aus Datei auswerten und für Funktion in Feldern ablegen

                            double Wert = 0;




                            // Every line is checked against every key, so line order does not
                            // matter, unknown keys are ignored, and a key that appears twice keeps
                            // the last value that was set.
                            foreach (string theZeile in htext) {
                              // Splits on single spaces, so "isoT 25" gives ["isoT", "25"] and
                              // sets isoT to 25, whereas "isoT  25" with two spaces gives an empty
                              // second element.
                              string[] StrAry = theZeile.Split(' ');


                                if (StrAry[0].Equals("isoT"))
                                {
                                    // Int32.Parse throws on a missing or non-numeric value, which
                                    // aborts the whole run through the catch block; the other
                                    // integer keys (ProductLinie_ID, isoH, CV, balconyT, ceilingT,
                                    // fireProID, supportedID) behave the same way.
                                    Suche.isoT = Int32.Parse(StrAry[1]);
                                }

                                if (StrAry[0].Equals("ProductLinie_ID"))
                                {
                                    Suche.ProductLinie_ID = Int32.Parse(StrAry[1]);
                                }

                                if (StrAry[0].Equals("isoH"))
                                {
                                    Suche.isoH = Int32.Parse(StrAry[1]);
                                }

                                if (StrAry[0].Equals("CV"))
                                {
                                    Suche.CV = Int32.Parse(StrAry[1]);
                                }

                                if (StrAry[0].Equals("balconyT"))
                                {
                                    Suche.balconyT = Int32.Parse(StrAry[1]);
                                }


                                if (StrAry[0].Equals("ceilingT"))
                                {
                                    Suche.ceilingT = Int32.Parse(StrAry[1]);
                                }


                                if (StrAry[0].Equals("fireProID"))
                                {
                                    Suche.fireProID = Int32.Parse(StrAry[1]);
                                }
                                if (StrAry[0].Equals("minfck"))
                                {
                                    // The decimal keys use TryParse instead, so an unparsable
                                    // value is skipped and the field keeps its earlier value;
                                    // parsing follows the current culture, so the expected decimal
                                    // separator depends on system settings.
                                    if (Double.TryParse(StrAry[1], out Wert))
                                    {
                                        Suche.minfck = Wert;
                                    }
                            
                                }
                                if (StrAry[0].Equals("nMcalc"))
                                {
                                    if (Double.TryParse(StrAry[1], out Wert))
                                    {
                                        Suche.nMcalc = Wert;
                                    }

                                }

                                if (StrAry[0].Equals("pMcalc"))
                                {
                                    if (Double.TryParse(StrAry[1], out Wert))
                                    {
                                        Suche.pMcalc = Wert;
                                    }

                                }

                                if (StrAry[0].Equals("pVcalc"))
                                {
                                    if (Double.TryParse(StrAry[1], out Wert)){
                                        Suche.pVcalc = Wert;
                                    }
                                   
                                }

                                if (StrAry[0].Equals("nVcalc"))
                                {
                                    if (Double.TryParse(StrAry[1], out Wert))
                                    {
                                        Suche.nVcalc = Wert;
                                    }
                                    

                                }

                                if (StrAry[0].Equals("AddDeadLoad"))
                                {
                                    if (Double.TryParse(StrAry[1], out Wert))
                                    {
                                        Suche.AddDeadLoad = Wert;
                                    }

                                }
                                if (StrAry[0].Equals("cantilever"))
                                {
                                    if (Double.TryParse(StrAry[1], out Wert))
                                    {
                                        Suche.cantilever = Wert;
                                    }

                                }

                                if (StrAry[0].Equals("supportedID"))
                                {
                                    Suche.supportedID = Int32.Parse(StrAry[1]);
                                }

                            }



                            // find() is called only after all input lines have been applied, so it
                            // works with the complete parameter set.
                            Suche.find();

                            // IK_List is read after find() returns; each array element becomes one
                            // line of the output file.
                            string[] iK_List = Suche.IK_List;

           
         // WriteAllLines creates the output file or overwrites an existing one.
         System.IO.File.WriteAllLines(output, iK_List);

 
                        }

      



                        // This is a separate if rather than else if, but since modus cannot equal
                        // both strings, at most one branch runs.
                        if (modus.Equals("-p"))
                        {

                            int counter = 0;

                            // Only the first line of the input file is used here; any further
                            // lines are ignored.
                            Daten.IK_Name = (htext[0]);
                            // The name is assigned before IK_Daten() is called, and the fields
                            // below are read only after that call returns.
                            Daten.IK_Daten();
                          


                            //Ergebnisse in Datei schreiben

                            string[] lines = new string[32];

                            // Each entry uses the same "key value" layout as the -f input; counter
                            // advances after every assignment, so the 29 entries fill indices 0 to
                            // 28 in this fixed order.
                            lines[counter] = "Country " + Daten.Country.ToString(); counter++;
                            lines[counter] = "errorID " + Daten.errorID.ToString(); counter++;
                            lines[counter] = "CV " + Daten.CV.ToString(); counter++;
                            lines[counter] = "DWG_Name " + Daten.DWG_Name; counter++;
                            lines[counter] = "IK_Name_Alt " + Daten.IK_Name_Alt.ToString(); counter++;
                            lines[counter] = "expansionjoint " + Daten.expansionjoint.ToString(); counter++;
                            lines[counter] = "fi_stiffness " + Daten.fi_stiffness.ToString(); counter++;
                            lines[counter] = "h_factor " + Daten.h_factor.ToString(); counter++;
                            lines[counter] = "isoX " + Daten.isoX.ToString(); counter++;
                            lines[counter] = "isoY " + Daten.isoY.ToString(); counter++;
                            lines[counter] = "isoZ " + Daten.isoZ.ToString(); counter++;
                            lines[counter] = "lambda " + Daten.lambda.ToString(); counter++;
                            lines[counter] = "M1_CC1 " + Daten.M1_CC1.ToString(); counter++;
                            lines[counter] = "M1_CC2 " + Daten.M1_CC2.ToString(); counter++;
                            lines[counter] = "M1_CC3 " + Daten.M1_CC3.ToString(); counter++;
                            lines[counter] = "M2_CC1 " + Daten.M2_CC1.ToString(); counter++;
                            lines[counter] = "M2_CC2 " + Daten.M2_CC2.ToString(); counter++;
                            lines[counter] = "M2_CC3 " + Daten.M2_CC3.ToString(); counter++;
                            lines[counter] = "MatNr " + Daten.MatNr.ToString(); counter++;
                            lines[counter] = "Q1_CC1 " + Daten.Q1_CC1.ToString(); counter++;
                            lines[counter] = "Q1_CC2 " + Daten.Q1_CC2.ToString(); counter++;
                            lines[counter] = "Q1_CC3 " + Daten.Q1_CC3.ToString(); counter++;
                            lines[counter] = "Q2_CC1 " + Daten.Q2_CC1.ToString(); counter++;
                            lines[counter] = "Q2_CC2 " + Daten.Q2_CC2.ToString(); counter++;
                            lines[counter] = "Q2_CC3 " + Daten.Q2_CC3.ToString(); counter++;
                            lines[counter] = "Req " + Daten.Req.ToString(); counter++;
                            lines[counter] = "uz_stiffness " + Daten.uz_stiffness.ToString(); counter++;
                            lines[counter] = "lkmax_CC1 " + Daten.lkmax_CC1.ToString(); counter++;
                            lines[counter] = "lkmax_CC2 " + Daten.lkmax_CC2.ToString(); counter++;

                            // The output file is created or overwritten with the array contents,
                            // one element per line.
                            System.IO.File.WriteAllLines(output, lines);

                        }

                    }

                    else
                    {
                        // Reached when the input file was read but has no lines; a file that
                        // cannot be opened has already thrown in ReadAllLines and is reported by
                        // the catch block instead.
                        System.Console.WriteLine("Datei: " + eingabe + " konnte nicht geöffnet werden oder ist leer");
                    }

                }
                else
                {
                    // Printed whenever the argument count is not three.
                    System.Console.WriteLine("evtarex Version 1.0");
                    System.Console.WriteLine("evtarex -f inputfile outputfile");
                    System.Console.WriteLine("Optionen: -f = Pelnotec suchen -p = Parameter für speziellen Pelnotec");

                }

            }
            catch (Exception e)
            {
                // Prints the exception's type, message and stack trace; Main then returns normally
                // after printing.
                System.Console.WriteLine("Der folgende Fehler istaufgetreten: \r\n" + e.ToString());
            }



        }
    }
}
