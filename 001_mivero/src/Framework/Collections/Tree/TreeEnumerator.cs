/*
 * Base class for the tree enumerators. It holds the root and the current node, and exposes the
 * current node's value. Subclasses implement MoveNext by moving m_tCurrent. Construction and Reset
 * both set the current node to the root. After Dispose, both nodes are null, and Current gives
 * default(T) or null.
 */
using System.Collections.Generic;

namespace MiveRo.Framework.Collections.Tree
{
    public abstract class TreeEnumerator<T> : System.Collections.IEnumerator
    {
        protected TreeNode<T> m_tRoot;
        protected TreeNode<T> m_tCurrent;

        #region IEnumerator Members

        public abstract bool MoveNext();
        public TreeNode<T> CurrentNode { get { return m_tCurrent; } }

        internal TreeEnumerator(Tree<T> oTree)
        {
            m_tRoot = oTree.RootNode;
            m_tCurrent = m_tRoot;
        }

        public virtual void Dispose()
        {
            m_tRoot = null;
            m_tCurrent = null;
        }

        public virtual void Reset()
        {
            m_tCurrent = m_tRoot;
        }

        /// <summary>
        /// The setter writes into the current node, so callers can change tree values during
        /// enumeration. When there is no current node, the write is ignored.
        /// </summary>
        public T Current 
        {
            get
            {
                if (m_tCurrent != null)
                    return m_tCurrent.Value;

                return default(T);
            }
            set
            {
                if (m_tCurrent != null)
                    m_tCurrent.Value = value;
            }

        }

        /// <summary>
        /// Non-generic view of the same value, boxed; null when there is no current node.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get 
            {
                if (m_tCurrent != null)
                    return m_tCurrent.Value;

                return null;
            }
        }
        #endregion

    }
}
