namespace MiveRo.Framework.Data.Sources
{
    /// <summary>
    /// Stati possibili della macchina a stati di parsing di un source.
    /// </summary>
    public enum SourceParsingMachineStates
    {
        /// <summary>
        /// End is the final state, reached once a source has been parsed completely.
        /// </summary>
        Table,
        TableAlias,
        LeftColumnPrefix,
        LeftColumn,
        RightColumnPrefix,
        RightColumn,
        End,
    }
}
