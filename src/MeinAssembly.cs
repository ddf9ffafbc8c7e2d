using System;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse Assemblies (Assemblies sind im Prinzip DLLs)
    /// </summary>
    public class MeinAssembly
    {
        /// <summary>
        /// Assemblyname
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Versionsnummer des Assemblies
        /// </summary>
        [XmlAttribute(AttributeName = "Version")]
        public string Version { get; set; }
        /// <summary>
        /// Dateigröße des Assemblies
        /// </summary>
        [XmlAttribute(AttributeName = "Größe")]
        public string DateiGroesse { get; set; }
        /// <summary>
        /// Ablageort des Assemblies
        /// </summary>
        [XmlAttribute(AttributeName = "Verzeichnis")]
        public string Verzeichnis { get; set; }
        /// <summary>
        /// Enthält den Inhalt des Assemblies, falls der zu lesen ist.
        /// </summary>
        [XmlElement("Inhalt")]
        public string Inhalt { get; set; }
    }
}
