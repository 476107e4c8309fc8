using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using mivero.Logger;
using System.Data.Common;

namespace MiveRo.Framework.Data.Providers
{
  /// <summary>
  /// Classe che contiene le infomazioni di conversione da una riga di tabella del DbReader 
  /// ad una collezione di BusinessEntity
  /// </summary>
  public class DbImportTableInfo
  {
    //Nome della tabella dal da cui leggere le proprietà della collezione
    private string m_sInputTableName = null;

    //campi della tabella originale
    private List<DbImportColumnInfo> m_aoColumnInfos = new List<DbImportColumnInfo>();

    //Campi chiave della tabella originale
    private List<DbImportColumnInfo> m_aoInputColumnKeys = new List<DbImportColumnInfo>();

    //Tipo delle Entity della collezione
    private string m_sOutputEntityType = null;

    /// <summary>
    /// All three flags default to true, so a table mapping inserts, updates and deletes on update
    /// unless the configuration turns them off.
    /// </summary>
    private bool m_bInsert = true;
    private bool m_bUpdate = true;
    private bool m_bDeleteOnUpdate = true;

    /// <summary>
    /// Campi della tabella
    /// </summary>
    public List<DbImportColumnInfo> ColumnInfos
    {
      get { return m_aoColumnInfos; }
    }

    /// <summary>
    /// Campi chiave nel mapping da database alte entity
    /// </summary>
    public List<DbImportColumnInfo> InputColumnKeys
    {
      get { return m_aoInputColumnKeys; }
    }

    /// <summary>
    /// Nome della tabella di input
    /// </summary>
    public string InputTableName
    {
      get { return m_sInputTableName; }
      set { m_sInputTableName = value; }
    }

    /// <summary>
    /// Tipo delle Entity da produrra nella lista di output
    /// </summary>
    public string OutputEntityType
    {
      get { return m_sOutputEntityType; }
      set { m_sOutputEntityType = value; }
    }
    /// <summary>
    /// se true effettua operazioni di insert
    /// </summary>
    public bool Insert
    {
      get { return m_bInsert; }
      set { m_bInsert = value; }
    }
    /// <summary>
    /// se true effettua operazioni di update
    /// </summary>
    public bool Update
    {
      get { return m_bUpdate; }
      set { m_bUpdate = value; }
    }
    /// <summary>
    /// Se true cancella tutti i record gia presenti targettati in un'eventuale modifica  
    /// </summary>
    public bool DeleteOnUpdate
    {
      get { return m_bDeleteOnUpdate; }
      set { m_bDeleteOnUpdate = value; }
    }

    /// <summary>
    /// Genera un array di RecordKey coi valori della tabella corrente nel record letto dal DbReader
    /// Da usare in presenza di chiavi oldKey
    /// </summary>
    /// <param name="oDataReader">Database Reader che sta generando le entity</param>
    /// <returns>ritorna un array di chiavi per individuare le entities relative, correlando ld DbReader con le colonne di InputColumnKeys</returns>    
    public RecordKey[] GetDecodeRecordKeys(DbDataReader oDataReader)
    {
      // A null reader is logged as a warning and returns null rather than an empty array, so
      // callers must handle both results.
      if (oDataReader == null)
      {
        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "DbImportTableInfo.GetDecodeRecordKeys: oDataReader è null", null, "");
        return null;
      }

      // Holds one key per InputColumnKeys entry, in the same order. An entry whose lookup throws
      // is logged and skipped, so the result can be shorter than InputColumnKeys.
      List<RecordKey> aoRecordKeys = new List<RecordKey>();

