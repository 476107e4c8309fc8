/*
 * Adds a sort direction to ColumnInfo: the column name lives in the base class and the direction
 * here, defaulting to Ascending when no constructor argument sets it.
 */
namespace MiveRo.Framework.Data.SQL
{
	/// <summary>
	/// Ordinamento con estesione  meccanismo asc/desc
	/// </summary>
	public class OrderingColumnInfo : ColumnInfo
	{
		#region Variabili membro

		/// <summary>
		/// Direzione di ordinamento
		/// </summary>
		private SortDirection m_eSortDirection = SortDirection.Ascending;
			
		#endregion

		#region Properties

		public SortDirection SortDirection
		{
			get 
			{ 
				return m_eSortDirection; 
			}
			set	
			{ 
				m_eSortDirection = value; 
			}
		}

		#endregion

		#region Costruttori

		public OrderingColumnInfo()
		{
		}

		public OrderingColumnInfo(string sColumnName) : base(sColumnName)
		{
		}

		public OrderingColumnInfo(string sColumnName, SortDirection eSortDirection) : base(sColumnName)
		{
			m_eSortDirection = eSortDirection;
		}

		/// <summary>
		/// Only the name is copied from oColumn, and a null oColumn throws NullReferenceException
		/// in the base call.
		/// </summary>
		public OrderingColumnInfo(ColumnInfo oColumn, SortDirection eSortDirection) : base(oColumn.ColumnsName)
		{
			m_eSortDirection = eSortDirection;
		}

		#endregion
	}
}
