/*
 * Builds a WindowsConfiguration by passing the whole section, root element included, to an
 * XmlSerializer for that type, so the section's element and member names must match what that
 * serializer expects.
 */
using System.Configuration;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace MiveRo.Framework.Windows.Configuration {
    /// <summary>
    /// Handles the xml configuration
    /// </summary>
    public class WindowsConfigurationHandler : IConfigurationSectionHandler {
        #region IConfigurationSectionHandler Members

        public object Create(object parent, object configContext, System.Xml.XmlNode section) {
            WindowsConfiguration oConfiguration = null;

            // create a serializer for the configuration class
            XmlSerializer serializer = new XmlSerializer(typeof(WindowsConfiguration));

            using (TextReader sr = new StringReader(section.OuterXml)) {
                // If the root element does not match the serializer's expected root, Deserialize
                // throws InvalidOperationException and the error reaches the configuration system.
                oConfiguration = serializer.Deserialize(sr) as WindowsConfiguration;
            }

            return oConfiguration;
        }

        #endregion
    }
}
