/*
 * Sets the SQL text and typed parameters that the SqlCEDataHandler base runs to read, insert,
 * update, delete and list Gruppi rows, and creates Gruppo entities for them. Update and delete
 * match IdGruppo and Timestamp together, so a row changed since it was read is not affected.
 */
namespace WorkTrackerLite.CompactDataLayer
{
	/// <summary>
	/// Summary description for GruppiHandler
	/// </summary>
	public class GruppiHandler : SqlCEDataHandler
	{
		public GruppiHandler()
		{
			InitializeComponent();
        }

        public GruppiHandler(System.ComponentModel.IContainer container)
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
            this.m_oCmdSelect.CommandText = "SELECT [IdGruppo],[Descrizione],[Timestamp] FROM Gruppi WHERE [IdGruppo] = @IdGruppo";
            this.m_oCmdSelect.Parameters.Add("@IdGruppo",System.Data.SqlDbType.Int,4);

            this.m_oCmdInsert.CommandText = "INSERT INTO Gruppi ([Descrizione]) VALUES (@Descrizione)";
            this.m_oCmdInsert.Parameters.Add("@Descrizione",System.Data.SqlDbType.NVarChar,255);

            this.m_oCmdUpdate.CommandText = "UPDATE Gruppi SET [Descrizione] = @Descrizione WHERE [IdGruppo] = @IdGruppo AND [Timestamp] = @Timestamp";
            this.m_oCmdUpdate.Parameters.Add("@IdGruppo",System.Data.SqlDbType.Int,4);
            this.m_oCmdUpdate.Parameters.Add("@Descrizione",System.Data.SqlDbType.NVarChar,255);
            this.m_oCmdUpdate.Parameters.Add("@Timestamp",System.Data.SqlDbType.Timestamp,8);
            
            this.m_oCmdDelete.CommandText = "DELETE FROM Gruppi WHERE [IdGruppo] = @IdGruppo AND [Timestamp] = @Timestamp";
            this.m_oCmdDelete.Parameters.Add("@IdGruppo",System.Data.SqlDbType.Int,4);
            this.m_oCmdDelete.Parameters.Add("@Timestamp",System.Data.SqlDbType.Timestamp,8);
            
            this.m_oCmdSelectItems.CommandText = "SELECT [IdGruppo],[Descrizione] FROM Gruppi ";
            
            //Setto la connection del comando ReloadCreated
            this.m_oCmdReloadCreated.Connection = this.m_oConnection;
            this.m_oCmdReloadCreated.CommandText = "SELECT [IdGruppo],[Descrizione],[Timestamp] FROM Gruppi WHERE [IdGruppo] = @@IDENTITY";
        }

        #endregion

        public override MiveRo.Framework.Business.BusinessEntity NewObject()
		{
			return new WorkTrackerLite.BusinessLayer.Gruppo(); 
		}

		public virtual MiveRo.Framework.Business.BusinessEntity Read(int oIdGruppo)
		{
			return base.Read(new MiveRo.Framework.Data.RecordKey("IdGruppo", oIdGruppo)); 
		}
	}
}
