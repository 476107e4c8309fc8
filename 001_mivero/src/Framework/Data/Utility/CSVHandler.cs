/*
 * Writes and reads simple delimited text files: a header line followed by one line per row of
 * object values. Writing and reading share the same settings, which default to ';' as separator,
 * space as replacement, line quoting on and substitution off, so a file parses as written only
 * with the same settings. Every field is followed by a separator, including the last. With quoting
 * on, the whole line, not each field, is wrapped in one pair of double quotes. With substitution
 * on, separators inside values are replaced on writing, and replacement characters become
 * separators again on reading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using mivero.Logger;

namespace MiveRo.Framework.Data.Utility
{
    public class CSVHandler
    {
        /// <summary>
        /// Column names: written as the first line by WriteFile and replaced by ReadFile.
        /// </summary>
        string[] m_aHeaders;
        /// <summary>
        /// One object array per data line. There is no setter, so callers add to this list
        /// directly, and ReadFile refills it with string arrays.
        /// </summary>
        List<object[]> m_oRows;

        char m_cSeparator;
        char m_cSeparatorReplacement;
        bool m_bEncoloseInQuotes;
        bool m_bSubsituteSeparator;

        #region properties
        public string[] Headers
        {
            get { return this.m_aHeaders; }
            set { this.m_aHeaders = value; }
        }

        public List<object[]> Rows
        {
            get { return this.m_oRows; }
        }

        public char Separator
        {
            get { return m_cSeparator; }
            set { m_cSeparator = value; }
        }

        public char SeparatorReplacement
        {
            get { return m_cSeparatorReplacement; }
            set { m_cSeparatorReplacement = value; }
        }

        public bool EncoloseInQuotes
        {
            get { return this.m_bEncoloseInQuotes; }
            set { this.m_bEncoloseInQuotes = value; }
        }

        public bool SubstituteSeparator
        {
            get { return m_bSubsituteSeparator; }
            set { m_bSubsituteSeparator = value; }
        }
        #endregion

        #region ctor
        public CSVHandler()
        {
            m_oRows = new List<object[]>();
            m_cSeparator = ';';
            m_cSeparatorReplacement = ' ';
            m_bEncoloseInQuotes = true;
            m_bSubsituteSeparator = false;
        }
        #endregion

        #region write methods
        /// <summary>
        /// Example with the defaults: headers A and B give "A;B;" wrapped in double quotes. Headers
        /// must be set before writing.
        /// </summary>
        private string BuildHeadersRow()
        {
            StringBuilder sbReturn = new StringBuilder();

            if (this.m_bEncoloseInQuotes)
                sbReturn.Append(@"""");

            // Build Headers row
            for (int i = 0; i < this.m_aHeaders.Length; i++)
            {
                if (this.m_bSubsituteSeparator)
                {
                    sbReturn.Append(this.m_aHeaders[i].Replace(this.m_cSeparator, this.m_cSeparatorReplacement));
                }
                else
                {
                    sbReturn.Append(this.m_aHeaders[i]);
                }

                sbReturn.Append(m_cSeparator);
            }

            if (this.m_bEncoloseInQuotes)
                sbReturn.Append(@"""");

            return sbReturn.ToString();
        }

        /// <summary>
        /// Same layout as the header line, one field per array element, with each value written
        /// through its string form. Example with the defaults: {1, "x"} gives "1;x;" wrapped in
        /// double quotes.
        /// </summary>
        protected virtual string BuildContentRow(object[] aValues)
        {
            StringBuilder sbReturn = new StringBuilder();

            if (this.m_bEncoloseInQuotes)
                sbReturn.Append(@"""");

            // Build content row
            for (int i = 0; i < aValues.Length; i++)
            {
                if (this.m_bSubsituteSeparator)
                {
                    // A null field is written as empty, with substitution on or off.
                    sbReturn.Append(Convert.ToString(aValues[i]).Replace(this.m_cSeparator, this.m_cSeparatorReplacement));
                }
                else
                {
                    sbReturn.Append(aValues[i]);
                }

                sbReturn.Append(this.m_cSeparator);
            }

            if (this.m_bEncoloseInQuotes)
                sbReturn.Append(@"""");

            return sbReturn.ToString();
        }

        /// <summary>
        /// Opens with append false, so an existing file is overwritten; a null or empty name writes
        /// nothing. The header line always comes first, then the rows in list order.
        /// </summary>
        public void WriteFile(string sFileName)
        {
            if (!string.IsNullOrEmpty(sFileName))
            {
                try
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sFileName, false))
                    {
                        // Build Headers row
                        sw.WriteLine(this.BuildHeadersRow());

                        // Build content row
                        foreach (object[] aValues in this.m_oRows)
                        {
                            sw.WriteLine(this.BuildContentRow(aValues));
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region read methods
        /// <summary>
        /// When quoting is on, the first and last characters are removed without checking that they
        /// are quote marks.
        /// </summary>
        private void RenderHeaders(string sHeaderRow)
        {
            if (this.m_bEncoloseInQuotes)
            {
                sHeaderRow = sHeaderRow.Remove(0, 1);
                sHeaderRow = sHeaderRow.Remove(sHeaderRow.Length - 1, 1);
            }

            // Lines written by this class end with a separator, which is dropped before the split.
            // For "A;B;" it gives A and B.
            if (sHeaderRow.EndsWith(this.m_cSeparator.ToString()))
                sHeaderRow = sHeaderRow.Remove(sHeaderRow.Length - 1, 1);
            this.m_aHeaders = sHeaderRow.Split(this.m_cSeparator);

            // Animo la sostituzione
            for (int i = 0; i < this.m_aHeaders.Length && this.m_bSubsituteSeparator; i++)
            {
                this.m_aHeaders[i] = this.m_aHeaders[i].Replace(this.m_cSeparatorReplacement, this.m_cSeparator);
            }
        }

        /// <summary>
        /// Reverses BuildContentRow, and every value comes back as a string: the quoted line "1;x;"
        /// gives ["1", "x"]. With substitution on, every replacement character in a value becomes a
        /// separator.
        /// </summary>
        protected virtual string[] RenderRow(string sContentRow)
        {
            if (this.m_bEncoloseInQuotes)
            {
                sContentRow = sContentRow.Remove(0, 1);
                sContentRow = sContentRow.Remove(sContentRow.Length - 1, 1);
            }

            if (sContentRow.EndsWith(this.m_cSeparator.ToString()))
                sContentRow = sContentRow.Remove(sContentRow.Length - 1, 1);
            string[] aValues = sContentRow.Split(this.m_cSeparator);

            // Animo la sostituzione
            for (int i = 0; i < aValues.Length && this.m_bSubsituteSeparator; i++)
            {
                aValues[i] = aValues[i].Replace(this.m_cSeparatorReplacement, this.m_cSeparator);
            }

            return aValues;
        }

        /// <summary>
        /// Clears the existing rows, then treats the first line as headers and each following line
        /// as one row. A null or empty name leaves everything as it was.
        /// </summary>
        public void ReadFile(string sFileName)
        {
            if (!string.IsNullOrEmpty(sFileName))
            {
                try
                {
                    // The second argument turns off detecting the encoding from a byte-order mark.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(sFileName, false))
                    {
                        this.m_oRows.Clear();

                        // Leggo l'intestazione del file
                        this.RenderHeaders(sr.ReadLine());

                        // Leggo il contenuto del file
                        while (!sr.EndOfStream)
                        {
                            this.m_oRows.Add(this.RenderRow(sr.ReadLine()));
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion
    }
}
