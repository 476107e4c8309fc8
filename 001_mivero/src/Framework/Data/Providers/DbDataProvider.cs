using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.Common;
using System.Xml;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Interfaces;
using mivero.Logger;
using System.Reflection;



namespace MiveRo.Framework.Data.Providers
{
    /// <summary>
    /// Provider che implementa l'interfaccia IDataProvider per connettersi
    /// ad un generico database
    /// </summary>
    public class DbDataProvider : IDataProvider
    {
        #region Campi

        /// <summary>
        /// Can be replaced during ImportData by the InputConnectionString attribute of the XML
        /// root, so a value set through the property may not be the one used.
        /// </summary>
        protected string m_sInputConnectionString;

        /// <summary>
        /// This class never creates the connection or the command. A derived class or the caller
        /// must supply both before ImportData, as SQLDataProvider does in its constructor.
        /// </summary>
        protected DbConnection m_oInputDbConnection;

        protected DbCommand m_oInputDbCommand;

        /// <summary>
        /// Holds the reader of the table currently being imported and is replaced for each table.
        /// </summary>
        protected DbDataReader m_oDbDataReader;

        protected string m_sXmlFilePath;

        #endregion Campi

        #region Proprietà

        /// <summary>
        /// Stringa di connessione al database sorgente
        /// </summary>
        public string InputConnectionString
        {
            get { return m_sInputConnectionString; }
            set { m_sInputConnectionString = value; }
        }

        /// <summary>
        /// Connessione al database sorgente
        /// </summary>
        public DbConnection InputDbConnection
        {
            get { return m_oInputDbConnection; }
            set { m_oInputDbConnection = value; }
        }

        /// <summary>
        /// Comando di input al database sorgente
        /// </summary>
        public DbCommand InputDbCommand
        {
            get { return m_oInputDbCommand; }
            set { m_oInputDbCommand = value; }
        }
        

        /// <summary>
        /// Risultato dell'importazione di un singolo record
        /// </summary>
        public DbDataReader DbDataReader
        {
            get { return m_oDbDataReader; }
            set { m_oDbDataReader = value; }
        }

        /// <summary>
        /// Percorso del file XML di configurazione per l'importazione
        /// </summary>
        public string XmlFilePath
        {
            get { return m_sXmlFilePath; }
            set { m_sXmlFilePath = value; }
        }

        #endregion Proprietà

        #region IDataProvider Members

        public virtual void SetMessageDelegate(MessageDelegate pfMessageDelegate)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Importa dati da un database secondo quanto specificato nel file
        /// di configurazione XML, in aggiunta alle eccezioni di sistema,
        /// i messaggi diagnostici di log sono di tipo errore. 
        /// </summary>
        public virtual List<BusinessEntity> ImportData()
        {
            return ImportData(LogLevels.ErrorLog);
        }

        /// <summary>
        /// Importa dati da un database secondo quanto specificato nel file
        /// di configurazione XML.
        /// </summary>
        /// <param name="oLogLevel">Effettua un log anche in base a questo parametro: possibili valori sono:
        /// FatalErrorLog, ErrorLog, WarningLog, InfoLog, VerboseLog</param>
        public virtual List<BusinessEntity> ImportData(LogLevels oLogLevel)
        {
            // Passes true for all three options, so the Insert, Update and DeleteOnUpdate values
            // in the XML are overridden rather than kept.
            return ImportData(LogLevels.ErrorLog, true, true, true);
        }

        /// <summary>
        /// Importa dati da un database secondo quanto specificato nel file
        /// di configurazione XML, con possibilità di
        /// escludere dall'importazione determinate tabelle mettendo false
        /// nei parametri di aggiunta, modifica e cancellazione (usi particolari).
        /// </summary>
        /// <param name="oLogLevel">Effettua un log anche in base a questo parametro: possibili valori sono:
        /// FatalErrorLog, ErrorLog, WarningLog, InfoLog, VerboseLog</param>
        /// <param name="bInsert">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="bUpdate">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="bDeleteOnUpdate">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <returns></returns>
        public virtual List<BusinessEntity> ImportData(LogLevels oLogLevel, bool? bInsert, bool? bUpdate, bool? bDeleteOnUpdate)
        {
            // An empty where string means no clause is appended to the query.
            return ImportData(oLogLevel, bInsert, bUpdate, bDeleteOnUpdate, "");
        }

