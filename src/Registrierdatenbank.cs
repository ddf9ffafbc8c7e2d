using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse Registrierdatenbank
    /// </summary>
    public class Registrierdatenbank
    {
        /// <summary>
        /// Schlüsselname im Registrierungsverzeichnis
        /// </summary>
        [XmlAttribute(AttributeName = "Schlüsselname")]
        public string Schluesselname { get; set; }
        /// <summary>
        /// Indikator, ob Schlüsselname vorhanden ist, oder nicht
        /// </summary>
        [XmlAttribute(AttributeName = "Vorhanden")]
        public string Vorhanden { get; set; }
        /// <summary>
        /// Schlüsselgruppe unter HKEY_LOCAL_MACHINE
        /// </summary>
        [XmlAttribute(AttributeName = "Schlüssel")]
        public string Schluessel { get; set; }
        /// <summary>
        /// Wert des Registrierungseintrags
        /// </summary>
        [XmlAttribute(AttributeName = "Wert")]
        public string Wert { get; set; }
    }
}
