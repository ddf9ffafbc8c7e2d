using System.IO;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse zur gezielten Laufwerksanalyse
    /// </summary>
    public class Laufwerk
    {
        /// <summary>
        /// Name des Laufwerks
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// Laufwerkstyp ursprüngliche enum<DriveType>
        /// </summary>
        [XmlAttribute(AttributeName = "Typ")]
        public DriveType Typ { get; set; }
        /// <summary>
        /// Datenträgerbezeichnug
        /// </summary>
        [XmlAttribute(AttributeName = "VolumeLabel")]
        public string VolumeLabel { get; set; }
        /// <summary>
        /// Für Dakota verfügbarer Speicher des Laufwerks
        /// </summary>
        [XmlAttribute(AttributeName = "VerfügbarerSpeicher")]
        public string VerfuegbarerSpeicher { get; set; }
        /// <summary>
        /// Freier Speicher des Laufwerks (Achtung: Hidden Files sind auch eingeschlossen)
        /// </summary>
        [XmlAttribute(AttributeName = "FreierSpeicher")]
        public string FreierSpeicher { get; set; }
        /// <summary>
        /// Belegter Speicher des Laufwerks
        /// </summary>
        [XmlAttribute(AttributeName = "BelegterSpeicher")]
        public string BelegterSpeicher { get; set; }
        /// <summary>
        /// Gesamter Speicher des Laufwerks
        /// </summary>
        [XmlAttribute(AttributeName = "SpeicherKapazität")]
        public string SpeicherKapazitaet { get; set; }
    }
}
