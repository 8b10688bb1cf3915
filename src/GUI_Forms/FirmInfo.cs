using System.Xml.Serialization;

namespace ServiceTool.GUI_Forms
{
    /// <summary>
    /// Contents of FirmInfo.xml, read and written by SaveOptionsExplorerHelper with the
    /// XmlSerializer. The element names are those of the default file the helper writes.
    /// </summary>
    [XmlRoot("FirmInfo")]
    public class FirmInfo
    {
        public string Name { get; set; }
        public string Street { get; set; }
        public string Number { get; set; }
        public string Country { get; set; }

        [XmlElement("PLZ")]
        public string Plz { get; set; }

        public string City { get; set; }
        public string Web { get; set; }
        public string AdditionalInfo { get; set; }
        public string Format { get; set; }
        public string DeveloperCode { get; set; }
        public string ServiceCode { get; set; }
        public string Language { get; set; }
    }
}
