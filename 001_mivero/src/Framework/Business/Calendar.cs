using System;

namespace MiveRo.Framework.Business
{
	/// <summary>
	/// Implementazione di un oggetto di business per la gestione
	/// del calendario.
	/// </summary>
	public class Calendar
	{
		/// <summary>
		/// Restituisce il primo giorno riferito alla settimana ISO.
		/// </summary>
		/// <param name="iYear"></param>
		/// <returns></returns>
		private static DateTime GetFirstDayOfYear(int iYear)
		{
			DateTime oDTStart;

			// Years below 2 are raised to 2 so the backward shift below cannot fall before
			// DateTime.MinValue.
			if (iYear < 2)
			{
				oDTStart = new DateTime(2, 1, 1);
				// questo metodo e l'algoritmo che ne deriva sono ottimizzati per gestire date a partire dal 1.1.2
			}
			else
			{
				oDTStart = new DateTime(iYear, 1, 1);
			}
			// Returns the Sunday before week 1, meaning the Sunday before the first Monday of the
			// week that holds the year's first Thursday. If 1 January is Monday to Thursday the
			// date moves back to the previous Sunday; if it is Friday or Saturday it moves forward
			// to the next Sunday.
			switch (oDTStart.DayOfWeek)
			{
				case DayOfWeek.Monday:
					oDTStart = oDTStart.AddDays(-1);
					break;
				case DayOfWeek.Tuesday:
					oDTStart = oDTStart.AddDays(-2);
					break;
				case DayOfWeek.Wednesday:
					oDTStart = oDTStart.AddDays(-3);
					break;
				case DayOfWeek.Thursday:
					oDTStart = oDTStart.AddDays(-4);
					break;
				case DayOfWeek.Friday:
					oDTStart = oDTStart.AddDays(2);
					break;
				case DayOfWeek.Saturday:
					oDTStart = oDTStart.AddDays(1);
					break;
				case DayOfWeek.Sunday:
					break;
			}
			return oDTStart;			
		}

		/// <summary>
		/// Determina la data che corrisponde al numero di settimana richiesto
		/// per un'anno.
		/// </summary>
		/// <param name="iYear">Anno dove cercare la setimana.</param>
		/// <param name="iWeek">Numero di settimana richiesto.</param>
		/// <param name="oDay">Giorno della settimana rapportato alla data</param>
		/// <returns>Data corrispondente alla settimana all'interno del giorno della settimana
		/// definito</returns>
		public static DateTime GetDateFromWeek(int iYear, int iWeek, DayOfWeek oDay)
		{
			DateTime oStartDateOfYear = Calendar.GetFirstDayOfYear(iYear);

			// With the week counted from that Sunday, Sunday is day 0 of each week and falls
			// before the Monday of the same ISO week.
			return oStartDateOfYear.AddDays((iWeek - 1)*7 + (oDay - oStartDateOfYear.DayOfWeek));
		}



		/// <summary>
		/// Restituisce il numero di settimana corrente.
		/// </summary>
		/// <returns>Numero di settimana approssimato per eccesso rispetto
		/// all'attuale.</returns>
		public static int GetWeekFromDate(DateTime dtDate)
		{
			DateTime oStartDateOfYear = Calendar.GetFirstDayOfYear(dtDate.Year);
			// Dates after the Sunday before next year's week 1 belong to week 1 of the next year.
			if (dtDate.Year < 9999 && dtDate.Date > Calendar.GetFirstDayOfYear(dtDate.Year + 1))
			{
				return 1;
			}
			TimeSpan oTimeSpan = dtDate.Date - oStartDateOfYear;

			// Dates before the start of week 1 belong to the last week of the previous year.
			if (oTimeSpan.TotalDays <= 0)
			{
				return Calendar.GetNumberOfWeeks(dtDate.Year - 1);
			}
			// Monday gives ceiling(1/7), which is 1; the following Sunday gives 7/7, which is 1.
			return
				(int)Math.Ceiling(oTimeSpan.TotalDays/7);
		}

