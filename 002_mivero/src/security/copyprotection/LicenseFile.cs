using System;
using mivero.Logger;
using mivero.serialization;


namespace mivero.security.copyprotection
{
	/// <summary>
	/// Rappresenta il file di registrazione dell'applicazione, Contiene gli estremi del cliente. 
	/// Ci si appoggia ad un BaseTypeSerializer
	/// 
	/// path di default del file di registrazione <c>".\\licence.fli"</c> a meno che non sia specificato nel costruttore
	/// </summary>
	public class LicenseFile
	{        
		/// <summary>
		/// Segnala se il file indicato nal costruttore è stato individuato
		/// </summary>
		private bool m_bIsPresent = false;	    
		/// <summary>
		/// Segnala se il file indicato nal costruttore è stato individuato
		/// </summary>
		public bool IsPresent
		{
			get { return m_bIsPresent; }
			set { m_bIsPresent = value; }
		}

        /// <summary>
        /// Tengo sotto chiave la encriptazione
        /// </summary>
        private Encryptor m_oEncryptor = new Encryptor("LICENSE_ENCRYPTION_KEY_PLACEHOLDER");
        /// <summary>
        /// Codice Cliente
        /// </summary>
        string m_sCustomerCode = "";
        public string CustomerCode
        {
            get { return m_sCustomerCode; }
            set { m_sCustomerCode = value; }
        }
        /// <summary>
        /// Nome del Cliente 
        /// </summary>
        string m_sCustomerName = "";
        public string CustomerName
        {
            get { return m_sCustomerName; }
            set { m_sCustomerName = value; }
        }
        /// <summary>
        /// Cognome del Cliente 
        /// </summary>
        string m_sCustomerSurname = "";
        public string CustomerSurname
        {
            get { return m_sCustomerSurname; }
            set { m_sCustomerSurname = value; }
        }

        /// <summary>
        /// Hash di Controllo fra gli altri campi 
        /// </summary>
        string m_sHashCode = "";
        /// <summary>
        /// Stored and loaded like the other fields. This class never checks it against them.
        /// </summary>
        public string HashCode
        {
            get { return m_sHashCode; }
            set { m_sHashCode = value; }
        }
        /// <summary>
        /// Percorso del file 
        /// </summary>
        string m_sLicenseFilePath = ".\\licence.fli";
        /// <summary>
        /// Relative to the current working directory. The only constructor always replaces this
        /// default.
        /// </summary>
        public string LicenseFilePath
        {
            get { return m_sLicenseFilePath; }
            set { m_sLicenseFilePath = value; }
        }

        /// <summary>
        /// Costruttore 
        /// </summary>
        public LicenseFile(string sFilePath)
        {
            m_sLicenseFilePath = sFilePath;

            // IsPresent becomes true only if the file exists and all four fields read and decrypt
            // without an exception.
            if (System.IO.File.Exists(sFilePath))
            {
                if (LoadFile())
                {
                    m_bIsPresent = true;
                }
                else
                {
                    m_bIsPresent = false;
                }
            }
            else
            {
                m_bIsPresent = false;
            }
        }

        /// <summary>
        /// Fields are read in the order name, surname, code, hash. Each is encrypted on its own.
        /// The order must match SaveFile.
        /// </summary>
        private bool LoadFile()
        {
            try
            {                	      
                BaseTypeSerializer oReader = new BaseTypeSerializer(m_sLicenseFilePath);	
		        oReader.OpenFile();
				
                m_sCustomerName = oReader.ReadString();
                m_sCustomerName = m_oEncryptor.Decrypt(m_sCustomerName);

                m_sCustomerSurname = oReader.ReadString();
                m_sCustomerSurname = m_oEncryptor.Decrypt(m_sCustomerSurname);

                
                m_sCustomerCode = oReader.ReadString();
                m_sCustomerCode = m_oEncryptor.Decrypt(m_sCustomerCode);

                m_sHashCode = oReader.ReadString();
                m_sHashCode = m_oEncryptor.Decrypt(m_sHashCode);

                oReader.CloseFile();            
		    }
		    catch(System.Exception oEx)
		    {
			    // Any failure is logged and reported as false. Fields read before the failure keep
			    // their decrypted values.
			    LogListener.Log("Eccezione nella lettura del file di licenza "+ oEx.ToString() );            
                return false;
            } 
            return true;           
        }

        public void SaveFile()
        {
            // Nothing here catches exceptions. A failing open, encrypt or write propagates and
            // leaves IsPresent unchanged.
            BaseTypeSerializer oWriter = new BaseTypeSerializer(m_sLicenseFilePath);	
            oWriter.OpenFile();

            // The write order must stay name, surname, code, hash for LoadFile to read it back.
            string sEncryptedName = m_oEncryptor.Encrypt(m_sCustomerName);
            oWriter.WriteString(sEncryptedName);
            string sEncryptedSurname = m_oEncryptor.Encrypt(m_sCustomerSurname);
            oWriter.WriteString(sEncryptedSurname);
            
            string sEncryptedCode = m_oEncryptor.Encrypt(m_sCustomerCode);
            oWriter.WriteString(sEncryptedCode);
            string sEncryptedHash = m_oEncryptor.Encrypt(m_sHashCode);
            oWriter.WriteString(sEncryptedHash);
            oWriter.CloseFile();
            
            // Set only after all four fields are written and the file is closed.
            m_bIsPresent = true;
        }
	}
}
