using System;

namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Classe astratta per la definizione di espressioni logiche autosufficienti.
	/// </summary>
	public abstract class Expression : IToken, ICloneable
	{
		#region Metodi pubblici protetti
		/// <summary>
		/// Clona l'istanza della corrente espressione logica creando una copia dell'espressione al livello più
		/// profondo possibile.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="object"/> che rappresenta l'intanza clonata.
		/// </returns>
		public abstract object Clone();

		/// <summary>
		/// Aggiunge un gruppo di prefissi all'espressione logica.
		/// </summary>
		/// <param name="sPrefix">
		/// Prefisso da aggiungere all'espressione logica. Il valore può essere <c>null</c>.
		/// </param>
		/// <param name="bLock">Indica se il prefisso debba essere bloccato e non più modificabile.</param>
		/// <remarks>
		/// I prefissi hanno un comportamento di pila, ovvero possono essere aggiunti e tolti (con RemovePrefix) in ordine
		/// di chiamata.
		/// </remarks>
		public virtual void AddPrefix(string sPrefix, bool bLock)
		{
			// A locked prefix overwrites any current one and skips the counter. From then on
			// RemovePrefix does nothing, and unlocked AddPrefix only counts, because the prefix is
			// no longer empty.
			if (bLock)
			{
				m_sPrefix = sPrefix;
				m_bPrefixLocked = true;
				
				return;
			}
			
			// Only the first unlocked prefix is kept; nested calls just count. Example:
			// AddPrefix("A"), then AddPrefix("B") leaves "A" with counter 2, and two RemovePrefix
			// calls clear it.
			if (m_iPrefixCounter == 0 && string.IsNullOrEmpty(m_sPrefix)) 
				m_sPrefix = sPrefix;
				
			++m_iPrefixCounter;
		}

		/// <summary>
		/// Restituisce il prefisso corrente assegnato a questa espressione logica.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="string"/> che rappresenta il valore del prefisso di compilazione corrente.
		/// </returns>
		public virtual string GetPrefix()
		{
			return m_sPrefix;
		}

		/// <summary>
		/// Rimuove un prefisso dall'espressione logica.
		/// </summary>
		/// <remarks>
		/// Se il prefisso è bloccato non viene effettuata alcuna operazione; quando il contatore dei prefissi
		/// torna a zero il prefisso viene annullato.
		/// </remarks>
		/// <seealso cref="AddPrefix(string,bool)"/>
		public virtual void RemovePrefix()
		{
			if (!m_bPrefixLocked)
			{
				--m_iPrefixCounter;
				
				if (m_iPrefixCounter == 0)
					m_sPrefix = string.Empty;
			}
		}

		/// <summary>
		/// Compila l'espressione logica sotto forma di stringa.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="string"/> che rappresenta la stringa dell'espressione logica.
		/// </returns>
		public virtual string Compile()
		{
			// The base compiles to an empty string, so Equals treats any two expressions that both
			// compile to empty as equal.
			return string.Empty;
		}

		/// <summary>
		/// Determina se l'oggetto specificato è equivalente all'oggetto corrente.
		/// </summary>
		/// <param name="obj">
		/// L'oggetto da confrontare con l'oggetto corrente.
		/// </param>
		/// <returns>
		/// <c>true</c> se l'oggetto specificato è uguale all'oggetto corrente; in caso contrario, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// L'uguaglianza di due espressioni logiche si basa unicamente sulla loro uguaglianza in fase di compilazione,
		/// prescindendo dal loro tipo.
		/// </remarks>
		public override bool Equals(object obj)
		{
			// Equality depends only on the compiled text, never on the concrete type, so two
			// different subclasses producing the same text are equal.
			Expression oOtherExpression = obj as Expression;

			if (oOtherExpression == null)
				return false;

			// Both trees are compiled on every comparison, so the cost grows with the size of the
			// expressions.
			string sCompiledThis = Compile();
			string sCompiledOther = oOtherExpression.Compile();

			// La comparazione tra due espressioni logiche è basata esclusivamente sulla loro compilazione
			return sCompiledThis.Equals(sCompiledOther);
		}
		#endregion

		#region Campi privati
		/// <summary>
		/// Contatori dei prefissi assegnati in fase di compilazione.
		/// </summary>
		/// <remarks>
		/// Quando il contatore torna a zero, il prefisso viene annullato dall'espressione logica.
		/// </remarks>
		private int m_iPrefixCounter;
		/// <summary>
		/// Indica che i prefissi non possono essere modificati con le chiamate ad AddPrefix o RemovePrefix.
		/// </summary>
		private bool m_bPrefixLocked;

		/// <summary>
		/// Stringa per il prefisso della compilazione delle espressioni.
		/// </summary>
		/// <remarks>
		/// Il prefisso viene aggiunto mediante <see cref="AddPrefix(string,bool)"/> e rimosso mediante
		/// <see cref="RemovePrefix"/>.
		/// </remarks>
		protected string m_sPrefix = string.Empty;
		#endregion
	}
}
