using System;

namespace MiveRo.Framework.Data
{
	/// <summary>
	/// Estensione di un DbProviderFactory: indica i tipi specifici del provider (formatter, handler,
	/// sorgente dati). Si registra con <see cref="DbProivderExtender.RegisterExtension"/>.
	/// </summary>
	public abstract class DbProviderExtension
	{
		/// <summary>
		/// Tipo del formatter del provider, derivato da <see cref="DbFormatter"/>.
		/// </summary>
		public abstract Type GetFormatterType();

		/// <summary>
		/// Tipo generico aperto dell'handler del provider (es. SqlEntityHandler&lt;&gt;), derivato da
		/// <see cref="MiveRo.Framework.Data.Handlers.DbEntityHandler{T}"/>.
		/// </summary>
		public abstract Type GetHandlerType();

		/// <summary>
		/// Tipo della sorgente dati del provider, derivato da <see cref="ComposedEntitySource"/>.
		/// </summary>
		public abstract Type GetDataSourceType();
	}
}
