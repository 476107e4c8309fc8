/*
 * Boolean combinators for joining SQL conditions: And (0), Or (1).
 */
namespace MiveRo.Framework.Data.SQL
{
  public enum LogicModes
  {
    And,
    Or
  }
}
