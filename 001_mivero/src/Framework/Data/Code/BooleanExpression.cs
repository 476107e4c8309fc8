using System;
using System.Collections.Generic;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Reflection;

namespace MiveRo.Framework.Data.Code
{
	/// <summary>
	/// Classe astratta per la definizione di espressioni logiche di tipo <c>bool</c> (vero/falso).
	/// </summary>
	/// <remarks>
	/// Un'espressione booleana o logica è un'espressione che restituisce vero (true) o falso (false) a seconda del risultato
	/// delle espressioni in ingresso e del tipo di operatore logico applicato. La classe astratta
	/// <see cref="BooleanExpression"/> definisce le funzioni per la costruzione di espressioni logiche di
	/// tipo AND e OR.
	/// </remarks>
	public abstract class BooleanExpression : Expression
	{
		#region Metodi statici pubblici

		/// <summary>
		/// Crea un'espressione di uguaglianza che collega le colonne dei filtri ai rispettivi parametri.
		/// </summary>
		/// <param name="aFilters">
		/// Lista dei filtri che comporranno l'espressione.
		/// </param>
		/// <returns>
		/// Un'espressione logica <see cref="BooleanExpression"/> che rappresenta le clausole di uguaglianza ai parametri specificati.
		/// </returns>
		public static BooleanExpression BuildParameterExpression(params DataParameter[] aFilters)
		{
			// Null and empty input both yield a TrueExpression, so this method never returns null
			// and callers always get a usable condition.
			if (aFilters == null)
				return new TrueExpression();

			if (aFilters.Length == 0)
				return new TrueExpression();

			// The chain nests to the left: filters a, b, c become (a AND b) AND c.
			BooleanExpression oExpression = new AtomicExpression(aFilters[0]);

			int i = 1;
			while (i < aFilters.Length)
			{
				// Each filter compares its column with a parameter of the same column name; the
				// filter's Value is not used here.
				oExpression = oExpression.And(new AtomicExpression(aFilters[i++]));
			}

			return oExpression;
		}

		/// <summary>
		/// Crea un'espressione di uguaglianza che collega le colonne dei filtri ai rispettivi parametri.
		/// </summary>
		/// <param name="sPrefix">
		/// Prefisso delle colonne da utilizzare all'interno dell'espressione.
		/// </param>
		/// <param name="aFilters">
		/// Lista dei filtri che comporranno l'espressione.
		/// </param>
		/// <returns>
		/// Un'espressione logica <see cref="BooleanExpression"/> che rappresenta le clausole di uguaglianza ai parametri specificati.
		/// </returns>
		public static BooleanExpression BuildParameterExpression(string sPrefix, params DataParameter[] aFilters)
		{
			// Aggiunge il prefisso al termine della procedura di costruzione
			BooleanExpression oExpr = BuildParameterExpression(aFilters);

			// The prefix is locked after the whole tree is built, so later unlocked AddPrefix or
			// RemovePrefix calls cannot change it. With no filters it lands on the TrueExpression.
			if (oExpr != null && !string.IsNullOrEmpty(sPrefix))
				oExpr.AddPrefix(sPrefix, true);

			return oExpr;
		}

		/// <summary>
		/// Crea un'espressione di uguaglianza che collega le colonne dei filtri ai rispettivi valori.
		/// </summary>
		/// <param name="aFilters">
		/// Lista dei filtri che comporranno l'espressione.
		/// </param>
		/// <returns>
		/// Espressione logica che rappresenta le clausole di uguaglianza ai valori specificati.
		/// </returns>
		public static BooleanExpression BuildValueExpression(params DataParameter[] aFilters)
		{
			if (aFilters == null)
				return new TrueExpression();

			if (aFilters.Length == 0)
				return new TrueExpression();

			// Values are embedded as constants rather than parameters, so the command needs no
			// parameter for these columns.
			BooleanExpression oExpression = new AtomicExpression
			{
				LeftOperand = new FieldExpression { Value = aFilters[0].ColumnName },
				Mode = aFilters[0].CompareMode,
				RightOperand = new ConstExpression { Value = aFilters[0].Value }
			};

			for (int i = 1; i < aFilters.Length; i++)
			{
				oExpression = oExpression.And(new AtomicExpression
				{
					LeftOperand = new FieldExpression { Value = aFilters[i].ColumnName },
					Mode = aFilters[i].CompareMode,
					RightOperand = new ConstExpression { Value = aFilters[i].Value }
				});
			}

			return oExpression;
		}

