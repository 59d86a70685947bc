/*
 * Contract for a search that exposes settable candidate lists and returns the Pelnotec items
 * matching the given inputs.
 */
using System.Collections.Generic;
using LorriNex;
using IK.Materials;

namespace contract.Eingabedaten
{
    public interface ISearchIK
    {
        List<BalkTypen> BalkList { get; set; }
        List<Material> BetonList { get; set; }
        List<int> DSHList { get; set; }
        List<int> DSDList { get; set; }
        List<int> CVList { get; set; }

        /// <summary>
        /// IKTypen arrive as a params array, so callers may pass any number of types.
        /// </summary>
        List<Pelnotec> GetIKs(IK_DaemDicken t, double h, double h_bp, CVTypen cv, int beton, Schnittgroessen sg, IEing_LagerSituation lagsit, bool ftw, bool feuerw, bool vorgesetzt, bool altenNamenAnzeigen, params IKTypen[] typen);
    }
}
