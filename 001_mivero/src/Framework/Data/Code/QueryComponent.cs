using System.Data.Common;
using MiveRo.Framework.Business;
using MiveRo.Framework.Core;
using MiveRo.Framework.Data.Attributes;


namespace MiveRo.Framework.Data.Code
{
    /// <summary>
    /// Combinatore logico booleano.
    /// </summary>
    public enum LogicModes
    {
        /// <summary>
        /// How two conditions are joined in a generated where clause.
        /// </summary>
        And,
        Or
    }

    /// <summary>
    /// Modalità di correlazione dati tra sorgenti con requisiti logici.
    /// </summary>
    public enum ConditionModes
    {
        /// <summary>
        /// Comparison operators for a condition; Starts, Ends and Contains are pattern matches on
        /// text.
        /// </summary>
        Equals,
		Like,
		InsensitiveLike,
        Less,
        Greater,
        LessEquals,
        GreaterEquals,
        NotEquals,
        Is,
        IsNot,
		Starts, 
		Ends,
		Contains
    }
}
