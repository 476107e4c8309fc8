/*
 * Sets the SQL commands that the SqlCEDataHandler base runs for TimeRecords rows and adds two list
 * queries of its own, both bound to the shared connection in InitializeComponent. Update and
 * delete also require the row's Timestamp, so a row changed in the meantime is not affected. The
 * reload command selects the row whose id equals @@IDENTITY, the last identity value generated on
 * the connection.
 */
namespace WorkTrackerLite.CompactDataLayer
{
	/// <summary>
	/// Summary description for TimeRecordsHandler
	/// </summary>
	public class TimeRecordsHandler : SqlCEDataHandler
	{
        private System.Data.SqlServerCe.SqlCeCommand m_cmdGetListByFilters;
        private System.Data.SqlServerCe.SqlCeCommand m_cmdGetListByAttivitaSviluppatoreData;

		public TimeRecordsHandler()
		{
			InitializeComponent();
        }

        public TimeRecordsHandler(System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {	
            this.m_oCmdSelect.CommandText = "SELECT [IdTimeRecord],[Data],[MinutiImpiegati],[IdAttivitaSviluppatori],[Timestamp],Descrizione FROM TimeRecords WHERE [IdTimeRecord] = @IdTimeRecord";
            this.m_oCmdSelect.Parameters.Add("@IdTimeRecord",System.Data.SqlDbType.Int,4);

            this.m_oCmdInsert.CommandText = "INSERT INTO TimeRecords ([Data],[MinutiImpiegati],[IdAttivitaSviluppatori],[Descrizione]) VALUES (@Data,@MinutiImpiegati,@IdAttivitaSviluppatori, @Descrizione)";
            this.m_oCmdInsert.Parameters.Add("@Data",System.Data.SqlDbType.DateTime,8);
            this.m_oCmdInsert.Parameters.Add("@MinutiImpiegati",System.Data.SqlDbType.Int,4);
            this.m_oCmdInsert.Parameters.Add("@IdAttivitaSviluppatori",System.Data.SqlDbType.Int,4);
            this.m_oCmdInsert.Parameters.Add("@Descrizione",System.Data.SqlDbType.NVarChar,255);

            this.m_oCmdUpdate.CommandText = "UPDATE TimeRecords SET [Data] = @Data,[MinutiImpiegati] = @MinutiImpiegati,[IdAttivitaSviluppatori] = @IdAttivitaSviluppatori, [Descrizione] = @Descrizione WHERE [IdTimeRecord] = @IdTimeRecord AND [Timestamp] = @Timestamp";
            this.m_oCmdUpdate.Parameters.Add("@IdTimeRecord",System.Data.SqlDbType.Int,4);
            this.m_oCmdUpdate.Parameters.Add("@Data",System.Data.SqlDbType.DateTime,8);
            this.m_oCmdUpdate.Parameters.Add("@MinutiImpiegati",System.Data.SqlDbType.Int,4);
            this.m_oCmdUpdate.Parameters.Add("@IdAttivitaSviluppatori",System.Data.SqlDbType.Int,4);
            this.m_oCmdUpdate.Parameters.Add("@Timestamp",System.Data.SqlDbType.Timestamp,8);
            this.m_oCmdUpdate.Parameters.Add("@Descrizione",System.Data.SqlDbType.NVarChar,255);

            this.m_oCmdDelete.CommandText = "DELETE FROM TimeRecords WHERE [IdTimeRecord] = @IdTimeRecord AND [Timestamp] = @Timestamp";
            this.m_oCmdDelete.Parameters.Add("@IdTimeRecord",System.Data.SqlDbType.Int,4);
            this.m_oCmdDelete.Parameters.Add("@Timestamp",System.Data.SqlDbType.Timestamp,8);
            
            this.m_oCmdSelectItems.CommandText = "SELECT [IdTimeRecord],Descrizione FROM TimeRecords ORDER BY TimeRecords.Data";

            // Inizializzo il comando relativo a Get List by AttivitaSviluppatore e Data
            this.m_cmdGetListByAttivitaSviluppatoreData = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_cmdGetListByAttivitaSviluppatoreData.CommandText = "SELECT [IdTimeRecord],[Data],[MinutiImpiegati],[IdAttivitaSviluppatori],[Timestamp], Descrizione FROM TimeRecords WHERE [IdAttivitaSviluppatori] = @IdAttivitaSviluppatori AND [Data] = @Data ORDER BY TimeRecords.[Data]";
            this.m_cmdGetListByAttivitaSviluppatoreData.Connection = this.m_oConnection;
            this.m_cmdGetListByAttivitaSviluppatoreData.CommandType = System.Data.CommandType.Text;

            this.m_cmdGetListByAttivitaSviluppatoreData.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
            this.m_cmdGetListByAttivitaSviluppatoreData.Parameters.Add("@Data", System.Data.SqlDbType.DateTime, 8);

            // Inizializzo il comando relativo a Get List by Filtri
            this.m_cmdGetListByFilters = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_cmdGetListByFilters.CommandText = "SELECT DISTINCT TimeRecords.[IdTimeRecord],TimeRecords.[Data],TimeRecords.[MinutiImpiegati],TimeRecords.[IdAttivitaSviluppatori],TimeRecords.[Timestamp], TimeRecords.Descrizione, Sviluppatori.Nome as NomePersona, Sviluppatori.Cognome as CognomePersona, Attivita.Descrizione as DescrizioneAttivita, Sviluppatori.IdSviluppatore as IdSviluppatore, Attivita.IdAttivita as IdAttivita FROM TimeRecords INNER JOIN AttivitaSviluppatori ON TimeRecords.IdAttivitaSviluppatori = AttivitaSviluppatori.IdAttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore INNER JOIN Attivita On AttivitaSviluppatori.IdAttivita = Attivita.IdAttivita INNER JOIN Progetti On Attivita.IdProgetto = Progetti.IdProgetto INNER JOIN Commesse On Progetti.IdCommessa = Commesse.IdCommessa WHERE ((@IdAttivitaSviluppatori is null) or TimeRecords.[IdAttivitaSviluppatori] = @IdAttivitaSviluppatori ) AND ((@IdAttivita is null) or AttivitaSviluppatori.[IdAttivita] = @IdAttivita ) AND ((@IdSviluppatore is null) or AttivitaSviluppatori.[IdSviluppatore] = @IdSviluppatore) AND ( (@DataDa is null) Or [Data] >= @DataDa) AND ( (@DataA is null) Or [Data] <= @DataA) AND ((@IdProgetto is null) or Progetti.[IdProgetto] = @IdProgetto ) AND ((@IdCommessa is null) or Commesse.[IdCommessa] = @IdCommessa) ORDER BY TimeRecords.[Data]";
            this.m_cmdGetListByFilters.Connection = this.m_oConnection;
            this.m_cmdGetListByFilters.CommandType = System.Data.CommandType.Text;

            this.m_cmdGetListByFilters.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
            this.m_cmdGetListByFilters.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            this.m_cmdGetListByFilters.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
            this.m_cmdGetListByFilters.Parameters.Add("@DataDa", System.Data.SqlDbType.DateTime, 8);
            this.m_cmdGetListByFilters.Parameters.Add("@DataA", System.Data.SqlDbType.DateTime, 8);
            this.m_cmdGetListByFilters.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
            this.m_cmdGetListByFilters.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);

            //Setto la connection del comando ReloadCreated
            this.m_oCmdReloadCreated.Connection = this.m_oConnection;
            this.m_oCmdReloadCreated.CommandText = "SELECT [IdTimeRecord],[Data],[MinutiImpiegati],[IdAttivitaSviluppatori],[Timestamp],Descrizione FROM TimeRecords WHERE [IdTimeRecord] = @@IDENTITY";
        }

