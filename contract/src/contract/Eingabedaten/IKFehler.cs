/*
 * Exception carrying an FCode and a text; Code and Beschreibung are set once, in the constructors.
 */
using System;

namespace contract.Eingabedaten
{
    /// <summary>
    /// Exception class for Kraglager
    /// </summary>
    public class IKFehler : Exception
    {
        /// <summary>
        /// base() is called with no message, so Message stays the framework default and the text
        /// lives only in Beschreibung.
        /// </summary>
        public IKFehler(FCode code, string beschreibung)
            : base()
        {
            Code = code;
            Beschreibung = beschreibung;
        }

        public IKFehler(FCode code)
            : base()
        {
            Code = code;
            // Without a text, the enum name is used, for example "Verformungen_zu_gross".
            Beschreibung = code.ToString();
        }

        public enum FCode
        {
            Intern, Keine_IK_gefunden_Geometrie, Keine_IK_gefunden_Kraefte, Verformungen_zu_gross
        }

        /// <summary>
        /// Exceptioncode
        /// </summary>
        public FCode Code { get; private set; }

        /// <summary>
        /// Fehlerbeschreibung
        /// </summary>
        public string Beschreibung { get; private set; }
    }
}
