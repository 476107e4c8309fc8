namespace MiveRo.Framework.Windows.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il proprio file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiveRo.Framework.Windows.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap cache {
            get {
                object obj = ResourceManager.GetObject("cache", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sei sicuro di cancellare l’elemento selezionato?.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Text_DeleteConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Text_DeleteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvare i dati degli elementi?.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Text_SaveConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Text_SaveConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvare i dati dell’elemento?.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Text_UpdateConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Text_UpdateConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire nuovo elemento?.
        /// </summary>
        public static string ControlEntityStandardList_Msg_TextInsertConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_TextInsertConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta cancellazione.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Title_DeleteConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Title_DeleteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta Nuovo Inserimento.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Title_InsertConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Title_InsertConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta cancellazione.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Title_SaveConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Title_SaveConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta di Salvataggio.
        /// </summary>
        public static string ControlEntityStandardList_Msg_Title_UpdateConfirm {
            get {
                return ResourceManager.GetString("ControlEntityStandardList_Msg_Title_UpdateConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap DbWizard {
            get {
                object obj = ResourceManager.GetObject("DbWizard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap fologotrasp {
            get {
                object obj = ResourceManager.GetObject("fologotrasp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserisci una descrizione del problema..
        /// </summary>
        public static string FormBugReport_Error_TypeAMessage {
            get {
                return ResourceManager.GetString("FormBugReport_Error_TypeAMessage", resourceCulture);
            }
        }

        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore di rete.
        /// </summary>
        public static string FormBugReport_Msg_Text_MessageNotSent {
            get {
                return ResourceManager.GetString("FormBugReport_Msg_Text_MessageNotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a E&apos; stata data comunicazione del problema.
        ///Provvederemo a verificare il corretto funzionamento del servizio in breve tempo.
        ///Grazie. .
        /// </summary>
        public static string FormBugReport_Msg_Text_MessageSent {
            get {
                return ResourceManager.GetString("FormBugReport_Msg_Text_MessageSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inviare un altra segnalazione?.
        /// </summary>
        public static string FormBugReport_Msg_Text_SendAnother {
            get {
                return ResourceManager.GetString("FormBugReport_Msg_Text_SendAnother", resourceCulture);
            }
        }

        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string FormBugReport_Msg_Title_MessageNotSent {
            get {
                return ResourceManager.GetString("FormBugReport_Msg_Title_MessageNotSent", resourceCulture);
            }
        }

        /// <summary>
        ///   Cerca una stringa localizzata simile a Avviso.
        /// </summary>
        public static string FormBugReport_Msg_Title_MessageSent {
            get {
                return ResourceManager.GetString("FormBugReport_Msg_Title_MessageSent", resourceCulture);
            }
        }

        /// <summary>
        ///   Cerca una stringa localizzata simile a Grazie.
        /// </summary>
        public static string FormBugReport_Msg_Title_SendAnother {
            get {
                return ResourceManager.GetString("FormBugReport_Msg_Title_SendAnother", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Si e&apos; verificato un problema durante la creazione del database e/o dell&apos;utente..
        /// </summary>
        public static string FormDbHandlerInstall_Err_DefaultError {
            get {
                return ResourceManager.GetString("FormDbHandlerInstall_Err_DefaultError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chiudendo il dialogo verranno perse le informazioni inserite. Confermi?.
        /// </summary>
        public static string FormEntityDialog_Msg_Text_CancelConfirm {
            get {
                return ResourceManager.GetString("FormEntityDialog_Msg_Text_CancelConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campi obbligatori non inseriti..
        /// </summary>
        public static string FormEntityDialog_Msg_Text_EmtpyFields {
            get {
                return ResourceManager.GetString("FormEntityDialog_Msg_Text_EmtpyFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi salvare le modifiche?.
        /// </summary>
        public static string FormEntityDialog_Msg_Text_SaveChanges {
            get {
                return ResourceManager.GetString("FormEntityDialog_Msg_Text_SaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chiusura dialogo.
        /// </summary>
        public static string FormEntityDialog_Msg_Title_CancelConfirm {
            get {
                return ResourceManager.GetString("FormEntityDialog_Msg_Title_CancelConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avviso.
        /// </summary>
        public static string FormEntityDialog_Msg_Title_EmtpyFields {
            get {
                return ResourceManager.GetString("FormEntityDialog_Msg_Title_EmtpyFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva Modifiche.
        /// </summary>
        public static string FormEntityDialog_Msg_Title_SaveChanges {
            get {
                return ResourceManager.GetString("FormEntityDialog_Msg_Title_SaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conteggio Elementi: .
        /// </summary>
        public static string FormEntityItem_Lbl_RecordCount {
            get {
                return ResourceManager.GetString("FormEntityItem_Lbl_RecordCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il dato e&apos; stato eliminato da un altro utente..
        /// </summary>
        public static string FormEntityItems_Msg_Text_DeleteConcurrencyException {
            get {
                return ResourceManager.GetString("FormEntityItems_Msg_Text_DeleteConcurrencyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il dato e&apos; stato modificato da un altro utente. Inserire i dati una seconda volta se lo si desidera..
        /// </summary>
        public static string FormEntityItems_Msg_Text_UpdateConcurrencyException {
            get {
                return ResourceManager.GetString("FormEntityItems_Msg_Text_UpdateConcurrencyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellazione non effettuata.
        /// </summary>
        public static string FormEntityItems_Msg_Title_DeleteConcurrencyException {
            get {
                return ResourceManager.GetString("FormEntityItems_Msg_Title_DeleteConcurrencyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvataggio non effettuato.
        /// </summary>
        public static string FormEntityItems_Msg_Title_UpdateConcurrencyException {
            get {
                return ResourceManager.GetString("FormEntityItems_Msg_Title_UpdateConcurrencyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conteggio Elementi: .
        /// </summary>
        public static string FormEntityList_Lbl_RecordCount {
            get {
                return ResourceManager.GetString("FormEntityList_Lbl_RecordCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non è possibile cancellare un dato se nel database sono presenti molti collegamenti.
        ///Cancellare il dato che si sta cercando di cancellare solo se sicuri di volerlo fare.
        ///In caso di dubbi, rivolgersi all&apos;amministratore di sistema..
        /// </summary>
        public static string FormEntityList_Msg_Text_CheckConstraintError {
            get {
                return ResourceManager.GetString("FormEntityList_Msg_Text_CheckConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Un dato o più dati sono stati modificati da un altro utente..
        /// </summary>
        public static string FormEntityList_Msg_Text_CuncurrencyException {
            get {
                return ResourceManager.GetString("FormEntityList_Msg_Text_CuncurrencyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sei sicuro di voler cancellare l&apos;elemento selezionato?.
        /// </summary>
        public static string FormEntityList_Msg_Text_DeleteConfirm {
            get {
                return ResourceManager.GetString("FormEntityList_Msg_Text_DeleteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile cancellare.
        /// </summary>
        public static string FormEntityList_Msg_Title_CheckConstraintError {
            get {
                return ResourceManager.GetString("FormEntityList_Msg_Title_CheckConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dati modificati da un altro utente.
        /// </summary>
        public static string FormEntityList_Msg_Title_CuncurrencyException {
            get {
                return ResourceManager.GetString("FormEntityList_Msg_Title_CuncurrencyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Richiesta Cancellazione.
        /// </summary>
        public static string FormEntityList_Msg_Title_DeleteConfirm {
            get {
                return ResourceManager.GetString("FormEntityList_Msg_Title_DeleteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tentativo di inserimento informazioni dell&apos;utente fallito..
        /// </summary>
        public static string FormException_Error_InsertUserInfo {
            get {
                return ResourceManager.GetString("FormException_Error_InsertUserInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nascondi Dettagli.
        /// </summary>
        public static string FormException_Lbl_Details_Hide {
            get {
                return ResourceManager.GetString("FormException_Lbl_Details_Hide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mostra Dettagli.
        /// </summary>
        public static string FormException_Lbl_Details_Show {
            get {
                return ResourceManager.GetString("FormException_Lbl_Details_Show", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spedizione in corso..
        /// </summary>
        public static string FormException_Msg_Sending {
            get {
                return ResourceManager.GetString("FormException_Msg_Sending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore di Rete.
        /// </summary>
        public static string FormException_Msg_Text_MailNotSent {
            get {
                return ResourceManager.GetString("FormException_Msg_Text_MailNotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a E&apos; stata data comunicazione del problema.
        ///Provvederemo a verificare il corretto funzionamento del servizio in breve tempo.
        ///Grazie..
        /// </summary>
        public static string FormException_Msg_Text_MailSent {
            get {
                return ResourceManager.GetString("FormException_Msg_Text_MailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avviso.
        /// </summary>
        public static string FormException_Msg_Title_MailNotSent {
            get {
                return ResourceManager.GetString("FormException_Msg_Title_MailNotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avviso.
        /// </summary>
        public static string FormException_Msg_Title_MailSent {
            get {
                return ResourceManager.GetString("FormException_Msg_Title_MailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stringa di connessione non valida..
        /// </summary>
        public static string FormMainAutoMdi_Msg_Text_ConnectionStringError {
            get {
                return ResourceManager.GetString("FormMainAutoMdi_Msg_Text_ConnectionStringError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvare la stringa di connessione?.
        /// </summary>
        public static string FormMainAutoMdi_Msg_Text_SaveConnectionString {
            get {
                return ResourceManager.GetString("FormMainAutoMdi_Msg_Text_SaveConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore stringa di connessione.
        /// </summary>
        public static string FormMainAutoMdi_Msg_Title_ConnectionStringError {
            get {
                return ResourceManager.GetString("FormMainAutoMdi_Msg_Title_ConnectionStringError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvataggio Connessione.
        /// </summary>
        public static string FormMainAutoMdi_Msg_Title_SaveConnectionString {
            get {
                return ResourceManager.GetString("FormMainAutoMdi_Msg_Title_SaveConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Report non disponibili..
        /// </summary>
        public static string FormReport_Msg_Text_EmptyReport {
            get {
                return ResourceManager.GetString("FormReport_Msg_Text_EmptyReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avviso.
        /// </summary>
        public static string FormReport_Msg_Title_EmptyReport {
            get {
                return ResourceManager.GetString("FormReport_Msg_Title_EmptyReport", resourceCulture);
            }
        }
    }
}
