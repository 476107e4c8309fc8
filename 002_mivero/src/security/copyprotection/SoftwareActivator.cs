using System;
using System.Windows.Forms;
using mivero.Logger;

namespace mivero.security.copyprotection
{
	/// <summary>
	/// Permette di attivare un SW di MiveRo
	/// </summary>
	public class SoftwareActivator
	{
		/// <summary>
		/// Il generatore dell'Hash
		/// </summary>
		private MachineHashGenerator m_oMachineHashGenerator = new MachineHashGenerator();

        /// <summary>
        /// Variabili Interne
        /// </summary>
        private MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults m_oActivationResult ;

        /// <summary>
        /// Questa proprietà contiene l'id del software da verificare
        /// </summary>
        public string SoftwareId
        {
            get { return m_sSoftwareId ;}
            set { m_sSoftwareId = value;}
        }
        /// <summary>
        /// This is sent to the service with every check and activation, so set it before calling
        /// CheckActivation.
        /// </summary>
        private string m_sSoftwareId = "";

        /// <summary>
        /// Questa proprietà contiene l'esito della verifica effettuata
        /// </summary>
        public MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults ActivationResult
        {
            get { return m_oActivationResult; }
            set { m_oActivationResult = value; }
        }

        /// <summary>
        /// Abilita o meno la visualizzazione dei risultati della verifica to the user.
        /// </summary>
        public Boolean ShowResults
        {
            get { return m_bShowResults; }
            set { m_bShowResults = value; }
        }
        private Boolean m_bShowResults = true;

		/// <summary>
		/// Imposta l'indirizzo de file di licenza su disco
		/// </summary>
        public string LicenseFilePath
        {
            get { return m_sLicenseFilePath; }
            set { m_sLicenseFilePath = value; }
        }
        /// <summary>
        /// A relative path, resolved against the process's current working directory rather than
        /// the executable's folder.
        /// </summary>
        private string m_sLicenseFilePath = ".\\license.fli";

        /// <summary>
        /// URL del servizio Web di MiveRo
        /// </summary>
        private string m_sServiceUrl = "http://www.mivero.example/ActivationService/ActivationService.asmx";

        /// <summary>
        /// Reference al file di licenza
        /// </summary>
        private LicenseFile m_oLicenseFile;

		/// <summary>
		/// Verifica attivazione della copia (verifica anche online)
		/// </summary>
		/// <returns>True se è attivata, False altrimenti</returns>
		/// <param name="bShowActivateForm">Se vero mostra a video la maschera di inserimento codice cliente nel caso sia necessario. Se falso non mostra nulla</param>
		/// <returns>True se il software  è attivato. False in caso contrario</returns>
		public Boolean CheckActivation( Boolean bShowActivateForm )
		{
			try
			{
				//1. Calcolo l'Hash di questa macchina
				string sHash = m_oMachineHashGenerator.GetMachineHash();

				LogListener.Log("SoftwareActivator.CheckActivation: Letto HashCode: " + sHash);

				//2. Verifico se esiste il file di licenza
				LogListener.Log("SoftwareActivator.CheckActivation: cerco il file di licenza in : " + m_sLicenseFilePath);
				// ActivateSoftware reads m_oLicenseFile, so CheckActivation must run first to set
				// it.
				m_oLicenseFile = new LicenseFile (m_sLicenseFilePath);


				if (m_oLicenseFile.IsPresent)
				{
					LogListener.Log("SoftwareActivator.CheckActivation: il file di licenza è presente");
					//2.1 Verifico i dati sul server
					if (CheckStoredHash(sHash,m_sSoftwareId))
					{
						//Riconosciuti !
						LogListener.Log("SoftwareActivator.CheckActivation: Verificata sul server correttamente la coppia Software = " + m_sSoftwareId + " Hash = " + sHash);
						return true;
					}
					else
					{
						LogListener.Log("SoftwareActivator.CheckActivation: la coppia Software = " + m_sSoftwareId + " Hash = " +  sHash + " NON è stata verificata");
						// This runs before ActivateSoftware, so the user sees why the stored
						// licence was rejected before the activation form opens. It reports the
						// result that CheckStoredHash left in m_oActivationResult.
						ShowResultsToUser();
						//2.3 Procedo all'aggiornamento del servizio
						return ActivateSoftware(sHash);
					}
				}
				else
				{

					LogListener.Log("SoftwareActivator.CheckActivation: il file di licenza NON è presente");
					//2.2 Il file di licenza non esiste: devo chiedere il codice cliente e attivare il servizio
					if (bShowActivateForm)
						return ActivateSoftware( sHash );
					else
						return false;
				}
			}
			catch (Exception ex)
			{
				// Every exception ends as "not activated" and is logged as a warning, so callers
				// never get an exception from this method.
				LogListener.Log("SoftwareActivator.CheckActivation: Eccezione: " + ex.ToString(),LogLevels.logWARNING);
				return false;
			}
		}

