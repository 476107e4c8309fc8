/*
 * Overrides date formatting so DateTime values become Oracle TO_DATE calls that parse the sortable
 * ISO form.
 */
using System;

namespace mivero.application.data.Automation
{
	public class OracleTypeFormatter : TypeFormatter
	{
		#region Metodi

		protected override string FormatDate(DateTime dtValue)
		{
			return String.Format("TO_DATE('{0}','YYYY-MM-DD\"T\"HH24:MI:SS')", dtValue.ToString("s"));
		}

		#endregion
	}
}
