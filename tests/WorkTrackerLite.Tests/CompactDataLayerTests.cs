/*
 * Checks two business rules on a fresh compact database: how developer validation counts current
 * pay rates, and how deleting a job order cascades down its tree. xUnit makes a new instance for
 * each test, so each test gets its own database, and Dispose removes it afterwards. The cascade
 * test builds the whole graph in memory, marks new children with EntityState.New, and saves it
 * through the handlers before deleting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Data;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// Rules of the business and data layers that no screen test reaches, through part 005's
    /// handlers on a database made from the shipped schema.
    /// </summary>
    public class CompactDataLayerTests : IDisposable
    {
        private readonly CompactDb m_oDb = new CompactDb();

        public void Dispose() => m_oDb.Dispose();

        [Fact] // rule: a developer needs exactly one current rate; none is an error and a warning, two an error
        public void Sviluppatore_Validate_WantsExactlyOneCurrentRate()
        {
            Sviluppatore oSviluppatore = new Sviluppatore();
            List<ValidatingResult> aoResults = new List<ValidatingResult>();
            // A developer with no rates should give exactly two results, an error and then a
            // warning, in that order.
            oSviluppatore.Validate(aoResults);
            Assert.Equal(new[] { ValidatingResultLevel.Error, ValidatingResultLevel.Warning }, aoResults.Select(o => o.ResultLevel).ToArray());

            // The test expects a default Retribuzione to count as the current rate, so one rate
            // gives no result. The list is cleared first because Validate adds to it.
            oSviluppatore.Retribuzioni.Add(new Retribuzione());
            aoResults.Clear();
            oSviluppatore.Validate(aoResults);
            Assert.Empty(aoResults);

            // No Clear is needed here, since the list is already empty. Two current rates must
            // give a single error and no warning.
            oSviluppatore.Retribuzioni.Add(new Retribuzione());
            oSviluppatore.Validate(aoResults);
            Assert.Equal(ValidatingResultLevel.Error, Assert.Single(aoResults).ResultLevel);
        }

        [Fact] // rule: deleting a job order deletes its projects, their activities and the developers' assignments; the client stays
        public void Commesse_DeleteRemovesProjectsActivitiesAndAssignments()
        {
            Sviluppatore oRossi = new Sviluppatore { Nome = "Mario", Cognome = "Rossi", UtenteWindows = "mario" };
            // State New marks the rate to be inserted with the developer. Create then fills
            // IdSviluppatore, which the assignment below uses.
            oRossi.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = 20, State = EntityState.New });
            m_oDb.Handler<SviluppatoriHandler>().Create(oRossi);
            Attivita oAttivita = new Attivita { Descrizione = "Analisi", State = EntityState.New };
            // The assignment takes the current rate's id, which exists only after the developer's
            // Create.
            oAttivita.AttivitaSviluppatori.Add(new AttivitaSviluppatore
            {
                IdSviluppatore = oRossi.IdSviluppatore, IdRetribuzione = oRossi.GetRetribuzioneAttuale().IdRetribuzione, State = EntityState.New
            });
            Progetto oProgetto = new Progetto { CodiceProgetto = "P1", State = EntityState.New };
            oProgetto.Attivita.Add(oAttivita);
            Cliente oCliente = new Cliente { RagioneSociale = "ACME" };
            // The client is saved on its own first, so the job order refers to an existing row
            // that can be read back after the delete.
            m_oDb.Handler<ClientiHandler>().Create(oCliente);
            Commessa oCommessa = new Commessa { CodiceCommessa = "C1", Cliente = oCliente, DataInizio = DateTime.Today, DataFine = DateTime.Today };
            oCommessa.Progetti.Add(oProgetto);
            CommesseHandler oHandler = m_oDb.Handler<CommesseHandler>();
            oHandler.Create(oCommessa);

            // Delete gets a freshly read job order, not the in-memory graph that was created.
            oHandler.Delete(oHandler.Read(oCommessa.IdCommessa));
            Assert.Null(oHandler.Read(oCommessa.IdCommessa));
            Assert.Null(m_oDb.Handler<ProgettiHandler>().Read(oProgetto.IdProgetto));
            Assert.Null(m_oDb.Handler<AttivitaHandler>().Read(oAttivita.IdAttivita));
            // Assignments are looked up by the activity's key. An empty result means they were
            // removed together with the activity.
            Assert.Empty(m_oDb.Handler<AttivitaSviluppatoriHandler>().GetAttivitaByAttivitaSviluppatori(new RecordKey("IdAttivita", oAttivita.IdAttivita)));
            // The client must survive, because the cascade runs only downwards from the job order.
            Assert.NotNull(m_oDb.Handler<ClientiHandler>().Read(oCliente.IdCliente));
        }
    }
}
