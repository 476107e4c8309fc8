namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Operatore che restituisce sempre il valore false.
	/// </summary>
	/// <remarks>
	/// L'operatore è costituito dalla comparazione 1 != 1.
	/// </remarks>
	public sealed class FalseExpression : AtomicExpression
	{
		#region Costruttori pubblici
		/// <summary>
		/// Inizializza una nuova istanza di <see cref="FalseExpression"/>.
		/// </summary>
		public FalseExpression()
		{
			// 1 != 1 is false for every row, so the condition selects nothing while remaining a
			// valid comparison.
			LeftOperand = new ConstExpression { Value = 1 };
			Mode = ConditionModes.NotEquals;
			RightOperand = new ConstExpression { Value = 1 };
		}
		#endregion
	}
}
