using System;
using System.Data;

namespace MiveRo.Framework.Data.Attributes
{
	/// <summary>
	/// Attributo che definisce la colonna di una tabella.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,
		AllowMultiple = false, Inherited = true)]
	public class ColumnAttribute : Attribute
	{
		#region Campi privati
		private string m_sName;
		/// <summary>
		/// The flags default to false. When not set on the attribute, DataType is default(DbType)
		/// and Size is 0.
		/// </summary>
		private bool m_bIsPrimaryKey = false;
		private bool m_bIsTimestamp = false;
		private bool m_bIsGenerated = false;
		private DbType m_eDataType;
		private int m_iSize;
		#endregion

		#region Proprietà pubbliche di scrittura/lettura
		/// <summary>
		/// Nome della colonna corrispondente.
		/// </summary>
		public string Name
		{
			get { return m_sName; }

			set { m_sName = value; }
		}

		/// <summary>
		/// Indica se questa colonna sia un campo chiave primaria o meno.
		/// </summary>
		public bool IsPrimaryKey
		{
			get { return m_bIsPrimaryKey; }

			set { m_bIsPrimaryKey = value; }
		}

		/// <summary>
		/// Indica se questa chiave sia un campo Timestamp (<see cref="DateTime"/>).
		/// </summary>
		public bool IsTimestamp
		{
			get { return m_bIsTimestamp; }

			set { m_bIsTimestamp = value; }
		}

		/// <summary>
		/// Indica se questa chiave debba essere generata dal database.
		/// </summary>
		public bool IsGenerated
		{
			get { return m_bIsGenerated; }

			set { m_bIsGenerated = value; }
		}

		/// <summary>
		/// Tipo di dati della proprietà di una colonna.
		/// </summary>
		public DbType DataType
		{
			get { return m_eDataType; }

			set { m_eDataType = value; }
		}

		/// <summary>
		/// Dimensione della proprietà di una colonna.
		/// </summary>
		public int Size
		{
			get { return m_iSize; }

			set { m_iSize = value; }
		}
		#endregion
	}
}
