using MiveRo.Framework.Data.SQL;
using System;
using System.Globalization;

namespace mivero.application.data.Automation
{
	/// <summary>
	/// Classe astratta per la formattazione dei valori in formato SQL.
	/// </summary>
	/// <remarks>
	/// Implementazione generica.
	/// </remarks>
	public abstract class TypeFormatter
	{
		#region Variabili membro

		/// <summary>
		/// Separatori numerici.
		/// </summary>
		protected NumberFormatInfo oFormatInfo;

		#endregion

		#region Costruttori

		/// <summary>
		/// A private NumberFormatInfo with "." as decimal separator and no group separators or
		/// symbols keeps numeric literals independent of the thread culture; 1234.5 is always
		/// written as 1234.5.
		/// </summary>
		protected TypeFormatter()
		{
			this.oFormatInfo = new NumberFormatInfo();
			this.oFormatInfo.CurrencyDecimalSeparator = ".";
			this.oFormatInfo.CurrencyGroupSeparator = "";
			this.oFormatInfo.CurrencySymbol = "";
			this.oFormatInfo.NumberDecimalSeparator = ".";
			this.oFormatInfo.NumberGroupSeparator = "";
			this.oFormatInfo.PercentDecimalSeparator = ".";
			this.oFormatInfo.PercentGroupSeparator = "";
			this.oFormatInfo.PercentSymbol = "";
			this.oFormatInfo.PerMilleSymbol = "";
			this.oFormatInfo.NegativeSign = "-";
			this.oFormatInfo.PositiveSign = "";
		}

		#endregion

		protected virtual string FormatDBNull()
		{
			return "NULL";
		}

		/// <summary>
		/// Formatta una data.
		/// </summary>
		/// <param name="dtValue"></param>
		/// <returns></returns>
		protected virtual string FormatDate(DateTime dtValue)
		{
			// The sortable "s" pattern keeps the literal independent of culture, for example
			// '2020-03-05T14:07:09'; fractional seconds are dropped.
			return String.Format("'{0}'", dtValue.ToString("s"));
		}

		/// <summary>
		/// Formatta una stringa.
		/// </summary>
		/// <param name="sValue"></param>
		/// <returns></returns>
		protected virtual string FormatString(string sValue)
		{
			// Doubling single quotes keeps the value inside the SQL literal: O'Neil becomes
			// 'O''Neil'.
			sValue = sValue.Replace("'", "''");
			return String.Format("'{0}'", sValue);
		}

		/// <summary>
		/// Formatta un valore booleano.
		/// </summary>
		/// <param name="bValue"></param>
		/// <returns></returns>
		protected virtual string FormatBoolean(Boolean bValue)
		{
			// Booleans are written as the numbers 1 and 0, not as TRUE or FALSE.
			if (bValue)
				return "1";
			else
				return "0";
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="syValue"></param>
		/// <returns></returns>
		protected virtual string FormatSByte(SByte syValue)
		{
			return syValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="yValue"></param>
		/// <returns></returns>
		protected virtual string FormatByte(Byte yValue)
		{
			return yValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="usiValue"></param>
		/// <returns></returns>
		protected virtual string FormatUInt16(UInt16 usiValue)
		{
			return usiValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="siValue"></param>
		/// <returns></returns>
		protected virtual string FormatInt16(Int16 siValue)
		{
			return siValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="iValue"></param>
		/// <returns></returns>
		protected virtual string FormatInt32(Int32 iValue)
		{
			return iValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="uiValue"></param>
		/// <returns></returns>
		protected virtual string FormatUInt32(UInt32 uiValue)
		{
			return uiValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="liValue"></param>
		/// <returns></returns>
		protected virtual string FormatInt64(Int64 liValue)
		{
			return liValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="uliValue"></param>
		/// <returns></returns>
		protected virtual string FormatUInt64(UInt64 uliValue)
		{
			return uliValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="cValue"></param>
		/// <returns></returns>
		protected virtual string FormatChar(Char cValue)
		{
			return this.FormatString(cValue.ToString());
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="fValue"></param>
		/// <returns></returns>
		protected virtual string FormatSingle(Single fValue)
		{
			return fValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="dValue"></param>
		/// <returns></returns>
		protected virtual string FormatDouble(Double dValue)
		{
			return dValue.ToString(this.oFormatInfo);
		}

		/// <summary>
		/// Formatta un valore numerico.
		/// </summary>
		/// <param name="dValue"></param>
		/// <returns></returns>
		protected virtual string FormatDecimal(Decimal dValue)
		{
			return dValue.ToString(this.oFormatInfo);
		}

		#region ITypeFormatter Members

		/// <summary>
		/// Formatta un valore generico.
		/// </summary>
		/// <param name="oValue">Valore da formattare.</param>
		/// <returns>Oggetto formattato.</returns>
		public string FormatValue(object oValue)
		{
			// Only the listed types are handled. Null matches none of the checks and throws
			// InvalidOperationException, so a database null must be passed as DBNull.
			if (oValue is SByte)
			{
				return this.FormatSByte((SByte)oValue);
			}
			if (oValue is Byte)
			{
				return this.FormatByte((Byte)oValue);
			}
			if (oValue is UInt16)
			{
				return this.FormatUInt16((UInt16)oValue);
			}
			if (oValue is Int16)
			{
				return this.FormatInt16((Int16)oValue);
			}
			if (oValue is UInt32)
			{
				return this.FormatUInt32((UInt32)oValue);
			}
			if (oValue is Int32)
			{
				return this.FormatInt32((Int32)oValue);
			}
			if (oValue is UInt64)
			{
				return this.FormatUInt64((UInt64)oValue);
			}
			if (oValue is Int64)
			{
				return this.FormatInt64((Int64)oValue);
			}
			if (oValue is Char)
			{
				return this.FormatChar((Char)oValue);
			}
			if (oValue is Single)
			{
				return this.FormatSingle((Single)oValue);
			}
			if (oValue is Double)
			{
				return this.FormatDouble((Double)oValue);
			}
			if (oValue is Decimal)
			{
				return this.FormatDecimal((Decimal)oValue);
			}
			if (oValue is DateTime)
			{
				return this.FormatDate((DateTime)oValue);
			}
			if (oValue is Boolean)
			{
				return this.FormatBoolean((Boolean)oValue);
			}
			if (oValue is String)
			{
				return this.FormatString((String)oValue);
			}
			if (oValue is DBNull)
			{
				return this.FormatDBNull();
			}
			throw (new InvalidOperationException("Unsupported type"));
		}
		/// <summary>
		/// Determina il metodo di confronto della condizione basandosi sul tipo della proprietà da confrontare.
		/// </summary>
		/// <param name="oType">Proprietà da confrontare.</param>
		/// <returns>Modalità di confronto relativa al tipo della proprietà.</returns>
		public virtual ConditionModes GetEqualsConditionMode(Type oType)
		{
			// Strings compare with Like and every other type with Equals; overriders can change
			// this per type.
			if (oType == typeof(String))
			{
				return ConditionModes.Like;
			}
			else
			{
				return ConditionModes.Equals;
			}
		}

		#endregion
	}
}