        /// <summary>
        /// Importa dati da un database secondo quanto specificato nel file
        /// di configurazione XML, con possibilità di
        /// escludere dall'importazione determinate tabelle mettendo false
        /// nei parametri di aggiunta, modifica e cancellazione (usi particolari).
        /// </summary>
        /// <param name="oLogLevel">Effettua un log anche in base a questo parametro: possibili valori sono:
        /// FatalErrorLog, ErrorLog, WarningLog, InfoLog, VerboseLog</param>
        /// <param name="bInsert">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="bUpdate">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="bDeleteOnUpdate">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="sWhereConditions">Eventuali condizioni da mettere nella clausola where delle query di selezione per l'importazione,
        /// utile per limitare l'import, non viene fatto alcun controllo sulla stringa (deve iniziare con WHERE)</param>
        /// <returns></returns>
        public virtual List<BusinessEntity> ImportData(LogLevels oLogLevel, bool? bInsert, bool? bUpdate, bool? bDeleteOnUpdate, string sWhereConditions)
        {
            string sTmpString = "";
            // The out message is discarded here, so callers of this overload can tell a failed
            // table from an empty one only through the log.
            return ImportData(oLogLevel, bInsert, bUpdate, bDeleteOnUpdate, sWhereConditions, ref sTmpString);
        }

        /// <summary>
        /// Importa dati da un database secondo quanto specificato nel file
        /// di configurazione XML, con possibilità di
        /// escludere dall'importazione determinate tabelle mettendo false
        /// nei parametri di aggiunta, modifica e cancellazione (usi particolari).
        /// </summary>
        /// <param name="oLogLevel">Effettua un log anche in base a questo parametro: possibili valori sono:
        /// FatalErrorLog, ErrorLog, WarningLog, InfoLog, VerboseLog</param>
        /// <param name="bInsert">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="bUpdate">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="bDeleteOnUpdate">Se impostato a null non viene fatto l'override delle impostazioni del file XML su queste opzioni, 
        /// altrimenti piuttosto che settare il file XML viene fatto l'override di queste opzioni</param>
        /// <param name="sWhereConditions">Eventuali condizioni da mettere nella clausola where delle query di selezione per l'importazione,
        /// utile per limitare l'import, non viene fatto alcun controllo sulla stringa (deve iniziare con WHERE)</param>
        /// <param name="sImportOutMessage">messaggio di uscita: se l'importazione si è conclusa con successo stringa vuota
        /// altrimenti impostato a delle informazioni sull'errore</param>
        /// <returns></returns>
        public virtual List<BusinessEntity> ImportData(LogLevels oLogLevel, bool? bInsert, bool? bUpdate, bool? bDeleteOnUpdate, string sWhereConditions, ref string sImportOutMessage)
        {
            List<BusinessEntity> aoReturnList = new List<BusinessEntity>();

            // ReadConfigXml runs before the connection is set up because it can replace
            // m_sInputConnectionString with the InputConnectionString attribute of the XML root.
            // Moving the ConnectionString assignment ahead of this call would use the old value. A
            // missing path, a missing file or unreadable XML gives an empty list here, and then
            // the method returns an empty list without touching the database.
            List<DbImportTableInfo> aoConfigTables = ReadConfigXml();

            foreach (DbImportTableInfo oImportInfo in aoConfigTables)
            {
                // A non-null override is written onto the table info itself and applies to every
                // row of that table in this call; a null override keeps the XML value.
                if (bInsert != null)
                    oImportInfo.Insert = bInsert.Value;
                if (bUpdate != null)
                    oImportInfo.Update = bUpdate.Value;
                if (bDeleteOnUpdate != null)
                    oImportInfo.DeleteOnUpdate = bDeleteOnUpdate.Value;

                string sSqlImport = GenerateSelect(oImportInfo);
                // The where text is appended after "FROM [table]" for every table in the file. It
                // must therefore begin with WHERE and use only columns that exist in each imported
                // table.
                if (!string.IsNullOrEmpty(sWhereConditions))
                {
                    /// aggiungo le condoziioni alla query
                    sSqlImport += " " + sWhereConditions;
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DbDataProvider.GenerateSelect: Aggiunta Where: " + sSqlImport);
                }
                else
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DbDataProvider.ImportData: la clausola where non è stata impostata",
                        null, "La clausola Where non è stata impostata");
                }

