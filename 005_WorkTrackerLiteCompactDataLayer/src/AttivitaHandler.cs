/*
 * Maps the Attivita table of a SQL Server Compact database to Attivita business objects, on top of
 * a handler base class that owns the connection and the standard select, insert, update, delete,
 * reload and item-list commands. InitializeCommands overrides a base-class hook and fills in those
 * inherited commands plus three extra ones, giving each its SQL text and typed parameters. The
 * extra queries list activities by project, either as full entities or as id-and-description
 * items, and list the open activities assigned to a developer. Updates and deletes match both the
 * id and the Timestamp column, so a row changed since it was read is left untouched.
 */
namespace WorkTrackerLite.CompactDataLayer {
    using MiveRo.Framework.Data.Attributes;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlServerCe;
    using WorkTrackerLite.BusinessLayer;
    
    
    public class AttivitaHandler : SqlCEDataHandler, MiveRo.Framework.Data.Interfaces.ISqlEntityHandler, MiveRo.Framework.Data.Interfaces.IEntityHandler {

        /// <summary>
        /// Built in InitializeComponent, given its query in InitializeGetItemsBySviluppatore, and
        /// run by GetItemsAttiveBySviluppatore.
        /// </summary>
        private System.Data.SqlServerCe.SqlCeCommand m_oCmdGetAttivitaItemsBySviluppatore;

        /// <summary>
        /// Full-entity query by project that feeds GetAttivitaByProgetto.
        /// </summary>
        private System.Data.SqlServerCe.SqlCeCommand m_CmdGetAttivitaByProgetto;

        /// <summary>
        /// Id-and-description query by project; it is the only extra command whose text and
        /// parameter are set inside InitializeComponent.
        /// </summary>
        private System.Data.SqlServerCe.SqlCeCommand m_CmdGetAttivitaItemsByProgetto;
        
        private void InitializeComponent() {
            this.m_CmdGetAttivitaByProgetto = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdGetAttivitaItemsBySviluppatore = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_CmdGetAttivitaItemsByProgetto = new System.Data.SqlServerCe.SqlCeCommand();
            // 
            // m_CmdGetAttivitaByProgetto
            // 
            this.m_CmdGetAttivitaByProgetto.CommandType = System.Data.CommandType.Text;
            this.m_CmdGetAttivitaByProgetto.Connection = this.m_oConnection;
            // 
            // m_oCmdGetAttivitaItemsBySviluppatore
            // 
            this.m_oCmdGetAttivitaItemsBySviluppatore.CommandType = System.Data.CommandType.Text;
            this.m_oCmdGetAttivitaItemsBySviluppatore.Connection = this.m_oConnection;
            // 
            // m_CmdGetAttivitaItemsByProgetto
            // 
            this.m_CmdGetAttivitaItemsByProgetto.CommandType = System.Data.CommandType.Text;
            this.m_CmdGetAttivitaItemsByProgetto.Connection = this.m_oConnection;
            this.m_CmdGetAttivitaItemsByProgetto.CommandText = "SELECT [IdAttivita],[Descrizione] FROM Attivita WHERE [IdProgetto] = @IdProgetto " +
                "ORDER BY Descrizione";
            this.m_CmdGetAttivitaItemsByProgetto.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
            this.m_oCmdReloadCreated.Connection = this.m_oConnection;
            this.m_oCmdReloadCreated.CommandText = @"SELECT [IdAttivita],[Descrizione],[MinutiPrevisti],[IdProgetto],[Timestamp],[IsChiusa],[HasCostoPrevisto],[CostoPrevisto] FROM Attivita WHERE [IdAttivita] = @@IDENTITY";
        }
        
        /// <summary>
        /// Single-row read by primary key, returning the same eight columns as the reload and
        /// by-project queries.
        /// </summary>
        private void InitializeSelect() {
            this.m_oCmdSelect.CommandText = "SELECT [IdAttivita],[Descrizione],[MinutiPrevisti],[IdProgetto],[Timestamp],[IsChiusa]" +
                ",[HasCostoPrevisto],[CostoPrevisto] FROM Attivita WHERE [IdAttivita] = @IdAttivita";
            this.m_oCmdSelect.CommandType = System.Data.CommandType.Text;
            this.m_oCmdSelect.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
        }
        
