/*
 * Describes one operation raised by an IUndoRedo component. It records the sender, an identifier,
 * whether it can be redone, an optional description and tag, and a list of positional parameters.
 * Parameters are kept in an ArrayList in the order they are added. AddParameter returns the index
 * to pass later to GetParameter.
 */
using System;
using System.Collections;

namespace mivero.undo
{
   /// <summary>
   /// Identifica l'azione eseguibile da un componente di tipo IUndoRedo
   /// </summary>
   public class Action
   {
      #region Fields (4) 

      /// <summary>
      /// Defaults: the identifier is empty, Redoable is true, and Description and Tag are null.
      /// </summary>
      private string m_sActionIdentifier = "";
      private ArrayList m_aoActionParameters = new ArrayList();
      private bool m_bRedoable = true;
      private IUndoRedo m_oSender = null;
      private string m_sDescription = null;
      object m_oTag = null;

      #endregion Fields 

      #region Constructors (1) 

      public Action(IUndoRedo oSender)
      {
         m_oSender = oSender;
      }

      #endregion Constructors 

      #region Properties (6)

      /// <summary>
      /// Identifica l'azione da eseguire
      /// </summary>
      public string ActionIdentifier
      {
         get { return m_sActionIdentifier; }
         set { m_sActionIdentifier = value; }
      }
      public IUndoRedo Sender
      {
         get { return m_oSender; }
         set { m_oSender = value; }
      }
      public bool Redoable
      {
         get { return m_bRedoable; }
         set { m_bRedoable = value; }
      }
      public string Description
      {
         get { return m_sDescription; }
         set { m_sDescription = value; }
      }
      public object Tag
      {
         get { return m_oTag; }
         set { m_oTag = value; }
      }

      #endregion Properties 

      #region Methods (2) 

      // Public methods (2) 

      public int AddParameter(object m_oParameter)
      {
         // ArrayList.Add returns the new item's position, so the first parameter gets 0 and the
         // second gets 1.
         return m_aoActionParameters.Add(m_oParameter);
      }
      public object GetParameter(int iParameterIndex)
      {
         // Only indices at or past Count are caught here with an ArgumentException; a negative
         // index reaches the ArrayList indexer, which throws ArgumentOutOfRangeException.
         if (iParameterIndex >= m_aoActionParameters.Count)
            throw new ArgumentException("Indice fuori dal limite dei parametri",
                                       "iParameterIndex");
         return m_aoActionParameters[iParameterIndex];
      }

      #endregion Methods 
   }
}
