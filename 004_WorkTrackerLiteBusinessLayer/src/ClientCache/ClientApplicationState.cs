namespace WorkTrackerLite.BusinessLayer.ClientCache
{
    /// <summary>
    /// Online, online with a local cache, or offline.
    /// </summary>
    public enum ClientApplicationState
    {
        OnLineNoCache,
        OnLineCached,
        OffLine,
        // Other spellings used by the client's windows
        OnLineCache = OnLineCached,
        NormalOnLineMode = OnLineCached
    }
}
