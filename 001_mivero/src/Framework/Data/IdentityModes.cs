namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Tipi possibili di Mode di identity per DataHandler potenziati di Identity Cache-
    /// </summary>
    public enum IdentityModes
    {
        /// <summary>
        /// Default OFF
        /// </summary>
        None = 0,
        /// <summary>
        /// UniqueInstance keeps one shared instance per key; Cache holds previously read instances
        /// for reuse.
        /// </summary>
        UniqueInstance,
        Cache
    }
}
