using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Attributo che abilita l'uso degli extension method su runtime che non lo forniscono
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
    public class ExtensionAttribute : Attribute
    {
        /// <summary>
        /// Costruttore di default
        /// </summary>
        public ExtensionAttribute()
        {
        }
    }
}
