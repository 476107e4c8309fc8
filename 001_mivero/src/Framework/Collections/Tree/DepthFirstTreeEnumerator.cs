/*
 * Walks a Tree<T> depth first with an explicit stack that starts with the root, so the first
 * MoveNext yields the root's value.
 */
using System;
using System.Collections.Generic;

namespace MiveRo.Framework.Collections.Tree
{
    public class DepthFirstTreeEnumerator<T> : TreeEnumerator<T>, IEnumerator<T>, IDisposable, System.Collections.IEnumerator
    {
        Stack<TreeNode<T>> m_lVisitingStack;

        internal DepthFirstTreeEnumerator(Tree<T> oTree)
            : base(oTree)
        {
            m_lVisitingStack = new  Stack<TreeNode<T>>();
            m_lVisitingStack.Push(m_tRoot);
        }

        #region TreeEnumerator<T> Members

        /// <summary>
        /// Children are pushed in index order, so the last child is popped first. For root R with
        /// children A and B, the order is R, then B and its subtree, then A and its subtree. A
        /// child already waiting on the stack is not pushed again.
        /// </summary>
        public override bool MoveNext()
        {

            if (m_lVisitingStack.Count == 0)
                return false;

            m_tCurrent = m_lVisitingStack.Pop();

            for (int i = 0; i < m_tCurrent.ChildCount; i++)
            {
                if ((!m_lVisitingStack.Contains(m_tCurrent[i])))
                    m_lVisitingStack.Push(m_tCurrent[i]);
            }

            return true;
        }

        /// <summary>
        /// Puts the root back on an empty stack, so the next MoveNext starts again from the root.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            m_lVisitingStack.Clear();
            m_lVisitingStack.Push(m_tRoot);
        }

        #endregion
    }
}
