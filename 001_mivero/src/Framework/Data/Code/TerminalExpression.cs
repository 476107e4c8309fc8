namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Classe astratta per la definizione di espressioni logiche terminali (parentesi, costanti, campi,
	/// variabili e parametri).
	/// </summary>
	public abstract class TerminalExpression : Expression
	{
	}
}
