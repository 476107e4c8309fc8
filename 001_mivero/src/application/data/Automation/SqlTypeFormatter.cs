/*
 * Formats dates for SQL Server as CONVERT(datetime, ISO 8601 text, 126), as SqlFormatter does.
 */
using System;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.SqlServer;

namespace mivero.application.data.Automation
{
    public class SqlTypeFormatter : TypeFormatter
    {
        protected override string FormatDate(DateTime dtValue)
        {
            return string.Format("CONVERT(datetime,'{0}',126)", dtValue.ToString("s"));
        }
    }
}
