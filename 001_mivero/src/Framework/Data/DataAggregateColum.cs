/*
 * A data column that also records which aggregation function applies.
 */
using MiveRo.Framework.Data.Attributes;


namespace MiveRo.Framework.Data
{
	public class DataAggregateColum : DataColumn
	{
		public AggergationFunctions Function { get; set; }
	}
}
