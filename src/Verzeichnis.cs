using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse Verzeichnisse
    /// </summary>
    public class Verzeichnis
    {
        /// <summary>
        /// Bezeichnung des Verzeichnisses aus der Variante
        /// </summary>
        [XmlAttribute(AttributeName = "Bezeichnung")]
        public string Bezeichnung { get; set; }
        /// <summary>
        /// Name des Verzeichnisses
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Prüfung ob das Verzeichnis existiert
        /// </summary>
        [XmlAttribute(AttributeName = "Existiert")]
        public bool Existiert { get; set; }
        /// <summary>
        /// Laufwerkstyp im System
        /// </summary>
        [XmlAttribute(AttributeName = "LaufwerksTyp")]
        public DriveType LaufwerksTyp { get; set; }
        /// <summary>
        /// Liste der Dateien im Verzeichnis
        /// </summary>
        [XmlArray(ElementName = "Dateien")]
        [XmlArrayItem(ElementName = "Datei")]
        public List<Datei> Dateien { get; set; }
    }
}
