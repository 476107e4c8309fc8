using System;
using System.Data.Common;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Data.Attributes
{
    /// <summary>
    /// Definisce un metodo per l'estensione di un JoinOperator
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class GetListMethodAttribute : Attribute
    {
        /// <summary>
        /// Attributo di classe
        /// </summary>
        public GetListMethodAttribute()
        { }
    }
}
