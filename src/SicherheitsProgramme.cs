using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse zur Speicherung von Firewall- und Virenscannern
    /// </summary>
    public class SicherheitsProgramme
    {
        /// <summary>
        /// Enthält die Namen der gefundenen Programme
        /// </summary>
        [XmlElement(ElementName = "Programm")]
        public List<string> Name { get; set; }
    }
}
