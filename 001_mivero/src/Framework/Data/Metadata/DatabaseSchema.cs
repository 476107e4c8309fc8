using System.Collections.Generic;
using System.Xml.Serialization;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Metadata
{
	/// <summary>
	/// A database schema, contains tables and relations
	/// </summary>
	public class DatabaseSchema
	{
		/// <summary>
		/// Prefix used to tag parameters for command text
		/// </summary>
		private string m_sParameterPrefix;
		/// <summary>
		/// A prefix that marks a parameter inside command text.
		/// </summary>
		public string ParameterPrefix
		{
			get { return m_sParameterPrefix; }
			set { m_sParameterPrefix = value; }
		}

		/// <summary>
		/// Special text tagging a parameter for command text
		/// </summary>
		private string m_sParameterPrefixText;
		public string ParameterPrefixText
		{
			get { return m_sParameterPrefixText; }
			set { m_sParameterPrefixText = value; }
		}

		/// <summary>
		/// Stored name of this schema
		/// </summary>
		private string m_sSchemaName;
		public string SchemaName
		{
			get { return m_sSchemaName; }
			set { m_sSchemaName = value; }
		}

		/// <summary>
		/// List of pre-configured schemas loaded for use
		/// </summary>
		private static SerializableDictionary<string, DatabaseSchema> s_oSchemas = new SerializableDictionary<string, DatabaseSchema>();
		/// <summary>
		/// A process-wide static registry shared by every caller; no locking is shown.
		/// </summary>
		public static SerializableDictionary<string, DatabaseSchema> Schemas
		{
			get { return s_oSchemas; }
		}

		/// <summary>
		/// Collection of tables in this schema
		/// </summary>
		private SerializableDictionary<string, Table> m_aoTables = new SerializableDictionary<string, Table>();
		public SerializableDictionary<string, Table> Tables
		{
            get { return m_aoTables; }
			set { m_aoTables = value; }
		}

		/// <summary>
		/// Collection of relations in this schema
		/// </summary>
		private SerializableDictionary<string, Relation> m_aoRelations = new SerializableDictionary<string, Relation>();
		public SerializableDictionary<string, Relation> Relations
		{
			get { return m_aoRelations; }
			set { m_aoRelations = value; }
		}

		/// <summary>
		/// Safely gets a table
		/// </summary>
		public Table GetTable(string sTableName)
		{
			if (m_aoTables.ContainsKey(sTableName) == false)
			{
				Table oTable = new Table(sTableName);
				m_aoTables.Add(sTableName, oTable);
			}

			return m_aoTables[sTableName];
		}

		/// <summary>
		/// Safely gets a relation
		/// </summary>
		public Relation GetRelation(string sRelationName)
		{
			if (Relations.ContainsKey(sRelationName) == false)
			{
				Relations.Add(sRelationName, new Relation(sRelationName));
			}

			return Relations[sRelationName];
		}

		/// <summary>
		/// Find the relations whose parent is a given table
		/// </summary>
		public List<Relation> GetChildRelations(string sTableName)
		{
			List<Relation> oRelations = new List<Relation>();
			foreach (string sRelationName in Relations.Keys)
			{
				Relation oRelation = Relations[sRelationName];
				if (oRelation.ParentTable == sTableName)
					oRelations.Add(oRelation);
			}

			return oRelations;
		}

		/// <summary>
		/// Find the relations whose child is a given table
		/// </summary>
		public List<Relation> GetParentRelations(string sTableName)
		{
			List<Relation> oRelations = new List<Relation>();
			foreach (string sRelationName in Relations.Keys)
			{
				Relation oRelation = Relations[sRelationName];
				if (oRelation.ChildTable == sTableName)
					oRelations.Add(oRelation);
			}

			return oRelations;
		}
	}
}
