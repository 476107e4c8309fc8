/*
 * Holds a rooted tree of TreeNode<T> values, with a cursor for building and navigating it and
 * helpers that search or list its values. The cursor is m_tCurrent plus m_iChildIndex, the
 * selected child of the current node, where -1 means no child is selected. NextChild and
 * PreviousChild move the selection, Down enters the selected child and Up returns to the parent,
 * and both of these reset the selection. Append adds nodes under the cursor node, while the
 * enumerators and value helpers always start from the root.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MiveRo.Framework.Collections.Tree
{
    public class Tree<T>
    {
        private TreeNode<T> m_tRoot;
        protected TreeNode<T> m_tCurrent;
        /// <summary>
        /// Index into the current node's children; -1 after construction, Down and Up.
        /// </summary>
        protected int m_iChildIndex;

        public TreeNode<T> RootNode { get { return m_tRoot; } }
        public TreeNode<T> CurrentNode { get { return m_tCurrent; } }

        public Tree()
        {
            m_tRoot = new TreeNode<T>();
            m_tCurrent = m_tRoot;
            m_iChildIndex = -1;
        }

        #region Tree navigation methods
        /// <summary>
        /// Enters the child at m_iChildIndex, so NextChild must first select a valid child. The
        /// selection is then reset to -1 for the new node.
        /// </summary>
        public bool Down()
        {
            if (m_tCurrent.ChildCount > 0)
            {
                m_tCurrent = m_tCurrent[m_iChildIndex];
                m_iChildIndex = -1;
                return true;
            }

            return false;
        }

        public bool Up()
        {
            if (m_tCurrent.ParentNode != null)
            {
                m_tCurrent = m_tCurrent.ParentNode;
                m_iChildIndex = -1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// From -1, the first call selects child 0. It returns false when the last child is already
        /// selected or the node has no children.
        /// </summary>
        public bool NextChild()
        {
            if (m_iChildIndex < (m_tCurrent.ChildCount - 1))
            {
                m_iChildIndex++;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stops at child 0, so it cannot return to the unselected -1 state.
        /// </summary>
        public bool PreviousChild()
        {
            if (m_iChildIndex > 0)
            {
                m_iChildIndex--;
                return true;
            }

            return false;
        }

        public void Append(TreeNode<T> oNode)
        {
            m_tCurrent.AppendChildNode(oNode);
        }

        /// <summary>
        /// Adds the other tree's root node as a child of this tree's current node.
        /// </summary>
        public void Append(Tree<T> oTree)
        {
            m_tCurrent.AppendChildNode(oTree.m_tRoot);
        }
        #endregion

        #region Enumerators
        public BreadthFirstTreeEnumerator<T> GetBreadthFirstEnumerator()
        {
            return new BreadthFirstTreeEnumerator<T>(this);
        }

        public DepthFirstTreeEnumerator<T> GetDepthFirstEnumerator()
        {
            return new DepthFirstTreeEnumerator<T>(this);
        }
        #endregion

        #region Iterators
        /// <summary>
        /// Breadth-first search that compares each node's value with the default equality comparer,
        /// so a null value in the tree is handled.
        /// </summary>
        public bool Contains(T tValue)
        {
            BreadthFirstTreeEnumerator<T> oEn = GetBreadthFirstEnumerator();

            while (oEn.MoveNext())
            {
                if (EqualityComparer<T>.Default.Equals(oEn.Current, tValue))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the largest Depth reported by any node reached from the root, found by a stack
        /// walk. The root's own Depth is included, and 0 is the lower bound.
        /// </summary>
        public int GetTreeDepth()
        {
            int iMaxDepth = 0;
            Stack<TreeNode<T>> stack = new Stack<TreeNode<T>>();

            stack.Push(m_tRoot);

            while (stack.Count > 0)
            {
                TreeNode<T> tNode = stack.Pop();

                if(tNode.Depth > iMaxDepth)
                    iMaxDepth = tNode.Depth;

                for(int i = 0; i < tNode.ChildCount; i++)
                {
                    if ((!stack.Contains(tNode[i])))
                        stack.Push(tNode[i]);
                }
            }

            return iMaxDepth;
        }

        /// <summary>
        /// Fills an array sized by the root's Count with values in breadth-first order, root first.
        /// Each visited node takes one slot, so Count must equal the number of nodes the enumerator
        /// visits.
        /// </summary>
        public T[] GetAscendingDepthValues()
        {
            BreadthFirstTreeEnumerator<T> oEn = GetBreadthFirstEnumerator();
            T[] arrReturn = new T[m_tRoot.Count];
            int i = 0;

            while (oEn.MoveNext())
            {
                arrReturn[i++] = oEn.Current;
            }

            return arrReturn;
        }

        /// <summary>
        /// Reverses the ascending array, so deeper values come first. If the ascending order is [A,
        /// B, C], this returns [C, B, A].
        /// </summary>
        public T[] GetDescendingDepthValues()
        {
            T[] arrReturn1 = GetAscendingDepthValues();
            T[] arrReturn = new T[m_tRoot.Count];
            int i = 0;
            int j = m_tRoot.Count - 1;

            while (i < m_tRoot.Count)
            {
                arrReturn[i] = arrReturn1[j];
                i++;
                j--;
            }

            return arrReturn;
        }
        #endregion
    }
}
