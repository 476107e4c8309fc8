using System;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Data.Attributes
{
	/// <summary>
	/// Specifica il campo di ricerca
	/// </summary>
	public class SearchAttribute : Attribute
	{
		#region Properties

		/// <summary>
		/// Campo di ricerca
		/// </summary>
		public string KeySearch { get; set; }

		#endregion
	}

	/// <summary>
	/// Prototipo di attributo che identifica una entità
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class EntityAttribute : Attribute
	{
		#region Variabili membro

		/// <summary>
		/// Entità gestita dal database handler
		/// </summary>
		private Type m_oHandledType;

		#endregion

		#region Properties

		/// <summary>
		/// Entità gestita dal database handler
		/// </summary>
		public Type HandledType
		{
			get
			{
				return m_oHandledType;
			}
			set
			{
				m_oHandledType = value;
			}
		}

		#endregion

		#region Costruttori

		/// <summary>
		/// Costruttore di default
		/// </summary>
		public EntityAttribute()
		{
			// With no argument the handled type is the BusinessEntity base type.
			m_oHandledType = typeof(BusinessEntity);
		}

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="oHandledType">Entità gestita dall'handler</param>
		public EntityAttribute(Type oHandledType)
		{
			// The type is not checked against BusinessEntity here.
			m_oHandledType = oHandledType;
		}

		#endregion
	}
}
