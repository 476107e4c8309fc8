using System;
using System.Data.Common;
using System.Collections.Generic;
using MiveRo.Framework.Business;
using mivero.Logger;

namespace MiveRo.Framework.Data.Providers
{
	/// <summary>
	/// Interfaccia che definisce un provider di dati universale.
	/// </summary>
	public interface IDataProvider
	{
		/// <summary>
		/// Setta il delegate a cui il DataProvider farà redirect dei messaggi.
		/// </summary>
		void SetMessageDelegate(MessageDelegate pfMessageDelegate);

		/// <summary>
		/// Import di dati dalla sorgente corrente.
		/// </summary>
		List<BusinessEntity> ImportData();
		/// <summary>
		/// Import di dati dalla sorgente corrente.
		/// </summary>
		List<BusinessEntity> ImportData(LogLevels oLogLevel);
		/// <summary>
		/// Import di dati dalla sorgente corrente.
		/// </summary>
		List<BusinessEntity> ImportData(LogLevels oLogLevel, bool? bInsert, bool? bUpdate, bool? bDeleteOnUpdate);
		/// <summary>
		/// Import di dati dalla sorgente corrente.
		/// </summary>
		List<BusinessEntity> ImportData(LogLevels oLogLevel, bool? bInsert, bool? bUpdate, bool? bDeleteOnUpdate, string sWhereConditions);
	}

	/// <summary>
	/// Delegate di ridirezione dei messaggi interni al process di lavoro del provider.
	/// </summary>
	public delegate void MessageDelegate(string sMessage);
}