		/// <summary>
		/// Overload di CheckActivation: mostra il form di attivazione
		/// </summary>
		/// <returns></returns>
		public Boolean CheckActivation( )
		{
			// With this overload, a missing licence file always opens the activation form.
			return CheckActivation(true);
		}

        /// <summary>
        /// Effettua la vera chiamata al web service e verifica i dati inviati
        /// </summary>
        /// <param name="sActualHash"></param>
        /// <param name="sSoftwareID"></param>
        /// <returns></returns>
		private Boolean CheckStoredHash(string sActualHash, string sSoftwareID)
		{
			try
			{
                MiveRo.Framework.Windows.biz.mivero.www1.ActivationService oService = new MiveRo.Framework.Windows.biz.mivero.www1.ActivationService();
				oService.Url = m_sServiceUrl;
				m_oActivationResult = oService.CheckStoredHash(sActualHash,m_oLicenseFile.CustomerCode,sSoftwareID);
			}
			catch (Exception ex)
			{
				LogListener.Log("SoftwareActivator.CheckStoredHash: Eccezione " + ex.ToString(),LogLevels.logERROR);
                // Any failure of the call is mapped to NoWebConnection, so this method returns
                // false instead of throwing, and ShowResultsToUser has a message to show.
                m_oActivationResult = MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoWebConnection;
			}

            // CustomerReactivation counts as valid here, while ActivateSoftware saves a licence
            // only on ActivationOk.
            if (m_oActivationResult == MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.ActivationOk ||
                m_oActivationResult == MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.CustomerReactivation)
			{

				// The server only confirms the customer code and software pair. This comparison
				// also ties the licence to this machine, so a licence file made on another machine
				// fails here even when the server answers ActivationOk.
				if (sActualHash == m_oLicenseFile.HashCode)
				{
					LogListener.Log("SoftwareActivator.CheckStoredHash: verifica eseguita. Gli Hash sono uguali");
					return true;
				}
				else
				{
					LogListener.Log("SoftwareActivator.CheckStoredHash: verifica eseguita. Gli Hash sono diversi: Attuale " + sActualHash + " Sulla licenza: " + m_oLicenseFile.HashCode + " torno false");
					return false;
				}
			}
			else
			{
				LogListener.Log("SoftwareActivator.CheckStoredHash: Si è verificato un problema nella verifica. Risultato = " + m_oActivationResult.ToString() + " Torno False");
                return false;
            }

		}