		/// <summary>
		/// Restituisce un array di int che include l'anno e il numero di settimana corrente. 
		/// </summary>
		/// <param name="dtDate">La data da controllare.</param>
		/// <returns>Array di due elementi [year][week]</returns>
		public static int[] GetISOWeekFromDate(DateTime dtDate)
		{
			// Cumulative days before each month in a non-leap year; a leap day is added for months
			// after February.
			int[] aDays = { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };
			int iCurrentYear = dtDate.Year;
			int iPreviousYear = iCurrentYear - 1;
			int iCurrentMonth = dtDate.Month;
			int iCurrentDay = dtDate.Day;
			bool bcurrentLeapYear = false;

			if (
				(iCurrentYear % 4 == 0 && iCurrentYear % 100 != 0)
				||
				(iCurrentYear % 400 == 0)
				)
			{
				bcurrentLeapYear = true;
			}

			bool bPreviousLeapYear = false;

			if (
				(iPreviousYear % 4 == 0 && iPreviousYear % 100 != 0)
				||
				(iPreviousYear % 400 == 0)
				)
			{
				bPreviousLeapYear = true;
			}

			int iDayOfYear = iCurrentDay + aDays[iCurrentMonth - 1];

			if (bcurrentLeapYear == true && iCurrentMonth > 2)
			{
				iDayOfYear += 1;
			}

			int iPreviousYearMod100 = iPreviousYear%100;
			int iPreviousYearWithoutMod100 = iPreviousYear - iPreviousYearMod100;
			int iPreviousDaysInCentury = iPreviousYearMod100 + (int)(iPreviousYearMod100/4);
			// The day of the week of 31 December of the previous year, with 1 as Monday, from the
			// century and year-in-century terms of the Gregorian calendar.
			int iDayOfWeek = 1 + ((((int)(iPreviousYearWithoutMod100/100))%4)*5 + iPreviousDaysInCentury)%7;
			int dayOfNewYear = iDayOfYear + (iDayOfWeek - 1);
			int iDayOfWeekTest = 1 + ((dayOfNewYear - 1)%7);

			int iWeekNumber = 0;
			int iWeekYear = 0;

			// Days before the first Monday fall in the last week of the previous year when 1
			// January is Friday, Saturday or Sunday.
			if (iDayOfYear <= (8 - iDayOfWeek) && iDayOfWeek > 4)
			{
				iWeekYear = iPreviousYear;

				// That week is 53 when 1 January is a Friday, or a Saturday after a leap year;
				// otherwise it is 52.
				if ((iDayOfWeek == 5) || (iDayOfWeek == 6 && bPreviousLeapYear != false))
				{
					iWeekNumber = 53;
				}
				else
				{
					iWeekNumber = 52;
				}
			}
			else
			{
				iWeekYear = iCurrentYear;
			}

			if (iWeekYear == iCurrentYear)
			{
				int iDays;

				if (bcurrentLeapYear)
				{
					iDays = 366;
				}
				else
				{
					iDays = 365;
				}

				// The last days of December belong to week 1 of the next year when fewer than four
				// days of their week fall in this year.
				if ((iDays - iDayOfYear) < (4 - iDayOfWeekTest))
				{
					iWeekYear = iCurrentYear + 1;
					iWeekNumber = 1;
				}
			}

			if (iWeekYear == iCurrentYear)
			{
				int iWeekDay = iDayOfYear + (7 - iDayOfWeekTest) + (iDayOfWeek - 1);
				iWeekNumber = (iWeekDay/7);

				if (iDayOfWeek > 4)
				{
					iWeekNumber -= 1;
				}
			}

			return new int[] { iWeekYear, iWeekNumber};
		}


		/// <summary>
		/// Restituisce il numero di settimane complessivo all'interno dell'anno.
		/// </summary>
		/// <param name="iYear">Anno di riferimento</param>
		/// <returns>Numero di settimane nell'anno</returns>
		public static int GetNumberOfWeeks(int iYear)
		{			
			DateTime zeroDate=Calendar.GetFirstDayOfYear(iYear);
			DateTime endDate=Calendar.GetFirstDayOfYear(iYear+1);
				
			// The number of weeks between the two Sunday starts is 52 or 53.
			return (int)Math.Ceiling((endDate-zeroDate).TotalDays/7);
		}
	}
}
