using System.Collections.Generic;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Business.Logic
{
   /// <summary>
   /// Classe di aiuto alla logica di business
   /// </summary>
   public class EntityValidator
   {
      #region Static Members (1)

      /// <summary>
      /// Process-wide registry keyed by string and shared by every instance. Add throws on a
      /// duplicate key, while the indexer replaces the existing entry.
      /// </summary>
      public static Dictionary<string, EntityValidator> EntityValidators = new Dictionary<string, EntityValidator>();

      #endregion Static Members 

      #region Fields (2) 

      object m_oMainForm;
      IEntityHandler m_oEntityHanlder;

      #endregion Fields 

      #region Properties (2) 

      /// <summary>
      /// Indica la form principale che ha richiesto l'operazione
      /// </summary>
      public object MainForm
      {
         get { return m_oMainForm; }
         set { m_oMainForm = value; }
      }
      /// <summary>
      /// Indica l'entity handler da usare per eventuali operazioni di accesso ai dati
      /// </summary>
      public IEntityHandler EntityHandler
      {
         get { return m_oEntityHanlder; }
         set { m_oEntityHanlder = value; }
      }

      #endregion Properties 

      #region Methods (4) 

      // Public methods (4) 

      /// <summary>
      /// Vailda un'oggetto prima di salvarlo
      /// </summary>
      /// <returns>true se ha validato, false in caso contrario</returns>
      public virtual bool ValidateEntity(List<ValidatingResult> aoErrors, BusinessEntity oEntity)
      {
         // oEntity must not be null. The entity's own Validate decides the result and receives the
         // error list to fill.
         return oEntity.Validate(aoErrors);
      }
      /// <summary>
      /// Vailda un'oggetto prima di fare l'insert
      /// </summary>
      /// <returns>true se ha validato, false in caso contrario</returns>
      public virtual bool ValidateForInsert(List<ValidatingResult> aoErrors, BusinessEntity oEntity)
      {
         // The base class accepts every insert. Subclasses override this to add checks and append
         // their errors to aoErrors.
         return true;
      }
      /// <summary>
      /// Vailda un'oggetto prima di fare l'update
      /// </summary>
      /// <returns>true se ha validato, false in caso contrario</returns>
      public virtual bool ValidateForUpdate(List<ValidatingResult> aoErrors, BusinessEntity oEntity)
      {
         // The base class accepts every update.
         return true;
      }
      /// <summary>
      /// Vailda un'oggetto prima di fare il delete
      /// </summary>
      /// <returns>true se ha validato, false in caso contrario</returns>
      public virtual bool ValidateForDelete(List<ValidatingResult> aoErrors, BusinessEntity oEntity)
      {
         // The base class accepts every delete.
         return true;
      }

      #endregion Methods 
   }
}
