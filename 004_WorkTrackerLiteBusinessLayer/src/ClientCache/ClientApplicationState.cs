namespace WorkTrackerLite.BusinessLayer.ClientCache
{
    /// <summary>
    /// Online, online with a local cache, or offline.
    /// </summary>
    public enum ClientApplicationState
    {
        OnLineNoCache,
        OnLineCached,
        OffLine
    }
}
