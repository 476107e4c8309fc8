/*
 * Lists SQL Server instances found in the local registry or on the network, and can download and
 * run a setup program to install a new local instance. Both enumerators fill a list of
 * SQLServerDatabase objects. If an exception occurs, they log it and return the entries gathered
 * so far instead of throwing. InstallServer reads the two settable fields for the download address
 * and the temp file name, so set them before calling it. Servers that are not SQLServerDatabase
 * are passed on to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;

using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net;
using mivero.Logger;
using MiveRo.Framework.Data.Metadata;
using MiveRo.Framework.Data.Utility;

namespace MiveRo.Framework.Data.Handlers
{
   /// <summary>
   /// Gestisce le connessioni e le query su un database SQLServer
   /// </summary>
   public class SQLServerDatabaseHandler : ServerDatabaseHandler
   {

      string m_sDownloadWebAddress = @"https://www.downloads.example/deploy/SQLEXPR32_ITA.EXE";
      string m_sLocalFileName = "SQLEXPR32_ITA.EXE";

      #region Constructors (1) 

      public SQLServerDatabaseHandler()
         : base()
      {
         // Fills the base class's command and connection fields with SQL Server client objects and
         // stores the marker string used as the script splitter tag.
         m_oDbCommand = new SqlCommand();
         m_oDbConnection = new SqlConnection();
         m_sScriptSplitterTag = @"<-GO->";
      }

      #endregion Constructors

      #region Properties (2)

      /// <summary>
      /// Source URL that InstallServer downloads the setup program from. A new value takes effect
      /// on the next install.
      /// </summary>
      public string DownloadWebAddress
      {
         get { return m_sDownloadWebAddress; }
         set { m_sDownloadWebAddress = value; }
      }
      /// <summary>
      /// File name only, not a path. InstallServer combines it with the user's temp folder.
      /// </summary>
      public string LocalFileName
      {
         get { return m_sLocalFileName; }
         set { m_sLocalFileName = value; }
      }

      #endregion Properties 	
      

      #region Methods (4)

      // Public methods (4) 

      /// <summary>
      /// Elenca tutti i server locali
      /// </summary>
      public override List<DatabaseServer> EnumLocalServers()
      {
         List<DatabaseServer> loResult = new List<DatabaseServer>();
         try
         {
            RegistryKey loSQLInstanceInfo;
            RegistryKey loSQLInstanceSetupInfo;
            // Opens the key read-only under HKEY_LOCAL_MACHINE. If the key is missing or has no
            // subkeys, an empty list is returned.
            using (RegistryKey loSQLInstances = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server\", false))
            {
               if (loSQLInstances == null)
               {
                  return loResult;
               }

               string[] SQLInstances = loSQLInstances.GetSubKeyNames();
               if (SQLInstances.Length == 0)
               {
                  return loResult;
               }

               SQLServerDatabase loSQLInstance;
               for (int i = 0; i < SQLInstances.Length; i++)
               {
                  // Only subkeys with the "MSSQL." prefix are treated as instances. Any other
                  // subkey under the same key is skipped.
                  if (SQLInstances[i].StartsWith("MSSQL."))
                  {
                     loSQLInstance = new SQLServerDatabase();
                     using (loSQLInstanceInfo = loSQLInstances.OpenSubKey(SQLInstances[i].ToString(), false))
                     {
                        if (loSQLInstanceInfo != null)
                        {
                           // The instance name comes from the subkey's default value. If that
                           // value is absent, the name stays null and the entry is dropped below.
                           loSQLInstance.InstanceName = (string)loSQLInstanceInfo.GetValue("");
                           // A named instance becomes machine\instance, for example
                           // "PC1\SQLEXPRESS". The default instance "MSSQLSERVER" is reached by
                           // the machine name alone. Both forms are appended after whatever
                           // ServerName the new object already holds.
                           if (loSQLInstance.InstanceName != "MSSQLSERVER")
                           {
                              loSQLInstance.ServerName = loSQLInstance.ServerName +
                                 Environment.MachineName + @"\" + @loSQLInstance.InstanceName;
                           }
                           else
                           {
                              loSQLInstance.ServerName += Environment.MachineName;
                           }
                        }
                     }
                     // Edition and Version are read from the instance's Setup subkey. If that
                     // subkey is missing, the instance is still listed, just without these two
                     // values.
                     using (loSQLInstanceSetupInfo = loSQLInstances.OpenSubKey(SQLInstances[i].ToString() + @"\Setup\", false))
                     {
                        if (loSQLInstanceSetupInfo != null)
                        {
                           loSQLInstance.Edition = (string)loSQLInstanceSetupInfo.GetValue("Edition");
                           loSQLInstance.Version = (string)loSQLInstanceSetupInfo.GetValue("Version");
                        }
                     }
                     // aggiunge solo le istanze dove ha trovato certe key di registro
                     if (!string.IsNullOrEmpty(loSQLInstance.InstanceName))
                     {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                            ApplicationLayers.DataLayer,
                            SeverityLevels.Info,
                          "EnumLocalServers: Trovata una istanza di SQL Server " + loSQLInstance.InstanceName, null);
                        loResult.Add(loSQLInstance);
                     }
                  }
               }
            }
         }
         catch (Exception loException)
         {
            // A registry or logging failure ends the scan. Instances already added are still
            // returned.
            VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                ApplicationLayers.DataLayer,
                SeverityLevels.Exception,
              "EnumLocalServers: eccezione nel tentivo di trovare le istanze di SQL Server", null, new string[] { loException.ToString() });
         }
         return loResult;
      }
      /// <summary>
      /// Elenca tutti i server disponibili sulla rete
      /// </summary>
      public override List<DatabaseServer> EnumNetworkServers()
      {
         List<DatabaseServer> loResult = new List<DatabaseServer>();
         try
         {
            SQLInfoEnumerator loEnum = new SQLInfoEnumerator();

            // A null result is treated the same as an empty one: no servers are added.
            string[] lasNetworkServer = loEnum.EnumerateSQLServers();

            if (lasNetworkServer != null)
            {
               for (int i = 0; i < lasNetworkServer.Length; i++)
               {
                  string lsServer = lasNetworkServer[i];
                  SQLServerDatabase loSQLServer = new SQLServerDatabase();
                  loSQLServer.ServerName = lsServer;
                  // Each name from the enumerator is used both as server name and as instance
                  // name, because no other information is available here.
                  loSQLServer.InstanceName = lsServer;
                  loResult.Add(loSQLServer);
               }
            }
         }
         catch (Exception loException)
         {

            VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                ApplicationLayers.DataLayer,
                SeverityLevels.Exception,
              "EnumNetworkServers: eccezione", null, new string[] { loException.ToString() });
         }
         return loResult;
      }
      /// <summary>
      /// Installa il server
      /// </summary>
      public override string InstallServer(DatabaseServer oServer)
      {
         string lsConnectionString;
         // Only SQLServerDatabase objects are installed by this class. All other types fall
         // through to the base implementation.
         if (oServer is SQLServerDatabase)
         {
            try
            {
               SQLServerDatabase loServer = (SQLServerDatabase)oServer;
               // The flag is set on the caller's object before anything is downloaded, so it stays
               // changed even if the install fails.
               loServer.UseSQLSecurityMode = true;
               Process loInstallerProcess = new Process();
               WebClient Client = new WebClient();
               // Copy the contents of a file on the server to a local file.
               // This function blocks until the whole file is copied.


               string sFileUrl = m_sDownloadWebAddress;
               string sFileName = System.IO.Path.GetTempPath();
               // Builds the target path from the temp folder, a backslash and the configured file
               // name. Any existing file at that path is overwritten by the download.
               sFileName = sFileName + "\\" + m_sLocalFileName;
               Client.DownloadFile(sFileUrl, sFileName);

               // Launch the downloaded installer with a uiMode parameter
               // to indicate how to install the software.


               loInstallerProcess.StartInfo.FileName = sFileName;
               // The "/qb" switch is followed by the options that the server object builds for
               // itself.
               loInstallerProcess.StartInfo.Arguments = "/qb " + loServer.BuildCommandLine();
               loInstallerProcess.StartInfo.UseShellExecute = false;
               loInstallerProcess.Start();
               // Blocks until setup finishes. The exit code is not checked, so the connection
               // string below is built whatever the outcome.
               loInstallerProcess.WaitForExit();

               // The server name is forced to this machine's SQLExpress named instance before the
               // connection string is built. Any name the caller set is replaced.
               oServer.ServerName = Environment.MachineName + @"\SQLExpress";
               oServer.BuildConnectionString();
               lsConnectionString = oServer.ConnectionString;
            }
            catch (Exception loException)
            {
               VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                   ApplicationLayers.DataLayer,
                   SeverityLevels.Exception, "Eccezione nel tentativo di scaricare e installare sql server", null, new string[] { loException.ToString() });
               // Any failure in downloading, launching or building the connection string returns
               // an empty string instead of throwing.
               lsConnectionString = "";
            }
         }
         else
         {
            return base.InstallServer(oServer);
         }
         return lsConnectionString;
      }

      #endregion Methods

   }
}
