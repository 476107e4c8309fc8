/*
 * Abstract base for query columns: keeps the column name and builds a delimited, dot-separated
 * reference to it from the configured formatter's opening and closing tags, while each subclass
 * supplies Clone.
 */
using System;
using System.Text;

namespace MiveRo.Framework.Data
{
	public abstract class BaseColumn : ICloneable
	{		
		public abstract object Clone();
		private string m_sName;
		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

        /// <summary>
        /// Example with tags [ and ]: schema dbo, table T and Name Id give [dbo].[T].[Id]; a null
        /// or empty schema drops the first part, giving [T].[Id].
        /// </summary>
        public string GetSafeName(string sSchema, string sTable)
        {
            StringBuilder oSafeName = new StringBuilder();

            //[Schema].[Table].[Column]
            if (string.IsNullOrEmpty(sSchema) == false)
                oSafeName.Append(string.Format("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, sSchema, Configuration.GetFormatter().ClosingTag));

            oSafeName.Append(string.Format("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, sTable, Configuration.GetFormatter().ClosingTag));
            oSafeName.Append(string.Format("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, Name, Configuration.GetFormatter().ClosingTag));

            return oSafeName.ToString();
        }
	}
}
