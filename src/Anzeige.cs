using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse Anzeige (Verdrahtung mit Monitoren)
    /// </summary>
    public class Anzeige
    {
        /// <summary>
        /// Bildschirmauflösung pro Zoll
        /// </summary>
        [XmlElement("DPI")]
        public string Dpi { get; set; }
        /// <summary>
        /// Die gefundenen Monitore
        /// </summary>
        [XmlElement("Monitor")]
        public List<Monitor> Monitor { get; set; }
    }
}
