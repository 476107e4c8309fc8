using System;
using System.Collections.Generic;
using System.Data.Common;
using MiveRo.Framework.Business;
using System.Runtime.CompilerServices;
using MiveRo.Framework.Data.Reflection;
using MiveRo.Framework.Data.Sources;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Attributes;


namespace MiveRo.Framework.Data
{
	/// <summary>
	/// Extends database provider factories with registered extensions
	/// </summary>
	public static class DbProivderExtender
	{
		/// <summary>
		/// Extensions registry
		/// </summary>
        private static Dictionary<string, DbProviderExtension> s_oExtensions = new Dictionary<string, DbProviderExtension>();


		/// <summary>
		/// Registersa new extension
		/// </summary>
        public static void RegisterExtension(this DbProviderFactory oFactory, DbProviderExtension oExtension)
		{
            // The registry is keyed by the factory's full type name. Registering again for the
            // same factory type replaces the earlier extension.
            s_oExtensions[oFactory.GetType().FullName] = oExtension;
		}

		/// <summary>
		/// Creates a new formatter
		/// </summary>
        public static DbFormatter CreateFormatter(this DbProviderFactory oFactory)
		{
            // The dictionary indexer throws KeyNotFoundException when no extension was registered
            // for this factory type.
            Type o = s_oExtensions[oFactory.GetType().FullName].GetFormatterType();
			return Activator.CreateInstance(o) as DbFormatter;
		}

		/// <summary>
		/// Creates a new handler
		/// </summary>
        public static DbEntityHandler<T> CreateHandler<T>(this DbProviderFactory oFactory)
			where T:BusinessEntity
		{
            Type o = s_oExtensions[oFactory.GetType().FullName].GetHandlerType();
            string sAssemblyName = o.AssemblyQualifiedName;

            // The handler type must be an open generic type with one type parameter, which is
            // closed here over T.
            Type oGenericHandler = Type.GetType(sAssemblyName).MakeGenericType(typeof(T));
			return Activator.CreateInstance(oGenericHandler) as DbEntityHandler<T>;
		}

		/// <summary>
		/// Gets handler type
		/// </summary>
        public static Type GetHandlerType(this DbProviderFactory oFactory)
		{
            return s_oExtensions[oFactory.GetType().FullName].GetHandlerType();
		}

		/// <summary>
		/// Creates new data column
		/// </summary>
        public static MiveRo.Framework.Data.DataColumn CreateDataColumn(this DbProviderFactory oFactory)
		{
			return new DataColumn();
		}

		/// <summary>
		/// Creates new data column generator
		/// </summary>
        public static DataColumnGenerator CreateDataColumnGenerator(this DbProviderFactory oFactory)
		{
			return new DataColumnGenerator();
		}

		/// <summary>
		/// Creates an entity source by looking in entity meta-information
		/// </summary>
		public static EntitySource CreateEntitySource<T>(this DbProviderFactory oFactory)
			where T:BusinessEntity
		{
			//Only entities within an assocaited table can have a data model
			TableAttribute oTableAttribute = ReflectionHelper.GetTableAttribute(typeof(T));
			
			//Columns
            Dictionary<string, ColumnAttribute> dictColumns = ReflectionHelper.GetColumnsAttributesTable(typeof(T));

			//Generators
            Dictionary<string, GeneratorAttribute> dictGenerators = ReflectionHelper.GetGeneratorsAttributesTable(typeof(T));

            //Extern columns
            List<ExternColumnAttribute> listExternColumns = ReflectionHelper.GetExternColumnAttributes(typeof(T));


			//Building source
			Type oSourceType = s_oExtensions[oFactory.GetType().FullName].GetDataSourceType(); 
			// The source type must derive from ComposedEntitySource; otherwise `as` yields null
			// and the next line throws.
			ComposedEntitySource oSource = Activator.CreateInstance(oSourceType) as ComposedEntitySource;

			//Settings basic information
			oSource.Name = oTableAttribute.Name;
			// A schema set on the attribute takes priority over the configured schema; the
			// configured one is used only when the attribute leaves the schema empty.
			oSource.Schema = oTableAttribute.Schema;

			//Falling back on the configured schema
			if (string.IsNullOrEmpty(oSource.Schema) && string.IsNullOrEmpty(Configuration.GetValue(Constants.Schema)) == false)
				oSource.Schema = Configuration.GetValue(Constants.Schema);

			//Adding columns
			foreach (string sName in dictColumns.Keys)
			{
                DataColumn oColumn = oFactory.CreateDataColumn();
				oColumn.Name = dictColumns[sName].Name;
				oColumn.IsPrimaryKey = dictColumns[sName].IsPrimaryKey;
				oColumn.IsTimestamp = dictColumns[sName].IsTimestamp;
				oColumn.IsGenerated = dictColumns[sName].IsGenerated;

				//Adding generators
				if (dictGenerators.ContainsKey(sName))
				{
					oColumn.Generator = oFactory.CreateDataColumnGenerator();
					oColumn.Generator.Type = dictGenerators[sName].Type;
					oColumn.Generator.Name = dictGenerators[sName].Name;
				}

				//Adding column automatically to source
				oSource.AddColumn(oColumn);
			}

			//Parsing sort order
			string sSorting = oTableAttribute.Sorting;
			// Parse consumes one sort term from the string and returns the rest. The loop ends
			// only once that remainder is empty.
			while (string.IsNullOrEmpty(sSorting) == false)
			{
				SortColumn oSortCol = new SortColumn();
				sSorting = oSortCol.Parse(sSorting);
				oSource.SortColumns.Add(oSortCol);
			}


            //Adding extern columns
            foreach (ExternColumnAttribute oExternColumn in listExternColumns)
            {
                SourceParsingMachineStateModel oSourceParser = new SourceParsingMachineStateModel();
                // Extends the source along the extern column's path, then adds the column at the
                // deepest source in that path.
                EntitySource oSubSource = oSourceParser.UpdateSource(oSource, oExternColumn.Source);


                oSubSource.GetLeafSource().AddColumn(oExternColumn.BuildDataColumn());

                // Collapse runs after each extern column.
                oSource.Collapse();
            }

			return oSource;
		}
	}
}
