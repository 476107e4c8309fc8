/*
 * Keeps a generic tree in which every node stores its value, its parent, its depth below its root,
 * and a Count of itself plus all its descendants. The insert and delete methods keep these fields
 * in step. Attaching a subtree reparents it, renumbers its depths from the new parent and adds its
 * Count to every ancestor. Detaching a subtree turns it into a depth-0 root and subtracts its
 * Count. Children are kept in an ordered list that can be reached by index.
 */
using System.Collections.Generic;

namespace MiveRo.Framework.Collections.Tree
{
    public class TreeNode<T>
    {
        #region Dati
        // Attributi
        private T m_tValue;
        private TreeNode<T> m_oParent;
        private int m_iDepth;
        /// <summary>
        /// Size of the subtree rooted here, this node included; a new node starts at 1.
        /// </summary>
        private int m_iCount;
        private List<TreeNode<T>> m_oChildNodes = new List<TreeNode<T>>();
        // Property
        public T Value 
        { 
          get { return m_tValue; }
          set { m_tValue = value; }
        }

        public int Depth { get { return m_iDepth; }}
        public TreeNode<T> ParentNode { get { return m_oParent; }}
        public int Count { get { return m_iCount; }}
        public int ChildCount { get { return m_oChildNodes.Count;}}
        public TreeNode<T> this[int iIndex]
        {
            get { return m_oChildNodes[iIndex]; }
        }
        #endregion
        #region Metodi
        #region Costruttore
        public TreeNode()
        {
            m_tValue = default(T);
            m_iDepth = 0;
            m_iCount = 1;
            m_oParent = null;
        }

        public TreeNode(T tValue)
        {
            m_tValue = tValue;
            m_iDepth = 0;
            m_iCount = 1;
            m_oParent = null;
        }
        #endregion
        #region Eliminazione  nodi
        public TreeNode<T> DeleteChildAt(int iIndex)
        {
            TreeNode<T> oRoot = m_oChildNodes[iIndex];
            m_oChildNodes.RemoveAt(iIndex);
            // The removed node becomes a root with depth 0 and no parent. This node's and its
            // ancestors' Counts drop by the removed node's Count.
            SetDepth(oRoot, 0);
            oRoot.m_oParent = null;
            AdjustCount(-oRoot.Count);
            return oRoot;
        }

        public void DeleteChildNode(TreeNode<T> tChild)
        {
            m_oChildNodes.Remove(tChild);
            SetDepth(tChild, 0);
            tChild.m_oParent = null;
            AdjustCount(-tChild.Count);
        }

        #endregion
        #region Inserimento nodi
        public void AppendChildNode(TreeNode<T> tChild)
        {
            m_oChildNodes.Add(tChild);
            // Depth is reassigned for the whole attached subtree before Count is propagated; e.g.
            // appending a two-node subtree to a depth-1 node gives the subtree depths 2 and 3.
            SetDepth(tChild, m_iDepth + 1);
            tChild.m_oParent = this;
            AdjustCount(tChild.Count);
        }

        public void InsertChildNode(int iPosition, TreeNode<T> tChild)
        {
            m_oChildNodes.Insert(iPosition, tChild);
            SetDepth(tChild, m_iDepth + 1);
            tChild.m_oParent = this;
            AdjustCount(tChild.Count);
        }

        public void PushChildNode(TreeNode<T> tChild)
        {
            InsertChildNode(0, tChild);
        }
        public TreeNode<T> PopChildNode()
        {
            return DeleteChildAt(0);
        }

        /// <summary>
        /// Walks from this node up to its root, adding iDelta to each Count; e.g. attaching a
        /// 3-node subtree under the leaf of a 2-node tree raises the leaf from 1 to 4 and the root
        /// from 2 to 5.
        /// </summary>
        private void AdjustCount(int iDelta)
        {
            for (TreeNode<T> oNode = this; oNode != null; oNode = oNode.m_oParent)
                oNode.m_iCount += iDelta;
        }

        private static void SetDepth(TreeNode<T> oNode, int iDepth)
        {
            oNode.m_iDepth = iDepth;
            foreach (TreeNode<T> oChild in oNode.m_oChildNodes)
                SetDepth(oChild, iDepth + 1);
        }
        #endregion
        #region Override

        public override string ToString()
        {
            if (Value != null)
                return Value.ToString();
            else
                return "";
        }
        #endregion
        #endregion
    }
}