        #endregion

        public override MiveRo.Framework.Business.BusinessEntity NewObject()
		{
			return new WorkTrackerLite.BusinessLayer.TimeRecord(); 
		}

		public virtual MiveRo.Framework.Business.BusinessEntity Read(int oIdTimeRecord)
		{
			return base.Read(new MiveRo.Framework.Data.RecordKey("IdTimeRecord", oIdTimeRecord)); 
		}

		/// <summary>
		/// Data is matched by exact equality, so a stored value whose time part differs from
		/// dtData's is not returned. Rows come back ordered by Data.
		/// </summary>
		public System.Collections.Generic.List<WorkTrackerLite.BusinessLayer.TimeRecord> GetListByAttivitaSviluppatoreData(int iIdAttivitaSviluppatori, System.DateTime dtData)
		{
			return base.GetList<WorkTrackerLite.BusinessLayer.TimeRecord>(m_cmdGetListByAttivitaSviluppatoreData,
				new MiveRo.Framework.Data.RecordKey("IdAttivitaSviluppatori", iIdAttivitaSviluppatori),
				new MiveRo.Framework.Data.RecordKey("Data", dtData));
		}

        public System.Collections.Generic.List<WorkTrackerLite.BusinessLayer.TimeRecord> GetListByFilters(System.Nullable<int> iIdAttivita,
            System.Nullable<int> iIdSviluppatore, System.Nullable<int> iIdAttivitaSviluppatori, System.Nullable<System.DateTime> dtDataDa,
            System.Nullable<System.DateTime> dtDataA, System.Nullable<int> iIdProgetto, System.Nullable<int> iIdCommessa )
        {
            return base.GetList<WorkTrackerLite.BusinessLayer.TimeRecord>(m_cmdGetListByFilters,
                new MiveRo.Framework.Data.RecordKey("IdAttivita", iIdAttivita),
                new MiveRo.Framework.Data.RecordKey("IdSviluppatore", iIdSviluppatore),
                new MiveRo.Framework.Data.RecordKey("IdAttivitaSviluppatori", iIdAttivitaSviluppatori),
                new MiveRo.Framework.Data.RecordKey("DataDa", dtDataDa),
                new MiveRo.Framework.Data.RecordKey("DataA", dtDataA),
                new MiveRo.Framework.Data.RecordKey("IdProgetto", iIdProgetto),
                new MiveRo.Framework.Data.RecordKey("IdCommessa", iIdCommessa)
                );
        }

    }
}
