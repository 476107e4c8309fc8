/*
 * Maps the Parametri table to Parametro entities, with all of its SQL set up in
 * InitializeComponent. Callers supply IdParametro on insert. Update and delete succeed only while
 * the stored Timestamp still matches. ReadByNome looks a parameter up by name and returns null
 * when no row matches.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;

using MiveRo.Framework.Data;
using MiveRo.Framework.Business;

using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite.CompactDataLayer
{
	public class ParametriHandler : SqlCEDataHandler
	{
		private SqlCeCommand			m_cmdReadByNome;


		public ParametriHandler()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public ParametriHandler(IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);

			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Initialize Commands

		private void InitializeComponent()
		{

			this.m_oCmdSelect.CommandText = "SELECT [IdParametro],[NomeParametro],[DescrizioneParametro],[ValoreString],[ValoreDouble],[ValoreInt],[Timestamp] FROM Parametri WHERE [IdParametro] = @IdParametro";
			this.m_oCmdSelect.Parameters.Add("@IdParametro", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.CommandText = "INSERT INTO Parametri ([IdParametro],[NomeParametro],[DescrizioneParametro],[ValoreString],[ValoreDouble],[ValoreInt]) VALUES (@IdParametro,@NomeParametro,@DescrizioneParametro,@ValoreString,@ValoreDouble,@ValoreInt)";
			this.m_oCmdInsert.Parameters.Add("@IdParametro", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@NomeParametro", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@DescrizioneParametro", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@ValoreString", System.Data.SqlDbType.NVarChar, 1000);
			this.m_oCmdInsert.Parameters.Add("@ValoreDouble", System.Data.SqlDbType.Float, 8);
			this.m_oCmdInsert.Parameters.Add("@ValoreInt", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.CommandText = "UPDATE Parametri SET [NomeParametro] = @NomeParametro,[DescrizioneParametro] = @DescrizioneParametro,[ValoreString] = @ValoreString,[ValoreDouble] = @ValoreDouble,[ValoreInt] = @ValoreInt WHERE [IdParametro] = @IdParametro AND [Timestamp] = @Timestamp";
			this.m_oCmdUpdate.Parameters.Add("@IdParametro", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@NomeParametro", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@DescrizioneParametro", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@ValoreString", System.Data.SqlDbType.NVarChar, 1000);
			this.m_oCmdUpdate.Parameters.Add("@ValoreDouble", System.Data.SqlDbType.Float, 8);
			this.m_oCmdUpdate.Parameters.Add("@ValoreInt", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
			this.m_oCmdDelete.CommandText = "DELETE FROM Parametri WHERE [IdParametro] = @IdParametro AND [Timestamp] = @Timestamp";
			this.m_oCmdDelete.Parameters.Add("@IdParametro", System.Data.SqlDbType.Int, 4);
			this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
			this.m_cmdReadByNome = new System.Data.SqlServerCe.SqlCeCommand();
			this.m_cmdReadByNome.CommandText = "SELECT [IdParametro],[NomeParametro],[DescrizioneParametro],[ValoreString],[ValoreDouble],[ValoreInt],[Timestamp] FROM Parametri WHERE [NomeParametro] = @NomeParametro";
			this.m_cmdReadByNome.Connection = this.m_oConnection;
			this.m_cmdReadByNome.CommandType = System.Data.CommandType.Text;
			this.m_cmdReadByNome.Parameters.Add("@NomeParametro", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdReloadCreated.Connection = this.m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT [IdParametro],[NomeParametro],[DescrizioneParametro],[ValoreString],[ValoreDouble],[ValoreInt],[Timestamp] FROM Parametri WHERE [IdParametro] = @IdParametro";
			this.m_oCmdReloadCreated.Parameters.Add("@IdParametro", System.Data.SqlDbType.Int, 4);
		}
		
		#endregion

		public override BusinessEntity NewObject()
		{
			return new Parametro();
		}

		/// <summary>
		/// The id is written by the INSERT itself, so the created row is read back by that id.
		/// </summary>
		protected override bool OnCreating(BusinessEntity oEntity)
		{
			// Fills the reload command with the entity's values, so @IdParametro carries the id
			// about to be inserted.
			FillParameters(m_oCmdReloadCreated, oEntity);
			return base.OnCreating(oEntity);
		}

		#region Reads

		public virtual BusinessEntity Read(int oIdParametro)
		{
			return Read(new RecordKey("IdParametro",oIdParametro));
		}

		public BusinessEntity ReadByNome(string sNomeParametro)
		{
			BusinessEntity  oBusinessEntity = NewObject();

			// Uses the dedicated name query rather than m_oCmdSelect, which filters by
			// IdParametro.
			if (Read(m_cmdReadByNome, oBusinessEntity, new RecordKey("NomeParametro" , sNomeParametro)))
			{
				return oBusinessEntity;
			}

			// Returns null, not an empty entity, so callers can tell that the name is absent.
			return null;
		}

		#endregion
	}
}
