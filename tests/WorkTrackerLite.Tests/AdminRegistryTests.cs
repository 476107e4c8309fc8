using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using mivero.Logger;
using mivero.windows.forms.CommonForms;
using mivero.windows.forms.Forms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Windows.Properties;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The admin's start and registry jobs through the program's own main form,
    /// FormsMap commands, list forms, dialogs, handlers and validators. Modal windows are answered
    /// as a user would. The refusal texts are those the start sets (InitializeApplication), here
    /// left at their defaults.
    /// </summary>
    [Collection(AdminScreensTests.Registry)]
    public class AdminRegistryTests : IDisposable
    {
        private readonly AdminProgram m_oAdmin = new AdminProgram();
        private readonly List<string> m_asRefused = new List<string>();

        public void Dispose() => m_oAdmin.Dispose();

        /// <summary>
        /// A validation dialog's messages are recorded and it is cancelled (back to the data); a
        /// message box's text is recorded and it is answered yes (delete, leave changed data).
        /// </summary>
        private void Refusal(Form oBox)
        {
            m_asRefused.AddRange(Gui.Texts(oBox));
            oBox.DialogResult = oBox is FormValidation ? DialogResult.Cancel : DialogResult.Yes;
        }

        private static void Ok(Form oDialog, params (string, object)[] aoValues)
        {
            Gui.Fill(oDialog, aoValues);
            Gui.Press(oDialog, "m_btnOk");
        }

        private T Handler<T>(string sEntity) => m_oAdmin.Handler<T>(sEntity);

        private Sviluppatore NewSviluppatore(string sCognome)
        {
            Sviluppatore oSviluppatore = new Sviluppatore { Nome = "Mario", Cognome = sCognome, UtenteWindows = sCognome };
            oSviluppatore.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = 10, IsRetribuzioneAttuale = false, State = EntityState.New });
            oSviluppatore.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = 30, State = EntityState.New });
            Handler<SviluppatoriHandler>("Sviluppatore").Create(oSviluppatore);
            return oSviluppatore;
        }

        [Fact] // a first run adds the Windows user as WTL admin, with one current pay rate
        public void Start_FirstRun_AddsTheWindowsUserAsAdmin()
        {
            List<string> asBoxes = new List<string>();
            Gui.Answer(() => Gui.Call(m_oAdmin.Main, "AddCurrentWindowsUserToWTL"), (f, n) => { asBoxes.Add(f.Text); f.DialogResult = DialogResult.OK; });
            Assert.Equal(new[] { "Utente aggiunto" }, asBoxes);

            SviluppatoriHandler oHandler = Handler<SviluppatoriHandler>("Sviluppatore");
            Sviluppatore oUser = Assert.Single(oHandler.GetByUtenteWindows(WindowsIdentity.GetCurrent().Name)); // the next start's lookup
            Assert.True(oUser.IsWTLAdmin);
            Retribuzione oRate = Assert.Single(((Sviluppatore)oHandler.Read(oUser.IdSviluppatore)).Retribuzioni.Cast<Retribuzione>());
            Assert.Equal((true, 20.0), (oRate.IsRetribuzioneAttuale, oRate.RetribuzioneOraria));
        }

        [Fact] // clients: new, edit, delete through the list and its dialog; a bad phone (Cliente.Validate) and a taken name (ClienteValidator) are refused
        public void Clienti_ListAndDialog()
        {
            FormClientiList oList = m_oAdmin.Open<FormClientiList>("ClientiList");
            ListView oItems = Gui.Get<ListView>(oList, "m_lvItems");
            void Run(string sAction, string sPhone) => Gui.Answer(() => Gui.Call(oList, sAction), (f, n) =>
            {
                if (f is FormClienteDetails) { if (n == 0) Ok(f, ("m_txtRagioneSociale", "ACME"), ("m_txtNumeroTelefonico", sPhone)); else Gui.Press(f, "m_btnCancel"); }
                else Refusal(f);
            });

            Run("New", "02-1234567");
            Run("New", "abc");
            Run("New", "021111111");
            Assert.Equal(new[] { Cliente.s_sErroreFormatoTelefono, Resources.FormEntityDialog_Msg_Text_CancelConfirm, ClienteValidator.m_sRagioneSocialeEsistente }, m_asRefused);
            oItems.Items[0].Selected = true;
            Run("Edit", "02/7654321");
            Assert.Equal("02/7654321", oItems.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            oItems.Items[0].Selected = true;
            Run("Delete", null);
            Assert.Empty(oItems.Items);
        }

        [Fact] // developers: the dialog keeps the group and the pay-rate list; two current rates are refused (Sviluppatore.Validate)
        public void Sviluppatori_DialogWithRatesAndGroup()
        {
            Handler<GruppiHandler>("Gruppo").Create(new Gruppo { Descrizione = "Analisi" });
            FormSviluppatoriList oList = m_oAdmin.Open<FormSviluppatoriList>("SviluppatoriList");
            Gui.Answer(() => Gui.Call(oList, "New"), (f, n) =>
            {
                if (!(f is FormSviluppatoreDetails)) { Refusal(f); return; }
                Control oRates = Gui.Get<Control>(f, "m_oCtrlRetribuzioniList"), oRate = Gui.Get<Control>(f, "m_oCtrlRetribuzioniControl");
                if (n == 0)
                {
                    Gui.Fill(f, ("m_txtNomeSviluppatore", "Mario"), ("m_txtCognomeSviluppatore", "Rossi"), ("m_txtUtenteWindows", "mario"), ("m_cbGruppo", "Analisi"));
                    foreach (int iRate in new[] { 25, 30 }) // both current, as a new rate starts
                    {
                        Gui.Click(oRates, "m_btnAddEntity");
                        Gui.Fill(oRate, ("m_nupRetribuzioneOraria", iRate));
                        Gui.Click(oRates, "m_btnSaveEntity");
                    }
                }
                else // refused: the second is made past
                {
                    Gui.Get<ListView>(oRates, "m_lvEntitiesList").Items[1].Selected = true;
                    Gui.Fill(oRate, ("m_ckbIsCurrentRetribuzione", false));
                    Gui.Click(oRates, "m_btnSaveEntity");
                    Gui.Get<ListView>(oRates, "m_lvEntitiesList").Items[0].Selected = true; // Delete while a new rate is drafted drops only the draft
                    Gui.Click(oRates, "m_btnAddEntity");
                    Gui.Click(oRates, "m_btnDeleteEntity");
                }
                Gui.Press(f, "m_btnOk");
            });

            Assert.Equal(new[] { Sviluppatore.s_sErroreRetribuzioneAttuale }, m_asRefused);
            Sviluppatore oRossi = (Sviluppatore)Handler<SviluppatoriHandler>("Sviluppatore").Read(new RecordKey("IdSviluppatore", 1));
            Assert.Equal(("Rossi", 1), (oRossi.Cognome, oRossi.IdGruppo));
            Assert.Equal(new[] { (25.0, true), (30.0, false) }, oRossi.Retribuzioni.Cast<Retribuzione>().Select(o => (o.RetribuzioneOraria, o.IsRetribuzioneAttuale)).OrderBy(o => o));
        }

        [Fact] // groups: new, edit, delete through the list and its dialog
        public void Gruppi_ListAndDialog()
        {
            FormGruppoList oList = m_oAdmin.Open<FormGruppoList>("GruppiList");
            ListView oItems = Gui.Get<ListView>(oList, "m_lvItems");
            void Run(string sAction, string sDescrizione) => Gui.Answer(() => Gui.Call(oList, sAction), (f, n) =>
            {
                if (f is FormGruppoDetails) Ok(f, ("m_txtDescrizione", sDescrizione));
                else Refusal(f);
            });

            Run("New", "Sviluppo");
            oItems.Items[0].Selected = true;
            Run("Edit", "Analisi");
            Assert.Equal("Analisi", oItems.Items.Cast<ListViewItem>().Single().Text);
            oItems.Items[0].Selected = true;
            Run("Delete", null);
            Assert.Empty(Handler<GruppiHandler>("Gruppo").GetBusinessItems());
        }

        [Fact] // job orders: client combo and a project through the project dialog; start after end is refused (Commessa.Validate); the free edition lists one and disables New
        public void Commesse_DialogWithClientAndProject()
        {
            Handler<ClientiHandler>("Cliente").Create(new Cliente { RagioneSociale = "ACME" });
            FormCommesseList oList = m_oAdmin.Open<FormCommesseList>("CommesseList");
            Gui.Answer(() => Gui.Call(oList, "New"), (f, n) =>
            {
                if (f is FormProgettiDetails) Ok(f, ("m_txtCodiceProgetto", "P1"), ("m_rtbDescrizione", "Primo"));
                else if (!(f is FormCommesseDetails)) Refusal(f);
                else if (n == 0)
                {
                    Gui.Fill(f, ("m_txtCodiceCommessa", "C1"), ("m_dtpDataInizio", new DateTime(2024, 3, 2)), ("m_dtpDataFine", new DateTime(2024, 3, 1)),
                        ("m_nupImportoCommessa", 50000), ("m_nupCostiFissi", 1200), ("m_nupSpese", 350));
                    Gui.Fill(Gui.Get<Control>(f, "m_ctrlClienteListControl"), ("m_cbEntities", "ACME"));
                    Gui.Press(Gui.Get<Control>(f, "m_ctrlProgettiList"), "m_btnAddEntity");
                }
                else Ok(f, ("m_dtpDataFine", new DateTime(2024, n == 1 ? 3 : 6, 1))); // first still before the start
            });

            Assert.Equal(new[] { Commessa.s_sDataCommessaErrorMessage }, m_asRefused);
            Commessa oCommessa = (Commessa)Handler<CommesseHandler>("Commessa").Read(new RecordKey("IdCommessa", 1));
            Assert.Equal(("C1", "ACME", "P1"), (oCommessa.CodiceCommessa, oCommessa.Cliente.RagioneSociale, oCommessa.Progetti.Cast<Progetto>().Single().CodiceProgetto));
            Gui.Get<ListView>(oList, "m_lvItems").Items[0].Selected = true;
            Gui.Answer(() => Gui.Call(oList, "Edit"), (f, n) => Ok(f, ("m_nupImportoCommessa", 55000))); // the amounts not retyped are kept
            oCommessa = (Commessa)Handler<CommesseHandler>("Commessa").Read(new RecordKey("IdCommessa", 1));
            Assert.Equal((55000f, 1200f, 350f), (oCommessa.ImportoCommessa, oCommessa.CostiFissi, oCommessa.Spese));

            Handler<CommesseHandler>("Commessa").Create(new Commessa { CodiceCommessa = "C2", DataInizio = DateTime.Today, DataFine = DateTime.Today });
            Gui.Call(oList, "PopulateItems");
            Assert.Equal((1, false), (Gui.Get<ListView>(oList, "m_lvItems").Items.Count, Gui.Get<Button>(oList, "m_btnNewItem").Enabled));
        }

        [Fact] // projects, free edition: the list keeps one project and disables New; the dialog shows its job order, keeps two activities and disables adding
        public void Progetti_FreeEditionLimits()
        {
            Commessa oCommessa = new Commessa { CodiceCommessa = "C1", DataInizio = DateTime.Today, DataFine = DateTime.Today };
            foreach (string sCodice in new[] { "P1", "P2" })
            {
                Progetto oProgetto = new Progetto { CodiceProgetto = sCodice, State = EntityState.New };
                foreach (string sAttivita in new[] { "A", "B", "C" }) oProgetto.Attivita.Add(new Attivita { Descrizione = sAttivita, State = EntityState.New });
                oCommessa.Progetti.Add(oProgetto);
            }
            Handler<CommesseHandler>("Commessa").Create(oCommessa);

            FormProgettiList oList = m_oAdmin.Open<FormProgettiList>("ProgettiList");
            ListView oItems = Gui.Get<ListView>(oList, "m_lvItems");
            Assert.Equal((1, false), (oItems.Items.Count, Gui.Get<Button>(oList, "m_btnNewItem").Enabled));
            oItems.Items[0].Selected = true;
            (int, int, bool) oDialog = default;
            Gui.Answer(() => Gui.Call(oList, "Edit"), (f, n) =>
            {
                Control oActivities = Gui.Get<Control>(f, "m_ctrlAttivitaList");
                oDialog = (Gui.Get<ComboBox>(f, "m_cmbCommessa").SelectedIndex, Gui.Get<ListView>(oActivities, "m_lvEntitiesList").Items.Count, Gui.Get<Button>(oActivities, "m_btnAddEntity").Enabled);
                Gui.Press(f, "m_btnCancel");
            });
            Assert.Equal((0, 2, false), oDialog);
        }

        [Fact] // activities: planned time "1d 2h 30m" (8-h days), a bad format refused, closed flag, fixed planned cost, developers from the checklist at their current rate
        public void Attivita_Dialog()
        {
            NewSviluppatore("Bianchi");
            Sviluppatore oRossi = NewSviluppatore("Rossi");
            Attivita oAttivita = new Attivita { State = EntityState.New };
            m_oAdmin.Dialog("AttivitaDetails", oAttivita, (f, n) =>
            {
                if (!(f is FormAttivitaDetails)) { Refusal(f); return; }
                Control oControl = Gui.Get<Control>(f, "m_ctrlAttivitaControl");
                Gui.Fill(oControl, ("m_rtbDescrizione", "Analisi"), ("m_txtMinutiPrevisti", n == 0 ? "1x 2h" : "1d 2h 30m"), ("m_cbIsChiusa", true), ("m_rbHasCostoStimato", true), ("m_nupCostoStimato", 500));
                Gui.Get<ListView>(Gui.Get<Control>(oControl, "m_ctrlSviluppatoriCheckList"), "m_lvListItems").Items.Cast<ListViewItem>().Single(o => o.Text.StartsWith("Rossi")).Checked = true;
                Gui.Press(f, "m_btnOk");
            });

            Assert.Equal("Il formato della data/ora non è corretto.", m_asRefused.First());
            Assert.Equal((630, true, true, 500.0), (oAttivita.MinutiPrevisti, oAttivita.IsChiusa, oAttivita.HasCostoPrevisto, oAttivita.CostoPrevisto));
            AttivitaSviluppatore oAssegnazione = oAttivita.AttivitaSviluppatori.Cast<AttivitaSviluppatore>().Single();
            Assert.Equal((oRossi.IdSviluppatore, oRossi.GetRetribuzioneAttuale().IdRetribuzione), (oAssegnazione.IdSviluppatore, oAssegnazione.IdRetribuzione));
        }

        [Fact] // an activity's developer through the AttivitaSviluppatoriControl dialog: the developer, then his current rate among his rates
        public void AttivitaSviluppatoriControl_Dialog()
        {
            Sviluppatore oRossi = NewSviluppatore("Rossi");
            AttivitaSviluppatore oAssegnazione = new AttivitaSviluppatore { State = EntityState.New };
            m_oAdmin.Dialog("AttivitaSviluppatoriControl", oAssegnazione, (f, n) =>
            {
                Gui.Fill(Gui.Get<Control>(f, "m_ctrlAttivitaSviluppatoreControl"), ("m_cmbSviluppatore", oRossi.ToString()));
                Gui.Press(f, "m_btnOk");
            });

            Assert.Equal((oRossi.IdSviluppatore, oRossi.GetRetribuzioneAttuale().IdRetribuzione, "Rossi"), (oAssegnazione.IdSviluppatore, oAssegnazione.IdRetribuzione, oAssegnazione.CognomeSviluppatore));
        }

        [Fact] // super-user login, when the Windows user is no WTL admin: user "Admin" and the stored password (Settings.AdminPwd, encrypted)
        public void SuperUserLogin_AdminAndStoredPassword()
        {
            Type tSettings = typeof(FormWorkTrackerLite).Assembly.GetType("WorkTrackerLite.Properties.Settings");
            tSettings.GetProperty("AdminPwd").SetValue(tSettings.GetProperty("Default").GetValue(null), Encryptor.Encrypt("segreta", Gui.Get<string>(m_oAdmin.Main, "s_sEncrytporKey")));
            bool bLoggedIn = false;
            Gui.Answer(() => bLoggedIn = (bool)Gui.Call(m_oAdmin.Main, "SuperUserLogin"), (f, n) =>
            {
                if (f is FormLogin) Ok(f, ("m_txtUser", n == 0 ? "admin" : "Admin"), ("m_txtPassword", "segreta"));
                else Refusal(f);
            });

            Assert.True(bLoggedIn);
            Assert.Equal(new[] { "Utente o password non validi." }, m_asRefused);
        }
    }
}
