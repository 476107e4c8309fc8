using System;
using System.Collections.Generic;
using MiveRo.Framework.Business;
using System.Data.Common;

namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Define a DataHandler with endowed search management capabilities.
    /// </summary>
    public interface ISearchableDataHandler
    {
        /// <summary>
        /// Starts a new search. Also clears old search state if it exists!
        /// </summary>
        /// <param name="aoFilters">Filters list.</param>
        /// <param name="iPageSize">Page size.</param>
        /// <returns>The first page of business items meated by search.</returns>
        List<IdBusinessItem> StartSearch ( List <RecordKey> aoFilters, int iPageSize );
        /// <summary>
        /// Same as the other StartSearch, but runs the supplied command instead of building one
        /// from the filters.
        /// </summary>
        List<IdBusinessItem> StartSearch ( List<RecordKey> aoFilters, int iPageSize, DbCommand oSearchCommand );

        /// <summary>
        /// Next page of results, if current search mode is paged.
        /// </summary>
        /// <returns>The results as a list of IdBusinessItem.</returns>
        List<IdBusinessItem> NextPage ();

        /// <summary>
        /// Previous page of results, if current search mode is paged.
        /// </summary>
        /// <returns>The results as a list of IdBusinessItem.</returns>
        List<IdBusinessItem> PreviousPage ();

        /// <summary>
        /// Retrieves a page of results, if current search mode si paged.
        /// </summary>
        /// <param name="iPageIndex">Index of the page to retrieve.</param>
        /// <returns>The results as a list of IdBusinessItem.</returns>
        List<IdBusinessItem> GetPage ( int iPageIndex );

        /// <summary>
        /// Get the count of total items of current search state.
        /// </summary>
        int GetSearchCount(List<RecordKey> aoFilters);
    }
}
