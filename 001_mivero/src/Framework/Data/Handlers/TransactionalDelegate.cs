using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Handlers
{
    /// <summary>
    /// Delegato per i lavori in transactional. Riceve l'entità su cui operare,
    /// la Routine al suo interno deve rispettare le specifiche per lavorare in transazione.
    /// </summary>
    public delegate void TransactionalDelegate ( BusinessEntity oEntity );
}
