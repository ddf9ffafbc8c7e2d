using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse KonfigurationsDatei
    /// </summary>
    public class KonfigurationsDatei
    {
        /// <summary>
        /// Relevanter Inhalt der Datei
        /// </summary>
        [XmlElement("Datei")]
        public Datei Datei { get; set; }
    }
}
