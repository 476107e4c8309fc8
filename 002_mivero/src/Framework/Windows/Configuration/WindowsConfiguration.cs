namespace MiveRo.Framework.Windows.Configuration
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Radice della sezione mazinga/windows letta da <see cref="WindowsConfigurationHandler"/>:
    /// &lt;windows&gt;&lt;map&gt;&lt;navigation&gt;&lt;node .../&gt;&lt;leaf name="" description="" iconBig="" iconSmall="" contract="" parent="" /&gt;
    /// </summary>
    [Serializable]
    [XmlRoot("windows")]
    public class WindowsConfiguration
    {
        [XmlElement("map")]
        public windowsMap map;
    }

    [Serializable]
    public class windowsMap
    {
        [XmlElement("navigation")]
        public windowsMapNavigation navigation;
    }

    [Serializable]
    public class windowsMapNavigation
    {
        [XmlElement("node")]
        public windowsMapNavigationNode[] node;

        [XmlElement("leaf")]
        public windowsMapNavigationLeaf[] leaf;
    }

    /// <summary>
    /// Nodo di raggruppamento della navigazione
    /// </summary>
    [Serializable]
    public class windowsMapNavigationNode
    {
    }

    /// <summary>
    /// Voce della navigazione
    /// </summary>
    [Serializable]
    public class windowsMapNavigationLeaf
    {
        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public string description;

        [XmlAttribute]
        public string iconBig;

        [XmlAttribute]
        public string iconSmall;

        [XmlAttribute]
        public string contract;

        [XmlAttribute]
        public string parent;
    }
}
