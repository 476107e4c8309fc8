namespace MiveRo.Framework.Data.Code
{
    /// <summary>
    /// Tipi di Join possibili
    /// </summary>
    public enum JoinModes
    {
        /// <summary>
        /// Join kinds that decide which unmatched rows from either side are kept.
        /// </summary>
        Inner,
        LeftOuter,
        RightOuter,
        Full
    }
}
