using System;

namespace contract.Eingabedaten
{
    /// <summary>
    /// Attribut, das die das Einheitgrundschema beschreibt
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class EinhAttribute: Attribute
    {
        /// <summary>
        /// faktor converts a value given in the unit EinhText into the SI unit; format is the
        /// number format used to show it.
        /// </summary>
        public EinhAttribute(string einhText, int sprachindex, double faktor, string format)
        {
            this.EinhText = einhText;
            this.Sprachindex = sprachindex;
            this.Faktor_zu_SI = faktor;
            this.Format = format;
        }

        /// <summary>
        /// Einheitattribut
        /// </summary>
        public string EinhText { get; private set; }

        public int Sprachindex { get; private set; }

        /// <summary>
        /// Faktor zur SI-Einheit
        /// </summary>
        public double Faktor_zu_SI { get; private set; }

        /// <summary>
        /// Zahlenformat
        /// </summary>
        public string Format { get; private set; }
    }
}
