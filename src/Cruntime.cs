using System;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse C-Runtime-Dateien
    /// </summary>
    public class Cruntime
    {
        /// <summary>
        /// Dateiname
        /// </summary>
        [XmlAttribute(AttributeName = "Runtime")]
        public string Name { get; set; }
        /// <summary>
        /// Dateibeschreibung
        /// </summary>
        [XmlAttribute("Beschreibung")]
        public string Beschreibung { get; set; }
        /// <summary>
        /// Version der Datei
        /// </summary>
        [XmlAttribute("Version")]
        public string Version { get; set; }
        /// <summary>
        /// Größe der Datei
        /// </summary>
        [XmlAttribute("Größe")]
        public string DateiGroesse { get; set; }
        /// <summary>
        /// Ablagepfad der C-Runtime
        /// </summary>
        [XmlAttribute(AttributeName = "Verzeichnis")]
        public string Verzeichnis { get; set; }
    }
}
