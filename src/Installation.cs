using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// One found installation of a variant. Scalar values are written as XML attributes; lists
    /// become child elements.
    /// </summary>
    public class Installation
    {
        /// <summary>
        /// INstallationTyp Variante
        /// </summary>
        [XmlAttribute(AttributeName = "InstallationsTyp")]
        public Solratia.dakota.KonfigurationCore.InstallationType InstallationType { get; set; }

        /// <summary>
        /// Verzeichnis der Installation
        /// </summary>
        [XmlAttribute(AttributeName = "System-Verzeichnis")]
        public string SystemVerzeichnis { get; set; }

        /// <summary>
        /// Zeigt an, ob die Installation pro Benutzer angelegt wurde
        /// </summary>
        [XmlAttribute(AttributeName = "SystemVerzeichnisProBenutzer")]
        public bool SystemVerzeichnisProBenutzer { get; set; }

        /// <summary>
        /// Lizenznummer der zur Installation gehörenden Variante
        /// </summary>
        [XmlAttribute(AttributeName = "LizenzNummer")]
        public string LizenzNummer { get; set; }

        /// <summary>
        /// Liste der fehlenden Assemblies
        /// </summary>
        [XmlArray(ElementName = "FehlendeAssemblies")]
        [XmlArrayItem(ElementName = "Assembly")]
        public List<MeinAssembly> FehlendeAssemblies { get; set; }

        /// <summary>
        /// Liste der zur Installation gehörenden Assemblies
        /// </summary>
        [XmlArray(ElementName = "Assemblies")]
        [XmlArrayItem(ElementName = "Assembly")]
        public List<MeinAssembly> Assemblies { get; set; }

        /// <summary>
        /// Liste der zur Installation gehörenden Zertifikate
        /// </summary>
        [XmlArray(ElementName = "Zertifikate")]
        [XmlArrayItem(ElementName = "Zertifikat")]
        public List<Zertifikat> Zertifikate { get; set; }

        /// <summary>
        /// Verzeichnisse, die zur Installation gehören.
        /// </summary>
        [XmlArray(ElementName = "Verzeichnisse")]
        [XmlArrayItem(ElementName = "Verzeichnis")]
        public List<Verzeichnis> Verzeichnisse{ get; set; }

        /// <summary>
        /// No XmlArrayItem is given here, so each entry is written under its type name, Datei. The
        /// sibling lists use explicit item names instead.
        /// </summary>
        [XmlArray(ElementName = "KonfigurationsDateien")]
        public List<Datei> KonfigurationsDateien { get; set; }
    }
}
