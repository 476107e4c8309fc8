using System;

namespace MiveRo.Framework.Data.Sources
{
    /// <summary>
    /// Valori di input per la macchina a stati che determina il cambio di stato.
    /// </summary>
    public enum SourceParsingMachineInputs
    {
        /// <summary>
        /// Each input is the character shown beside it; @ introduces a renamed alias.
        /// </summary>
        OpenBracket, // (
        CloseBracket, // )
        Dot, // .
        Equals, // =
        Plus, // +
        Comma, // ,
        Rename, // @
    }
}
