using System;

namespace MiveRo.Framework.Data.Code
{
    /// <summary>
    /// Enum di sorting.
    /// </summary>
    public enum SortDirection
    {
        /// <summary>
        /// Order applied to a sort column.
        /// </summary>
        Ascending,
        Descending
    }
}
