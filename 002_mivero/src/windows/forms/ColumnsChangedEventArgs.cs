namespace mivero.windows.forms
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Argomenti dell'evento di cambio delle colonne visualizzate da una IEntityGridView
    /// </summary>
    public class ColumnsChangedEventArgs : EventArgs
    {
        private List<string> m_asColumns;

        public ColumnsChangedEventArgs(List<string> asColumns)
        {
            m_asColumns = asColumns;
        }

        /// <summary>
        /// I nomi delle nuove colonne
        /// </summary>
        public List<string> Columns
        {
            get { return m_asColumns; }
        }
    }
}
