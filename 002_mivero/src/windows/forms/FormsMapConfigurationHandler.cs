using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Xml;

using mivero.Logger;

namespace mivero.windows.forms
{
    /// <summary>
    /// Handler della sezione MazingaSettings/FormsMap: ogni elemento figlio diventa un
    /// <see cref="FormInfo"/>, i cui attributi hanno il nome delle proprietà di FormInfo, es.
    /// &lt;Form FormCommand="CommesseList" ClassName="WorkTrackerLite.FormCommesseList" FormType="EntityList" IsInMenu="true" MenuGroup="Anagrafiche" /&gt;
    /// </summary>
    public class FormsMapConfigurationHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public FormsMapConfigurationHandler()
        {
            // NOP
        }

        /// <summary>
        /// Legge la sezione e restituisce una List&lt;FormInfo&gt; nell'ordine della configurazione
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            List<FormInfo> aoForms = new List<FormInfo>();

            foreach (XmlNode oNode in section.ChildNodes)
            {
                // Comments and text are skipped; every element is one form.
                if (oNode.NodeType != XmlNodeType.Element)
                    continue;

                aoForms.Add(ReadFormInfo(oNode));
            }
            return aoForms;
        }

        #region Parse xml

        private FormInfo ReadFormInfo(XmlNode oNode)
        {
            FormInfo oInfo = new FormInfo();

            foreach (XmlAttribute oAttribute in oNode.Attributes)
            {
                PropertyInfo oProperty = typeof(FormInfo).GetProperty(oAttribute.Name);
                if (oProperty == null || !oProperty.CanWrite)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione FormsMap: attributo " + oAttribute.Name + " non riconosciuto", null, "Gli attributi hanno il nome delle proprietà di FormInfo");
                    continue;
                }

                try
                {
                    object oValue;
                    if (oProperty.PropertyType == typeof(bool))
                    {
                        oValue = bool.Parse(oAttribute.Value);
                    }
                    else if (oProperty.PropertyType.IsEnum)
                    {
                        oValue = Enum.Parse(oProperty.PropertyType, oAttribute.Value, true);
                    }
                    else
                    {
                        oValue = oAttribute.Value;
                    }
                    oProperty.SetValue(oInfo, oValue, null);
                }
                catch (Exception ex)
                {
                    // A value that does not parse keeps the default of FormInfo.
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione FormsMap: valore non valido per " + oAttribute.Name + " [" + oAttribute.Value + "]", null, ex.Message);
                }
            }
            return oInfo;
        }
        #endregion
    }
}