      foreach (DbImportColumnInfo oInputKey in m_aoInputColumnKeys) 
      {
        try
        {
          object oValue = null;
          // GetOrdinal throws when the column name is not in the reader, and the catch below logs
          // that and skips the key. A DBNull value is logged as an error but still produces a key
          // holding null.
          if (oDataReader.IsDBNull(oDataReader.GetOrdinal(oInputKey.InputName)) == true)
          {
            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Error, "DbImportTableInfo.GetDecodeRecordKeys: la chiave di decodifica colonna " + oInputKey.InputName + " Proprietà " + oInputKey.OutputName + " è null", null, "Non sarà decodificata l'entità");
          }
          else
            oValue = oDataReader[oInputKey.InputName];
        
          // The key is named after the entity property (OutputName), not the reader column, so it
          // can be compared with entity properties.
          RecordKey oRecordKey = new RecordKey(oInputKey.OutputName, oValue);
          aoRecordKeys.Add(oRecordKey);
        }
        catch (Exception oExc)
        {
          string sInputName = oInputKey.InputName;

          // A null or empty name becomes a blank so the bracketed log text still shows the
          // position of the name.
          if (string.IsNullOrEmpty(sInputName) == true)
            sInputName = " ";
                    
          VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, "DbImportTableInfo.GetDecodeRecordKeys: La chiave specificata [" + sInputName + "] non è presente nel Data Reader",
                null, oExc.ToString(), "Probabilmente la chiave è stata scritta male nel file XML, fra le OldKeys, tag InputName.");
        }        
      }
      return aoRecordKeys.ToArray();
    }

    /// <summary>
    /// Override del metodo ToString
    /// </summary>
    /// <returns>Ritorna delle visualizzazione delle info della conversione Tabella -> Entity</returns>
    public override string ToString()
    {
      // Missing names print as ND, e.g. "Table = ND OutputEntity = Customer".
      string sRetString = "Table = ";
      if (string.IsNullOrEmpty(m_sInputTableName) == false)
        sRetString += m_sInputTableName;
      else
        sRetString += "ND";

      sRetString += " OutputEntity = ";
      if (string.IsNullOrEmpty(m_sOutputEntityType) == false)
        sRetString += m_sOutputEntityType;
      else
        sRetString += "ND";

      return sRetString;
    }
  }

  /// <summary>
  /// Definisce le info di mapping tra la una colonna di input da database e una proprietà di una Entity
  /// </summary>
  public class DbImportColumnInfo
  {
    /// <summary>
    /// Maps one reader column (InputName, InputType) to one entity property (OutputName,
    /// OutputType). Both types are kept as strings.
    /// </summary>
    private string m_sInputName;
    private string m_sInputType;
    private string m_sOutputName;
    private string m_sOutputType;
    private string m_sEntityKey;
    private string m_sDecodeParam;
    /// <summary>
    /// Both flags default to true, so a column takes part in insert and update statements unless it
    /// is configured otherwise.
    /// </summary>
    private bool m_bUseForInsert = true;
    private bool m_bUseForUpdate = true;

    /// <summary>
    /// Nome del campo della tabella di input 
    /// </summary>
    public string InputName
    {
      get { return m_sInputName; }
      set { m_sInputName = value; }
    }

    /// <summary>
    /// Type del campo di input
    /// </summary>
    public string InputType
    {
      get { return m_sInputType; }
      set { m_sInputType = value; }
    }

    /// <summary>
    /// Nome della proprietà dell'entity
    /// </summary>
    public string OutputName
    {
      get { return m_sOutputName; }
      set { m_sOutputName = value; }
    }

    /// <summary>
    /// Type della proprietà dell'entity
    /// </summary>
    public string OutputType
    {
      get { return m_sOutputType; }
      set { m_sOutputType = value; }
    }

    /// <summary>
    /// Chiave dell'entity
    /// </summary>
    public string EntityKey
    {
      get { return m_sEntityKey; }
      set { m_sEntityKey = value; }
    }

    /// <summary>
    /// Parametro di decodifica
    /// </summary>
    public string DecodeParam
    {
      get { return m_sDecodeParam; }
      set { m_sDecodeParam = value; }
    }

    /// <summary>
    /// Se true usa la chiave per le statement di insert
    /// </summary>
    public bool UseForInsert
    {
      get { return m_bUseForInsert; }
      set { m_bUseForInsert = value; }
    }
    /// <summary>
    /// Se true usa la chiave per le statement di update
    /// </summary>
    public bool UseForUpdate
    {
      get { return m_bUseForUpdate; }
      set { m_bUseForUpdate = value; }
    }
    #region ToString

    /// <summary>
    /// Override del metodo ToString
    /// </summary>
    /// <returns>Visualizza il dettaglio di questo oggetto</returns>
    public override string ToString()
    {
      string sRetString = "Colonna Input = ";
      if (string.IsNullOrEmpty(m_sInputName) == false)
        sRetString += m_sInputName;
      else
        sRetString += "ND";

      sRetString += " tipo: ";
      if (string.IsNullOrEmpty(m_sInputType) == false)
        sRetString += m_sInputType;
      else
        sRetString += "ND";

      sRetString += " Proprietà Output = ";
      if (string.IsNullOrEmpty(m_sOutputName) == false)
        sRetString += m_sOutputName;
      else
        sRetString += "ND";

      sRetString += " tipo: ";
      if (string.IsNullOrEmpty(m_sOutputType) == false)
        sRetString += m_sOutputType;
      else
        sRetString += "ND";

      // EntityKey is appended only when it is set, while the other fields print ND when empty.
      if (string.IsNullOrEmpty(m_sEntityKey) == false)
      {
        sRetString += " entity = ";
        sRetString += m_sEntityKey;
      }

      return sRetString;
    }
    #endregion //ToString
  }
}
