namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Espressione logica che rappresenta il valore nullo (valore di tipo <c>null</c>).
	/// </summary>
	public class NullExpression : TerminalExpression
	{
		#region Metodi pubblici
		/// <summary>
		/// Compila l'espressione logica sotto forma di stringa.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="string"/> che rappresenta la stringa dell'espressione logica.
		/// </returns>
		public override string Compile()
		{
			// The output is the literal keyword whatever prefix the node holds.
			return "NULL";
		}
		#endregion

		#region Metodi sovrascritti
		/// <summary>
		/// Clona l'istanza della corrente espressione logica creando una copia dell'espressione al livello più
		/// profondo possibile.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="object"/> che rappresenta l'intanza clonata.
		/// </returns>
		public override object Clone()
		{
			NullExpression oClone = new NullExpression();
			// Only the prefix text is copied. The private counter and lock flag of the clone start
			// at their defaults, so its prefix is unlocked.
			oClone.m_sPrefix = m_sPrefix;

			return oClone;
		}
		#endregion
	}
}
