using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse für InstalllierteDrucker
    /// </summary>
    public class InstallierteDrucker
    {
        /// <summary>
        /// Enthält die Liste der installierten Drucker
        /// </summary>
        [XmlElement(ElementName = "Drucker")]
        public List<Drucker> Drucker { get; set; }
    }
}
