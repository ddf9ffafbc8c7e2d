using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupportAssistent
{
    /// <summary>
    /// Datenhalterklasse für E-Mail-Programme
    /// </summary>
    
    public class EmailProgramme
    {
        /// <summary>
        /// Erfasste E-Mail-Programme
        /// </summary>
        [XmlElement("Programm")]
        public List<EmailProgramm> Programm { get; set; }
    }
}
