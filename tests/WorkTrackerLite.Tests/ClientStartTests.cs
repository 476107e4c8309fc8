using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The tray client's start, as the README starts it: its build output with the shipped config
    /// in a WtlClient folder, beside a WtlAdmin folder whose database holds the Windows user, one pay
    /// rate and two open activities and one closed one assigned to that user. The client finds the
    /// database by itself, logs the user in and writes the user's open activities to its cache.
    /// </summary>
    public class ClientStartTests
    {
        [Fact] // the start finds the admin's database from the shipped config, logs the Windows user in and lists that user's open activities only
        public void Start_ListsTheUsersOpenActivities()
        {
            string sRoot = Path.Combine(Path.GetTempPath(), "wtl-" + Guid.NewGuid().ToString("N"));
            string sClient = Path.Combine(sRoot, "WtlClient"), sCache = Path.Combine(sClient, "wtlclient.cache");
            using (CompactDb oDb = new CompactDb())
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = oDb.ConnectionString })
            {
                oConnection.Open();
                new SqlCeCommand { Connection = oConnection, CommandText =
                    "INSERT INTO Sviluppatori (Nome, Cognome, UtenteWindows, IsWTLAdmin) VALUES ('Mario', 'Rossi', '" + WindowsIdentity.GetCurrent().Name + "', 1);" +
                    "INSERT INTO Retribuzioni (RetribuzioneOraria, IdSviluppatore, IsRetribuzioneAttuale) VALUES (20, 1, 1);" +
                    "INSERT INTO Commesse (IdCliente, CodiceCommessa) VALUES (NULL, 'C1');" +
                    "INSERT INTO Progetti (IdCommessa, CodiceProgetto, Descrizione) VALUES (1, 'P1', 'Progetto');" +
                    "INSERT INTO Attivita (Descrizione, IdProgetto, IsChiusa) VALUES ('Analisi', 1, 0), ('Sviluppo', 1, 0), ('Chiusa', 1, 1);" +
                    "INSERT INTO AttivitaSviluppatori (IdSviluppatore, IdAttivita, IdRetribuzione) VALUES (1, 1, 1), (1, 2, 1), (1, 3, 1);" }.ExecuteNonQuery();
                oConnection.Close();

                Directory.CreateDirectory(Path.Combine(sRoot, "WtlAdmin", "CompactDb"));
                File.Copy(oDb.FilePath, Path.Combine(sRoot, "WtlAdmin", "CompactDb", "wtlcompact.sdf"));
            }
            string sBuild = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../build/WtlClient"));
            foreach (string sFile in Directory.GetFiles(sBuild, "*", SearchOption.AllDirectories))
            {
                string sCopy = Path.Combine(sClient, sFile.Substring(sBuild.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(sCopy));
                File.Copy(sFile, sCopy);
            }
            File.Delete(sCache);

            ProcessStartInfo oStart = new ProcessStartInfo("mono", "WorkTrackerLiteClient.exe") { WorkingDirectory = sClient, UseShellExecute = false };
            oStart.EnvironmentVariables["HOME"] = Path.Combine(sRoot, "home");
            oStart.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process oClient = Process.Start(oStart))
            {
                try
                {
                    XDocument oCache = null;
                    for (DateTime dtEnd = DateTime.Now.AddSeconds(60); oCache == null && DateTime.Now < dtEnd && !oClient.HasExited; Thread.Sleep(200))
                    {
                        try { oCache = XDocument.Load(sCache); } catch (IOException) { } catch (XmlException) { }
                    }
                    Assert.NotNull(oCache);
                    Assert.Equal(WindowsIdentity.GetCurrent().Name, oCache.Root.Element("Sviluppatore").Element("UtenteWindows").Value);
                    Assert.Equal(new[] { "Analisi", "Sviluppo" }, oCache.Root.Element("ElencoAttivita").Elements("Attivita").Select(o => o.Element("Descrizione").Value).ToArray());
                }
                finally
                {
                    if (!oClient.HasExited) oClient.Kill();
                    oClient.WaitForExit();
                    Directory.Delete(sRoot, true);
                }
            }
        }
    }
}
