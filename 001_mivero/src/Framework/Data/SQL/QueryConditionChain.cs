/*
 * Keeps an ordered list of query conditions and renders them as one parenthesized group in three
 * forms. The parametrized and compiled forms pass a QueryGenerator to each node, and the neutral
 * form needs no generator. Each form walks the nodes in insertion order, appends each node's
 * output with nothing inserted between them, and wraps the whole in parentheses. An empty chain
 * renders as an empty string in every form, and IsEmpty reports that same state. Enumeration hands
 * out the inner list's enumerator.
 */
using System.Collections.Generic;
using System.Text;

namespace MiveRo.Framework.Data.SQL
{
   /// <summary>
   /// Permette di modellare una catena di condizioni
   /// formata da una lista di simple query condition
   /// </summary>
   public class QueryConditionChain : IQueryCondition, IEnumerable<IQueryCondition>, System.Collections.IEnumerable
   {
      #region Fields (1) 

      /// <summary>
      /// Nodes in the order AddNode received them; their text appears in the output in this same
      /// order.
      /// </summary>
      private List<IQueryCondition> m_oInnerNodes = new List<IQueryCondition>();

      #endregion Fields 

      #region Methods (6) 

      // Public methods (4) 

      public void AddNode(IQueryCondition oNode)
      {
         m_oInnerNodes.Add(oNode);
      }
      public string BildParametrizedCondition(QueryGenerator oGenerator)
      {
         if (m_oInnerNodes.Count == 0)
         {
            return "";
         }
         StringBuilder loSb = new StringBuilder();
         loSb.Append("(");
         foreach (IQueryCondition loQueryCondition in m_oInnerNodes)
         {
            loSb.Append(loQueryCondition.BildParametrizedCondition(oGenerator));
         }
         loSb.Append(")");
         return loSb.ToString();
      }
      public string BuildCompiledCondition(QueryGenerator oGenerator)
      {
         if (m_oInnerNodes.Count == 0)
         {
            return "";
         }
         StringBuilder loSb = new StringBuilder();
         loSb.Append("(");
         foreach (IQueryCondition loQueryCondition in m_oInnerNodes)
         {
            loSb.Append(loQueryCondition.BuildCompiledCondition(oGenerator));
         }
         loSb.Append(")");
         return loSb.ToString();
      }
      /// <summary>
      /// Same walk as the two methods above, but without a generator: each node supplies its own
      /// neutral text.
      /// </summary>
      public string BuildNeutralCondition()
      {
         if (m_oInnerNodes.Count == 0)
         {
            return "";
         }
         StringBuilder loSb = new StringBuilder();
         loSb.Append("(");
         foreach (IQueryCondition loQueryCondition in m_oInnerNodes)
         {
            loSb.Append(loQueryCondition.BuildNeutralCondition());
         }
         loSb.Append(")");
         return loSb.ToString();
      }

      #endregion Methods 

      #region IQueryCondition Members


      public bool IsEmpty
      {
         get { return m_oInnerNodes.Count == 0; }
      }

      #endregion

      #region IEnumerable<IQueryCondition> Members

      /// <summary>
      /// Returns the inner list's enumerator, so calling AddNode while iterating makes the next
      /// MoveNext throw, as for any List.
      /// </summary>
      public IEnumerator<IQueryCondition> GetEnumerator()
      {
         return m_oInnerNodes.GetEnumerator();
      }

      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         return m_oInnerNodes.GetEnumerator();
      }

      #endregion

   }
}
