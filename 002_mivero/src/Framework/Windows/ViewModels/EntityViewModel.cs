namespace MiveRo.Framework.Windows.ViewModels
{
    using MiveRo.Framework.Business;

    /// <summary>
    /// ViewModel concreto di una BusinessEntity. EntityViewModelProvider usa questo tipo, chiuso sul
    /// tipo dell'entità, quando non trova un ViewModel specifico.
    /// </summary>
    public class EntityViewModel<T> : BaseEntityViewModel<T> where T : BusinessEntity
    {
        public EntityViewModel(T oEntity) : base()
        {
            Model = oEntity;
        }
    }
}
