using System;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse für E-Mail-Programme
    /// </summary>
    public class EmailProgramm
    {
        /// <summary>
        /// Name des Programms
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Version
        /// </summary>
        [XmlAttribute(AttributeName = "Version")]
        public string Version { get; set; }
        /// <summary>
        /// Kennzeichnung als StandardProgramm
        /// </summary>
        [XmlAttribute(AttributeName = "Standardprogramm")]
        public bool IstStandardProgramm { get; set; }
    }
}