                #region Import vero e proprio
                // One connection serves all tables: its string is reassigned, and it is opened and
                // closed once per table. This assignment sits outside the try, so a null
                // connection or a malformed string throws straight to the caller and the remaining
                // tables are not imported.
                m_oInputDbConnection.ConnectionString = m_sInputConnectionString;
                try
                {
                    m_oInputDbConnection.Open();
                    m_oInputDbCommand.CommandText = sSqlImport;
                    m_oInputDbCommand.CommandType = CommandType.Text;
                    m_oInputDbCommand.Connection = m_oInputDbConnection;
                    m_oDbDataReader = m_oInputDbCommand.ExecuteReader();

                    // The handler key is OutputEntityType as read from the XML. When no handler is
                    // registered under it, no rows are read and the table is skipped with a
                    // warning, even though the query has already run.
                    if (EntityHandler.EntityHandlers.ContainsKey(oImportInfo.OutputEntityType))
                    {
                        /// prendo l'entity handler per la classe corrente
                        IEntityHandler oEntityHandler = EntityHandler.EntityHandlers[oImportInfo.OutputEntityType];

                        /// mi creo la colonnamappa per la tabella e per la classe corrente
                        Dictionary<string, PropertyInfo> oColumnsData = GetColumnPropertyDictionary(oImportInfo, oEntityHandler.NewObject());

                        /// ciclo se ci sono delle righe, se ce ne sono delle DataRow le estraggo e le converto in oggetti
                        while (m_oDbDataReader.Read())
                        {
                            // Each row has its own try. A row that throws during decoding,
                            // mapping, Create or Update is logged and skipped, is not added to the
                            // return list, and the loop goes on with the next row. Row failures
                            // never set sImportOutMessage.
                            try
                            {
                                /// nuovo oggetto dell'entità che aggiungerò al database
                                BusinessEntity oNewInstance = oEntityHandler.NewObject();
                                BusinessEntity oOldInstance = null;

                                // Existing records are looked up only when Update is on and the
                                // handler implements IDecodableEntityHandler. In every other case
                                // oOldInstance stays null and the row is treated as new, so a
                                // handler that isn't decodable, with Update and Insert both on,
                                // creates every row.
                                if (oImportInfo.Update)
                                {
                                    if (oEntityHandler is IDecodableEntityHandler)
                                    {
                                        IDecodableEntityHandler oIDecodableEntityHandler = (IDecodableEntityHandler)oEntityHandler;
                                        RecordKey[] aoOldKeys = oImportInfo.GetDecodeRecordKeys(m_oDbDataReader);
                                        oOldInstance = oIDecodableEntityHandler.DecodeEntity(aoOldKeys);
                                    }
                                    else
                                    {
                                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                            "DbDataProvider.ImportData: si è provato un aggiornamento di importazione con un DataHandler che non implementa l'interfaccia IDecodableDataHandler",
                                            null, "Manca l'implementazione della Decode nel DataHandler " + oEntityHandler.ToString(),
                                            "In realtà non vanno fatti aggiornamenti; chiamare l'import con update = false o correggere il file xml");
                                    }
                                }

                                bool bCopyIdForUpdate = false;
                                // When a record was decoded it becomes the target, so only columns
                                // marked UseForUpdate overwrite it and its existing key stays.
                                // Otherwise the fresh instance is filled from the UseForInsert
                                // columns. The flag becomes the bInserting argument of
                                // DataReaderToEntity.
                                if (oOldInstance != null)
                                {
                                    /// faccio un update
                                    oNewInstance = oOldInstance;

                                    /// non ricopio la chiave perchè è già settata in new instance (ho fatto un decode)
                                    bCopyIdForUpdate = false;
                                }
                                else
                                {
                                    /// è un insert, ricopio la chiave
                                    bCopyIdForUpdate = true;
                                }

                                /// importo i dati dalla riga di input verso la newInstance (nuova o derivante da un decode)
                                this.DataReaderToEntity(oImportInfo, m_oDbDataReader, ref oNewInstance, oColumnsData, bCopyIdForUpdate);

                                /// chiamo l'insert o l'update del singolo dato
                                if ((oImportInfo.Insert && !oImportInfo.Update) ||
                                    (oOldInstance == null && oImportInfo.Insert))
                                {
                                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DbDataProvider.ImportData: Eseguo una Create", null);
                                    oNewInstance.State = EntityState.Created;
                                    oEntityHandler.Create(oNewInstance);
                                }
                                else if ((oOldInstance != null) && oImportInfo.Update)
                                {
                                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DbDataProvider.ImportData: Eseguo una Update", null);
                                    /// allineo i dati per il salvataggio
                                    this.AlignForUpdate(ref oOldInstance, ref oNewInstance);

                                    oNewInstance.State = EntityState.Modified;
                                    oEntityHandler.Update(oNewInstance);
                                }

                                aoReturnList.Add(oNewInstance);

                            }
                            catch (Exception e)
                            {
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                                        "DbDataProvider.ImportData: eccezione durante l'importazione di un record del file " + m_sXmlFilePath,
                                        null, e.ToString());
                            }
                        }
                        m_oDbDataReader.Close();
                    }
                    else
                    {
                        string sDataHandlerKey = oImportInfo.OutputEntityType;
                        if (string.IsNullOrEmpty(sDataHandlerKey))
                            sDataHandlerKey = " ";

                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "DbDataProvider.ImportData: non esiste il DataHandler " + sDataHandlerKey + " specificato nel file " + m_sXmlFilePath,
                            null, 
                            "La chiave del data handler potrebbe essere sbagliata: deve essere uguale al nome dell'entità completo di namespace",
                            "Il Data Handler potrebbe non essere stato istanziato e messo nel dizionario statico");
                    }

                }
                catch (Exception e)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                        "DbDataProvider.ImportData: eccezione durante l'importazione del file " + m_sXmlFilePath,
                        null, e.ToString());
                    // Only the message of the last table that failed survives. Tables after a
                    // failed one still run, and entities already created or updated for the failed
                    // table stay in the returned list.
                    sImportOutMessage = e.Message;
                }
                finally
                {
                    if (m_oInputDbConnection != null)
                    {
                        // Closing in finally is what lets the next table reassign
                        // ConnectionString, which cannot be changed while the connection is open.
                        m_oInputDbConnection.Close();
                    }
                }
                #endregion Import vero e proprio
            }
            return aoReturnList;

        }

        #endregion

        #region Methods

        /// <summary>
        /// Costruisce il dizionario di corrispondenza colonna di input-proprietà dell'oggetto di output,
        /// anche con nomi cambiati.
        /// </summary>
        /// <param name="oTableInfo">Informazioni sulla tabella corrente</param>
        /// <param name="oEntity">oggetto dell'entità</param>
        /// <returns>Dictinary Nome Output-Descrittore reflection della proprietà</returns>
        protected Dictionary<string, PropertyInfo> GetColumnPropertyDictionary(DbImportTableInfo oTableInfo, BusinessEntity oEntity)
        {
            // Matching is exact and case-sensitive against the public properties of the runtime
            // type. The key is OutputName, so if two column maps both name "Code", the first
            // PropertyInfo is kept. The second logs the duplicate, and because its found flag
            // stays false it also logs a missing-property warning. Columns without a matching
            // property are left out of the map, and DataReaderToEntity then skips them with a
            // warning.
            Dictionary<string, PropertyInfo> aoReturnProperties = new Dictionary<string, PropertyInfo>();
            
            Type oType = oEntity.GetType();
            PropertyInfo[] aoProperties = oType.GetProperties();
            
            foreach (DbImportColumnInfo oColumnInfo in oTableInfo.ColumnInfos)
            {
                bool bPropertyFound = false;

                foreach (PropertyInfo oProperty in aoProperties)
                {
                    if (oProperty.Name == oColumnInfo.OutputName)
                    {
                        if (!aoReturnProperties.ContainsKey(oColumnInfo.OutputName))
                        {
                            aoReturnProperties.Add(oColumnInfo.OutputName, oProperty);
                            bPropertyFound = true;
                        }
                        else
                        {
                            string sOutputName = "ND";
                            if (!string.IsNullOrEmpty(oColumnInfo.OutputName))
                                sOutputName = oColumnInfo.OutputName;

                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                                "DbDataProvider.GetColumnPropertyDictionary: Nel file XML ci sono due colonne in input che hanno lo stesso nome " + 
                                "Colonna Input: [" + sOutputName + "]", null,
                                "Controllare il file XML: ogni colonna di input dovrebbe essere univoca");
                        }
                        break;
                    }
                }

                if (!bPropertyFound)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "DbDataProvider.GetColumnPropertyDictionary: impossibile trovare la proprietà specificata per " + oColumnInfo.ToString(), null,
                            "Il nome della OutputProperty potrebbe essere scritto male nel file XML",
                            "Il tipo dell'entità potrebbe non essere corretto");
                }
            }

            return aoReturnProperties;
        }

        /// <summary>
        /// Legge il file di configurazione Xml per l'importazione
        /// </summary>
        protected virtual List<DbImportTableInfo> ReadConfigXml()
        {
            List<DbImportTableInfo> aoConfigTables = new List<DbImportTableInfo>();

            // Both guards return an empty list, which ImportData treats as nothing to import. No
            // exception reaches the caller.
            if (string.IsNullOrEmpty(m_sXmlFilePath))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                    "DbDataProvider.ReadConfigXML: file XML non impostato", null,
                    "Impostare un file XML di configurazione dell'importazione");
                return aoConfigTables;
            }

            if (!System.IO.File.Exists(m_sXmlFilePath))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                    "DbDataProvider.ReadConfigXML: file XML impostato non valido", null,
                    "Correggere il percorso del file XML [" + m_sXmlFilePath + "]",
                    "Verificare di aver messo il file nella posizione desiderata");
                return aoConfigTables;
            }

            try
            {
                XmlDocument oXMLConfigFile = new XmlDocument();
                // With no resolver, DTDs and other external resources referenced by the file are
                // not fetched, so the configuration comes from the file alone.
                oXMLConfigFile.XmlResolver = null;
                oXMLConfigFile.Load(m_sXmlFilePath);

                XmlElement itemElement = oXMLConfigFile.DocumentElement;

                /// ciclo per gli attribs del tag qui è dove cè la stringa di connessione se mette un attributo
                if (itemElement.Attributes.Count >= 1)
                {
                    string sXmlAttribName = itemElement.Attributes[0].Name;
                    sXmlAttribName = sXmlAttribName.ToUpper();

                    if (sXmlAttribName == "INPUTCONNECTIONSTRING")
                    {
                        m_sInputConnectionString = itemElement.Attributes[0].Value;
                    }
                }

                foreach (XmlNode itemTable in itemElement.ChildNodes)
                {
                    // Children other than TableImport, comments included, are skipped without a
                    // log. Names compare case-insensitively.
                    string sXMLNodeName = itemTable.Name.ToUpper();

                    if (sXMLNodeName == "TABLEIMPORT")
                    {
                        DbImportTableInfo oTableImport = ReadTableFromXML(itemTable);
                        if (oTableImport != null)
                        {
                            aoConfigTables.Add(oTableImport);
                        }
                        else
                        {
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                "Si è verificato un errore nella lettura della tabella dal file XML " + m_sXmlFilePath + "; la tabella è null",
                                null, "");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Tables read before the exception stay in the returned list, so a failure midway
                // gives a partial import rather than none.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                    "Eccezione durante la ReadConfigXml del data provider " + ToString(), null, e.ToString(),
                    "Il file " + m_sXmlFilePath + " potrebbe non essere un XML corretto");
            }

            return aoConfigTables;
        }

        /// <summary>
        /// Legge le impostazioni del tag di importazione della tabella
        /// </summary>
        /// <param name="oTableNode">nodo relativo alla tabella corrente</param>
        /// <returns>DbImportTableInfo con le informazioni lette dal file XML</returns>
        protected DbImportTableInfo ReadTableFromXML(XmlNode oTableNode)
        {
            if (oTableNode == null)
            {
                return null;
            }

            // Attribute names and their TRUE or FALSE values compare case-insensitively. Any other
            // value is logged and leaves that option as DbImportTableInfo sets it.
            DbImportTableInfo oReturnTableInfo = new DbImportTableInfo();
            bool bInputTableFound = false;

            /// controllo gli inputblocks della tabella
            foreach (XmlAttribute oAttrib in oTableNode.Attributes)
            {
                string sAttribName1 = oAttrib.Name.ToUpper();

                if (sAttribName1 == "INPUTTABLE")
                {
                    oReturnTableInfo.InputTableName = oAttrib.Value;
                    if (!string.IsNullOrEmpty(oReturnTableInfo.InputTableName))
                        bInputTableFound = true;
                }
                else if (sAttribName1 == "INSERT")
                {
                    string sValue1 = oAttrib.Value.ToUpper();
                    if (sValue1 == "TRUE")
                    {
                        oReturnTableInfo.Insert = true;
                    }
                    else if (sValue1 == "FALSE")
                    {
                        oReturnTableInfo.Insert = false;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sValue1)) sValue1 = " ";

                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "Valore non riconosciuto dell'attributo insert del tag TableImport [" + sValue1 + "]",
                            null, "I valori accettati sono true o false, il sistema non è case sensitive");
                    }
                }
                else if (sAttribName1 == "UPDATE")
                {
                    string sValue1 = oAttrib.Value.ToUpper();
                    if (sValue1 == "TRUE")
                    {
                        oReturnTableInfo.Update = true;
                    }
                    else if (sValue1 == "FALSE")
                    {
                        oReturnTableInfo.Update = false;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sValue1)) sValue1 = " ";

                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "Valore non riconosciuto dell'attributo Update del tag TableImport [" + sValue1 + "]",
                            null, "I valori accettati sono true o false, il sistema non è case sensitive");
                    }
                }
                else if (sAttribName1 == "DELETEONUPDATE")
                {
                    string sValue1 = oAttrib.Value.ToUpper();
                    if (sValue1 == "TRUE")
                    {
                        oReturnTableInfo.DeleteOnUpdate = true;
                    }
                    else if (sValue1 == "FALSE")
                    {
                        oReturnTableInfo.DeleteOnUpdate = false;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sValue1)) sValue1 = " ";

                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "Valore non riconosciuto dell'attributo DeleteOnUpdate del tag TableImport [" + sValue1 + "]",
                            null, "I valori accettati sono true o false, il sistema non è case sensitive");
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(sAttribName1)) sAttribName1 = " ";
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                        "Nome di un attributo non riconosciuto nel tag TableImport [" + sAttribName1 + "]",
                        null, "I valori accettati sono inputTable Insert Update DeleteOnUpdate, il sistema non è case sensitive");
                }
            }

            // This is only a warning. The table is still returned and queried with an empty name,
            // as "FROM []".
            if (!bInputTableFound)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "Il nome della tabella di input non è specificato nel file XML", null,
                            "A meno che non sia impostato in altro modo l'importazione non potrà funzionare");
            }

            #region Controllo i blocchi fuori dall'attributo
            foreach (XmlNode itemNode in oTableNode.ChildNodes)
            {
                string sXMLNodeName = itemNode.Name.ToUpper();

                if (sXMLNodeName == "OUTPUTENTITYTYPE")
                {
                    // If OutputEntityType appears more than once, the last one wins. Repeated
                    // OldKeys or ColumnsMap blocks append, so their columns accumulate.
                    oReturnTableInfo.OutputEntityType = itemNode.InnerText;
                }
                else if (sXMLNodeName == "OLDKEYS")
                {
                    oReturnTableInfo.InputColumnKeys.AddRange(GetColumnsInfoFromXML(itemNode));
                }
                else if (sXMLNodeName == "COLUMNSMAP")
                {
                    oReturnTableInfo.ColumnInfos.AddRange(GetColumnsInfoFromXML(itemNode));
                }
                /// ignoro eventuali commenti
                else
                {
                    if (string.IsNullOrEmpty(sXMLNodeName)) sXMLNodeName = " ";
                    // Comment nodes are named "#comment", which upper-cases to "#COMMENT", so they
                    // pass silently. Any other unknown node is logged and ignored.
                    if (sXMLNodeName != "#COMMENT")
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                            "Nome di un nodo non riconosciuto nel tag TableImport [" + sXMLNodeName + "]", null,
                            "I valori accettati sono OutputEntityType OldKeys ColumnsMap, il sistema non è case sensitive");
                }
            }
            #endregion

            return oReturnTableInfo;
        }

        /// <summary>
        /// Lettura delle colonne da un nodo xml
        /// </summary>
        /// <param name="oCollectionNode">Il nodo che contiene una collezione di colonne</param>
        /// <returns>Colonne lette dal file</returns>
        protected List<DbImportColumnInfo> GetColumnsInfoFromXML(XmlNode oCollectionNode)
        {
            List<DbImportColumnInfo> aoReturnColumnList = new List<DbImportColumnInfo>();

            if (oCollectionNode == null)
                return aoReturnColumnList;

            // Only ColumnMap children are read. Other nodes, comments included, are skipped
            // without a log.
            foreach (XmlNode oKeyColumnNode in oCollectionNode.ChildNodes)
            {
                string sXMLNodeName = oKeyColumnNode.Name.ToUpper();

                if (sXMLNodeName == "COLUMNMAP")
                {
                    #region Nodo ColumnMap
                    DbImportColumnInfo oImportInfo = new DbImportColumnInfo();
                    foreach (XmlNode itemColumnNode in oKeyColumnNode.ChildNodes)
                    {
                        string sXMLInputOutputNodeName = itemColumnNode.Name.ToUpper();

                        if (sXMLInputOutputNodeName == "INPUTNAME")
                        {
                            #region InputName
                            foreach (XmlAttribute itemColumnAttrib in itemColumnNode.Attributes)
                            {
                                string sAttribName = itemColumnAttrib.Name.ToUpper();

                                if (sAttribName == "TYPE")
                                {
                                    oImportInfo.InputType = itemColumnAttrib.Value;
                                }
                                else if (sAttribName.ToUpper() == "USEFORINSERT")
                                {
                                    // Only the text FALSE, in any case, clears the flag. Any other
                                    // value, including an empty one, leaves the value set by
                                    // DbImportColumnInfo.
                                    if (itemColumnAttrib.Value.ToUpper() == "FALSE")
                                    {
                                        oImportInfo.UseForInsert = false;
                                    }
                                }
                                else if (sAttribName.ToUpper() == "USEFORUPDATE")
                                {
                                    if (itemColumnAttrib.Value.ToUpper() == "FALSE")
                                    {
                                        oImportInfo.UseForUpdate = false;
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(sAttribName)) sAttribName = " ";

                                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                        "Trovato attributo non riconosciuto nel tag InputName [" + sAttribName + "]",
                                        null, "I valori accettati sono type, il sistema non è case sensitive");
                                }
                            }
                            // The element's whole inner text becomes the name, untrimmed, so
                            // spaces around it become part of the column name.
                            oImportInfo.InputName = itemColumnNode.InnerText;
                            #endregion InputName
                        }
                        else if (sXMLInputOutputNodeName == "OUTPUTNAME")
                        {
                            #region Nodo OutputName
                            foreach (XmlAttribute itemColumnAttrib in itemColumnNode.Attributes)
                            {
                                string sAttribName = itemColumnAttrib.Name.ToUpper();

                                if (sAttribName == "TYPE")
                                {
                                    oImportInfo.OutputType = itemColumnAttrib.Value;
                                }
                                else if (sAttribName == "ENTITY")
                                {
                                    oImportInfo.EntityKey = itemColumnAttrib.Value;
                                }
                                else if (sAttribName == "DECODEPARAM")
                                {
                                    oImportInfo.DecodeParam = itemColumnAttrib.Value;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(sAttribName)) sAttribName = " ";

                                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                        "Trovato attributo non riconosciuto nel tag OutputName [" + sAttribName + "]",
                                        null, "I valori accettati sono type, il sistema non è case sensitive");
                                }
                            }
                            oImportInfo.OutputName = itemColumnNode.InnerText;
                            #endregion Nodo OutputName
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(sXMLInputOutputNodeName)) sXMLInputOutputNodeName = " ";

                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                "Trovato nodo non riconosciuto nel tag ColumnMap [" + sXMLInputOutputNodeName + "]",
                                null, "I valori accettati sono InputName OutputName, il sistema non è case sensitive");
                        }
                    }

                    // Every ColumnMap is added even when InputName or OutputName is absent;
                    // nothing checks for that here.
                    aoReturnColumnList.Add(oImportInfo);
                    #endregion ColumnMap
                }
            }

            return aoReturnColumnList;
        }

        /// <summary>
        /// Genera la select per l'importazione dalla tabella
        /// </summary>
        /// <param name="oTableInfo">informazioni relative di configurazione xml della tabella</param>
        /// <returns>Stringa contenente il sql della select</returns>
        protected string GenerateSelect(DbImportTableInfo oTableInfo)
        {
            // The placeholder is used only in log text. The FROM clause takes InputTableName as it
            // is.
            string sTableName = oTableInfo.InputTableName;
            if (string.IsNullOrEmpty(sTableName)) sTableName = " ";

            bool bColumnFound = false;

            string sSql = "SELECT ";

            // Only ColumnsMap columns are selected. OldKeys columns are not added to the list.
            if (oTableInfo.ColumnInfos.Count > 0)
            {
                foreach (DbImportColumnInfo oColumnInfo in oTableInfo.ColumnInfos)
                {
                    // Names are wrapped in square brackets, the SQL Server quoting style, and are
                    // not otherwise escaped. For example, columns Code and Name of table Items
                    // give "SELECT [Code], [Name] FROM [Items]".
                    sSql += "[" + oColumnInfo.InputName;
                    sSql += "], ";
                    bColumnFound = true;
                }
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                    "DbDataProvider.GenerateSelect: non ci sono colonne, provo a selezionarle tutte",
                    null, "Mettere le colonne nel file XML, insieme ColumnsMap per la tabella " + sTableName);
                sSql += "* ";
            }

            if (bColumnFound)
            {
                // Removes the trailing ", " left by the last column, so "SELECT [Code], " becomes
                // "SELECT [Code]". bColumnFound is true exactly when the list is non-empty. The "*
                // " branch is never trimmed and leaves two spaces before FROM.
                sSql = sSql.Substring(0, sSql.Length - 2);
            }

            sSql += " FROM [" + oTableInfo.InputTableName + "]";

            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info,
                    "DbDataProvider.GenerateSelect: Query Generata " + sSql + " per la tabella " + sTableName);

            return sSql;
        }

        /// <summary>
        /// Copia i dati da un datareader all'oggetto di output multiplo
        /// </summary>
        /// <param name="oTableInfo">informazioni di configurazione della tabella di input</param
        /// <param name="oDataReader">datareader contenente i dati di input</param>
        /// <param name="oEntity">oggetto di output</param>
        /// <param name="aoColumnProperties">associazioni tra colonne e proprietà delle classi</param>
        /// <param name="bInserting">vero se sto inserendo su una tabella</param>
        /// <returns>true se la copia è andata a buon fine</returns>
        protected virtual bool DataReaderToEntity(DbImportTableInfo oTableInfo, DbDataReader oDataReader, ref BusinessEntity oEntity, Dictionary<string, PropertyInfo> aoColumnProperties, bool bInserting)
        {
            // bInserting chooses which columns apply: UseForInsert when true, UseForUpdate when
            // false. A plain column that fails is logged and makes the result false, but the
            // remaining columns are still copied.
            bool bReturnValue = true;

            /// ciclo per tutte le colonne
            foreach (DbImportColumnInfo oColumnInfo in oTableInfo.ColumnInfos)
            {
                if ((bInserting && oColumnInfo.UseForInsert) || (!bInserting && oColumnInfo.UseForUpdate))
                {
                    PropertyInfo oProperty = null;
                    if (aoColumnProperties.ContainsKey(oColumnInfo.OutputName))
                    {
                        oProperty = aoColumnProperties[oColumnInfo.OutputName];
                    }

                    if (oProperty != null)
                    {
                        // The comparison is exact and case-sensitive. Only an OutputType of
                        // "BusinessEntity" triggers decoding.
                        if (oColumnInfo.OutputType != "BusinessEntity")
                        {
                            #region Assegnazione dei valori quando non c'è da decodificare
                            try
                            {
                                // GetOrdinal throws when the column is not in the result set. The
                                // value is assigned without conversion, so the property must
                                // accept the provider's type. Either failure is caught below,
                                // logged, and leaves the property unchanged.
                                if (!oDataReader.IsDBNull(oDataReader.GetOrdinal(oColumnInfo.InputName)))
                                {
                                    oProperty.SetValue(oEntity, oDataReader[oColumnInfo.InputName], null);
                                }
                                else
                                {
                                    // A database null is written to the property as null.
                                    oProperty.SetValue(oEntity, null, null);
                                }
                            }
                            catch (Exception e)
                            {
                                bReturnValue = false;

                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception,
                                        "DbDataProvider.DataReaderToEntity: eccezione nella conversione della colonna " + oColumnInfo.ToString(),
                                        null, e.ToString());
                            }
                            #endregion Assegnazione dei valori quando non c'è da decodificare
                        }
                        else
                        {
                            #region Decodifica di proprietà importata come entità
                            // This branch has no try. An exception from DecodeEntity or SetValue
                            // leaves the method, and ImportData then skips the whole row.
                            if (EntityHandler.EntityHandlers.ContainsKey(oColumnInfo.EntityKey))
                            {
                                IEntityHandler oDecodeEntityHandler = EntityHandler.EntityHandlers[oColumnInfo.EntityKey];

                                if (oDecodeEntityHandler is IDecodableEntityHandler)
                                {
                                    IDecodableEntityHandler oDecodeEntityHandlerRef = oDecodeEntityHandler as IDecodableEntityHandler;

                                    BusinessEntity oDecodedEntity = null;

                                    /// Decodifica ad id
                                    if (oDataReader[oColumnInfo.InputName] != DBNull.Value)
                                    {
                                        oDecodedEntity = oDecodeEntityHandlerRef.DecodeEntity(new RecordKey(oColumnInfo.DecodeParam, oDataReader[oColumnInfo.InputName]));
                                    }

                                    if (oDecodedEntity is IdBusinessEntity)
                                    {
                                        IdBusinessEntity oDecodedEntityAsIdEntity = oDecodedEntity as IdBusinessEntity;
                                        /// assegnamento id nell'oggetto principale
                                        oProperty.SetValue(oEntity, oDecodedEntityAsIdEntity.EntityId, null);
                                    }
                                    else if (oDecodedEntity == null)
                                    {
                                        string sColumnKeyValue = oDataReader[oColumnInfo.InputName].ToString();

                                        if (string.IsNullOrEmpty(sColumnKeyValue))
                                            sColumnKeyValue = "ND";

                                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                                "DbDataProvider.DataReaderToEntity: Non è stato possibile decodificare l'entità inerente" +
                                                " la colonna [" + oColumnInfo.ToString() + "], non verrà impostato il valore", null,
                                                "La colonna non deve essere stata importata. Chiave di decodifica: " + sColumnKeyValue);
                                    }
                                    else
                                    {
                                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                                "DbDataProvider.DataReaderToEntity: l'entità inerente la colonna [" + oColumnInfo.ToString() + "] " +
                                                "non è una IdBusinessEntity, non verrà impostato il valore", null,
                                                "Se possibile derivare l'entità da IdBusinessEntity");
                                    }
                                }
                                else
                                {
                                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                                "DbDataProvider.DataReaderToEntity: l'entity handler inerente la colonna [" + oColumnInfo.ToString() + "] " +
                                                "non implementa IDecodableDataHandler, non verrà impostato il valore", null,
                                                "Implementare l'interfaccia IDecodableDataHandler nel DataHandler");
                                }
                            }
                            else
                            {
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                    "DbDataProvider.DataReaderToEntity: non è stata trovata l'entità inerente la colonna [" + oColumnInfo.ToString() + "], non verrà impostato il valore", null,
                                    "L'attributo entity della colonna potrebbe essere scritto male",
                                    "Potrebbe non essere stato aggiunto il DataHandler nel file App.Config");
                            }
                            #endregion Decodifica di proprietà importata come entità
                        }
                    }
                    else
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                "DbDataProvider.DataReaderToEntity: non è stata trovata la proprietà della colonna [" + oColumnInfo.ToString() + "], non verrà impostato il valore");
                    }
                }
                else
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning,
                                "DbDataProvider.DataReaderToEntity: La proprietà [" + oColumnInfo.ToString() + "], non deve essere copiata");
                }
            }

            return bReturnValue;
        }

        /// <summary>
        /// Allinea le Id e le chiavi primarie per un aggiornamento
        /// </summary>
        /// <param name="oNewEntity">Entità nuova</param>
        /// <param name="oOldEntity">Entità vecchia</param>
        /// <returns>True se il metodo è andato a buon aine</returns>
        protected virtual bool AlignForUpdate(ref BusinessEntity oOldEntity, ref BusinessEntity oNewEntity)
        {
            /// non dovrebbe servire
            if (oOldEntity == null)
            {
                // When either entity is null, nothing is changed and the result is false.
                return false;
            }

            /// Il punto di inserimento è incompleto
            if (oNewEntity == null)
            {
                return false;
            }

            /// Aggiorno l'identificativo di db, quello che la tabella di output si ritrova
            if (oNewEntity is IdBusinessEntity)
            {
                ((IdBusinessEntity)oNewEntity).EntityId = ((IdBusinessEntity)oOldEntity).EntityId;
                ((IdBusinessEntity)oNewEntity).Timestamp = ((IdBusinessEntity)oOldEntity).Timestamp;
            }
            else
            {
                // Entities that are not IdBusinessEntity take the old Keys. In the branch above,
                // EntityId and Timestamp come from the old entity, which must then also be an
                // IdBusinessEntity or the cast throws.
                oNewEntity.Keys = oOldEntity.Keys;
            }

            return true;
        }
        


        #endregion Methods
        
    }
}
