/*
 * Reads typed values from attributes of XML configuration nodes, using the attribute named "value"
 * when none is given. Every reader follows the same path: it looks the attribute up, converts it,
 * passes an Info message with the result to the diagnostic logger and returns it. When the text
 * does not convert, the reader logs and returns null. A missing attribute, a null node or a node
 * without attributes makes the lookup or the .Value read throw; each reader catches this, logs it
 * as a Warning and returns null. Callers therefore see null for both missing and invalid values.
 */
using System;
using mivero.Logger;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace MiveRo.Framework.Data.Utility
{
    public static class XMLHelper
    {
        public static bool? ReadBooleanValue(XmlNode oNode)
        {
            return ReadBooleanValue(oNode, "value");
        }

        public static bool? ReadBooleanValue(XmlNode oNode, string sAttribute)
        {
            try
            {
                // The indexer returns null for a missing attribute, so the .Value read below
                // throws and control goes to the catch block rather than the else branch.
                XmlAttribute oAttribute = oNode.Attributes[sAttribute];
                bool bResult = true;
                // bool.TryParse accepts only "true" or "false", in any letter case and with
                // surrounding white space; "1" or "yes" fails and returns null.
                if (bool.TryParse(oAttribute.Value, out bResult))
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Info, "Configurazione: impostato " + oNode.Name + " a " + bResult.ToString(), null);
                    return bResult;
                }
                else
                {
                    // Builds a readable label for the log, such as "Enabled value = yes" for node
                    // Enabled with value="yes"; otherwise the message would only say ND.
                    string sNodeName = "ND";
                    if (oNode != null && !string.IsNullOrEmpty(oNode.Name))
                    {
                        sNodeName = oNode.Name;
                        if (oAttribute != null)
                        {
                            sNodeName += " " + oAttribute.Name;
                            sNodeName += " = ";
                            if (!string.IsNullOrEmpty(oAttribute.Value))
                                sNodeName += oAttribute.Value;
                        }
                    }
                    // An unconvertible value is logged at Exception severity, while a missing
                    // attribute reaches the catch block and is logged as a Warning.
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Exception, "Configurazione:Impossibile convertire in bool il nodo " + sNodeName, null, "I valori accettati sono true o false");
                    return null;
                }
            }
            catch (Exception oEx)
            {
                // Falls back to ND so the log never shows an empty attribute name.
                string sSecondAttribute = sAttribute;
                if (string.IsNullOrEmpty(sSecondAttribute))
                    sSecondAttribute = "ND";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Warning, "Configurazione: si è verificata una eccezione nel tentativo di leggere l'attributo " + sSecondAttribute + " del nodo", null, oEx.ToString(), "Probabilmente il nodo non ha l'attributo value");
                return null;
            }
        }

        /// <summary>
        /// String readers do no conversion, so they fail only when the node or attribute is
        /// missing.
        /// </summary>
        public static string ReadStringValue(XmlNode oNode)
        {
            return ReadStringValue(oNode, "value");
        }

        public static string ReadLocalizedStringValue(XmlNode oNode)
        {
            return ReadLocalizedStringValue(oNode, "value");
        }

        public static string ReadLocalizedStringValue(XmlNode oNode, string sAttribute)
        {
            // Two-letter language of the UI culture, for example "it" for it-IT, so the first
            // lookup reads "value-it".
            string sCulture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            string sResult = ReadStringValue(oNode, sAttribute + "-" + sCulture);
            // Only a missing localized attribute falls back; an empty one is returned as an empty
            // string. The failed lookup also logs a Warning through ReadStringValue's catch block.
            if (sResult != null)
                return sResult;

            return ReadStringValue(oNode, sAttribute);
        }

        public static string ReadStringValue(XmlNode oNode, string sAttribute)
        {
            try
            {
                XmlAttribute oAttribute = oNode.Attributes[sAttribute];
                // Empty values are shown as "null" only in the log message; the method still
                // returns the attribute's real text, including an empty string.
                string sValue = oAttribute.Value;
                if (string.IsNullOrEmpty(sValue))
                    sValue = "null";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Info, "Configurazione: impostato " + oNode.Name + " a " + sValue, null);
                // Returns the raw text with no trimming or conversion.
                return oAttribute.Value;
            }
            catch (Exception oEx)
            {
                string sSecondAttribute = sAttribute;
                if (string.IsNullOrEmpty(sSecondAttribute))
                    sSecondAttribute = "ND";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Warning, "Configurazione: si è verificata una eccezione nel tentativo di leggere l'attributo " + sSecondAttribute + " del nodo", null, oEx.ToString(), "Probabilmente il nodo non ha l'attributo value");
                return null;
            }
        }

        public static int? ReadIntValue(XmlNode oNode)
        {
            return ReadIntValue(oNode, "value");
        }

        public static int? ReadIntValue(XmlNode oNode, string sAttribute)
        {
            try
            {
                XmlAttribute oAttribute = oNode.Attributes[sAttribute];
                int iResult = 0;
                // Parsed with the current culture as a plain integer: "42" gives 42, while "1.5"
                // fails, as does "3000000000", which is beyond Int32's range; both return null.
                if (int.TryParse(oAttribute.Value, out iResult))
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Info, "Configurazione: impostato " + oNode.Name + " a " + iResult.ToString(), null);
                    return iResult;
                }
                else
                {
                    string sNodeName = "ND";
                    if (oNode != null && !string.IsNullOrEmpty(oNode.Name))
                    {
                        sNodeName = oNode.Name;
                        if (oAttribute != null)
                        {
                            sNodeName += " " + oAttribute.Name;
                            sNodeName += " = ";
                            if (!string.IsNullOrEmpty(oAttribute.Value))
                                sNodeName += oAttribute.Value;
                        }
                    }
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Exception, "Configurazione: Impossibile convertire in int il nodo " + sNodeName, null, "I valori accettati sono numeri interi");
                    return null;
                }
            }
            catch (Exception oEx)
            {
                string sSecondAttribute = sAttribute;
                if (string.IsNullOrEmpty(sSecondAttribute))
                    sSecondAttribute = "ND";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Warning, "Configurazione: si è verificata una eccezione nel tentativo di leggere l'attributo " + sSecondAttribute + " del nodo", null, oEx.ToString(), "Probabilmente il nodo non ha l'attributo value");
                return null;
            }
        }

        public static double? ReadDoubleValue(XmlNode oNode)
        {
            return ReadDoubleValue(oNode, "value");
        }

        /// <summary>
        /// The value is parsed with the invariant culture first, so "1.5" reads the same under any
        /// culture; a value the invariant culture rejects is then parsed with the current culture.
        /// </summary>
        public static double? ReadDoubleValue(XmlNode oNode, string sAttribute)
        {
            try
            {
                XmlAttribute oAttribute = oNode.Attributes[sAttribute];
                double dblResult = 0;
                // With an Italian culture, "1,5" is rejected by the invariant parse, which allows
                // no group separators, and is then read as 1.5 by the current-culture parse.
                if (double.TryParse(oAttribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out dblResult) || double.TryParse(oAttribute.Value, out dblResult))
                {
                    // The logged value uses the current culture's formatting, so 1.5 may appear as
                    // "1,5".
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Info, "Configurazione: impostato " + oNode.Name + " a " + dblResult.ToString(), null);
                    return dblResult;
                }
                else
                {
                    string sNodeName = "ND";
                    if (oNode != null && !string.IsNullOrEmpty(oNode.Name))
                    {
                        sNodeName = oNode.Name;
                        if (oAttribute != null)
                        {
                            sNodeName += " " + oAttribute.Name;
                            sNodeName += " = ";
                            if (!string.IsNullOrEmpty(oAttribute.Value))
                                sNodeName += oAttribute.Value;
                        }
                    }
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Exception, "Configurazione: Impossibile convertire in double il nodo " + sNodeName, null, "I valori accettati sono numeri double");
                    return null;
                }
            }
            catch (Exception oEx)
            {
                string sSecondAttribute = sAttribute;
                if (string.IsNullOrEmpty(sSecondAttribute))
                    sSecondAttribute = "ND";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.GenericLevel, SeverityLevels.Warning, "Configurazione: si è verificata una eccezione nel tentativo di leggere l'attributo " + sSecondAttribute + " del nodo", null, oEx.ToString(), "Probabilmente il nodo non ha l'attributo specificato");
                return null;
            }
        }

    }
}
