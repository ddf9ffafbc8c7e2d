using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Both values are strings, so the serializer writes them as given. Any unit or formatting is
    /// fixed by whoever fills them in.
    /// </summary>
    public class ArbeitsSpeicher
    {
        /// <summary>
        /// Gesamter Arbeitsspeicher
        /// </summary>
        [XmlAttribute(AttributeName = "Kapazität")]
        public string Kapazitaet { get; set; }
        /// <summary>
        /// Freier Arbeitsspeicher zum Zeitpunkt der Analyseerstellung
        /// </summary>
        [XmlAttribute("Frei")]
        public string Frei { get; set; }
    }
}
