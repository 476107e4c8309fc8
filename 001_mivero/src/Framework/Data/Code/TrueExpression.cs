namespace MiveRo.Framework.Data.Code
{
  /// <summary>
  /// Espressione logica sempre vera
  /// </summary>
  public sealed class TrueExpression : AtomicExpression
  {
    /// <summary>
    /// Costruttore
    /// </summary>
    public TrueExpression()
      : base()
    {
      // Always-true is expressed as the constant comparison 1 = 1.
      LeftOperand = new ConstExpression() { Value = 1 };
      Mode = ConditionModes.Equals;
      RightOperand = new ConstExpression() { Value = 1 };
    }
  }
}
