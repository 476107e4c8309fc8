namespace MiveRo.Framework.Data.SQL
{
   /// <summary>
   /// Descrive una colonna su cui applicare l'ordinamento in una query sql
   /// </summary>
   public class SortColumn
   {
      #region Fields (2) 

      /// <summary>
      /// Stored as given, with no validation or quoting here.
      /// </summary>
      string m_sColumnName;
      /// <summary>
      /// Defaults to the enum's zero value when not set.
      /// </summary>
      SortDirection m_eSortDirection;

      #endregion Fields 

      #region Properties (2) 

      /// <summary>
      /// La colonna per cui applicare il sort
      /// </summary>
      public string ColumnName
      {
         get { return m_sColumnName; }
         set { m_sColumnName = value; }
      }
      /// <summary>
      /// La direzione del sort
      /// </summary>
      public SortDirection SortDirection
      {
         get { return m_eSortDirection; }
         set { m_eSortDirection = value; }
      }

      #endregion Properties 
   }
}
