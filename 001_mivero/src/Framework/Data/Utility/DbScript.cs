/*
 * Holds a script's version string and the list of statement files that belong to it.
 */
using System;
using System.Collections.Generic;
using mivero.Logger;
using MiveRo.Framework.Data.Utility;

namespace MiveRo.Framework.Data.Utility
{
    public class DbScript
    {
        #region PROPRIETà

        private string m_sVersion;
        public string Version
        {
            get { return m_sVersion; }
            set { m_sVersion = value; }
        }

        /// <summary>
        /// Starts as an empty list, so files can be added without setup; the setter replaces the
        /// list wholesale.
        /// </summary>
        private List<string> m_sStatementFiles = new List<string>();
        public List<string> StatementFiles
        {
            get { return m_sStatementFiles; }
            set { m_sStatementFiles = value; }
        }

        #endregion
    }
}
