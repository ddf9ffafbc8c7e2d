using System;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse Datei
    /// </summary>
    public class Datei
    {
        /// <summary>
        /// Name der Datei
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Groesse der Datei
        /// </summary>
        [XmlAttribute(AttributeName = "Größe")]
        public long DateiGroesse { get; set; }
        /// <summary>
        /// Datum der Erstellung der Datei
        /// </summary>
        [XmlAttribute(AttributeName = "Erstellt")]
        public DateTime Erstellt { get; set; }
        /// <summary>
        /// Datum der letzten Änderung
        /// </summary>
        [XmlAttribute(AttributeName = "Geändert")]
        public DateTime Geaendert { get; set; }
        /// <summary>
        /// Der Inhalt der Datei, falls gefordert.
        /// </summary>
        [XmlElement("Inhalt")]
        public string Inhalt { get; set; }
    }
}