        private void InitializeInsert() {
            // IdAttivita and Timestamp are not inserted because the database generates them.
            this.m_oCmdInsert.CommandText = "INSERT INTO Attivita ([Descrizione],[MinutiPrevisti],[IdProgetto],[IsChiusa],[Has" +
                "CostoPrevisto],[CostoPrevisto]) VALUES (@Descrizione,@MinutiPrevisti,@IdProgetto" +
                ",@IsChiusa,@HasCostoPrevisto,@CostoPrevisto)";
            this.m_oCmdInsert.CommandType = System.Data.CommandType.Text;
            this.m_oCmdInsert.Parameters.Add("@Descrizione", System.Data.SqlDbType.NVarChar, 255);
            this.m_oCmdInsert.Parameters.Add("@MinutiPrevisti", System.Data.SqlDbType.Int, 4);
            this.m_oCmdInsert.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
            this.m_oCmdInsert.Parameters.Add("@IsChiusa", System.Data.SqlDbType.Bit, 1);
            this.m_oCmdInsert.Parameters.Add("@HasCostoPrevisto", System.Data.SqlDbType.Bit, 1);
            // Float with size 8 is an 8-byte double.
            this.m_oCmdInsert.Parameters.Add("@CostoPrevisto", System.Data.SqlDbType.Float, 8);
        }
        
        private void InitializeUpdate() {
            // The WHERE clause also requires the Timestamp value read earlier. If another write
            // has changed the row since then, the update affects zero rows.
            this.m_oCmdUpdate.CommandText = @"UPDATE Attivita SET [Descrizione] = @Descrizione,[MinutiPrevisti] = @MinutiPrevisti,[IdProgetto] = @IdProgetto,[IsChiusa] = @IsChiusa,[HasCostoPrevisto] = @HasCostoPrevisto,[CostoPrevisto]= @CostoPrevisto WHERE [IdAttivita] = @IdAttivita AND [Timestamp] = @Timestamp";
            this.m_oCmdUpdate.CommandType = System.Data.CommandType.Text;
            this.m_oCmdUpdate.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
            this.m_oCmdUpdate.Parameters.Add("@Descrizione", System.Data.SqlDbType.NVarChar, 255);
            this.m_oCmdUpdate.Parameters.Add("@MinutiPrevisti", System.Data.SqlDbType.Int, 4);
            this.m_oCmdUpdate.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
            this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
            this.m_oCmdUpdate.Parameters.Add("@IsChiusa", System.Data.SqlDbType.Bit, 1);
            this.m_oCmdUpdate.Parameters.Add("@HasCostoPrevisto", System.Data.SqlDbType.Bit, 1);
            this.m_oCmdUpdate.Parameters.Add("@CostoPrevisto", System.Data.SqlDbType.Float, 8);
        }
        
        private void InitializeDelete() {
            // Uses the same Timestamp check as the update, so a stale delete removes nothing.
            this.m_oCmdDelete.CommandText = "DELETE FROM Attivita WHERE [IdAttivita] = @IdAttivita AND [Timestamp] = @Timestamp";
            this.m_oCmdDelete.CommandType = System.Data.CommandType.Text;
            this.m_oCmdDelete.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
            this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }
        
        /// <summary>
        /// InitializeComponent goes first because it constructs the extra commands that the later
        /// steps configure.
        /// </summary>
        protected override void InitializeCommands() {
            this.InitializeComponent();
            this.InitializeSelect();
            this.InitializeInsert();
            this.InitializeUpdate();
            this.InitializeDelete();
            this.InitializeGetByProgetto();
            this.InitializeGetItemsBySviluppatore();
            // Needs no parameter: it lists every activity, sorted by description.
            this.m_oCmdSelectItems.CommandText = "SELECT [IdAttivita],[Descrizione] FROM Attivita ORDER BY Descrizione";
            this.m_oCmdSelectItems.CommandType = System.Data.CommandType.Text;
        }

