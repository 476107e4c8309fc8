using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using MiveRo.Framework.Business;
using MiveRo.Framework.Collections.Set;
using MiveRo.Framework.Data.Code;
using MiveRo.Framework.Data.Attributes;


namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Defisce un oggetto per la gestione della persistenza di un BusinessEntity.
    /// MiveRo.Framework 2.0.
    /// </summary>
    public interface IRepository
    {
		#region Methods        
		/// <summary>
		/// Crea una nuova entità di business gestita dal repository.
		/// </summary>
	    BusinessEntity Create();
		
        /// <summary>
        /// Aggiunge una Join alla query del DataRepository.
        /// </summary>
        /// <param name="sSource">Sorgente da aggiungere nella istruzione SQL, 
        /// può essere il nome una tabella o una statement SQL tra parentesi.</param>
        /// <returns>Il DataRepository originale nello stato pre richiesta.</returns>
        IRepository Join ( string sSource, params string[] sColumns );

        /// <summary>
        /// Aggiunge una Join alla query del DataRepository calcolando i criteri dell'alias.
        /// </summary>
        /// <returns>Il DataRepository originale nello stato pre richiesta.</returns>
		IRepository Join <V> ( BooleanExpression oCondition ) where V : BusinessEntity;

        /// <summary>
        /// Aggiunge una Join alla query del DataRepository calcolando i criteri dell'alias.
        /// </summary>
        /// <returns>Il DataRepository originale nello stato pre richiesta.</returns>
        IRepository Join <V> ( JoinModes eMode, BooleanExpression oCondition ) where V : BusinessEntity;

        // Join cross entity
        IRepository JoinParent <V> () where V : BusinessEntity;

        /// <summary>
        /// Find and read a record from the storage as a BusinessEntity.
        /// </summary>
        /// <param name="aKeys"></param>
        /// <remarks>
        /// This is a new method intended to replace the old one, which can't handle assymetric unique keys.
        /// </remarks>
        BusinessEntity Read(params DataParameter[] aKeys);

        /// <summary>
        /// Find and read a record from the storage as a BusinessEntity.
        /// </summary>
        /// <param name="aKeys">Array di chiavi PARALLELO ALLE keys del BusinessEntity.</param>
        BusinessEntity Read ( params object[] aKeys );

        /// <summary>
        /// Salva un oggetto crenado o aggiornando il record.
        /// </summary>
        /// <param name="oEntity">Entità da salvare.</param>
        void Save(BusinessEntity oEntity);

        // Info stuff

        /// <summary>
        /// Select distinct values of a determined column.
        /// </summary>
        /// <param name="sColumn">Busienss Entity properity to be used as column.</param>
        /// <returns>A generic List whose each item is a distinc value.</returns>
        object[] SelectDistinctValues(string sColumn);

        /// <summary>
        /// Select distinct values of a determined column and value count.
        /// </summary>
        /// <param name="sColumn">Busienss Entity properity to be used as column.</param>
        /// <returns>A Dictionary whose keys are distinct values and its items counts.</returns>
        Dictionary<object, int> SelectDistinctValuesAndCounts(string sColumn, SortDirection oSortMode);

        // Select stuff variants
        IList SelectAll(bool bAutofilter, params DataParameter[] aFilters);
        /// <summary>
        /// Selects all records from the current query as a business entity collection.
        /// </summary>
        IList SelectAll(params DataParameter[] aFilters);
		/// <summary>
		/// Filter given as an object whose values are applied as conditions; the flag chooses
		/// whether automatic filtering is added.
		/// </summary>
		IList SelectAll(bool bAutofilter, object oObject);
		IList SelectAll(object oObject);

        /// <summary>
        /// Select the count of all records in current query.
        /// </summary>
        /// <returns>An integer of the count of records.</returns>
        int SelectCount( bool bAutofilter, params DataParameter[] aFilters );
        /// <summary>
        /// Selects count of records in current query.
        /// </summary>
        /// <returns>An integer of the count of records.</returns>
        int SelectCount( params DataParameter[] aFilters );
        /// <summary>
        /// Selects count of records in current query.
        /// </summary>
        int SelectCount(bool bAutofilter, object oObject);
        /// <summary>
        /// Selects count of records in current query.
        /// </summary>
        int SelectCount( object oObject );

        /// <summary>
        /// Select a record in a query as a BusinessEntity object.
        /// </summary>
        BusinessEntity SelectFirst(bool bAutofilter, params DataParameter[] aFilters);
        /// <summary>
        /// Select a record in a query as a BusinessEntity object.
        /// </summary>
        BusinessEntity SelectFirst(params DataParameter[] aFilters);
        /// <summary>
        /// Select a record in a query as a BusinessEntity object.
        /// </summary>
        BusinessEntity SelectFirst(bool bAutofilter, object oObject);
        /// <summary>
        /// Select a record in a query as a BusinessEntity object.
        /// </summary>
        BusinessEntity SelectFirst(object oObject);

        // Paged selects
        /// <summary>
        /// Selects a logical page of records in a query as a business entity collection.
        /// </summary>
        /// <param name="iPageSize">Size of the served page.</param>
        /// <param name="iPageIndex">Index of the page to be served starting from 1.</param>
        IList SelectPage(int iPageSize, int iPageIndex, bool bAutofilter, params DataParameter[] aFilters);

        /// <summary>
        /// Selects a logical page of records in a query as a business entity collection.
        /// </summary>
        /// <param name="iPageSize">Size of the served page.</param>
        /// <param name="iPageIndex">Index of the page to be served starting from 1.</param>
        /// <example>Retrive entities for the second page of ten entities: SelectPage(2, 10);</example>
        IList SelectPage(int iPageSize, int iPageIndex, params DataParameter[] aFilters);
        /// <summary>
        /// Selects a logical page of records in a query as a business entity collection.
        /// </summary>
        /// <param name="iPageSize">Size of the served page.</param>
        /// <param name="iPageIndex">Index of the page to be served starting from 1.</param>
        IList SelectPage(int iPageSize, int iPageIndex, bool bAutofilter, object oObject);

        /// <summary>
        /// Selects a logical page of records in a query as a business entity collection.
        /// </summary>
        /// <param name="iPageSize">Size of the served page.</param>
        /// <param name="iPageIndex">Index of the page to be served starting from 1.</param>
        /// <example>Retrive entities for the second page of ten entities: SelectPage(2, 10);</example>
        IList SelectPage(int iPageSize, int iPageIndex, object oObject);

        /// <summary>
        /// Start index and item count select a window directly, unlike SelectPage, which counts
        /// pages from 1.
        /// </summary>
        IList SelectRange(int iStartIndex, int iItemsCount, bool bAutofilter, params DataParameter[] aFilters);
        IList SelectRange(int iStartIndex, int iItemsCount, params DataParameter[] aFilters);
        IList SelectRange(int iStartIndex, int iItemsCount, bool bAutofilter, object oObject);
        IList SelectRange(int iStartIndex, int iItemsCount, object oObject);

        /// <summary>
        /// Where adds conditions to the current query and returns the repository so further calls
        /// can be chained.
        /// </summary>
        IRepository Where(params DataParameter[] aFilters);
        IRepository Where(object oObject);
        IRepository Where(BooleanExpression oWhereClause);

        /// <summary>
        /// Same filters as Where, but applied to the root entity of the query rather than to joined
        /// sources.
        /// </summary>
        IRepository WhereOnRoot(params DataParameter[] aFilters);
        IRepository WhereOnRoot(object oObject);
        IRepository WhereOnRoot(BooleanExpression oWhereClause);

        /// <summary>
        /// Imposta l'ordinamento alla query corrente.
        /// </summary>
        /// <remarks>
        /// Feature di ordinamento parziale ed ampiamente migliorabile. Funziona esclusivamente se le sorgenti
        /// del ordinamento sono interne al contesto e non vi sono alias nelle proprietà da ordinare.
        /// </remarks>
        IRepository Sort( params SortColumn[] oSortFields );

        /// <summary>
        /// Maps between entity property names and storage column names, in both directions.
        /// </summary>
        string GetColumnName ( string sPropertyName );
        string GetPropertyName ( string sColumnName );
		#endregion
    }
}
