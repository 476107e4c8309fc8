namespace mivero.windows.forms
{
    using System;
    using MiveRo.Framework.Data.SQL;

    /// <summary>
    /// Argomenti dell'evento di cambio dei filtri di una IEntityGridView
    /// </summary>
    public class FiltersChangedEventArgs : EventArgs
    {
        private IQueryCondition m_oFilters;

        public FiltersChangedEventArgs(IQueryCondition oFilters)
        {
            m_oFilters = oFilters;
        }

        /// <summary>
        /// I nuovi filtri (null = nessun filtro)
        /// </summary>
        public IQueryCondition Filters
        {
            get { return m_oFilters; }
        }
    }
}
