using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse für Installierte Drucker
    /// </summary>
    public class Drucker
    {
        /// <summary>
        /// Name des Druckers (Treibername)
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Indikator, ob der Drucker Standarddrucker ist, oder nicht
        /// </summary>
        [XmlAttribute(AttributeName = "Standarddrucker")]
        public bool IstStandardDrucker { get; set; }
    }
}
