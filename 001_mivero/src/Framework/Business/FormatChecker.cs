using System;
using System.Text.RegularExpressions;
using mivero.Logger;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Classe per il controllo formale di dati
    /// </summary>
    public class FormatChecker
    {
        /// <summary>
        /// Controlla che il formato di un numero di telefono sia corretto
        /// </summary>
        /// <param name="sTelephonNumber">il numero di telefono in questione</param>
        /// <returns>True se il formato è corretto, False se il formato non è corretto</returns>
        public static bool CheckTelephoneFormat(string sTelephonNumber)
        {
            // Null or empty input is logged as a warning and returns false, unlike the e-mail and
            // CAP checks, which throw.
            if (string.IsNullOrEmpty(sTelephonNumber))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLayer, SeverityLevels.Warning
                    , "FormatChecker.CheckTelephoneFormrat: Il numero di telefono in input è nullo, impossibile verificarne il formato"
                    , null, new string[] {"Verificare che la stringa non sia nulla prima di provarne il formato" });
                return false;
            }

            // NNNNNNNNNN-NNNNNNNN
            string sPattern = @"^\d{1,}\-?\d{0,}$";
            // The three patterns differ only in the separator; each allows at most one separator
            // and digits only, so "02-1234" and "021234" pass while "+39 02" and "02 12 34" fail.
            Regex oRegEx = new Regex(sPattern);

            Match oMatch = oRegEx.Match(sTelephonNumber);
            if (oMatch.Success)
            {
                return true;
            }

            // NNNNNNNNNN NNNNNNNN
            sPattern = @"^\d{1,}\ ?\d{0,}$";
            oRegEx = new Regex(sPattern);

            oMatch = oRegEx.Match(sTelephonNumber);
            if (oMatch.Success)
            {
                return true;
            }

            // NNNNNNNNNN/NNNNNNNN
            sPattern = @"^\d{1,}\/?\d{0,}$";
            oRegEx = new Regex(sPattern);

            oMatch = oRegEx.Match(sTelephonNumber);
            if (oMatch.Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica il formato di un indirizzo di eMail
        /// - Non possono comparire spazi nel valore
        /// - Deve essere presente il simbolo @
        /// - La parte a sinistra di @ non può essere vuota
        /// - La parte a destra di @ non può essere vuota
        /// </summary>
        /// <param name="sEMail">indirizzo di eMail</param>
        /// <returns>True se il formato è corretto, False se il formato non è corretto</returns>
        public static bool CheckEMailFormat(string sEMail)
        {
            if (String.IsNullOrEmpty(sEMail))
            {
                throw new ArgumentNullException("sEMail", "L'indirizzo di mail ricevuto in ingresso è null");
            }

            string sPattern = @"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*$";
            Regex oRegEx = new Regex(sPattern);

            Match oMatch = oRegEx.Match(sEMail);

            return oMatch.Success;
        }

        /// <summary>
        /// Verifica il formato di un CAP (Codice di Avviamento Postale)
        /// </summary>
        /// <param name="sCap">Cap da verificare</param>
        /// <returns>True se il formato è corretto, False se il formato non è corretto</returns>
        public static bool CheckCAPFormat(string sCap)
        {
            if (string.IsNullOrEmpty(sCap))
            {
                throw new ArgumentNullException("sCap", "Il cap ricevuto in ingresso è null");
            }

            int nCap = 0;

            // The length is checked before parsing, so only exactly five characters reach
            // int.TryParse.
            if (sCap.Length != 5)
            {
                return false;
            }

            // int.TryParse allows a leading sign and surrounding whitespace, so inputs such as
            // "-1234" or " 1234" pass as well as "00100".
            if (!int.TryParse(sCap, out nCap))
            {
                return false;
            }

            return true;
        }
    }
}