		/// <summary>
		/// Crea un'espressione di uguaglianza che collega le colonne dei filtri ai rispettivi valori.
		/// </summary>
		/// <param name="sPrefix">
		/// Prefisso delle colonne da utilizzare all'interno dell'espressione.
		/// </param>
		/// <param name="aFilters">
		/// Lista dei filtri che comporranno l'espressione.
		/// </param>
		/// <returns>
		/// Un'espressione logica <see cref="BooleanExpression"/> che rappresenta le clausole di uguaglianza ai valori specificati.
		/// </returns>
		public static BooleanExpression BuildValueExpression(string sPrefix, params DataParameter[] aFilters)
		{
			// Aggiunge il prefisso al termine della procedura di costruzione
			BooleanExpression oExpr = BuildValueExpression(aFilters);

			if (oExpr != null && !string.IsNullOrEmpty(sPrefix))
				oExpr.AddPrefix(sPrefix, true);

			return oExpr;
		}
		#endregion

		#region Metodi pubblici
		/// <summary>
		/// Combina logicamente l'espressione logica corrente con un'altra espressione logica,
		/// creando un'espressione logica composta (AND/OR).
		/// </summary>
		/// <param name="eMode">
		/// Modalità dell'operatore logico da applicare all'interno dell'espressione (AND o OR).
		/// </param>
		/// <param name="oOperand">
		/// Espressione logica da aggiungere all'espressione corrente (come operando destro).
		/// </param>
		/// <returns>
		/// Un'espressione logica di tipo <see cref="LogicExpression"/> che rappresenta l'espressione logica combinata.
		/// </returns>
		public LogicExpression Merge(LogicModes eMode, BooleanExpression oOperand)
		{
			// Only the operand is checked, because this instance cannot be null inside an instance
			// call.
			if (oOperand == null)
				throw new ArgumentNullException("Operand");

			// Neither side is cloned. The result shares both trees, so later prefix changes on
			// either operand also show in the merged expression.
			return new LogicExpression { LeftOperand = this, RightOperand = oOperand, Mode = eMode };
		}

		/// <summary>
		/// Combina l'espressione corrente con l'espressione atomica creata dal parametro specificato.
		/// </summary>
		/// <param name="eMode">Modalità dell'operatore logico (AND o OR).</param>
		/// <param name="oParameter">Parametro da cui creare l'espressione atomica.</param>
		/// <returns>Espressione logica combinata.</returns>
		public LogicExpression Merge(LogicModes eMode, DataParameter oParameter)
		{
			// A null parameter fails inside the AtomicExpression constructor with a
			// NullReferenceException, not the ArgumentNullException above.
			return Merge(eMode, new AtomicExpression(oParameter));
		}

		/// <summary>
		/// Crea un'espressione AND mettendo l'argomento passato in AND logico con l'espressione corrente
		/// </summary>
		/// <param name="oOperand">Espressione da mettere in AND con la corrente.</param>
		/// <returns>Espressione logica risultante dall'applicazione dell'AND logico.</returns>
		public LogicExpression And(BooleanExpression oOperand)
		{
			return Merge(LogicModes.And, oOperand);
		}

		/// <summary>
		/// Aggiunge un DataParameter all'attuale espressione in AND.
		/// </summary>
		/// <param name="oParameter">Parametro da cui creare l'espressione atomica.</param>
		/// <returns>Espressione logica risultante dall'applicazione dell'AND logico.</returns>
		public LogicExpression And(DataParameter oParameter)
		{
			return Merge(LogicModes.And, new AtomicExpression(oParameter));
		}

		/// <summary>
		/// Crea un'espressione OR mettendo l'argomento passato in OR logico con l'espressione corrente.
		/// </summary>
		/// <param name="oOperand">Espressione da mettere in OR con la corrente.</param>
		/// <returns>Espressione logica risultante dall'applicazione dell'OR logico.</returns>
		public LogicExpression Or(BooleanExpression oOperand)
		{
			return Merge(LogicModes.Or, oOperand);
		}

		/// <summary>
		/// Aggiunge un DataParameter all'attuale espressione in OR.
		/// </summary>
		/// <param name="oParameter">Parametro da cui creare l'espressione atomica.</param>
		/// <returns>Espressione logica risultante dall'applicazione dell'OR logico.</returns>
		public LogicExpression Or(DataParameter oParameter)
		{
			return Merge(LogicModes.Or, new AtomicExpression(oParameter));
		}

		/// <summary>
		/// Restituisce l'elenco dei nomi dei parametri legati ai campi presenti nell'espressione.
		/// </summary>
		/// <returns>Lista contenente i nomi delle espressioni di tipo ParameterExpression.</returns>
		public abstract List<string> GetWhereParameterFields();
		#endregion
	}
}
