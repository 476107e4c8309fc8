namespace mivero.windows.forms.Controls
{
    using MiveRo.Framework.Business;

	/// <summary>
	/// This delegate is responsible to return a new business entity that has to be stored inside a business repository.
	/// <br/><br/>
	/// Questo delegato e' responsabile per restituire una nuova entita' business che verra' magazzinata all'interno 
	/// di un business repository.
	/// </summary>
    /// <returns>A new entity that has to populate a Business Repository.</returns>
    public delegate BusinessEntity GetNewEntity();
}
