/*
 * Read-only contract for the input of one position: type and dimensions, support ranges and
 * situations, loads, factors, flags and the MassNames labels. It uses LorriNex enums for the CV
 * type and the thickness.
 */
using LorriNex;

namespace contract.Eingabedaten
{
    /// <summary>
    /// Balkontyp
    /// </summary>
    public enum BalkTypen { Rechteck, Loggia, Inneneck, Ausseneck, K = Rechteck, L = Loggia, IE = Inneneck, AE = Ausseneck }

    /// <summary>
    /// Schnittstelle für Positionsdaten
    /// </summary>
    public interface IEing_PosDaten
    {
        /// <summary>
        /// BalkTypen also has the short aliases K, L, IE and AE, which share the values of the long
        /// names.
        /// </summary>
        BalkTypen BalkTyp { get; }
        bool Vorgesetzt { get; }
        double iBDicke { get; }
        double iL_x { get; }
        double iAuskr_y { get; }
        double iL_y { get; }
        double iAuskr_x { get; }
        double iUe_L { get; }
        double iUe_R { get; }
        /// <summary>
        /// The interface fixes no length for this array, so callers must check it before indexing.
        /// </summary>
        bool[] iStuetzen { get; }
        CVTypen Cv { get; }
        IK_DaemDicken IKdicke { get; }
        double iIKHoehe { get; }
        /// <summary>
        /// Each support range carries its own situation through iLagSit. Nothing here requires that
        /// situation to be one of the entries in iLagerSituationen.
        /// </summary>
        IEing_LagerBereich[] iLagerBereicheX { get; }
        IEing_LagerBereich[] iLagerBereicheY { get; }
        IEing_LagerSituation[] iLagerSituationen { get; }
        double iEiggew { get; }
        double iVerkla1 { get; }
        double iBelag { get; }
        double iRandQkraft { get; }
        double iRandMom { get; }
        double iRandVerk { get; }
        bool NurVorne { get; }
        double iWandQkraft { get; }
        double iWandAbstand { get; }
        double gamma_EG { get; }
        double gamma_VL1 { get; }
        double gamma_VL2 { get; }
        double gamma_PuB { get; }
        double gamma_RL { get; }
        double gamma_RM { get; }
        double gamma_WL { get; }
        bool SteifigkeitIK_vorg { get; }
        double idrehfeder_IK_vorg { get; }
        double isenkfeder_IK_vorg { get; }
        bool Brandschutz { get; }
        bool TypKF { get; }
        int BetonNR { get; }
        MassNames MassNames { get; }
        ISearchIK obj_normDB { get; }
        bool RandVerkBerucksicht { get; }
        bool Erdbeben { get; }
        bool TranspAnker { get; }
        double iTL { get; }
        bool CV2Lage_GanzerSchenkel { get; }
        tCV50_Seite CV2Lage_Seite { get; }
    }
}
