/*
 * Links a developer to an activity as one row holding both ids, an IdRetribuzione value and the
 * minutes spent, with the row id kept in the inherited EntityId. The developer's surname and first
 * name are not column-bound; they live in the ReadOnlyProperties store seeded by the constructor.
 * Two static helpers convert durations between minutes and a text form of days, hours and minutes,
 * counting 480 minutes per day. A string made by FormatMinutes from a non-negative count parses
 * back to the same count with TryParseTime.
 */
using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business.Logic;

namespace WorkTrackerLite.BusinessLayer
{
    [Serializable]
    [Table(Name = "AttivitaSviluppatori")]
    public class AttivitaSviluppatore : IdBusinessEntity
    {
        #region Constructors

        /// <summary>
        /// Seeding both keys with empty strings gives the name getters a string to cast before
        /// anything else fills them.
        /// </summary>
        public AttivitaSviluppatore()
        {
            ReadOnlyProperties.Add("CognomeSviluppatore", "");
            ReadOnlyProperties.Add("NomeSviluppatore", "");
        }

        #endregion

        #region Properties

        public string CognomeSviluppatore
        {
            get { return (string)ReadOnlyProperties["CognomeSviluppatore"]; }
            set { ReadOnlyProperties["CognomeSviluppatore"] = value; }
        }

        public string NomeSviluppatore
        {
            get { return (string)ReadOnlyProperties["NomeSviluppatore"]; }
            set { ReadOnlyProperties["NomeSviluppatore"] = value; }
        }

        int m_iIdSviluppatore;
        [ColumnAttribute(Name = "IdSviluppatore")]
        public int IdSviluppatore
        {
            get
            {
                return m_iIdSviluppatore;
            }
            set
            {
                m_iIdSviluppatore = value;
            }
        }

        int m_iIdAttivita;
        [ColumnAttribute(Name = "IdAttivita")]
        public int IdAttivita
        {
            get
            {
                return m_iIdAttivita;
            }
            set
            {
                m_iIdAttivita = value;
            }
        }

        int m_iIdRetribuzione;
        [ColumnAttribute(Name = "IdRetribuzione")]
        public int IdRetribuzione
        {
            get
            {
                return m_iIdRetribuzione;
            }
            set
            {
                m_iIdRetribuzione = value;
            }
        }

        #region Properties

        [ColumnAttribute(Name = "IdAttivitaSviluppatori")]
        public virtual int IdAttivitaSviluppatori
        {
            get { return this.EntityId; }
            set { this.EntityId = value; }
        }

        int m_oMinutiImpiegati;
        [ColumnAttribute(Name = "MinutiImpiegati")]
        public virtual int MinutiImpiegati
        {
            get { return m_oMinutiImpiegati; }
            set { m_oMinutiImpiegati = value; }
        }

        [ColumnAttribute(Name = "Timestamp")]
        public Byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Parts are split on space, '-', ';' or ','. Up to three parts may each end in d (480
        /// minutes), h (60) or m (1) after an integer, each unit at most once, so "1d 2h 30m" gives
        /// 630. A lone integer such as "90" counts as minutes, and "0" or "" give 0 and true.
        /// </summary>
        public static bool TryParseTime(string sTime, out int iMinutes)
        {
            int i;
            bool bError = false;
            string suffix = "";

            iMinutes = 0;

            bool bDaysAlreadyEntered = false;
            bool bHoursAlreadyEntered = false;
            bool bMinutesAlreadyEntered = false;

            if (sTime == "0" || sTime == "")
                return true;

            string[] ayData = sTime.Split(new char[] { ' ', '-', ';', ',' });

            // With more than three parts nothing is parsed and an error is set, so the result is
            // false.
            if (ayData.Length <= 3)
            {
                if (ayData.Length == 1 && Int32.TryParse(ayData[0], out i))
                {
                    iMinutes = iMinutes + i;
                    return true;
                }

                // A one-character part is skipped without error, so "1h 5" yields 60, and empty
                // parts from doubled separators are skipped too; since '-' is a separator, "-2h"
                // yields 120.
                for (int j = 0; j < ayData.Length; j++)
                {
                    if (ayData[j].Length - 1 > 0)
                    {
                        // Copies every character except the last, which is the unit letter, into
                        // the number text.
                        char[] c = new char[ayData[j].Length - 1];

                        if (ayData[j].Length > 0)
                        {
                            for (int k = 0; k < ayData[j].Length - 1; k++)
                                c[k] = ayData[j][k];

                            suffix = new string(c);

                            if (!Int32.TryParse(suffix, out i))
                            {
                                bError = true;
                            }
                            else if (ayData[j][ayData[j].Length - 1] == 'd' && !bDaysAlreadyEntered)
                            {
                                bDaysAlreadyEntered = true;
                                iMinutes = iMinutes + i * 480;
                            }
                            else if (ayData[j][ayData[j].Length - 1] == 'h' && !bHoursAlreadyEntered)
                            {
                                bHoursAlreadyEntered = true;
                                iMinutes = iMinutes + i * 60;
                            }
                            else if (ayData[j][ayData[j].Length - 1] == 'm' && !bMinutesAlreadyEntered)
                            {
                                bMinutesAlreadyEntered = true;
                                iMinutes = iMinutes + i;
                            }
                            else
                            {
                                // A repeated unit, as in "2h 3h", or a letter other than lowercase
                                // d, h or m, sets the error.
                                bError = true;
                            }
                        }
                    }
                }
            }
            else
            {
                bError = true;
            }

            // On any error, the minutes already summed are discarded and -1 is returned with
            // false.
            if (bError)
            {
                iMinutes = -1;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the form by size: under 60, only minutes (45 gives "45m"); under 480, hours and
        /// minutes (125 gives "2h 5m"); otherwise days of 480 minutes plus hours and minutes (630
        /// gives "1d 2h 30m").
        /// </summary>
        public static string FormatMinutes(int iMinutes)
        {
            if (iMinutes < 60)
                return iMinutes + "m";

            else if (iMinutes >= 60 && iMinutes < 480)
            {
                int iHours = 0;
                int iMinutesLeft = 0;

                iHours = iMinutes / 60;
                iMinutesLeft = iMinutes % 60;
                return iHours.ToString() + "h " + iMinutesLeft.ToString() + "m";
            }

            else
            {
                int iMinutesLeft = 0;
                int iHoursLeft = 0;
                int iDays = 0;


                iDays = iMinutes / 480;
                iMinutesLeft = iMinutes % 480;
                iHoursLeft = iMinutesLeft / 60;
                iMinutesLeft = iMinutesLeft % 60;

                return iDays + "d " + iHoursLeft + "h " + iMinutesLeft + "m";
            }

        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
