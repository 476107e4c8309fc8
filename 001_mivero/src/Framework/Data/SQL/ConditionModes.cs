/*
 * SQL comparison operators; names are a subset of Data.Code.ConditionModes, numeric values differ.
 */
namespace MiveRo.Framework.Data.SQL
{
  public enum ConditionModes
  {
    Equals,
    Like,
    Less,
    Greater,
    LessEquals,
    GreaterEquals,
    NotEquals,
    Is
  }
}
