using System;
using System.Management;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace SupportAssistent
{
    /// <summary>
    /// Klasse zur Erzeugung des XMLs mit den Daten des Betriebssystems
    /// </summary>
    public class Betriebssystem
    {
        /// <summary>
        /// Versionsangabe des Betriebssystems
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
        /// <summary>
        /// Name und Version der Firewall
        /// </summary>
        [XmlElement(ElementName = "Firewall")]
        public string Firewall { get; set; }
        /// <summary>
        /// Version des Internet-Explorers
        /// </summary>
        [XmlElement(ElementName = "Internet-Explorer")]
        public string IeExplorer { get; set; }
        /// <summary>
        /// Das aktuell zu nutzende TEMP-Verzeichnis des Systems
        /// </summary>
        [XmlElement(ElementName = "TEMP-Verzeichnis")]
        public string TempVerzeichnis { get; set; }
        /// <summary>
        /// Das aktuell zu nutzende TMP-Verzeichnis des Systems
        /// </summary>
        [XmlElement(ElementName = "TMP-Verzeichnis")]
        public string TmpVerzeichnis { get; set; }
        /// <summary>
        /// Das aktuell zu nutzende Windows-Verzeichnis des Systems
        /// </summary>
        [XmlElement(ElementName = "Windows-Verzeichnis")]
        public string WindowsVerzeichnis { get; set; }
        /// <summary>
        /// Das aktuell zu nutzende System-Verzeichnis des Systems
        /// </summary>
        [XmlElement(ElementName = "System-Verzeichnis")]
        public string SystemVerzeichnis { get; set; }
        /// <summary>
        /// Die zu nutzende Sprachversion des Benutzers
        /// </summary>
        [XmlElement(ElementName = "Benutzersprache")]
        public string BenutzerSprache { get; set; }
        /// <summary>
        /// Sprachversion des aktiven Betriebssystems
        /// </summary>
        [XmlElement(ElementName = "Betriebssytem-BenutzerSprache")]
        public string BetriebssystemSprache { get; set; }
    }
}
