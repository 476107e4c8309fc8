using MiveRo.Framework.Data.Metadata;

namespace MiveRo.Framework.Data.SQL
{
	/// <summary>
	/// Descrizione riassuntiva per ColumnInfo.
	/// </summary>
	public class ColumnInfo
	{
		#region Variabili membro

		/// <summary>
		/// Nome colonna
		/// </summary>
		private string m_sColumnName = "";

		#endregion

		#region Properties

		/// <summary>
		/// Viene restituito il nome della colonna
		/// </summary>
		public string ColumnsName
		{
			// Holds only the column name; no quoting or validation is applied.
			get
			{
				return m_sColumnName;
			}
			set
			{
				m_sColumnName = value;
			}
		}

		#endregion

		#region Costruttori

		public ColumnInfo()
		{
		}

		public ColumnInfo(string sColumnName)
		{
			m_sColumnName = sColumnName;
		}

		#endregion

		#region Metodi statici

		/// <summary>
		/// Metodo statico che restituisce una ColumnInfo per una Colonna
		/// </summary>
		/// <param name="oMetaColumn"></param>
		/// <returns></returns>
		public static ColumnInfo GetFromColumn(Column oMetaColumn)
		{
			// Copies only the name from the metadata column; a null oMetaColumn throws
			// NullReferenceException.
			ColumnInfo oInfo = new ColumnInfo(oMetaColumn.ColumnName);
			return oInfo;
		}

		#endregion
	}
}
