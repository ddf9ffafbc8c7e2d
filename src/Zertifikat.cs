using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse der Zertifikate
    /// </summary>
    public class Zertifikat
    {
        /// <summary>
        /// Name des Verzeichnisses, das die Zertifikate aufnimmt
        /// </summary>
        [XmlAttribute(AttributeName = "Verzeichnis")]
        public string Verzeichnis { get; set; }
        /// <summary>
        /// Identifikationsname des Zertifikates selbst
        /// </summary>
        [XmlAttribute(AttributeName = "Id")]
        public string Id { get; set; }
        /// <summary>
        /// Lizenznummer des Zertifikats
        /// </summary>
        [XmlAttribute(AttributeName = "LizenzNummer")]
        public string LizenzNummer { get; set; }
        /// <summary>
        /// Indikator, ob das Zertifikat konfiguriert ist, oder nicht
        /// </summary>
        [XmlAttribute(AttributeName = "Konfiguriert")]
        public bool Konfiguriert { get; set; }
        /// <summary>
        /// Anfang der Gültigkeit
        /// </summary>
        [XmlAttribute(AttributeName = "GueltigVon")]
        public DateTime ZertifikatGueltigVon { get; set; }
        /// <summary>
        /// Ende der Gültigkeit
        /// </summary>
        [XmlAttribute(AttributeName = "GueltigBis")]
        public DateTime ZertifikatGueltigBis { get; set; }
        /// <summary>
        /// Liste der zu dem Zertifikat gehörenden Dateien
        /// </summary>
        [XmlArray(ElementName = "Dateien")]
        [XmlArrayItem("Datei")]
        public List<Datei> Dateien { get; set; }
    }
}
