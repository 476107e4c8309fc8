using System;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The tray client's start (issue 8) through its own main form: the steps of its Load that need
    /// the database, in Load's order, on a fresh database holding the Windows user, one pay rate and
    /// two open activities and one closed one assigned to that user. No message box opens on this path.
    /// (IsAutoStartActive, the Run-key step, names the entry assembly, which the test host lacks.)
    /// </summary>
    [Collection(AdminScreensTests.Registry)]
    public class ClientStartTests
    {
        [Fact] // issue 8: the start finds the database, logs the Windows user in and lists that user's open activities only
        public void Start_ListsTheUsersOpenActivities()
        {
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

                // The client's settings class is internal; its ConnectionString is set in memory only.
                ApplicationSettingsBase oSettings = (ApplicationSettingsBase)typeof(WorkTrackerLiteClient.FormWorkTrackerLiteClient).Assembly
                    .GetType("WorkTrackerLiteClient.Properties.Settings").GetProperty("Default").GetValue(null);
                object oSaved = oSettings["ConnectionString"];
                oSettings["ConnectionString"] = oDb.ConnectionString;
                try
                {
                    using (WorkTrackerLiteClient.FormWorkTrackerLiteClient oClient = new WorkTrackerLiteClient.FormWorkTrackerLiteClient())
                    {
                        Assert.True((bool)Gui.Call(oClient, "InitializeHandlers"));
                        Assert.True((bool)Gui.Call(oClient, "ApplicationLogin"));
                        Assert.True((bool)Gui.Call(oClient, "ReadAttivitaList"));
                        Assert.Equal(new[] { "P1 - Analisi", "P1 - Sviluppo" },
                            Gui.Get<ComboBox>(oClient, "m_cmbAttivita").Items.Cast<object>().Select(o => o.ToString()).ToArray());
                    }
                }
                finally
                {
                    oSettings["ConnectionString"] = oSaved;
                }
            }
        }
    }
}
