using System;
using System.Data.Common;
using MiveRo.Framework.Business;



namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Interfaccia di base di una classe di mapping di identità di BusinessEntity. 
    /// Trattasi di Sigleton di cache di istanze gestite dinamicamente dal DataRepository.
    /// MiveRo.Framework 1.x.
    /// </summary>
    /// <typeparam name="T">Tipo di BusinessEntity contenuta nella collezione.</typeparam>
	public interface IIdentityMap<T> where T : BusinessEntity
	{
        /// <summary>
        /// Ritorna l'istanza di BusinessEntity della tabella relativa dalla cache.-
        /// </summary>
        /// <param name="aKeys">Array di oggetti chiave dell'istanza da restituire</param>
        /// <returns></returns>
        T GetInstance(params object[] aKeys);

        /// <summary>
        /// Ritorna l'istanza di BusinessEntity della tabella relativa dalla cache.-
        /// </summary>
        /// <param name="oReader">DbDataReader dal quale ricavare le chiavi e i valori dell'istanza</param>
        /// <returns></returns>
        T GetInstance(DbDataReader oReader);

        /// <summary>
        /// Registra una nuova istanza di oggetto business nella IdentityMap.
        /// </summary>
        void RegisterInstance(T oEntity);
	}
}
