/*
 * Enums and read-only interfaces describing supports. A support range has a length, a situation, a
 * statics choice and two spring values. A situation holds a name, a geometry and three dimensions.
 */
namespace contract.Eingabedaten
{
    /// <summary>
    /// Auflagerungsgeometrie
    /// </summary>
    public enum AnschlGeometrie { PlattePlatte, WandOben, WandUnten, IBK, IRK, OBK, Lotrecht, PlatteWandOben = WandOben, PlatteWandUnten = WandUnten }
    /// <summary>
    /// Auflagerungsstatik
    /// </summary>
    public enum AuflagerStatik { Auto, M_Q, Q, Frei, Kaltlager}

    public interface IEing_LagerBereich
    {
        double Laenge { get; }
        /// <summary>
        /// The situation is held per range, so several ranges can share one object.
        /// </summary>
        IEing_LagerSituation iLagSit { get; }
        AuflagerStatik AuflagStatik { get; }
        double ikPhi_X { get; }
        double ikU_Z { get; }

    }



    /// <summary>
    /// Schnittstelle für Auflagersituation
    /// </summary>
    public interface IEing_LagerSituation
    {
        string Name { get; }
        AnschlGeometrie AnschlGeom { get; }
        double iDeckDick { get; }
        double iHoehver { get; }
        double iWandDicke { get; }
    }
}
