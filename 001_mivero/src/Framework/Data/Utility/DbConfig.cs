using System;
using mivero.Logger;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Utility;
using System.Xml.Serialization;
using System.IO;

namespace MiveRo.Framework.Data.Utility
{
  /// <summary>
  /// Classe di configurazione del database
  /// </summary>
  public class DbConfig
  {
    private string m_sBackupDirectory;
    private string m_sDatabaseName;

    /// <summary>
    /// Scripts starts as an empty dictionary, but the setter accepts any value, including null.
    /// </summary>
    private SerializableDictionary<string, DbScript> m_oScripts = new SerializableDictionary<string, DbScript>();

    /// <summary>
    /// Directory dei backup 
    /// </summary>
    public string BackupDirectory
    {
      get { return m_sBackupDirectory; }
      set { m_sBackupDirectory = value; }
    }

    /// <summary>
    /// Nome del database 
    /// </summary>
    public string DatabaseName
    {
      get { return m_sDatabaseName; }
      set { m_sDatabaseName = value; }
    }

    /// <summary>
    /// Lista di scripts 
    /// </summary>
    public SerializableDictionary<string, DbScript> Scripts
    {
      get { return m_oScripts; }
      set { m_oScripts = value; }
    }

    /// <summary>
    /// Legge la configurazione dal file assegnato
    /// </summary>
    /// <param name="sFilePath">Percorso del file da leggere</param>
    /// <returns>La configurazione deserializzata</returns>
    public static DbConfig Read(string sFilePath)
    {
      DbConfig oResult = null;

      // Any failure, such as a missing file or malformed XML, is logged and the method returns
      // null instead of throwing. FromTypes returns one serializer per type given, so [0] is the
      // one for DbConfig.
      try
      {
        // Create the serializer used by the Deserialize function
        XmlSerializer serializer = XmlSerializer.FromTypes(new Type[] { typeof(DbConfig) })[0];
        // Read the XML document.
        using (StreamReader fs = new StreamReader(sFilePath))
        {
          oResult = (DbConfig)serializer.Deserialize(fs);
        }
      }
      catch (Exception exc)
      {
        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, "Eccezione nella lettura del DbConfig: " + exc.ToString(), null);
      }

      return oResult;
    }
  }
}
