using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse Monitor
    /// </summary>
    public class Monitor
    {
        /// <summary>
        /// Monitorhersteller
        /// </summary>
        [XmlAttribute(AttributeName = "Typ")]
        public string Typ { get; set; }
        /// <summary>
        /// Auflösung (Pixelmatrix des Bildschirms)
        /// </summary>
        [XmlAttribute(AttributeName = "Auflösung")]
        public string Aufloesung { get; set; }
    }
}
