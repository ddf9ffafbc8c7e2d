using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Solratia.dakota.KonfigurationCore;

namespace SupportAssistent
{
    /// <summary>
    /// Root of the analysis report. XmlSerializer maps every public property to an element or array
    /// by the names given here, so renaming an ElementName changes the report format that readers
    /// of the XML depend on.
    /// </summary>
    [Serializable]
    [XmlRoot("AnalyseDaten")]
    public class AnalyseDatenAlle
    {
        /// <summary>
        /// Programmversion
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
        /// <summary>
        /// Datum der Erstellung der Analysedaten
        /// </summary>
        [XmlElement(ElementName = "Erstelldatum")]
        public DateTime ErstellDatum { get; set; }
        /// <summary>
        /// Der Name des Computers, der uns interessiert (i.d.R., auf dem der SA läuft)
        /// </summary>
        [XmlElement(ElementName = "Computername")]
        public string ComputerName { get; set; }
        /// <summary>
        /// Der Systemhersteller dieses Computers
        /// </summary>
        [XmlElement(ElementName = "Systemhersteller")]
        public string Systemhersteller { get; set; }
        /// <summary>
        /// Das Systemmodell dieses Computers
        /// </summary>
        [XmlElement(ElementName = "Systemmodell")]
        public string Systemmodell { get; set; }
        /// <summary>
        /// Der Name der Domäne dieses Computers
        /// </summary>
        [XmlElement(ElementName = "Domäne")]
        public string UserDomainName { get; set; }
        /// <summary>
        /// Der Name des Benutzers, der den SA ausführt.
        /// </summary>
        [XmlElement(ElementName = "Benutzer")]
        public string UserName { get; set; }
        /// <summary>
        /// Die SID des Benutzers
        /// </summary>
        [XmlElement(ElementName = "SID")]
        public string UserSid { get; set; }
        /// <summary>
        /// Zeigt an, ob es sich um eine RDP-Session handelt.
        /// </summary>
        [XmlElement(ElementName = "TerminalServerSession")]
        public bool TerminalServerSession { get; set; }
        /// <summary>
        /// Daten zum verwendeten Betriebssystem
        /// </summary>
        [XmlElement(ElementName = "Betriebssystem")]
        public Betriebssystem Betriebssystem { get; set; }
        /// <summary>
        /// Die (gewünschten) Laufwerke des Computers
        /// </summary>
        [XmlArray(ElementName = "Laufwerke")]
        [XmlArrayItem(ElementName = "Laufwerk")]
        public List<Laufwerk> Laufwerke { get; set; }
        /// <summary>
        /// Daten zum Arbeitsspeicher
        /// </summary>
        [XmlElement(ElementName = "Arbeitsspeicher")]
        public ArbeitsSpeicher ArbeitsSpeicher { get; set; }
        /// <summary>
        /// Die installierten Netzwerkkarten
        /// </summary>
        [XmlArray(ElementName = "Netzwerkkarten")]
        [XmlArrayItem(ElementName = "Netzwerkkarte")]
        public List<string> Netzwerkkarten { get; set; }
        /// <summary>
        /// Null reference properties are left out of the XML entirely; value types such as
        /// TerminalServerSession and ErstellDatum are always written, even when never set.
        /// </summary>
        [XmlElement(ElementName = "Anzeige")]
        public Anzeige Anzeige { get; set; }
        [XmlArray(ElementName = "Registrierdatenbank")]
        [XmlArrayItem(ElementName = "Eintrag")]
        public List<Registrierdatenbank> Registrierdatenbank { get; set; }
        [XmlElement(ElementName = "InstallierteDrucker")]
        public InstallierteDrucker InstallierteDrucker { get; set; }
        [XmlElement(ElementName = "Sicherheits-Programme")]
        public SicherheitsProgramme SicherheitsProgramme { get; set; }
        /// <summary>
        /// List properties use XmlArray, so each list gets a wrapper element with one child per
        /// item. A null list writes no wrapper element, while an empty list writes an empty
        /// wrapper.
        /// </summary>
        [XmlArray(ElementName = "C-Runtimes")]
        [XmlArrayItem(ElementName = "C-Runtime")]
        public List<Cruntime> Cruntime { get; set; }
        [XmlElement(ElementName = "E-Mail-Programme")]
        public EmailProgramme EmailProgramme { get; set; }
        /// <summary>
        /// The same VarianteDaten type is written twice under different element names, once per
        /// product variant; the property name decides which element it lands in.
        /// </summary>
        [XmlElement(ElementName = "dakota.ag")]
        public VarianteDaten VarianteDatenAg { get; set; }
        [XmlElement(ElementName = "dakota.le")]
        public VarianteDaten VarianteDatenLe { get; set; }
    }
}
