using System;
using System.Collections.Generic;
using System.Collections;

namespace MiveRo.Framework.Collections.Tree
{
    // Applica una Breadth First Search (BFS) per il recupero dei dati nei vari nodi dell'albero
    /// <summary>
    /// Implementa un Enumeratore per l'albero TreeNode
    /// </summary>
    /// <remarks>
    /// L'Enumeratore si affida all'algoritmo BFS (Brad First Search) per
    /// la stampa / conservazione dei dati in esso contenuti.
    /// </remarks>
    public class BreadthFirstTreeEnumerator<T> : TreeEnumerator<T>, IEnumerator<T>, IEnumerator
    {
        #region Campi
        /// <summary>
        /// Nodes waiting to be visited, in FIFO order, so each level is returned before the next
        /// one.
        /// </summary>
        private Queue<TreeNode<T>> m_lVisitingQueue;
        #endregion

        #region Costruttore
        internal BreadthFirstTreeEnumerator(Tree<T> oTree) : base (oTree)
        {
            m_lVisitingQueue = new Queue<TreeNode<T>>();
            m_lVisitingQueue.Enqueue(m_tRoot);
        }
        #endregion

        #region Metodi pubblici

        /// <summary>
        /// Each call dequeues one node, makes it current and enqueues its children. Returns false
        /// once the queue is empty.
        /// </summary>
        public override bool MoveNext()
        {
            if (m_lVisitingQueue.Count == 0)
                return false;
            m_tCurrent = m_lVisitingQueue.Dequeue();
            for (int i = 0; i < m_tCurrent.ChildCount; i++)
            {
                // A child that is already waiting in the queue is not enqueued a second time.
                if (m_lVisitingQueue.Contains(m_tCurrent[i]) == false)
                    m_lVisitingQueue.Enqueue(m_tCurrent[i]);
            }
            return true;
        }

        /// <summary>
        /// Restarts the traversal from the root with an empty queue.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            m_lVisitingQueue.Clear();
            m_lVisitingQueue.Enqueue(m_tRoot);
        }
        #endregion
    }
}
