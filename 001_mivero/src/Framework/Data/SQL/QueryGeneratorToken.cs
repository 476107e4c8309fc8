/*
 * Contracts for SQL query building: IQuerySource supplies fields, ordering and source text, and
 * IQueryCondition renders itself in three forms, two through a QueryGenerator; join modes and sort
 * directions complete it.
 */
namespace MiveRo.Framework.Data.SQL
{
  public interface IQuerySource
  {
    string[] GetFields(bool bUniqueName);
    void AddOrderingField(string sField, SortDirection eDirection);
    SortColumn[] GetOrderingFields(bool bUniqueName);
    string GetSource();
  }

  public interface IQueryCondition
  {
    string BildParametrizedCondition(QueryGenerator oGenerator);
    string BuildCompiledCondition(QueryGenerator oGenerator);
    string BuildNeutralCondition();
    bool IsEmpty { get; }
  }

  public enum JoinModes
  {
    Inner,
    LeftOuter,
    RightOuter,
    Full
  }

  public enum SortDirection
  {
    Ascending,
		Descending
  }
}
