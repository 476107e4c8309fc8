namespace MiveRo.Framework.Data.Attributes
{
    /// <summary>
    /// Funzioni di aggragazione di dati relazionali.
    /// </summary>
    public enum AggergationFunctions
    {
        /// <summary>
        /// None means the column is read as is, without aggregation.
        /// </summary>
        None,
        Count,
        Average,
        Sum,
        Min, 
		Max
    }
}