		/// <summary>
		/// Questo metodo attiva il software:
		/// 1. Visualizza a video la maschera di attivazione
		/// 2. Prende i dati ed effettua l'invio al servizio web.
		/// 
		/// Se l'attivazione va a buon fine  crea (se non ce l'ha) il file di Licenza e gli scrive i valori usati
		/// </summary>
		/// <param name="sActualHash"></param>
		/// <returns></returns>
		public Boolean ActivateSoftware( string sActualHash)
		{
			//Visualizza la maschera di attivazione
			FormSoftwareActivation oSoftwareForm= new FormSoftwareActivation();
            // On reactivation the form is prefilled with the name and surname from the existing
            // licence. The customer code must be typed again.
            if (m_oLicenseFile.IsPresent)
            {
                oSoftwareForm.UserName = m_oLicenseFile.CustomerName;
                oSoftwareForm.UserSurname = m_oLicenseFile.CustomerSurname;
            }

			// The form reopens after each failed attempt and its reason is shown. The loop ends
			// only on successful activation or when the user closes the form without OK.
			while(oSoftwareForm.ShowDialog() == DialogResult.OK)
			{
				string sName = oSoftwareForm.UserName;
				string sSurname = oSoftwareForm.UserSurname;
				string sCustomerCode = oSoftwareForm.CustomerCode;

 				//Neutralizzate le eccezioni: in alcuni casi non sappiamo perchè non ci sia connessione e l'eccezione è un danno
				
				
				try
				{
					// This calls the private overload, which already maps service exceptions to
					// NoWebConnection. This catch covers anything else thrown there.
					m_oActivationResult = ActivateSoftware(sActualHash , sCustomerCode, m_sSoftwareId);
				}
				catch (Exception ex)
				{
					LogListener.Log("SoftwareActivator.ActivateSoftware: Eccezione " + ex.ToString(),LogLevels.logERROR);
                    m_oActivationResult = MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoWebConnection;
				}


				if (m_oActivationResult == MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.ActivationOk)
				{
					//Attivazione riuscita: salviamo il file di licenza con i nuovi valori
					LogListener.Log("SoftwareActivator.ActivateSoftware: Attivazione Ok salvo la licenza con Hash " + sActualHash);

					// The licence file is written only after ActivationOk. It stores the hash
					// computed at the start of CheckActivation, so the next check compares against
					// this machine.
					m_oLicenseFile.CustomerName = sName;
					m_oLicenseFile.CustomerSurname = sSurname;
					m_oLicenseFile.CustomerCode = sCustomerCode;
					m_oLicenseFile.HashCode = sActualHash;
					m_oLicenseFile.SaveFile();
					return true;
				}
				else
				{
					LogListener.Log("SoftwareActivator.ActivateSoftware: Attivazione Non riuscita" );
					ShowResultsToUser();
				}

			}
		
			return false;
		}

		
        /// <summary>
        /// Procedura di attivazione
        /// </summary>
        /// <param name="sActualHash"></param>
        /// <param name="sCustomerCode"></param>
        /// <param name="sSoftwareID"></param>
        /// <returns></returns>
		private MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults ActivateSoftware(string sActualHash,string sCustomerCode, string sSoftwareID)
		{
            // This starts as NoWebConnection, so a failed call always returns that value.
            MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults oActivationResult = MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoWebConnection;
			//Chiamata al servizio web!
			try
			{
				MiveRo.Framework.Windows.biz.mivero.www1.ActivationService oService = new MiveRo.Framework.Windows.biz.mivero.www1.ActivationService();
				oService.Url = m_sServiceUrl;
				oActivationResult = oService.ActivateSoftware(sActualHash,sCustomerCode,sSoftwareID);
			}
			catch (Exception ex)
			{
				LogListener.Log("SoftwareActivator.ActivateSoftware: Eccezione " + ex.ToString(),LogLevels.logERROR);
                oActivationResult = MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoWebConnection;
			}

			LogListener.Log("SoftwareActivator.ActivateSoftware: Ritorno " + oActivationResult.ToString());

			return oActivationResult;

		}


		/// <summary>
		/// Mostra un messaggio in caso di problemi nell'attivazione
		/// </summary>
		private void ShowResultsToUser()
		{
			// When ShowResults is false, failures are only logged.
			if (!m_bShowResults)
				return;

			String sTitle="";
			String sMessage="";
			bool bShowAlert = true;

			switch (m_oActivationResult)
			{

				case MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.ActivationChechFailed: sMessage="The software must be activated";
					sTitle="Activation check failed";
					break;
				
				case MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.ActivationOk: 
					bShowAlert = false; 
					break;
				
				case MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.DbConnectionError: sMessage="Error on Activation server"; 
					sTitle="Db error"; 
					break;
				
				case MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoMoreActivations: sMessage="Your activations are finished. Please contact MiveRo Software"; 
					sTitle="Activations Expired"; 
					break;
				
				case MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoSuchUserCode: sMessage="The Customer Code doesn't exist";
					sTitle="Wrong Customer Code";
					break;
				
				case MiveRo.Framework.Windows.biz.mivero.www1.ActivationResults.NoWebConnection: sMessage="Can't reach the activation server: please check your internet connection"; 
					sTitle="Connection Error";
					break;

			}

			if (bShowAlert)
			{
                System.Windows.Forms.MessageBox.Show(sMessage,sTitle,MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
		}
	}
}
