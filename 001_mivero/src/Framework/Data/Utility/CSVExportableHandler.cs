/*
 * Writes CSV rows from objects that format themselves. When the first element of a row's value
 * array implements ICSVExportable, its ToCSVRow output becomes the line; otherwise the base
 * per-field formatting is used. Quoting and separator substitution follow the inherited settings,
 * and reading is left to CSVHandler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static mivero.Logger.VSDiagnosticLogger;
using mivero.Logger;

namespace MiveRo.Framework.Data.Utility
{
    public class CSVExportableHandler : CSVHandler
    {
        /// <summary>
        /// A null or empty array logs a warning and returns "", which WriteFile still writes as an
        /// empty line. Only aValues[0] is used; any other elements are ignored.
        /// </summary>
        protected override string BuildContentRow(object[] aValues)
        {
            if (aValues == null)
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "CSVExportableHandler.BuildContentRow: aValues è null", null, new string[] { "Ci sono degli oggetti null nella lista degli oggetti da esportare" });
                return "";
            }

            if (aValues.Length == 0)
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "CSVExportableHandler.BuildContentRow: aValues ha dimensione zero", null, new string[] { "Non è stato aggiunto l'oggetto alla lista da esportare" });
                return "";
            }
            
            if (!(aValues[0] is ICSVExportable))
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "CSVExportableHandler.BuildContentRow: aValues[0] non è un ICSVExportable: richiamo l'implementazione della classe base", null, new string[] { "Se gli oggetti da esportare non imlpementano ICSVExportabile è possibile utilizzare il CSVHandler al posto del CSVExportableHandler" });
                return base.BuildContentRow(aValues);
            }

            StringBuilder sbReturn = new StringBuilder();

            // Build content row
            if (this.EncoloseInQuotes)
                sbReturn.Append(@"""");

            ICSVExportable oExportable = aValues[0] as ICSVExportable;

            // Example with separator ';' and replacement ' ': fields "a;b" and "c" come back as
            // "a;b" + '\0' + "c", then become "a b" + '\0' + "c", and finally "a b;c".
            if (this.SubstituteSeparator)
            {
                // The row is built with '\0' between fields, so only the separators inside the
                // values are replaced.
                sbReturn.Append(oExportable.ToCSVRow('\0').Replace(this.Separator, this.SeparatorReplacement).Replace('\0', this.Separator));
            }
            else
            {
                // Without substitution, a separator inside a value is written unchanged, so
                // reading splits that value into two.
                sbReturn.Append(oExportable.ToCSVRow(this.Separator));
            }

            if (this.EncoloseInQuotes)
                sbReturn.Append(@"""");

            return sbReturn.ToString();
        }

        protected override string[] RenderRow(string sContentRow)
        {
            return base.RenderRow(sContentRow);
        }

        /// <summary>
        /// Replaces Headers with a new array in list order. i counts down from Count, so Length - i
        /// gives slots 0, 1, 2 for three headers.
        /// </summary>
        public void AddHeaders(List<string> asHeader)
        {
            this.Headers = new string[asHeader.Count];
            int i = asHeader.Count;
            foreach (string s in asHeader)
            {
                this.Headers[this.Headers.Length - i] = s;
                i--;
            }
        }
    }
}
