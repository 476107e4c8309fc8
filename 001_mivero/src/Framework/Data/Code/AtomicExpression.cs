using System;
using System.Collections.Generic;

namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Espressione booleana atomica.
	/// </summary>
	/// <remarks>
	/// Un'espressione logica autosufficiente detta anche espressione atomica è un'espressione logica composta da
	/// due operandi come terminali ("foglie") e uno stato di comparazione tra di essi. Gli operandi di comparazione
	/// sono operatori terminali (<see cref="TerminalExpression"/>).
	/// </remarks>
	public class AtomicExpression : BooleanExpression
	{
		#region Campi privati
		/// <summary>
		/// Besides the operands, this class keeps its own prefix counter and lock flag. The ones in
		/// Expression change only through the base.AddPrefix and base.RemovePrefix calls below.
		/// </summary>
		private TerminalExpression m_oLeftOperand;
		private TerminalExpression m_oRightOperand;
		private ConditionModes m_eMode;
		
		/// <summary>
		/// Gestisce il numero di volte in cui il prefisso è stato impostato.
		/// </summary>
		private int m_iPrefixCounter;
		/// <summary>
		/// Indica se i prefissi non siano modificabili.
		/// </summary>
		private bool m_bPrefixLocked;
		#endregion

		#region Proprietà pubbliche
		/// <summary>
		/// Ottiene o imposta l'operando sinistro di una delle operazioni di comparazione (==, &lt;, &gt;, !=, &lt;=, &gt;=).
		/// </summary>
		/// <value>
		/// Un'oggetto di tipo <see cref="TerminalExpression"/> che rappresenta un'espressione terminale valida.
		/// </value>
		public TerminalExpression LeftOperand
		{
			get { return m_oLeftOperand; }

			set { m_oLeftOperand = value; }
		}

		/// <summary>
		/// Ottiene o imposta l'operando destro di una delle operazioni di comparazione (==, &lt;, &gt;, !=, &lt;=, &gt;=).
		/// </summary>
		/// <value>
		/// Un'oggetto di tipo <see cref="TerminalExpression"/> che rappresenta un'espressione terminale valida.
		/// </value>
		public TerminalExpression RightOperand
		{
			get { return m_oRightOperand; }

			set { m_oRightOperand = value; }
		}

		/// <summary>
		/// Ottiene o imposta la modalità di comparazione tra operando sinistro ed operando destro.
		/// </summary>
		/// <value>
		/// Un valore di <see cref="ConditionModes"/> che rappresenta la modalità di comparazione da attuare tra operandi.
		/// </value>
		public ConditionModes Mode
		{
			get { return m_eMode; }

			set { m_eMode = value; }
		}
		#endregion

		#region Metodi pubblici
		/// <summary>
		/// Aggiunge un gruppo di prefissi all'espressione logica.
		/// </summary>
		/// <param name="sPrefix">
		/// Prefisso da aggiungere all'espressione logica. Il valore può essere <c>null</c>.
		/// </param>
		/// <param name="bLocked">Indica se il prefisso debba essere bloccato anche nell'operando sinistro e destro.</param>
		/// <remarks>
		/// Il prefisso viene propagato all'operando sinistro e all'operando destro.
		/// </remarks>
		public override void AddPrefix(string sPrefix, bool bLocked)
		{
			// A locked call sets the prefix directly and passes the lock to both operands, so they
			// also ignore later RemovePrefix calls.
			if (bLocked)
			{
				m_sPrefix = sPrefix;
				m_bPrefixLocked = true;
			}
			else
			{
				// base.AddPrefix runs only for the first unlocked prefix. The base counter
				// therefore reaches 1, and the single base.RemovePrefix call made when this
				// counter returns to 0 clears it.
				if (m_iPrefixCounter == 0 && string.IsNullOrEmpty(m_sPrefix))
					base.AddPrefix(sPrefix, bLocked);
				
				++m_iPrefixCounter;
			}
			
			// The operands receive every call, including the ones this node only counts, so their
			// counters stay in step with this one.
			if (m_oLeftOperand != null)
				m_oLeftOperand.AddPrefix(sPrefix, bLocked);
			
			if (m_oRightOperand != null)
				m_oRightOperand.AddPrefix(sPrefix, bLocked);
		}

		/// <summary>
		/// Rimuove un prefisso dall'espressione logica e dai suoi operandi.
		/// </summary>
		/// <remarks>
		/// Se il prefisso è bloccato non viene modificato il prefisso dell'espressione corrente.
		/// </remarks>
		/// <seealso cref="AddPrefix(string,bool)"/>
		public override void RemovePrefix()
		{
			// Operands are unwound first, and even when this node is locked.
			if (m_oLeftOperand != null)
				m_oLeftOperand.RemovePrefix();
			
			if (m_oRightOperand != null)
				m_oRightOperand.RemovePrefix();

			if (!m_bPrefixLocked)
			{
				--m_iPrefixCounter;
				
				if (m_iPrefixCounter == 0)
					base.RemovePrefix();
			}
		}
		#endregion

		#region Costruttori pubblici
		/// <summary>
		/// Instanzia una nuova istanza della classe <see cref="AtomicExpression"/>.
		/// </summary>
		public AtomicExpression()
		{
		}

		/// <summary>
		/// Instanzia e inizializza una nuova istanza della classe <see cref="AtomicExpression"/>.
		/// </summary>
		/// <param name="oParameter">Parametro utilizzato come prototipo per l'espressione logica.</param>
		/// <remarks>
		/// L'espressione compara un campo della tabella (nome di colonna) con un parametro avente
		/// lo stesso nome della colonna.
		/// </remarks>
		public AtomicExpression(DataParameter oParameter)
		{
			// The right side is a parameter named after the column, so the executed command must
			// carry a parameter with that name. The parameter's Value is not read here.
			LeftOperand = new FieldExpression { Value = oParameter.ColumnName };
			Mode = oParameter.CompareMode;
			RightOperand = new ParameterExpression { Name = oParameter.ColumnName };
		}
		#endregion

		#region Metodi sovrascritti
		/// <summary>
		/// Compila l'espressione logica sotto forma di stringa.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="string"/> che rappresenta la stringa dell'espressione logica.
		/// </returns>
		public override string Compile()
		{
			// An incomplete expression compiles to an empty string, which Equals treats as equal
			// to any other empty expression.
			if (m_oLeftOperand == null || m_oRightOperand == null)
				return string.Empty;

			// The whole comparison is wrapped in parentheses so it stays grouped when embedded in
			// a larger expression.
			return string.Format("({0})", CodeHelper.Compile(m_eMode, m_oLeftOperand.Compile(), m_oRightOperand.Compile()));
		}

		/// <summary>
		/// Clona l'istanza della corrente espressione logica creando una copia dell'espressione al livello più
		/// profondo possibile.
		/// </summary>
		/// <returns>
		/// Un oggetto <see cref="System.Object"/> che rappresenta l'intanza clonata.
		/// </returns>
		public override object Clone()
		{
			// Only the prefix text, the operands and the mode are copied. Counters and lock flags
			// of both this class and the base start fresh.
			AtomicExpression oClone = new AtomicExpression();
			oClone.m_sPrefix = m_sPrefix;

			if (LeftOperand != null)
				oClone.LeftOperand = LeftOperand.Clone() as TerminalExpression;
			if (RightOperand != null)
				oClone.RightOperand = RightOperand.Clone() as TerminalExpression;
			oClone.Mode = this.Mode;

			return oClone;
		}

		/// <summary>
		/// Restituisce l'elenco dei nomi dei parametri legati ai campi presenti nell'espressione.
		/// </summary>
		/// <returns>Lista contenente i nomi delle espressioni di tipo ParameterExpression.</returns>
		public override List<string> GetWhereParameterFields()
		{
			// Only the two direct operands are inspected. For a field compared with a parameter,
			// the list holds one name.
			List<string> listFields = new List<string>();
			ParameterExpression param = m_oLeftOperand as ParameterExpression;

			if (param != null)
				listFields.Add(param.Name);

			param = m_oRightOperand as ParameterExpression;

			if (param != null)
				listFields.Add(param.Name);

			return listFields;
		}
		#endregion
	}
}
