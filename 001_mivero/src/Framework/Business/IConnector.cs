using System;
using System.ComponentModel;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Questa interfaccia obbliga a definire un metodo load e gli eventi Loaded e Loading
    /// </summary>
    public interface IConnector
    {
        /// <summary>
        /// This reports whether Load has already populated the object.
        /// </summary>
        bool IsLoaded();
        /// <summary>
        /// Carica l'oggetto recuperandolo dalla sorgente dati
        /// </summary>
        void Load();
        /// <summary>
        /// Evento scatenato al termine del caricamento dell'oggetto BusinessEntity
        /// </summary>
        event EventHandler Loaded;
        /// <summary>
        /// Evento scatenato prima che si susseguano le operazione di caricamento dati
        /// </summary>
        event EventHandler<CancelEventArgs> Loading;
    }
}
