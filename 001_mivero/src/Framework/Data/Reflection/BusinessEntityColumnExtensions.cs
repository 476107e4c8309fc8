using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Reflection
{
    /// <summary>
    /// Accesso per nome di colonna ai valori di una <see cref="BusinessEntity"/>, tramite <see cref="ReflectionHelper"/>.
    /// </summary>
    public static class BusinessEntityColumnExtensions
    {
        /// <summary>
        /// Ritorna il valore della colonna specificata. Null se la colonna non viene trovata.
        /// </summary>
        public static object GetValueOfColumn(this BusinessEntity oEntity, string sColumnName)
        {
            return ReflectionHelper.GetValueOfColumn(oEntity, sColumnName);
        }

        /// <summary>
        /// Imposta il valore della colonna specificata. False se la colonna non viene trovata.
        /// </summary>
        public static bool SetValueOfColumn(this BusinessEntity oEntity, string sColumnName, object oValue)
        {
            return ReflectionHelper.SetValueOfColumn(oEntity, sColumnName, oValue);
        }
    }
}
