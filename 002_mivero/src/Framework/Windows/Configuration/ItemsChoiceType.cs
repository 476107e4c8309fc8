namespace MiveRo.Framework.Windows.Configuration
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType( IncludeInSchema = false )]
    [GeneratedCode( "xsd", "2.0.50727.3038" )]
    public enum ItemsChoiceType
    {
        /// <remarks/>
        assembly,

        /// <remarks/>
        controller,

        /// <remarks/>
        directory,
    }
}
