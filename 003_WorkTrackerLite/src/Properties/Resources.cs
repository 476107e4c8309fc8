namespace WorkTrackerLite.Properties
{
	/// <summary>
	///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
	/// </summary>
	// Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
	// tramite uno strumento quale ResGen o Visual Studio.
	// Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
	// con l'opzione /str oppure ricompilare il progetto VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{

		/// <summary>
		/// Holds the one shared ResourceManager. It starts out null, so read it through the
		/// ResourceManager property, which fills it on first use, rather than through the field.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Stays null unless Culture is assigned. Passing a null culture to GetString or GetObject
		/// makes ResourceManager use the calling thread's CurrentUICulture, so by default each
		/// thread sees its own UI language.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

		/// <summary>
		/// Every member is static, so an instance holds no state of its own and creating one
		/// changes nothing about the lookups.
		/// </summary>
		internal Resources()
		{
		}

		/// <summary>
		///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get {
				// The manager is built on first use and kept for the life of the process. There is
				// no lock, so threads racing here may each build one, and the last assignment
				// wins. Every such instance reads the same assembly with the same base name, so
				// later lookups give equal results whichever instance is kept.
				if (object.ReferenceEquals(resourceMan, null))
				{
					// The base name must equal the manifest name of the embedded .resources file:
					// the root namespace, then the folder path, then the .resx file name. Moving
					// or renaming Resources.resx, or changing the default namespace, without
					// updating this string breaks every lookup. The first GetString or GetObject
					// call then throws MissingManifestResourceException instead of returning null.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WorkTrackerLite.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				// Later calls return the same instance, so resource sets already loaded for a
				// culture are reused rather than read again from the assembly.
				return resourceMan;
			}
		}

		/// <summary>
		///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
		///   ricerche di risorse che utilizzano questa classe di risorse fortemente tipizzata.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				// Null here means no override: every lookup follows the calling thread's
				// CurrentUICulture.
				return resourceCulture;
			}
			// The field is static, so assigning here changes the language of every later lookup on
			// every thread, not just the caller's. Assigning null goes back to each thread's
			// CurrentUICulture. The getters cache nothing themselves, so the new culture applies
			// from the next property read. Text already copied into controls keeps the old
			// language until it is read again.
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap about
		{
			// Images are looked up with resourceCulture just like strings, so a satellite assembly
			// can replace a picture for one culture. Without such an override the image compiled
			// into the main assembly is returned.
			get {
				// GetObject returns null when the name is absent from the current culture and from
				// all its fallbacks. The cast then passes null through, and the problem shows up
				// only where the image is used. An entry that exists but holds another type, for
				// example an Icon, makes the cast throw InvalidCastException here.
				object obj = ResourceManager.GetObject("about", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap cache
		{
			get {
				object obj = ResourceManager.GetObject("cache", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap CB046811_LoRes_Rotated
		{
			get {
				// The lookup key keeps the space ("CB046811_LoRes Rotated"), while the property
				// name uses an underscore because a space is not valid in a C# identifier.
				// Renaming the entry in the .resx means updating this literal; renaming only the
				// property changes nothing about what is found.
				object obj = ResourceManager.GetObject("CB046811_LoRes Rotated", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap CB067441_LoRes
		{
			get {
				object obj = ResourceManager.GetObject("CB067441_LoRes", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap CB067965_LoRes
		{
			get {
				object obj = ResourceManager.GetObject("CB067965_LoRes", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Il telefono non è corretto..
		/// </summary>
		internal static string Cliente_Errore_Telefono
		{
			get {
				// Lookup walks the culture chain, for example it-IT, then it, then the neutral
				// resources in the main assembly. A key missing from one satellite file therefore
				// falls back to the neutral text without any error. If the key is missing
				// everywhere the result is null, and callers receive null rather than an
				// exception.
				return ResourceManager.GetString("Cliente_Errore_Telefono", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Ragione sociale esistente nel database..
		/// </summary>
		internal static string Cliente_Warning_RagioneSocialeEsitente
		{
			get {
				// The key literal must match the .resx entry name character for character,
				// including its exact spelling. Changing the spelling on only one side, here or in
				// the .resx, makes this getter return null.
				return ResourceManager.GetString("Cliente_Warning_RagioneSocialeEsitente", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap Clocks
		{
			get {
				object obj = ResourceManager.GetObject("Clocks", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Data inizio successiva della data fine..
		/// </summary>
		internal static string Commessa_Errore_Data
		{
			get {
				// The summary adds its own period after the value, so a value that already ends in
				// "." shows as ".." there. The returned string has one period fewer than the
				// summary suggests.
				return ResourceManager.GetString("Commessa_Errore_Data", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Il formato della data/ora non è corretto..
		/// </summary>
		internal static string CtrlAttivitaControl_Err_FormatoInputTempo
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaControl_Err_FormatoInputTempo", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Descrizione.
		/// </summary>
		internal static string CtrlAttivitaControl_scer_m_rtbDescrizione
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaControl_scer_m_rtbDescrizione", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non ci sono sviluppatori..
		/// </summary>
		internal static string CtrlAttivitaSviluppatoreControl_Msg_Text_MancanoSviluppatori
		{
			get {
				// Msg_Text_X and Msg_Title_X are separate keys, each fetched by its own lookup. A
				// culture that lacks only one of the pair falls back for that one alone, so a
				// single dialog can mix two languages.
				return ResourceManager.GetString("CtrlAttivitaSviluppatoreControl_Msg_Text_MancanoSviluppatori", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a The selected developer does not have any salary set, please select another developer..
		/// </summary>
		internal static string CtrlAttivitaSviluppatoreControl_Msg_Text_NoRetribuzioni
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaSviluppatoreControl_Msg_Text_NoRetribuzioni", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non ci sono sviluppatori.
		/// </summary>
		internal static string CtrlAttivitaSviluppatoreControl_Msg_Title_MancanoSviluppatori
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaSviluppatoreControl_Msg_Title_MancanoSviluppatori", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Retribuzione assente.
		/// </summary>
		internal static string CtrlAttivitaSviluppatoreControl_Msg_Title_NoRetribuzioni
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaSviluppatoreControl_Msg_Title_NoRetribuzioni", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Retribuzione.
		/// </summary>
		internal static string CtrlAttivitaSviluppatoreControl_scer_m_cmbRetribuzione
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaSviluppatoreControl_scer_m_cmbRetribuzione", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Sviluppatore.
		/// </summary>
		internal static string CtrlAttivitaSviluppatoreControl_scer_m_cmbSviluppatore
		{
			get {
				return ResourceManager.GetString("CtrlAttivitaSviluppatoreControl_scer_m_cmbSviluppatore", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap data_connection
		{
			get {
				object obj = ResourceManager.GetObject("data_connection", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap data_help
		{
			get {
				object obj = ResourceManager.GetObject("data_help", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap data_replace
		{
			get {
				object obj = ResourceManager.GetObject("data_replace", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap date_time
		{
			get {
				object obj = ResourceManager.GetObject("date_time", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Installazione di Microsoft SQL Server.
		/// </summary>
		internal static string File_HelpSQLInstall
		{
			get {
				return ResourceManager.GetString("File_HelpSQLInstall", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Installazione di Session SQL Admin.
		/// </summary>
		internal static string File_HelpWTLAdmin
		{
			get {
				return ResourceManager.GetString("File_HelpWTLAdmin", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Installazione di Session.
		/// </summary>
		internal static string File_HelpWTLInstall
		{
			get {
				return ResourceManager.GetString("File_HelpWTLInstall", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Worktracker Lite v3\CommessaReport.xslt.
		/// </summary>
		internal static string File_XsltReportCommessa
		{
			// The value is a relative file path, not display text, yet it lives in the localizable
			// table. A translated .resx has to copy it unchanged, or that culture looks for a
			// different template file. The separator is a Windows backslash.
			get {
				return ResourceManager.GetString("File_XsltReportCommessa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Worktracker Lite v3\ConsulenzaReport.xslt.
		/// </summary>
		internal static string File_XsltReportConsulenza
		{
			// Same rule as File_XsltReportCommessa. Both template paths share the "Worktracker
			// Lite v3" folder segment, so moving the templates means changing both values in every
			// culture file.
			get {
				return ResourceManager.GetString("File_XsltReportConsulenza", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap fologo
		{
			get {
				object obj = ResourceManager.GetObject("fologo", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Ragione sociale.
		/// </summary>
		internal static string FormClienteDetails_scer_m_txtRagioneSociale
		{
			get {
				return ResourceManager.GetString("FormClienteDetails_scer_m_txtRagioneSociale", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Cliente.
		/// </summary>
		internal static string FormCommesseDetails_scer_m_ctrlClienteListControl
		{
			get {
				return ResourceManager.GetString("FormCommesseDetails_scer_m_ctrlClienteListControl", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Cod. Commessa.
		/// </summary>
		internal static string FormCommesseDetails_scer_m_txtCodiceCommessa
		{
			get {
				return ResourceManager.GetString("FormCommesseDetails_scer_m_txtCodiceCommessa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aggiorna.
		/// </summary>
		internal static string FormGraficiProgetto_ButtonAggiorna
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_ButtonAggiorna", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Grafici separati.
		/// </summary>
		internal static string FormGraficiProgetto_CheckMostra
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_CheckMostra", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Commessa.
		/// </summary>
		internal static string FormGraficiProgetto_LabelComessa
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_LabelComessa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Progetto.
		/// </summary>
		internal static string FormGraficiProgetto_LabelProgetto
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_LabelProgetto", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a % Costi.
		/// </summary>
		internal static string FormGraficiProgetto_Legend_CostiPerc
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Legend_CostiPerc", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Budget.
		/// </summary>
		internal static string FormGraficiProgetto_Legend_CostiPrevisti
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Legend_CostiPrevisti", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Spese.
		/// </summary>
		internal static string FormGraficiProgetto_Legend_CostiReali
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Legend_CostiReali", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a % Durata.
		/// </summary>
		internal static string FormGraficiProgetto_Legend_TempiPerc
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Legend_TempiPerc", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Durata prevista.
		/// </summary>
		internal static string FormGraficiProgetto_Legend_TempiPrevisti
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Legend_TempiPrevisti", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Durata effettiva.
		/// </summary>
		internal static string FormGraficiProgetto_Legend_TempiReali
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Legend_TempiReali", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Grafici progetto.
		/// </summary>
		internal static string FormGraficiProgetto_Title
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Percentuali progetto.
		/// </summary>
		internal static string FormGraficiProgetto_TitoloGraficoPerc
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_TitoloGraficoPerc", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Spese progetto.
		/// </summary>
		internal static string FormGraficiProgetto_TitoloGraficoSpese
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_TitoloGraficoSpese", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Durata progetto.
		/// </summary>
		internal static string FormGraficiProgetto_TitoloGraficoTempi
		{
			get {
				return ResourceManager.GetString("FormGraficiProgetto_TitoloGraficoTempi", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aggiorna.
		/// </summary>
		internal static string FormGraficiSviluppatore_Aggiorna
		{
			get {
				// Holds the same neutral text as FormGraficiProgetto_ButtonAggiorna, but under its
				// own key. Translating or changing one leaves the other as it was; the same holds
				// for the other repeated texts such as Descrizione and Database.
				return ResourceManager.GetString("FormGraficiSviluppatore_Aggiorna", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Attività.
		/// </summary>
		internal static string FormGraficiSviluppatore_Attivita
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Attivita", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Commessa.
		/// </summary>
		internal static string FormGraficiSviluppatore_Commessa
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Commessa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Copia.
		/// </summary>
		internal static string FormGraficiSviluppatore_Copia
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Copia", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Costi.
		/// </summary>
		internal static string FormGraficiSviluppatore_Costi
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Costi", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Data a.
		/// </summary>
		internal static string FormGraficiSviluppatore_DataA
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_DataA", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Data da.
		/// </summary>
		internal static string FormGraficiSviluppatore_DataDa
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_DataDa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Seleziona una distribuzione..
		/// </summary>
		internal static string FormGraficiSviluppatore_Err_SelezionareDistribuzione
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Err_SelezionareDistribuzione", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Seleziona un almeno un item dalla lista degli sviluppatori..
		/// </summary>
		internal static string FormGraficiSviluppatore_Err_SelezionareSviluppatore
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Err_SelezionareSviluppatore", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Grafico spese.
		/// </summary>
		internal static string FormGraficiSviluppatore_GraficoSpese
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_GraficoSpese", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Grafico durata.
		/// </summary>
		internal static string FormGraficiSviluppatore_GraficoTempo
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_GraficoTempo", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Legenda.
		/// </summary>
		internal static string FormGraficiSviluppatore_Legenda
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Legenda", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a 3. Attività, progetto, commessa.
		/// </summary>
		internal static string FormGraficiSviluppatore_OpzioneAttivita
		{
			get {
				// The option texts carry their own leading numbers ("1.", "2.", "3."). These
				// numbers are part of the stored value, not generated, so reordering the options
				// where they are listed means renumbering the texts in every culture file.
				return ResourceManager.GetString("FormGraficiSviluppatore_OpzioneAttivita", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a 1. Commessa, progetto.
		/// </summary>
		internal static string FormGraficiSviluppatore_OpzioneCommessa
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_OpzioneCommessa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a 2. Progetto.
		/// </summary>
		internal static string FormGraficiSviluppatore_OpzioneProgetto
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_OpzioneProgetto", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Opzioni.
		/// </summary>
		internal static string FormGraficiSviluppatore_OpzioniGrafico
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_OpzioniGrafico", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Sviluppatore.
		/// </summary>
		internal static string FormGraficiSviluppatore_Persona
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Persona", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Progetto.
		/// </summary>
		internal static string FormGraficiSviluppatore_Progetto
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Progetto", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Pulisci.
		/// </summary>
		internal static string FormGraficiSviluppatore_Pulisci
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Pulisci", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Raggio.
		/// </summary>
		internal static string FormGraficiSviluppatore_Raggio
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Raggio", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Ruota.
		/// </summary>
		internal static string FormGraficiSviluppatore_Ruota
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Ruota", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Analisi spese.
		/// </summary>
		internal static string FormGraficiSviluppatore_TabellaSpese
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_TabellaSpese", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Analisi durata.
		/// </summary>
		internal static string FormGraficiSviluppatore_TabellaTempi
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_TabellaTempi", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Tempi.
		/// </summary>
		internal static string FormGraficiSviluppatore_Tempi
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Tempi", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Tipo distribuzione.
		/// </summary>
		internal static string FormGraficiSviluppatore_TipoDistribuzione
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_TipoDistribuzione", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Grafici sviluppatore.
		/// </summary>
		internal static string FormGraficiSviluppatore_Title
		{
			get {
				return ResourceManager.GetString("FormGraficiSviluppatore_Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Descrizione.
		/// </summary>
		internal static string FormGruppoDetails_scer_m_txtDescrizione
		{
			get {
				return ResourceManager.GetString("FormGruppoDetails_scer_m_txtDescrizione", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non è stato possibile recuperare le informazioni sulla data e l&apos;ora di inizio..
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Text_CannotReadData
		{
			get {
				// The &apos; in the summary is XML documentation escaping. The returned string
				// holds a plain apostrophe, so nothing needs unescaping before display.
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_CannotReadData", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a La durata indicata supera le 24 ore. Continuare ugualmente?.
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Text_Over24
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_Over24", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a La durata indicata supera le 8 ore lavorative, continuare ugualmente?.
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Text_Over8
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_Over8", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Tempo impostato, da ora in poi puoi modificare il tempo direttamente dalla griglia..
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Text_TimeSaved1
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_TimeSaved1", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Premi sul tasto blocca per bloccare il tempo impostato e renderlo non modificabile..
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Text_TimeSaved2
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_TimeSaved2", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Lettura dati fallita.
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Title_CannotReadData
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_CannotReadData", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Durata supera le 24 ore.
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Title_Over24
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_Over24", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Durata eccessiva.
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Title_Over8
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_Over8", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Durata impostata.
		/// </summary>
		internal static string FormInserimentoManuale_Msg_Title_TimeSaved
		{
			get {
				return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_TimeSaved", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a cmbCommessa.
		/// </summary>
		internal static string FormProgettiDetails_scer_m_cmbCommessa
		{
			get {
				return ResourceManager.GetString("FormProgettiDetails_scer_m_cmbCommessa", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Cod. Progetto.
		/// </summary>
		internal static string FormProgettiDetails_scer_m_txtCodiceProgetto
		{
			get {
				return ResourceManager.GetString("FormProgettiDetails_scer_m_txtCodiceProgetto", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Connessione a SQL Server.
		/// </summary>
		internal static string FormProgressBar_ContactingServer
		{
			get {
				return ResourceManager.GetString("FormProgressBar_ContactingServer", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Individua database su SQL Server.
		/// </summary>
		internal static string FormProgressBar_DetectingDb
		{
			get {
				return ResourceManager.GetString("FormProgressBar_DetectingDb", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Attendere prego...
		/// </summary>
		internal static string FormProgressBar_Working
		{
			get {
				return ResourceManager.GetString("FormProgressBar_Working", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Backup fallito.
		/// </summary>
		internal static string FormSQLServerUpdate_Err_BackupFailed_Title
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Err_BackupFailed_Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a L&apos;aggiornamento è in corso non è possibile interrompere l&apos;operazione..
		/// </summary>
		internal static string FormSQLServerUpdate_Err_Cancelled_Message
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Err_Cancelled_Message", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Operazione non disponibile.
		/// </summary>
		internal static string FormSQLServerUpdate_Err_Cancelled_Title
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Err_Cancelled_Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Impossibile impostare il percorso di backup su SQL Server..
		/// </summary>
		internal static string FormSQLServerUpdate_Err_SetBackUpPath
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Err_SetBackUpPath", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Si è verificato un errore durante l&apos;aggiornamento..
		/// </summary>
		internal static string FormSQLServerUpdate_Err_UpdateFailed_Message
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Err_UpdateFailed_Message", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aggiornamento non riuscito.
		/// </summary>
		internal static string FormSQLServerUpdate_Err_UpdateFailed_Title
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Err_UpdateFailed_Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Backup completato con successo!.
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_BackUpDone
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_BackUpDone", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Esecuzione del backup...
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_Backupping
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_Backupping", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Inizio del processo di backup...
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_BackUpStarted
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_BackUpStarted", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Fine.
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_Done
		{
			get {
				// A single short word under its own key; the short neutral value is also what
				// appears if a satellite file lacks this key.
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_Done", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Sei sicuro di voler interrompere l&apos;operazione di aggiornamento di WorTrackerLite? Potresti non riuscire più ad utilizzare WorkTrackerLite..
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_Text_ConfirmClosing
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_Text_ConfirmClosing", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non sembra esserci un database WorkTrackerLite presente su SQL Server. Il database potrebbe non essere in uno stato corretto oppure non ci sono permessi sull&apos;istanza SQL Server per la connessione al database..
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_Text_ConnectionError
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_Text_ConnectionError", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Interrompere operazione.
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_Title_ConfirmClosing
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_Title_ConfirmClosing", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Database non trovato.
		/// </summary>
		internal static string FormSQLServerUpdate_Msg_Title_ConnectionError
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Msg_Title_ConnectionError", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a La procedura verificherà che il database di WorkTrackerLite sia presente sull&apos;istanza di SQL Server impostata..
		/// </summary>
		internal static string FormSQLServerUpdate_Wizard_PageConnectionDescription
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Wizard_PageConnectionDescription", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Backup ed aggiornamenti del database WorkTracker Lite.
		/// </summary>
		internal static string FormSQLServerUpdate_Wizard_PageUpdateDescription
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_Wizard_PageUpdateDescription", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aggiornamenti database Microsoft SQL Server per WorkTracker Lite.
		/// </summary>
		internal static string FormSQLServerUpdate_WizardTitle
		{
			get {
				return ResourceManager.GetString("FormSQLServerUpdate_WizardTitle", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Configurazione Microsoft SQL Server Express in maniera automatica..
		/// </summary>
		internal static string FormStartupConfigure_Auto1Description
		{
			get {
				// The startup wizard texts come as Title/Description pairs per step (First, Auto1,
				// Auto2, Manual1, Manual2, End). Adding a step means adding both keys to the
				// .resx, and each one gets its own getter when the class is regenerated.
				return ResourceManager.GetString("FormStartupConfigure_Auto1Description", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Microsoft SQL Server Express.
		/// </summary>
		internal static string FormStartupConfigure_Auto1Title
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Auto1Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Creazione del database in funzione dell&apos;istanza selezionata..
		/// </summary>
		internal static string FormStartupConfigure_Auto2Description
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Auto2Description", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Database.
		/// </summary>
		internal static string FormStartupConfigure_Auto2Title
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Auto2Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Le impostazioni sono terminate. Se in ambiente di rete devi ricordarti ora di lanciare Worktracker Lite Admin dalla macchina che sta eseguendo Microsoft SQL Server e fare gli aggiornamenti di database!.
		/// </summary>
		internal static string FormStartupConfigure_EndDescription
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_EndDescription", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Configurazione completata.
		/// </summary>
		internal static string FormStartupConfigure_EndTitle
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_EndTitle", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non è stato possibile connettersi con le credenziali inserite, verificarle e riprovare..
		/// </summary>
		internal static string FormStartupConfigure_Err_InvalidCredentials
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Err_InvalidCredentials", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Seleziona un&apos;istanza o inserisci un nome per poter proseguire..
		/// </summary>
		internal static string FormStartupConfigure_Err_SelectServer
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Err_SelectServer", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Scegli l&apos;istanza su cui installare Microsoft SQL Server e verrà creato un database di WorkTracker Lite con SQL Server Authentication per la tua utenza di WorkTracker Lite.
		/// </summary>
		internal static string FormStartupConfigure_FirstDescription
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_FirstDescription", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Configurazione iniziale.
		/// </summary>
		internal static string FormStartupConfigure_FirstTitle
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_FirstTitle", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Configurazione Microsoft SQL Server manuale..
		/// </summary>
		internal static string FormStartupConfigure_Manual1Description
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Manual1Description", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Microsoft SQL Server.
		/// </summary>
		internal static string FormStartupConfigure_Manual1Title
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Manual1Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Scegli un database esistente imposta le credenziali per accedere..
		/// </summary>
		internal static string FormStartupConfigure_Manual2Description
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Manual2Description", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Database.
		/// </summary>
		internal static string FormStartupConfigure_Manual2Title
		{
			get {
				return ResourceManager.GetString("FormStartupConfigure_Manual2Title", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Cognome.
		/// </summary>
		internal static string FormSviluppatoreDetails_scer_m_txtCognomeSviluppatore
		{
			get {
				return ResourceManager.GetString("FormSviluppatoreDetails_scer_m_txtCognomeSviluppatore", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Nome.
		/// </summary>
		internal static string FormSviluppatoreDetails_scer_m_txtNomeSviluppatore
		{
			get {
				return ResourceManager.GetString("FormSviluppatoreDetails_scer_m_txtNomeSviluppatore", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Utente windows.
		/// </summary>
		internal static string FormSviluppatoreDetails_scer_m_txtUtenteWindows
		{
			get {
				return ResourceManager.GetString("FormSviluppatoreDetails_scer_m_txtUtenteWindows", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non puoi eliminare lo sviluppatore %STRING% in quanto è collegato a.
		/// </summary>
		internal static string FormSviluppatoriList_Msg_Text_NoDelete
		{
			// %STRING% is a literal token, not a composite format item such as {0}, so
			// string.Format leaves it in place. Callers must substitute it themselves, for example
			// with string.Replace, or the token itself is shown to the user.
			get {
				return ResourceManager.GetString("FormSviluppatoriList_Msg_Text_NoDelete", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Eliminazione non consentita.
		/// </summary>
		internal static string FormSviluppatoriList_Msg_Title_NoDelete
		{
			get {
				return ResourceManager.GetString("FormSviluppatoriList_Msg_Title_NoDelete", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Il software è stato attivato, riavviare per utilizzarlo..
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_ActivationSuccess
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_ActivationSuccess", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a L&apos;utente verrà abilitato alla prossima apertura di WorkTracker Lite..
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_AddedUser
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_AddedUser", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a L&apos;aggiunta dell&apos;utente all&apos;anagrafica degli sviluppatori non è stata completata: %STRING%.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_AddUserError
		{
			// Carries the same %STRING% token as FormSviluppatoriList_Msg_Text_NoDelete, here at
			// the end after a colon. The same replacement rule applies before the text is
			// displayed.
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_AddUserError", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Apri il menù dati per creare le tue prime risorse (tipo attività) e i progetti che ti serviranno per iniziare a registrare le ore!.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_FirstRunHelp
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_FirstRunHelp", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Vuoi installare WorkTracker Lite su questa postazione?.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_InstallClient
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_InstallClient", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non ci sono aggiornamenti disponibili per WorkTracker Lite.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_NoNeedUpdate
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_NoNeedUpdate", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Riavvia Session per fare si che possa attingere alla nuova stringa di connessione..
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_RiavvarePerConnectionString
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_RiavvarePerConnectionString", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Il tuo utente windows non è stato abilitato ad accedere a WorkTracker Lite. Chiedi all&apos;amministratore di essere abilitato ed aprire il software con una finestra.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Text_UserNotAuthorized
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Text_UserNotAuthorized", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Software attivato, ora hai a disposizione anche le funzionalità PRO a tempo indeterminato..
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_ActivationSuccess
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_ActivationSuccess", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Utente aggiunto.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_AddedUser
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_AddedUser", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Errore anagrafica sviluppatori.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_AddUserError
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_AddUserError", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aiuto prima configurazione.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_FirstRunHelp
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_FirstRunHelp", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Assenza shortcut.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_InstallClient
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_InstallClient", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aggiornamento non necessario.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_NoNeedUpdate
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_NoNeedUpdate", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Riavviare il software.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_RiavvarePerConnectionString
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_RiavvarePerConnectionString", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Utente non autorizzato.
		/// </summary>
		internal static string FormWorkTrackerLite_Msg_Title_UserNotAuthorized
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_Msg_Title_UserNotAuthorized", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Anagrafiche.
		/// </summary>
		internal static string FormWorkTrackerLite_NavBar_Anagrafiche
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_NavBar_Anagrafiche", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Report.
		/// </summary>
		internal static string FormWorkTrackerLite_NavBar_Report
		{
			get {
				return ResourceManager.GetString("FormWorkTrackerLite_NavBar_Report", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Ricorda di impostare il percorso sotto strumenti..
		/// </summary>
		internal static string FormWorkTrackerLite_NavBar_Tools
		{
			get {
				// Despite the NavBar prefix, the neutral value is a full sentence rather than a
				// short caption. Any control that shows it has to leave room for that length in
				// every language.
				return ResourceManager.GetString("FormWorkTrackerLite_NavBar_Tools", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap help
		{
			get {
				object obj = ResourceManager.GetObject("help", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap help2
		{
			get {
				object obj = ResourceManager.GetObject("help2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap kalarm
		{
			get {
				object obj = ResourceManager.GetObject("kalarm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a \FreeLicense.txt.
		/// </summary>
		internal static string LicenseFile
		{
			// The value begins with a backslash, so plain concatenation onto a folder path without
			// a trailing separator produces one separator. Path.Combine treats a leading backslash
			// as rooted and would return this value alone, dropping the folder.
			get {
				return ResourceManager.GetString("LicenseFile", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap log
		{
			get {
				object obj = ResourceManager.GetObject("log", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap magic_wand
		{
			get {
				object obj = ResourceManager.GetObject("magic_wand", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Attiva software.
		/// </summary>
		internal static string MenuItem_ActivateSofware
		{
			get {
				return ResourceManager.GetString("MenuItem_ActivateSofware", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Connessione.
		/// </summary>
		internal static string MenuItem_ConnectionString
		{
			get {
				return ResourceManager.GetString("MenuItem_ConnectionString", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aiuto.
		/// </summary>
		internal static string MenuItem_Help
		{
			get {
				return ResourceManager.GetString("MenuItem_Help", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Installazione.
		/// </summary>
		internal static string MenuItem_InstallationHelp
		{
			get {
				return ResourceManager.GetString("MenuItem_InstallationHelp", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Installa database.
		/// </summary>
		internal static string MenuItem_InstallDb
		{
			get {
				return ResourceManager.GetString("MenuItem_InstallDb", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Installazione SQL Server.
		/// </summary>
		internal static string MenuItem_SQLInstallationHelp
		{
			get {
				return ResourceManager.GetString("MenuItem_SQLInstallationHelp", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Aggiorna database.
		/// </summary>
		internal static string MenuItem_UpdateDb
		{
			get {
				return ResourceManager.GetString("MenuItem_UpdateDb", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap presentation_chart
		{
			get {
				object obj = ResourceManager.GetObject("presentation_chart", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Versione demo.
		/// </summary>
		internal static string Program_FREE_Version
		{
			get {
				return ResourceManager.GetString("Program_FREE_Version", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a WorkTracker Lite 2010 Professional non è attivato, vuoi attivarlo ora?
		///Dopo l&apos;attivazione hai la possibilità di fare gli aggiornamenti automatici direttamente dal programma!.
		/// </summary>
		internal static string Program_Msg_Text_NotActivated
		{
			// The value spans two lines; the line break is stored in the resource itself, so it
			// reaches the caller already split without extra formatting. A translation has to keep
			// the break where a two-line layout is wanted.
			get {
				return ResourceManager.GetString("Program_Msg_Text_NotActivated", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Licenza WorkTracker Lite Pro non attivata.
		/// </summary>
		internal static string Program_Msg_Title_NotActivated
		{
			get {
				return ResourceManager.GetString("Program_Msg_Title_NotActivated", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Seleziona un progetto e/o una commessa per completare la query..
		/// </summary>
		internal static string ReportCommessaForm_Err_SelectJobOrder
		{
			get {
				return ResourceManager.GetString("ReportCommessaForm_Err_SelectJobOrder", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap star2_yellow
		{
			get {
				object obj = ResourceManager.GetObject("star2_yellow", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a WorkTracker Lite 2010 free.
		/// </summary>
		internal static string Status_VersionFree
		{
			get {
				return ResourceManager.GetString("Status_VersionFree", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a WorkTracker Lite 2010 pro.
		/// </summary>
		internal static string Status_VersionPro
		{
			get {
				return ResourceManager.GetString("Status_VersionPro", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Non è possibile eliminare la retribuzione attuale %STRING%, solo le successive..
		/// </summary>
		internal static string Sviluppatore_Errore_RetribuzioneAttuale
		{
			// Also carries %STRING%. A translated .resx must keep the token spelled exactly like
			// this, or the caller's replacement finds nothing and the substituted value silently
			// disappears from that culture's message.
			get {
				return ResourceManager.GetString("Sviluppatore_Errore_RetribuzioneAttuale", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una stringa localizzata simile a Lo sviluppatore non ha retribuzioni impostate, inserirle prima di continuare..
		/// </summary>
		internal static string Sviluppatore_Warning_NoRetribuzioni
		{
			get {
				return ResourceManager.GetString("Sviluppatore_Warning_NoRetribuzioni", resourceCulture);
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap tokio1
		{
			get {
				object obj = ResourceManager.GetObject("tokio1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
		/// </summary>
		internal static System.Drawing.Bitmap tokio2
		{
			get {
				object obj = ResourceManager.GetObject("tokio2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
