/*
 * Contract for a set of untyped object elements: adding, removing and testing membership, plus
 * subset, union, intersection, difference and complement against another ISet.
 */
using System.Collections.Generic;

namespace MiveRo.Framework.Collections.Set
{
    /// <summary>
    /// Formal definition of the set concept.
    /// </summary>
    public interface ISet
    {
        void AddElement (object oElement);
        void RemoveElement (object oElement);
        bool IsEmpty ();
        bool IsSubset (ISet oSet);
        ISet GetUnion (ISet oSet);
        ISet GetIntersection (ISet oSet);
        ISet GetDifference (ISet oSet);
        ISet GetComplement (ISet oSet);

        bool IsElement (object oCandidateElement);
        int GetCount ();
        /// <summary>
        /// Elements come back as a non-generic ArrayList.
        /// </summary>
        System.Collections.ArrayList GetElements ();
    }
}
