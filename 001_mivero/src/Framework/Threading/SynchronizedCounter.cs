namespace MiveRo.Framework.Threading
{
   /// <summary>
   /// Contatore protetto dal concorrente accesso e darci modifica
   /// da più punti di un programma multithreaded
   /// </summary>
   public class SynchronizedCounter
   {
      #region Fields (2) 

      /// <summary>
      /// A private lock object means outside code cannot lock on it and interfere.
      /// </summary>
      private object m_oSyncObject = new object();
      int m_iCounterValue;

      #endregion Fields 

      #region Constructors (2) 

      /// <summary>
      /// Infisica il contatore a 0
      /// </summary>
      public SynchronizedCounter()
      {
         m_iCounterValue = 0;
      }
      /// <summary>
      /// Inizializza il contatore al valore passato
      /// </summary>
      public SynchronizedCounter(int iValue)
      {
         m_iCounterValue = iValue;
      }

      #endregion Constructors 

      #region Methods (9) 

      // Public methods (9) 

      /// <summary>
      /// Incrementa il valore del contatore
      /// </summary>
      public void Inc()
      {
         lock (m_oSyncObject)
         {
            // ++ is a read-modify-write, so it needs the lock. It wraps past int.MaxValue in an
            // unchecked context.
            m_iCounterValue++;
         }
      }
      /// <summary>
      /// Decrementa il valore del contatore
      /// </summary>
      public void Dec()
      {
         lock (m_oSyncObject)
         {
            m_iCounterValue--;
         }
      }
      /// <summary>
      /// Restituisce il valore attuale del contatore
      /// </summary>
      public int GetCounter()
      {
         lock (m_oSyncObject)
         {
            // The returned value may already be stale once the lock is released.
            return m_iCounterValue;
         }
      }
      /// <summary>
      /// Verifica che il valore del contatore sia uguale a quello indicato
      /// </summary>
      public bool Equals(int iValue)
      {
         // This overloads rather than overrides object.Equals, so Equals(object) still compares
         // references.
         bool loResult;
         lock (m_oSyncObject)
         {
            loResult = (m_iCounterValue == iValue);
         }
         return loResult;
      }
      /// <summary>
      /// Verifica che il valore del contatore sia maggiore a quello indicato
      /// </summary>
      public bool Greater(int iValue)
      {
         bool loResult;
         lock (m_oSyncObject)
         {
            // Each comparison locks on its own, so a check followed by Inc or Dec is not atomic as
            // a pair.
            loResult = (m_iCounterValue > iValue);
         }
         return loResult;
      }
      /// <summary>
      /// Verifica che il valore del contatore sia maggiore o uguale a quello indicato
      /// </summary>
      public bool GreaterEquals(int iValue)
      {
         bool loResult;
         lock (m_oSyncObject)
         {
            loResult = (m_iCounterValue >= iValue);
         }
         return loResult;
      }
      /// <summary>
      /// Verifica che il valore del contatore sia minore a quello indicato
      /// </summary>
      public bool Smaller(int iValue)
      {
         bool loResult;
         lock (m_oSyncObject)
         {
            loResult = (m_iCounterValue < iValue);
         }
         return loResult;
      }
      /// <summary>
      /// Verifica che il valore del contatore sia minore o uguale a quello indicato
      /// </summary>
      public bool SmallerEquals(int iValue)
      {
         bool loResult;
         lock (m_oSyncObject)
         {
            loResult = (m_iCounterValue <= iValue);
         }
         return loResult;
      }

      #endregion Methods 
   }
}
