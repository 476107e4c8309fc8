using System;
using System.Collections.Generic;

namespace MiveRo.Framework
{
    /// <summary>
    /// Enables a collection object to be converted to an array.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Converts a generic collection to an array of the collection's type.
        /// </summary>
        /// <typeparam name="T">The type of the collection's elements.</typeparam>
        /// <param name="oCollection">The collection whose elements should be copied to an array.</param>
        /// <returns>An array containing copies of the elements of the generic collection.</returns>
        public static T[] ToArray<T>(this System.Collections.Generic.ICollection<T> oCollection)
        {
            if (oCollection == null)
            {
                throw new System.ArgumentNullException("Collection");
            }

            T[] array = new T[oCollection.Count];

            oCollection.CopyTo(array, 0);

            return array;
        }
    }
}
