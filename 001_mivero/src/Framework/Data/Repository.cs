/*
 * Gives typed query and save access to one kind of business entity, built on a handler and an
 * entity source taken from DataContext. Each Where, Sort or Join call returns a new repository
 * that shares the handler but carries a derived source and a growing list of filter parameters.
 * The select methods merge those parameters with per-call filters, ask the handler for a command
 * and run it while holding a lock on the handler. Save picks the database operation from the
 * entity's state. The explicit IRepository members forward to the typed ones, copying results into
 * an ArrayList where the interface returns an untyped list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Code;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Reflection;

namespace MiveRo.Framework.Data {
	public class Repository<T> : IRepository where T : BusinessEntity {
		/// <summary>
		/// Every repository derived from this one through Where, Sort or Join shares this handler,
		/// so it is also the object that all query and save calls lock on; it is protected so
		/// subclasses can reach it.
		/// </summary>
		protected DbEntityHandler<T> m_oHandler;
		/// <summary>
		/// Describes what is queried; derived repositories hold a new source from Where, Sort or
		/// Join, while per-call filters in the select methods never replace it.
		/// </summary>
		private EntitySource m_oSource;
		/// <summary>
		/// Parameters gathered along a Where or WhereOnRoot chain; each select call puts them ahead
		/// of its own filters, and the distinct-value queries send them too.
		/// </summary>
		private List<DataParameter> m_oCurrentParameters = new List<DataParameter>();

		/// <summary>
		/// Takes the handler and source for T from DataContext; the chaining methods also call this
		/// constructor and then overwrite both fields.
		/// </summary>
		public Repository() {
			this.m_oHandler = DataContext.GetHandler<T>();
			this.m_oSource = DataContext.GetEntitySource<T>();
		}

		#region IRepository<T> Members

		/// <summary>
		/// When bAutofilter is false the WHERE stays a TrueExpression, yet the filters are still
		/// sent with the command, so they only bind placeholders already present in the source. The
		/// condition goes into a source derived just for this command, and m_oSource itself is not
		/// reassigned.
		/// </summary>
		public T SelectFirst(bool bAutofilter, params DataParameter[] aFilters) {
			BooleanExpression oWhere = new TrueExpression();
			if(bAutofilter) oWhere = BooleanExpression.BuildParameterExpression(aFilters);
			// Costruisco una lista di tutti i filtri, compresi quelli di default.
			List<DataParameter> aListParameters = new List<DataParameter>(this.m_oCurrentParameters);
			aListParameters.AddRange(aFilters);
			aFilters = aListParameters.ToArray();		// ritorno al vetore per la chiamata dei metodi
			DbCommand oCommand = this.m_oHandler.CreateSelectListCommand(this.m_oSource.WhereOnRoot(oWhere), aFilters);
			// The command is built outside the lock; only its execution is serialized on the
			// shared handler.
			lock(this.m_oHandler) {
				// The whole matching list is fetched and only its first element is kept; with no
				// rows the result is default(T), which is null.
				IList<T> aResult = this.m_oHandler.GetList<T>(oCommand, aFilters);
				if(aResult.Count > 0) return aResult[0];
				else return default(T);
			}
		}
		public T SelectFirst(params DataParameter[] aFilters) {
			return this.SelectFirst(true, aFilters);
		}
		/// <summary>
		/// The object's members are turned into parameters by DataContext, and the call then
		/// follows the parameter path.
		/// </summary>
		public T SelectFirst(bool bAutofilter, object oObject) {
			DataParameter[] aFilters = DataContext.ConvertToParameters(oObject);
			return this.SelectFirst(bAutofilter, aFilters);
		}
		public T SelectFirst(object oObject) {
			return this.SelectFirst(true, oObject);
		}
		/// <summary>
		/// Same steps as SelectFirst, but every row the handler yields is returned.
		/// </summary>
		public IList<T> SelectAll(bool bAutoFilter, params DataParameter[] aFilters) {
			BooleanExpression oWhere = new TrueExpression();
			if(bAutoFilter) oWhere = BooleanExpression.BuildParameterExpression(aFilters);
			List<DataParameter> aListParameters = new List<DataParameter>(this.m_oCurrentParameters);
			aListParameters.AddRange(aFilters);
			aFilters = aListParameters.ToArray();
			DbCommand oCommand = this.m_oHandler.CreateSelectListCommand(this.m_oSource.WhereOnRoot(oWhere), aFilters);
			lock(this.m_oHandler) {
				return this.m_oHandler.GetList<T>(oCommand, aFilters);
			}
		}
		public IList<T> SelectAll(params DataParameter[] aFilters) {
			return this.SelectAll(true, aFilters);
		}
		public IList<T> SelectAll(bool bAutoFilter, object oObject) {
			DataContext.ConvertToParameters(oObject);
			return this.SelectAll(bAutoFilter, DataContext.ConvertToParameters(oObject));
		}
		public IList<T> SelectAll(object oObject) {
			return this.SelectAll(true, oObject);
		}
		/// <summary>
		/// Page indexes start at 0, and MinRow and MaxRow are appended after all filters for the
		/// paged command. Example: iPageSize 10 and iPageIndex 2 give MinRow 2*10+1 = 21 and MaxRow
		/// 21+10 = 31.
		/// </summary>
		public IList<T> SelectPage(int iPageSize, int iPageIndex, bool bAutofilter, params DataParameter[] aFilters) {
			BooleanExpression oWhere = new TrueExpression();
			if(bAutofilter) oWhere = BooleanExpression.BuildParameterExpression(aFilters);
			List<DataParameter> aListParameters = new List<DataParameter>(this.m_oCurrentParameters);
			aListParameters.AddRange(aFilters);
			aFilters = aListParameters.ToArray();
			DbCommand oCommand = this.m_oHandler.CreateSelectListCommandPaged(this.m_oSource.WhereOnRoot(oWhere), aFilters);
			// Row numbers start at 1, hence the +1.
			int iStartIndex = iPageIndex * iPageSize + 1;
			int iEndIndex = iStartIndex + iPageSize;
			List<DataParameter> aParameters = new List<DataParameter>();
			aParameters.AddRange(aFilters);
			aParameters.Add(new DataParameter("MinRow", iStartIndex));
			aParameters.Add(new DataParameter("MaxRow", iEndIndex));
			lock(this.m_oHandler) {
				return this.m_oHandler.GetList<T>(oCommand, aParameters.ToArray());
			}
		}
		public IList<T> SelectPage(int iPageSize, int iPageIndex, params DataParameter[] aFilters) {
			return this.SelectPage(iPageSize, iPageIndex, true, aFilters);
		}
		public IList<T> SelectPage(int iPageSize, int iPageIndex, bool bAutofilter, object oObject) {
			DataContext.ConvertToParameters(oObject);					// passo il parametro in modo che sia verificata la congruenza
			return this.SelectPage(iPageSize, iPageIndex, bAutofilter, DataContext.ConvertToParameters(oObject));
		}
		public IList<T> SelectPage(int iPageSize, int iPageIndex, object oObject) {
			return this.SelectPage(iPageSize, iPageIndex, true, oObject);
		}
		/// <summary>
		/// Unlike SelectPage, iStartIndex goes to MinRow as given, with no +1, and MaxRow is
		/// iStartIndex + iItemsCount; for example, 5 and 10 give MinRow 5 and MaxRow 15.
		/// </summary>
		public IList<T> SelectRange(int iStartIndex, int iItemsCount, bool bAutofilter, params DataParameter[] aFilters) {
			BooleanExpression oWhere = new TrueExpression();
			if(bAutofilter) oWhere = BooleanExpression.BuildParameterExpression(aFilters);
			List<DataParameter> aListParameters = new List<DataParameter>(this.m_oCurrentParameters);
			aListParameters.AddRange(aFilters);
			aFilters = aListParameters.ToArray();
			DbCommand oCommand = this.m_oHandler.CreateSelectListCommandPaged(this.m_oSource.WhereOnRoot(oWhere), aFilters);
			List<DataParameter> aParameters = new List<DataParameter>();
			aParameters.AddRange(aFilters);
			aParameters.Add(new DataParameter("MinRow", iStartIndex));
			aParameters.Add(new DataParameter("MaxRow", iStartIndex + iItemsCount));
			lock(this.m_oHandler) {
				return this.m_oHandler.GetList<T>(oCommand, aParameters.ToArray());
			}
		}
		public IList<T> SelectRange(int iStartIndex, int iItemsCount, params DataParameter[] aFilters) {
			return this.SelectRange(iStartIndex, iItemsCount, true, aFilters);
		}
		public IList<T> SelectRange(int iStartIndex, int iItemsCount, bool bAutofilter, object oObject) {
			DataContext.ConvertToParameters(oObject);					// passo il parametro in modo che sia verificata la congruenza
			return this.SelectRange(iStartIndex, iItemsCount, bAutofilter, DataContext.ConvertToParameters(oObject));
		}
		public IList<T> SelectRange(int iStartIndex, int iItemsCount, object oObject) {
			return this.SelectRange(iStartIndex, iItemsCount, true, oObject);
		}
		/// <summary>
		/// Merges the filters in the same way as the list selects, then reads the single value of a
		/// count command as an int.
		/// </summary>
		public int SelectCount(bool bAutofilter, params DataParameter[] aFilters) {
			BooleanExpression oWhere = new TrueExpression();
			if(bAutofilter) oWhere = BooleanExpression.BuildParameterExpression(aFilters);
			List<DataParameter> aListParameters = new List<DataParameter>(this.m_oCurrentParameters);
			aListParameters.AddRange(aFilters);
			aFilters = aListParameters.ToArray();
			DbCommand oCommand = this.m_oHandler.CreateSelectCountCommand(this.m_oSource.WhereOnRoot(oWhere), aFilters);
			lock(this.m_oHandler) {
				return this.m_oHandler.GetScalar<int>(oCommand, aFilters);
			}
		}
		public int SelectCount(params DataParameter[] aFilters) {
			return this.SelectCount(true, aFilters);
		}
		public int SelectCount(bool bAutofilter, object oObject) {
			DataParameter[] aFilters = DataContext.ConvertToParameters(oObject);
			return this.SelectCount(bAutofilter, aFilters);
		}
		public int SelectCount(object oObject) {
			return this.SelectCount(true, oObject);
		}
		/// <summary>
		/// The keys are positional values passed straight to the handler's ReadByKeys.
		/// </summary>
		public T Read(params object[] aKeys) {
			lock(this.m_oHandler) {
				return this.m_oHandler.ReadByKeys(aKeys);
			}
		}
		/// <summary>
		/// The array is cast to RecordKey[] for the handler, and the untyped result is converted
		/// with as, which gives null when it is not a T.
		/// </summary>
		public T Read(params DataParameter[] aKeys) {
			lock(this.m_oHandler) {
				return this.m_oHandler.Read((RecordKey[])aKeys) as T;
			}
		}
		/// <summary>
		/// Only creates T with its parameterless constructor and marks it Created, so a later Save
		/// inserts it; nothing is written to the database here.
		/// </summary>
		public T Create() {
			T oRecord = Activator.CreateInstance<T>();
			oRecord.State = EntityState.Created;
			return oRecord;
		}
		/// <summary>
		/// The entity's State picks the operation: Modified updates, Created inserts, Deleted
		/// deletes, and any other state makes Save do nothing.
		/// </summary>
		public void Save(T oEntity) {
			lock(this.m_oHandler) {
				switch(oEntity.State) {
					case EntityState.Modified:
						this.m_oHandler.Update(oEntity);
						break;
					case EntityState.Created:
						this.m_oHandler.Create(oEntity);
						break;
					case EntityState.Deleted:
						this.m_oHandler.Delete(oEntity);
						break;
				}
			}
		}
		#endregion

		/// <summary>
		/// Takes no filters of its own, so only the parameters gathered by earlier Where calls are
		/// sent; the handler's values are returned as an array.
		/// </summary>
		public object[] SelectDistinctValues(string sColumn) {
			DbCommand oCommand = this.m_oHandler.CreateSelectDistinctCommand(this.m_oSource, sColumn, this.m_oCurrentParameters.ToArray());
			lock(this.m_oHandler) {
				return this.m_oHandler.GetDistinctValues(oCommand, this.m_oCurrentParameters.ToArray()).ToArray();
			}
		}
		/// <summary>
		/// Like SelectDistinctValues, but oSortMode goes into the command and the handler returns
		/// each distinct value with its count.
		/// </summary>
		public Dictionary<object, int> SelectDistinctValuesAndCounts(string sColumn, SortDirection oSortMode) {
			DbCommand oCommand = this.m_oHandler.CreateSelectDistinctValuesAndCountsCommand(this.m_oSource, sColumn, oSortMode, this.m_oCurrentParameters.ToArray());
			lock(this.m_oHandler) {
				return this.m_oHandler.GetDistinctValuesAndCounts(oCommand, this.m_oCurrentParameters.ToArray());
			}
		}
		/// <summary>
		/// Maps a column name to the property that carries it, using ReflectionHelper's column
		/// table for T; an unknown name comes back unchanged.
		/// </summary>
		public string GetPropertyName(string sColumnName) {
			Dictionary<string, PropertyInfo> aColumns = ReflectionHelper.GetColumnProperties(typeof(T));
			if(aColumns.ContainsKey(sColumnName)) {
				return aColumns[sColumnName].Name;
			}
			return sColumnName;
		}
		/// <summary>
		/// Direct column attributes are tried first and give the source's plain field name. Extern
		/// columns come next and must be found in the source chain. In every other case the
		/// property name is returned unchanged.
		/// </summary>
		public string GetColumnName(string sPropertyName) {
			Dictionary<string, ColumnAttribute> aAttributes = ReflectionHelper.GetColumnsAttributesTable(typeof(T));
			if(aAttributes.ContainsKey(sPropertyName)) {
				return this.m_oSource.GetPlainFieldName(aAttributes[sPropertyName].Name);
			}
			Dictionary<string, ExternColumnAttribute> aExternAttributes = ReflectionHelper.GetExternColumnAttributesTable(typeof(T));
			if(aExternAttributes.ContainsKey(sPropertyName)) {
				// verifico che il prefisso sia consentito nella sorgente corrente
				string sColumn = string.Empty;
				// Sources are scanned in chain order, and the first one that holds a column with
				// both the same alias and the same name wins.
				List<EntitySource> aSources = this.m_oSource.GetSourcesChain();
				foreach(EntitySource oSource in aSources) {
					foreach(DataColumn oColumn in oSource.Columns) {
						if(oColumn.Alias == aExternAttributes[sPropertyName].Alias && oColumn.Name == aExternAttributes[sPropertyName].Name) {
							sColumn = oSource.GetPlainFieldName(oColumn);
							// break leaves only the inner loop; the check below then returns from
							// the outer loop.
							break;
						}
					}
					if(!string.IsNullOrEmpty(sColumn)) return sColumn;
				}
				// An extern property whose column is in none of the chained sources falls back to
				// the property name.
				return sPropertyName;
			}
			return sPropertyName;
		}
		#region OverLoading
		/// <summary>
		/// The new repository's constructor reads a fresh handler and source from DataContext, and
		/// both are replaced so the chain shares this handler and builds on this source. The
		/// receiver is left unchanged, because its parameter list is copied rather than shared.
		/// </summary>
		public Repository<T> Where(params DataParameter[] aFilters) {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			// i parametri di default devo essere messi prima, perchè l'effettiva istanza dei parametri viene eseguita nel SetValues della classe
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			oFiltered.m_oCurrentParameters.AddRange(aFilters);
			// lascio la gestione dell'esattezza dei parametri alla clausola where
			BooleanExpression oCondition = BooleanExpression.BuildParameterExpression(null, aFilters);
			oFiltered.m_oSource = this.m_oSource.Where(oCondition);
			return oFiltered;
		}
		/// <summary>
		/// A ready-made expression brings no parameter values, so only the inherited parameters are
		/// carried over.
		/// </summary>
		public Repository<T> Where(BooleanExpression oFilterClause) {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			// lascio la gestione dell'esattezza dei parametri alla clausola where
			oFiltered.m_oSource = this.m_oSource.Where(oFilterClause);
			return oFiltered;
		}
		public Repository<T> Where(object oObject) {
			DataParameter[] aFilters = DataContext.ConvertToParameters(oObject);
			return this.Where(aFilters);
		}

		/// <summary>
		/// Same as Where, but the condition goes through the source's WhereOnRoot, the same call
		/// the select methods use for per-call filters.
		/// </summary>
		public Repository<T> WhereOnRoot(params DataParameter[] aFilters) {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			// i parametri di default devo essere messi prima, perchè l'effettiva istanza dei parametri viene eseguita nel SetValues della classe
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			oFiltered.m_oCurrentParameters.AddRange(aFilters);
			// lascio la gestione dell'esattezza dei parametri alla clausola where
			BooleanExpression oCondition = BooleanExpression.BuildParameterExpression(null, aFilters);
			oFiltered.m_oSource = this.m_oSource.WhereOnRoot(oCondition);
			return oFiltered;
		}
		/// <summary>
		/// Expression form of WhereOnRoot; only the inherited parameters are carried over.
		/// </summary>
		public Repository<T> WhereOnRoot(BooleanExpression oFilterClause) {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			// lascio la gestione dell'esattezza dei parametri alla clausola where
			oFiltered.m_oSource = this.m_oSource.WhereOnRoot(oFilterClause);
			return oFiltered;
		}
		public Repository<T> WhereOnRoot(object oObject) {
			DataParameter[] aFilters = DataContext.ConvertToParameters(oObject);
			return this.WhereOnRoot(aFilters);
		}
		/// <summary>
		/// Copies the handler and the parameters and asks the source for a sorted version; no
		/// parameters are added.
		/// </summary>
		public Repository<T> Sort(params SortColumn[] oSortFields) {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			oFiltered.m_oSource = this.m_oSource.Sort(oSortFields);
			return oFiltered;
		}
		/// <summary>
		/// Inner-joins parent V on every primary key column of V, matching each key by the same
		/// column name on both sides. Example: keys Id and Code give TRUE AND Leaf.Id = Parent.Id
		/// AND Leaf.Code = Parent.Code, with the two table names as prefixes.
		/// </summary>
		public Repository<T> JoinParent<V>(params string[] sColumns) where V : BusinessEntity {
			Repository<T> oFiltered = new Repository<T>();
			string[] aKeys = ReflectionHelper.GetPrimaryKeyColumns(typeof(V));
			// Without a key no join condition can be built, so the method throws.
			if(aKeys.Length == 0) throw new InvalidOperationException("No key field defined on the parent");
			// The left-hand table of each equality is the chain's leaf source, as returned by
			// GetLeafSource.
			EntitySource oSource = this.m_oSource.GetLeafSource();
			string sTableName = oSource.Name;
			string sForeignTableName = ReflectionHelper.GetTableName(typeof(V));
			BooleanExpression oCondition = new TrueExpression();
			for(int i = 0; i < aKeys.Length; i++) {
				FieldExpression oLeftOperand = new FieldExpression(aKeys[i]);
				oLeftOperand.AddPrefix(sTableName, true);
				FieldExpression oRightOperand = new FieldExpression(aKeys[i]);
				oRightOperand.AddPrefix(sForeignTableName, true);
				// Starting from a TrueExpression lets every key be merged the same way with And.
				oCondition = oCondition.Merge(LogicModes.And, new AtomicExpression() {
					LeftOperand = oLeftOperand,
					Mode = ConditionModes.Equals,
					RightOperand = oRightOperand
				});
			}
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oSource = this.m_oSource.Join<V>(JoinModes.Inner, oCondition, sColumns);
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			return oFiltered;
		}
		/// <summary>
		/// eMode, oCondition and sColumns go to the source's Join unchanged; the handler and
		/// parameters are carried over as in Where.
		/// </summary>
		public Repository<T> Join<V>(JoinModes eMode, BooleanExpression oCondition, params string[] sColumns) where V : BusinessEntity {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oSource = this.m_oSource.Join<V>(eMode, oCondition, sColumns);
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			return oFiltered;
		}
		public Repository<T> Join<V>(BooleanExpression oCondition, params string[] sColumns) where V : BusinessEntity {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oSource = this.m_oSource.Join<V>(oCondition, sColumns);
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			return oFiltered;
		}
		/// <summary>
		/// Joins by a source name string instead of an entity type.
		/// </summary>
		public Repository<T> Join(string sSource, params string[] sColumns) {
			Repository<T> oFiltered = new Repository<T>();
			oFiltered.m_oHandler = this.m_oHandler;
			oFiltered.m_oSource = this.m_oSource.Join(sSource, sColumns);
			oFiltered.m_oCurrentParameters.AddRange(this.m_oCurrentParameters);
			return oFiltered;
		}
		#endregion
		#region OverLoading=IRepository
		BusinessEntity IRepository.Create() {
			return this.Create();
		}
		IRepository IRepository.Join(string sSource, params string[] sColumns) {
			return this.Join(sSource, sColumns);
		}
		/// <summary>
		/// The interface form has no column list, so this call passes an empty sColumns array.
		/// </summary>
		IRepository IRepository.Join<V>(BooleanExpression oCondition) {
			return this.Join<V>(oCondition);
		}
		IRepository IRepository.Join<V>(JoinModes eMode, BooleanExpression oCondition) {
			return this.Join<V>(eMode, oCondition);
		}
		/// <summary>
		/// Calls JoinParent with an empty column list.
		/// </summary>
		IRepository IRepository.JoinParent<V>() {
			return this.JoinParent<V>();
		}
		BusinessEntity IRepository.Read(params DataParameter[] aKeys) {
			return this.Read(aKeys);
		}
		BusinessEntity IRepository.Read(params object[] aKeys) {
			return this.Read(aKeys);
		}
		/// <summary>
		/// Rejects an entity of another type with ArgumentException before the typed Save.
		/// </summary>
		void IRepository.Save(BusinessEntity oEntity) {
			T oTypedEntity = oEntity as T;
			if(oTypedEntity == null) throw new ArgumentException("Invalid entity type");
			this.Save(oTypedEntity);
		}
		/// <summary>
		/// The typed result is copied into a new ArrayList because the interface returns the
		/// non-generic IList.
		/// </summary>
		IList IRepository.SelectAll(bool bAutofilter, params DataParameter[] aFilters) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectAll(bAutofilter, aFilters).ToArray());
			return oResult;
		}
		IList IRepository.SelectAll(params DataParameter[] aFilters) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectAll(aFilters).ToArray());
			return oResult;
		}
		IList IRepository.SelectAll(bool bAutofilter, object oObject) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectAll(bAutofilter, oObject).ToArray());
			return oResult;
		}
		IList IRepository.SelectAll(object oObject) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectAll(oObject).ToArray());
			return oResult;
		}
		int IRepository.SelectCount(bool bAutofilter, params DataParameter[] aFilters) {
			return this.SelectCount(bAutofilter, aFilters);
		}
		int IRepository.SelectCount(params DataParameter[] aFilters) {
			return this.SelectCount(aFilters);
		}
		int IRepository.SelectCount(bool bAutofilter, object oObject) {
			return this.SelectCount(bAutofilter, oObject);
		}
		int IRepository.SelectCount(object oObject) {
			return this.SelectCount(oObject);
		}
		BusinessEntity IRepository.SelectFirst(bool bAutofilter, params DataParameter[] aFilters) {
			return this.SelectFirst(bAutofilter, aFilters);
		}
		BusinessEntity IRepository.SelectFirst(params DataParameter[] aFilters) {
			return this.SelectFirst(aFilters);
		}
		BusinessEntity IRepository.SelectFirst(bool bAutofilter, object oObject) {
			return this.SelectFirst(bAutofilter, oObject);
		}
		BusinessEntity IRepository.SelectFirst(object oObject) {
			return this.SelectFirst(oObject);
		}
		IList IRepository.SelectPage(int iPageSize, int iPageIndex, bool bAutofilter, params DataParameter[] aFilters) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectPage(iPageSize, iPageIndex, bAutofilter, aFilters).ToArray());
			return oResult;
		}
		IList IRepository.SelectPage(int iPageSize, int iPageIndex, params DataParameter[] aFilters) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectPage(iPageSize, iPageIndex, aFilters).ToArray());
			return oResult;
		}
		IList IRepository.SelectPage(int iPageSize, int iPageIndex, bool bAutofilter, object oObject) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectPage(iPageSize, iPageIndex, bAutofilter, oObject).ToArray());
			return oResult;
		}
		IList IRepository.SelectPage(int iPageSize, int iPageIndex, object oObject) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectPage(iPageSize, iPageIndex, oObject).ToArray());
			return oResult;
		}
		IList IRepository.SelectRange(int iStartIndex, int iItemsCount, bool bAutofilter, params DataParameter[] aFilters) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectRange(iStartIndex, iItemsCount, bAutofilter, aFilters).ToArray());
			return oResult;
		}
		IList IRepository.SelectRange(int iStartIndex, int iItemsCount, params DataParameter[] aFilters) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectRange(iStartIndex, iItemsCount, aFilters).ToArray());
			return oResult;
		}
		IList IRepository.SelectRange(int iStartIndex, int iItemsCount, bool bAutofilter, object oObject) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectRange(iStartIndex, iItemsCount, bAutofilter, oObject).ToArray());
			return oResult;
		}
		IList IRepository.SelectRange(int iStartIndex, int iItemsCount, object oObject) {
			ArrayList oResult = new ArrayList();
			oResult.AddRange(this.SelectRange(iStartIndex, iItemsCount, oObject).ToArray());
			return oResult;
		}
		IRepository IRepository.Where(params DataParameter[] aFilters) {
			return this.Where(aFilters);
		}
		IRepository IRepository.Where(BooleanExpression oWhereClause) {
			return this.Where(oWhereClause);
		}
		IRepository IRepository.Where(object oObject) {
			return this.Where(oObject);
		}
		IRepository IRepository.WhereOnRoot(params DataParameter[] aFilters) {
			return this.WhereOnRoot(aFilters);
		}
		IRepository IRepository.WhereOnRoot(BooleanExpression oWhereClause) {
			return this.WhereOnRoot(oWhereClause);
		}
		IRepository IRepository.WhereOnRoot(object oObject) {
			return this.WhereOnRoot(oObject);
		}
		IRepository IRepository.Sort(params SortColumn[] oSortFields) {
			return this.Sort(oSortFields);
		}
		Dictionary<object, int> IRepository.SelectDistinctValuesAndCounts(string sColumn, MiveRo.Framework.Data.Code.SortDirection oSortMode) {
			return this.SelectDistinctValuesAndCounts(sColumn, oSortMode);
		}
		string IRepository.GetColumnName(string sPropertyName) {
			return this.GetColumnName(sPropertyName);
		}
		string IRepository.GetPropertyName(string sColumnName) {
			return this.GetPropertyName(sColumnName);
		}
		#endregion
		/// <summary>
		/// Returns the source's text when a source is set, otherwise the default type name.
		/// </summary>
		public override string ToString() {
			if(this.m_oSource != null) return this.m_oSource.ToString();
			else return base.ToString();
		}
	}
}
