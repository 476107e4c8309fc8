using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MiveRo.Framework.Data.Code
{
   /// <summary>
   /// Un'espressione di logica booleana che lega due espressioni con e o or
   /// <example>operando sinistro and operando destro</example>
   /// </summary>
   public class LogicExpression : BooleanExpression
   {
      #region Fields (4) 

      // indica la modalità dell'opearzione (ad esempio and, or, not, xor)
      private LogicModes m_eMode;
      // indica l'operando di destra dell'operazione
      private BooleanExpression m_oRightOperand;
      // indica l'operando di sinistra dell'operazione
      private BooleanExpression m_oLeftOperand;
      /// <summary>
      /// Counts the unlocked AddPrefix calls that reached this node. The own prefix is dropped only
      /// when the count returns to zero.
      /// </summary>
      private int m_iPrefixCounter = 0;
      /// <summary>
      /// Set by a locked AddPrefix and never cleared in this class. From then on RemovePrefix
      /// leaves the counter and the prefix alone.
      /// </summary>
      private bool m_bPrefixLocked = false;

      #endregion Fields 

      #region Properties (3)

      /// <summary>
      /// Indica l'operando di sinistra dell'operazione
      /// </summary>
      public BooleanExpression LeftOperand
      {
         get { return m_oLeftOperand; }
         set { m_oLeftOperand = value; }
      }
      /// <summary>
      /// Indica l'operando di destra dell'operazione
      /// </summary>
      public BooleanExpression RightOperand
      {
         get { return m_oRightOperand; }
         set { m_oRightOperand = value; }
      }
      /// <summary>
      /// Indica la modalità dell'opearzione (ad esempio and, or, not, xor)
      /// </summary>
      public LogicModes Mode
      {
         get { return m_eMode; }
         set { m_eMode = value; }
      }

      #endregion Properties 

      #region Methods (7) 

      // Public methods (7) 

      /// <summary>
      /// Partendo dai parametri interni compila l'espressione in codice T-Sql
      /// </summary>
      public override string Compile()
      {
         // Every node wraps itself in parentheses, so nesting keeps its precedence, e.g. (a AND (b
         // OR c)). Both operands must be non-null here.
         return string.Format("({0} {1} {2})", LeftOperand.Compile(), CodeHelper.Compile(Mode), RightOperand.Compile());
      }

      /// <summary>
      /// Aggiunge un Prefisso agli operandi dell'espressione
      /// se l'espressione stessa ha alcun prefisso
      /// </summary>
      public override void AddPrefix(string sPrefix, bool bLocked)
      {
         // A locked prefix overwrites any existing one and does not touch the counter.
         if (bLocked)
         {
            m_sPrefix = sPrefix;
            m_bPrefixLocked = true;
         }
         else {


            // se questo operatore logico non ha un prefisso







            // gli si aggiunge il prefisso del padre
            if (m_iPrefixCounter == 0 && string.IsNullOrEmpty(m_sPrefix))
            {
               // Only the first unlocked prefix is taken. Later calls only raise the counter.
               base.AddPrefix(sPrefix, bLocked);




            }
            // The count rises even when the prefix was not applied, so each AddPrefix needs one
            // matching RemovePrefix. For example, two adds and one remove leave the count at 1 and
            // keep the prefix.
            m_iPrefixCounter++;



         }

         // aggiunge lo stesso prefisso ai figli di questo operando
         if (LeftOperand != null)
         {
            // Children get the caller's prefix, not this node's, even when this node kept an older
            // one.
            LeftOperand.AddPrefix(sPrefix, bLocked);
         }
         if (RightOperand != null)
         {
            RightOperand.AddPrefix(sPrefix, bLocked);
         }

      }
      /// <summary>
      /// Children are unwound first. This node clears its prefix only when its count reaches zero.
      /// </summary>
      public override void RemovePrefix()
      {
         if (LeftOperand != null)
            LeftOperand.RemovePrefix();
         if (RightOperand != null)
            RightOperand.RemovePrefix();
         if (!m_bPrefixLocked) {
            m_iPrefixCounter--;
            if (m_iPrefixCounter == 0)
            {

               base.RemovePrefix();
            }
         }
         
      }
      /// <summary>
      /// The copy takes the prefix but not the counter or the lock flag, so it starts at count
      /// zero. Both operands must be non-null.
      /// </summary>
      public override object Clone()
      {
         LogicExpression loExpression = new LogicExpression();
         loExpression.m_sPrefix = m_sPrefix;
         loExpression.LeftOperand = LeftOperand.Clone() as BooleanExpression;
         loExpression.RightOperand = RightOperand.Clone() as BooleanExpression;
         loExpression.Mode = Mode;
         return loExpression;
      }

      /// <summary>
      /// Restituisce tutti i campi coinvolti nella compilazione della condizione Where
      /// </summary>
      public override List<string> GetWhereParameterFields()
      {
         // Fields from the left operand come before those from the right. Duplicates are kept.
         List<string> loResult = new List<string>();
         if (LeftOperand != null)
         {
            loResult.AddRange(LeftOperand.GetWhereParameterFields());
         }
         if (RightOperand != null)
         {
            loResult.AddRange(RightOperand.GetWhereParameterFields());
         }
         return loResult;
      }

      #endregion Methods 
   }
}
