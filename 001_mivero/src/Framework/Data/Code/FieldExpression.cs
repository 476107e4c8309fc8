/*
 * Turns a field name, optionally qualified by the inherited prefix, into JSQL text, wrapping each
 * part in the configured formatter's opening and closing tags. Compile builds the value part and
 * the prefix part separately, then joins them with a dot only when a prefix exists. Clone copies
 * both strings into a new instance.
 */
using System;

namespace MiveRo.Framework.Data.Code
{
    /// <summary>
    /// Classe che rappresenta un'espressione di tipo campo
    /// </summary>
    public class FieldExpression : TerminalExpression
    {
        /// <summary>
        /// Valore dell'espressione
        /// </summary>
        private string m_sValue;
        /// <summary>
        /// Property di get/set del campo m_sValue
        /// </summary>
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public FieldExpression()
            : base()
        {
        }
        /// <summary>
        /// Costruttore a partire dal valore
        /// </summary>
        /// <param name="sValue">Valore dell'espressione</param>
        public FieldExpression(string sValue)
            : base()
        {
            m_sValue = sValue;
        }

        /// <summary>
        /// Ritorna la stringa JSQL dell'espressione
        /// </summary>
        /// <returns>Stringa JSQL dell'espressione</returns>
        public override string Compile()
        {
            string sFullPrefix = string.Empty;
            string sFullValue = string.Empty;
            if (!string.IsNullOrEmpty(this.m_sValue))
            {
                // A part counts as already wrapped only if it both starts and ends with the tags;
                // a part that only starts with the opening tag is wrapped again.
                if (m_sValue.StartsWith(Configuration.GetFormatter().OpeningTag)
                    && m_sValue.EndsWith(Configuration.GetFormatter().ClosingTag))
                {
                    sFullValue = m_sValue;
                }
                else
                {
                    // With tags [ and ], value Name becomes [Name], while [Name] is kept
                    // unchanged.
                    sFullValue = string.Format("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, m_sValue, Configuration.GetFormatter().ClosingTag);
                }
            }
            if (!string.IsNullOrEmpty(this.m_sPrefix))
            {
                if (m_sPrefix.StartsWith(Configuration.GetFormatter().OpeningTag)
                    && m_sPrefix.EndsWith(Configuration.GetFormatter().ClosingTag))
                {
                    sFullPrefix = m_sPrefix;
                }
                else
                {
                    sFullPrefix = string.Format("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, m_sPrefix, Configuration.GetFormatter().ClosingTag);
                }
            }

            // With no prefix the result is only the wrapped value, or an empty string when the
            // value is empty too.
            if (string.IsNullOrEmpty(sFullPrefix))
            {
                return sFullValue;
            }
            else
            {
                // With tags [ and ], prefix T and value Name give [T].[Name]; an empty value gives
                // [T] followed by a bare dot.
                return string.Format("{0}.{1}", sFullPrefix, sFullValue);
            }
        }

        /// <summary>
        /// Ritorna un clone dell'espressione
        /// </summary>
        public override object Clone()
        {
            return new FieldExpression
            {
                m_sPrefix = this.m_sPrefix,
                Value = this.Value
            };
        }

    }
}