        private void InitializeGetByProgetto() {
            m_CmdGetAttivitaByProgetto.CommandText = "SELECT [IdAttivita],[Descrizione],[MinutiPrevisti],[IdProgetto],[Timestamp],[IsChi" +
                "usa],[HasCostoPrevisto], [CostoPrevisto] FROM Attivita WHERE [IdProgetto] = @IdPro" +
                "getto ORDER BY Descrizione";
            m_CmdGetAttivitaByProgetto.CommandType = CommandType.Text;
            m_CmdGetAttivitaByProgetto.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
        }

        [ChildrenReaderAttribute(RelationName = "Attivita_Progetto")]
        public List<Attivita> GetAttivitaByProgetto(params MiveRo.Framework.Data.RecordKey[] aKeys) {
            return GetList<Attivita>(m_CmdGetAttivitaByProgetto, aKeys);
        }

        private void InitializeGetItemsBySviluppatore() {
            // DISTINCT collapses repeated links between the same developer and activity in
            // AttivitaSviluppatori. Closed activities are dropped, and the rows come back sorted
            // by project code and then by description, with CodiceProgetto as a third column.
            m_oCmdGetAttivitaItemsBySviluppatore.CommandText = "SELECT distinct Attivita.[IdAttivita],Attivita.[Descrizione], Progetti.CodiceProgetto " +
                "FROM Attivita INNER JOIN AttivitaSviluppatori ON Attivita.IdAttivita = AttivitaSviluppatori.IdAttivita " +
                "INNER JOIN Progetti ON Attivita.IdProgetto = Progetti.IdProgetto " +
                "WHERE AttivitaSviluppatori.[IdSviluppatore] = @IdSviluppatore AND Attivita.IsChiusa = 'False' " +
                "ORDER BY Progetti.CodiceProgetto,Attivita.Descrizione";
            m_oCmdGetAttivitaItemsBySviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            m_oCmdGetAttivitaItemsBySviluppatore.CommandType = System.Data.CommandType.Text;
        }

        public List<MiveRo.Framework.Business.IdBusinessItem> GetItemsAttiveBySviluppatore(int iIdSviluppatore) {
            return this.GetBusinessItems(m_oCmdGetAttivitaItemsBySviluppatore, new MiveRo.Framework.Data.RecordKey("IdSviluppatore", iIdSviluppatore));
        }

        /// <summary>
        /// Registers both handlers by the types' full names before calling the base method,
        /// replacing any entry already stored under the same name.
        /// </summary>
        public override void InitializeInnerHandlers() {
            this.m_oInnerHandlers[typeof(Sviluppatore).FullName] = new SviluppatoriHandler();
            this.m_oInnerHandlers[typeof(AttivitaSviluppatore).FullName] = new AttivitaSviluppatoriHandler();
            base.InitializeInnerHandlers();
        }
        
        public override MiveRo.Framework.Business.BusinessEntity NewObject() {
            return new Attivita();
        }
        
        /// <summary>
        /// Wraps the id in a RecordKey named after the IdAttivita column and delegates to the
        /// RecordKey overload of Read.
        /// </summary>
        public virtual MiveRo.Framework.Business.BusinessEntity Read(int oIdAttivita) {
            return this.Read(new MiveRo.Framework.Data.RecordKey("IdAttivita", oIdAttivita));
        }

        /// <summary>
        /// Same pattern as above, with an IdProgetto key over the items-by-project command; the
        /// results come back ordered by description.
        /// </summary>
        public List<MiveRo.Framework.Business.IdBusinessItem> GetItemsByProgetto(int iIdProgetto) {
            return this.GetBusinessItems(m_CmdGetAttivitaItemsByProgetto, new MiveRo.Framework.Data.RecordKey("IdProgetto", iIdProgetto));
        }
    }
}
