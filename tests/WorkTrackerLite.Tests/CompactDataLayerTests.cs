using System;
using System.Collections.Generic;
using System.Linq;
using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Logic;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The admin's data jobs (notes/admin.md §1, J2-J13) through part 005's handlers, called as the
    /// programs call them, on a database made from the shipped schema.
    /// </summary>
    public class CompactDataLayerTests : IDisposable
    {
        private static readonly DateTime s_dtMarch = new DateTime(2024, 3, 1);
        private readonly CompactDb m_oDb = new CompactDb();

        public void Dispose() => m_oDb.Dispose();

        private Cliente NewCliente(string sRagioneSociale)
        {
            Cliente oCliente = new Cliente { RagioneSociale = sRagioneSociale, Telefono = "02-1234567" };
            m_oDb.Handler<ClientiHandler>().Create(oCliente);
            return oCliente;
        }

        /// <summary>A developer with one current pay rate, as AddCurrentWindowsUserToWTL makes it.</summary>
        private Sviluppatore NewSviluppatore(string sNome, string sCognome, double dRate)
        {
            Sviluppatore oSviluppatore = new Sviluppatore { Nome = sNome, Cognome = sCognome, UtenteWindows = sNome };
            oSviluppatore.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = dRate, State = EntityState.New });
            m_oDb.Handler<SviluppatoriHandler>().Create(oSviluppatore);
            return oSviluppatore;
        }

        /// <summary>
        /// Job order C1 (client ACME) with project P1 and activity "Analisi" (600 min planned) worked by
        /// Rossi (20/h: 1/3 30 min, 2/3 45 min, 1/4 60 min) and Bianchi (30/h: 1/3 120 min); saved as the
        /// admin saves it (children in the order's collections), time as the manual entry adds it.
        /// </summary>
        private (Commessa Commessa, Sviluppatore Rossi, Sviluppatore Bianchi) NewCommessa()
        {
            Sviluppatore oRossi = NewSviluppatore("Mario", "Rossi", 20), oBianchi = NewSviluppatore("Luca", "Bianchi", 30);
            Attivita oAttivita = new Attivita { Descrizione = "Analisi", MinutiPrevisti = 600, State = EntityState.New };
            AttivitaSviluppatore[] aoAssegnazioni = new[] { oRossi, oBianchi }.Select(o => new AttivitaSviluppatore
            {
                IdSviluppatore = o.IdSviluppatore, IdRetribuzione = o.GetRetribuzioneAttuale().IdRetribuzione, State = EntityState.New
            }).ToArray();
            foreach (AttivitaSviluppatore oAssegnazione in aoAssegnazioni)
            {
                oAttivita.AttivitaSviluppatori.Add(oAssegnazione);
            }
            Progetto oProgetto = new Progetto { CodiceProgetto = "P1", Descrizione = "Primo", State = EntityState.New };
            oProgetto.Attivita.Add(oAttivita);
            Commessa oCommessa = new Commessa
            {
                CodiceCommessa = "C1", Cliente = NewCliente("ACME"), DataInizio = s_dtMarch, DataFine = s_dtMarch.AddMonths(3), ImportoCommessa = 1000
            };
            oCommessa.Progetti.Add(oProgetto);
            m_oDb.Handler<CommesseHandler>().Create(oCommessa);

            TimeRecordsHandler oTimeRecords = m_oDb.Handler<TimeRecordsHandler>();
            foreach ((int iAssegnazione, int iGiorni, int iMinuti) in new[] { (0, 0, 30), (0, 1, 45), (0, 31, 60), (1, 0, 120) })
            {
                oTimeRecords.Create(new TimeRecord
                {
                    IdAttivitaSviluppatori = aoAssegnazioni[iAssegnazione].IdAttivitaSviluppatori, Data = s_dtMarch.AddDays(iGiorni), MinutiImpiegati = iMinuti
                });
            }
            return (oCommessa, oRossi, oBianchi);
        }

        [Fact] // J2
        public void Clienti_CreateReadUpdateDelete()
        {
            ClientiHandler oHandler = m_oDb.Handler<ClientiHandler>();
            int iId = NewCliente("ACME").IdCliente;
            Cliente oCliente = (Cliente)oHandler.Read(iId);
            Assert.Equal("ACME", oCliente.RagioneSociale);

            oCliente.Telefono = "02-7654321";
            oHandler.Update(oCliente);
            Assert.Equal("02-7654321", ((Cliente)oHandler.Read(iId)).Telefono);
            IdBusinessItem oItem = Assert.Single(oHandler.GetBusinessItems());
            Assert.Equal(iId, oItem.ItemId);
            Assert.Equal(new[] { "ACME", "02-7654321" }, oItem.Items);

            oHandler.Delete(oCliente);
            Assert.Null(oHandler.Read(iId));
        }

        [Fact] // J2 rule
        public void ClienteValidator_RefusesDuplicateRagioneSociale()
        {
            NewCliente("ACME");
            ClienteValidator oValidator = new ClienteValidator { EntityHandler = m_oDb.Handler<ClientiHandler>() };
            List<ValidatingResult> aoErrors = new List<ValidatingResult>();

            Assert.True(oValidator.ValidateForInsert(aoErrors, new Cliente { RagioneSociale = "Beta" }));
            Assert.False(oValidator.ValidateForInsert(aoErrors, new Cliente { RagioneSociale = "ACME" }));
            Assert.Equal(ClienteValidator.m_sRagioneSocialeEsistente, Assert.Single(aoErrors).ResultMessage);
        }

        [Fact] // J3
        public void Sviluppatori_SavedWithRetribuzioni()
        {
            Sviluppatore oNew = new Sviluppatore { Nome = "Mario", Cognome = "Rossi", UtenteWindows = "mario", IsWTLAdmin = true };
            oNew.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = 18, IsRetribuzioneAttuale = false, State = EntityState.New });
            oNew.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = 25, State = EntityState.New });
            m_oDb.Handler<SviluppatoriHandler>().Create(oNew);

            Sviluppatore oRead = (Sviluppatore)m_oDb.Handler<SviluppatoriHandler>().Read(oNew.IdSviluppatore);
            Assert.True(oRead.IsWTLAdmin);
            Assert.Equal(new[] { 18.0, 25.0 }, oRead.Retribuzioni.Cast<Retribuzione>().Select(o => o.RetribuzioneOraria).OrderBy(d => d));
            Assert.All(oRead.Retribuzioni.Cast<Retribuzione>(), o => Assert.Equal(oNew.IdSviluppatore, o.IdSviluppatore));
            Assert.Equal(25, oRead.GetRetribuzioneAttuale().RetribuzioneOraria);
        }

        [Fact] // J3 rule: exactly one current rate (errors are reported in the list; the dialog decides on them)
        public void Sviluppatore_Validate_WantsExactlyOneCurrentRate()
        {
            Sviluppatore oSviluppatore = new Sviluppatore();
            List<ValidatingResult> aoResults = new List<ValidatingResult>();
            oSviluppatore.Validate(aoResults);
            Assert.Equal(new[] { ValidatingResultLevel.Error, ValidatingResultLevel.Warning }, aoResults.Select(o => o.ResultLevel).ToArray());

            oSviluppatore.Retribuzioni.Add(new Retribuzione());
            aoResults.Clear();
            oSviluppatore.Validate(aoResults);
            Assert.Empty(aoResults);

            oSviluppatore.Retribuzioni.Add(new Retribuzione());
            oSviluppatore.Validate(aoResults);
            Assert.Equal(ValidatingResultLevel.Error, Assert.Single(aoResults).ResultLevel);
        }

        [Fact] // J5
        public void Commesse_ReadLoadsClienteProgettiAttivita_DeleteRemovesChildren()
        {
            CommesseHandler oHandler = m_oDb.Handler<CommesseHandler>();
            Commessa oCommessa = (Commessa)oHandler.Read(NewCommessa().Commessa.IdCommessa);

            Assert.Equal("ACME", oCommessa.Cliente.RagioneSociale);
            Progetto oProgetto = Assert.Single(oCommessa.Progetti.Cast<Progetto>());
            Attivita oAttivita = Assert.Single(oProgetto.Attivita.Cast<Attivita>());
            Assert.Equal(("P1", "Analisi", 600), (oProgetto.CodiceProgetto, oAttivita.Descrizione, oAttivita.MinutiPrevisti));
            Assert.Equal(new[] { "Bianchi", "Rossi" }, oAttivita.Sviluppatori.Cast<Sviluppatore>().Select(o => o.Cognome));
            Assert.Equal(new[] { "Rossi", "Bianchi" }, oAttivita.AttivitaSviluppatori.Cast<AttivitaSviluppatore>().Select(o => o.CognomeSviluppatore));

            oHandler.Delete(oCommessa);
            Assert.Null(oHandler.Read(oCommessa.IdCommessa));
            Assert.Null(m_oDb.Handler<ProgettiHandler>().Read(oProgetto.IdProgetto));
            Assert.Null(m_oDb.Handler<AttivitaHandler>().Read(oAttivita.IdAttivita));
            Assert.Empty(m_oDb.Handler<AttivitaSviluppatoriHandler>().GetAttivitaByAttivitaSviluppatori(new MiveRo.Framework.Data.RecordKey("IdAttivita", oAttivita.IdAttivita)));
            Assert.NotNull(m_oDb.Handler<ClientiHandler>().Read(oCommessa.IdCliente.Value));
        }

        [Fact] // J10: person, period and job order, as the days report asks
        public void TimeRecords_GetListByFilters()
        {
            var oSeed = NewCommessa();
            List<TimeRecord> aoRecords = m_oDb.Handler<TimeRecordsHandler>().GetListByFilters(
                null, oSeed.Rossi.IdSviluppatore, null, s_dtMarch, new DateTime(2024, 3, 31), null, oSeed.Commessa.IdCommessa);

            Assert.Equal(new[] { 30, 45 }, aoRecords.Select(o => o.MinutiImpiegati));
            Assert.Equal(new[] { s_dtMarch, s_dtMarch.AddDays(1) }, aoRecords.Select(o => o.Data));
            Assert.All(aoRecords, o => Assert.Equal(("Rossi Mario", "Analisi", oSeed.Rossi.IdSviluppatore),
                (o.NomeCognomePersona, o.DescrizioneAttivita, o.IdSviluppatore)));
        }

        [Fact] // J9, J11, J12
        public void AttivitaAnalitiche_SumMinutesPerDeveloper()
        {
            Commessa oCommessa = NewCommessa().Commessa;
            int iIdProgetto = oCommessa.Progetti.Cast<Progetto>().Single().IdProgetto;
            List<AttivitaAnalitica> aoRows = m_oDb.Handler<AttivitaAnaliticaHandler>().GetAttivitaAnaliticheList(oCommessa.IdCommessa, iIdProgetto, null, null);

            Assert.Equal(new[] { ("Rossi", 135, 20.0), ("Bianchi", 120, 30.0) },
                aoRows.OrderByDescending(o => o.MinutiImpiegati).Select(o => (o.Cognome, o.MinutiImpiegati, o.RetribuzioneOraria)));
            Assert.All(aoRows, o => Assert.Equal(("C1", 1000.0, "P1", "Analisi", 600, iIdProgetto),
                (o.CodiceCommessa, o.ImportoCommessa, o.CodiceProgetto, o.DescrizioneAttivita, o.MinutiPrevisti, o.IdProgetto)));
        }

        [Fact] // J13: arguments in the code's order (developer, to, from)
        public void ReportSviluppatore_SumsMinutesInPeriod()
        {
            var oSeed = NewCommessa();
            ReportSviluppatore oRow = Assert.Single(m_oDb.Handler<ReportSviluppatoreHandler>()
                .GetReportSviluppatoriByPeriodoSviluppatore(oSeed.Rossi.IdSviluppatore, new DateTime(2024, 3, 31), s_dtMarch));

            Assert.Equal(("ACME", "C1", "Analisi", 75, 20.0, oSeed.Rossi.IdSviluppatore),
                (oRow.Cliente, oRow.CodiceCommessa, oRow.DescrizioneAttivita, oRow.MinutiImpiegati, oRow.RetribuzioneOraria, oRow.IdSviluppatore));
        }

        [Fact] // Update re-reads the row: a new Timestamp; a stale Timestamp matches no row, so nothing is written
        public void Update_ChangesTimestamp_StaleUpdateWritesNothing()
        {
            TimeRecordsHandler oHandler = m_oDb.Handler<TimeRecordsHandler>();
            TimeRecord oNew = new TimeRecord { IdAttivitaSviluppatori = 1, Data = s_dtMarch, MinutiImpiegati = 30 };
            oHandler.Create(oNew);
            TimeRecord oFirst = (TimeRecord)oHandler.Read(oNew.IdTimeRecord), oStale = (TimeRecord)oHandler.Read(oNew.IdTimeRecord);
            byte[] ayOld = (byte[])oFirst.Timestamp.Clone();

            oFirst.MinutiImpiegati = 90;
            oHandler.Update(oFirst);
            Assert.NotEqual(ayOld, oFirst.Timestamp);

            oStale.MinutiImpiegati = 10;
            oHandler.Update(oStale);
            Assert.Equal(90, ((TimeRecord)oHandler.Read(oNew.IdTimeRecord)).MinutiImpiegati);
            Assert.Equal(90, oStale.MinutiImpiegati);
            Assert.Equal(oFirst.Timestamp, oStale.Timestamp);
        }
    }
}
