using System.Collections.Generic;
using System.Xml.Serialization;
using Solratia.dakota.KonfigurationCore;

namespace SupportAssistent
{
    /// <summary>
    /// Container für die gefundenen Varianteninformationen
    /// </summary>
    public class VarianteDaten
    {
        /// <summary>
        /// Die Liste der gefundenen Installationen.
        /// </summary>
        [XmlArray(ElementName = "Installationen")]
        [XmlArrayItem(ElementName = "Installation")]
        public List<Installation> InstallationsDaten { get; set; }

    }
}
