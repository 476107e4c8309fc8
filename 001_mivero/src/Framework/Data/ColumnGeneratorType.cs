using System;

namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Tipo di modalità dei valori di columns di tipo ID nelle classi di business.
    /// </summary>
    [Serializable]
    public enum ColumnGeneratorType
    {
        /// <summary>
        /// Le colonne ID utilizzano autogenerazione.
        /// </summary>
        Auto = 0,
        /// <summary>
        /// Le colonne ID utilizzano numerazione progressiva automatica tramite sequence.
        /// </summary>
        Sequence = 1,
        /// <summary>
        /// Le colonne ID vengono impostate dal codice.
        /// </summary>
        Code = 2
    }
}
