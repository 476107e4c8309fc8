/*
 * Maps Retribuzione entities to stored procedures. It fills the inherited select, insert, update
 * and delete commands and adds one command that lists a developer's pay records.
 * InitializeCommands is the single setup entry point and creates the extra command before
 * configuring it. Reads go through the inherited GetList and Read, with NewObject supplying an
 * empty Retribuzione.
 */
namespace WorkTrackerLite.DataLayer
{
	using System;
	using System.Data;
	using System.Data.SqlClient;

	using MiveRo.Framework.Data.Handlers;
	using MiveRo.Framework.Data.Attributes;
	using MiveRo.Framework.Data;
	using MiveRo.Framework.Business;
	using System.Collections.Generic;
	using WorkTrackerLite.BusinessLayer;

	/// <summary>
	/// Summary description for RetribuzioniHandler.
	/// </summary>
	public class RetribuzioniHandler : MiveRo.Framework.Data.Handlers.SqlDataEntityHandler
	{
		private SqlCommand m_oCmdGetRetribuzioneBySviluppatore;

		private void InitializeComponent()
		{
			this.m_oCmdGetRetribuzioneBySviluppatore = new System.Data.SqlClient.SqlCommand();
			// 
			// cmdGetRetribuzioneBySviluppatore
			// 
			this.m_oCmdGetRetribuzioneBySviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdGetRetribuzioneBySviluppatore.Connection = this.m_oConnection;
		}

		private void InitializeSelect()
		{
			// Only the procedure name and key parameter are set here; the command object itself
			// comes from the base handler.
			m_oCmdSelect.CommandText = "usp_Table_Retribuzioni_Select";

			// Primary keys
			m_oCmdSelect.Parameters.Add("@IdRetribuzione", SqlDbType.Int, 4);
		}

		private void InitializeInsert()
		{
			m_oCmdInsert.CommandText = "usp_Table_Retribuzioni_Insert";

			m_oCmdInsert.Parameters.Add("@RetribuzioneOraria", SqlDbType.Float, 8);
			m_oCmdInsert.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
			m_oCmdInsert.Parameters.Add("@DataInizio", SqlDbType.DateTime, 8);
			m_oCmdInsert.Parameters.Add("@DataFine", SqlDbType.DateTime, 8);
			m_oCmdInsert.Parameters.Add("@IsRetribuzioneAttuale", SqlDbType.Bit, 1);

		}

		private void InitializeUpdate()
		{
			m_oCmdUpdate.CommandText = "usp_Table_Retribuzioni_Update";

			m_oCmdUpdate.Parameters.Add("@IdRetribuzione", SqlDbType.Int, 4);
			m_oCmdUpdate.Parameters.Add("@RetribuzioneOraria", SqlDbType.Float, 8);
			m_oCmdUpdate.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
			m_oCmdUpdate.Parameters.Add("@DataInizio", SqlDbType.DateTime, 8);
			m_oCmdUpdate.Parameters.Add("@DataFine", SqlDbType.DateTime, 8);
			// Update and delete send the row's Timestamp along with IdRetribuzione, while insert
			// sends neither.
			m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
			m_oCmdUpdate.Parameters.Add("@IsRetribuzioneAttuale", SqlDbType.Bit, 1);

		}

		private void InitializeDelete()
		{
			m_oCmdDelete.CommandText = "usp_Table_Retribuzioni_Delete";

			m_oCmdDelete.Parameters.Add("@IdRetribuzione", SqlDbType.Int, 4);
			m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);

		}

		protected override void InitializeCommands()
		{
			// Must come first: it creates m_oCmdGetRetribuzioneBySviluppatore, which
			// InitializeGetBySviluppatore dereferences at the end of this sequence.
			InitializeComponent();
			InitializeSelect();
			InitializeInsert();
			InitializeUpdate();
			InitializeDelete();
			InitializeGetBySviluppatore();
		}

		private void InitializeGetBySviluppatore()
		{
			m_oCmdGetRetribuzioneBySviluppatore.CommandText = "usp_Table_Retribuzioni_GetBySviluppatore";
			m_oCmdGetRetribuzioneBySviluppatore.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
		}

		[ChildrenReader(RelationName="Sviluppatore_Retribuzioni")]
		public List<Retribuzione> GetRetribuzioneBySviluppatore(params RecordKey[] aKeys)
		{
			List<Retribuzione> oCollection;

			oCollection = GetList<Retribuzione>(m_oCmdGetRetribuzioneBySviluppatore, aKeys);

			return oCollection;

		}

		/// <summary>
		/// Runs the same command as GetRetribuzioneBySviluppatore, with its single key built from a
		/// plain int.
		/// </summary>
		public List<Retribuzione> GetBySviluppatore(int iIdSviluppatore)
		{
			List<Retribuzione> oCollection;

			oCollection = GetList<Retribuzione>
					(
						m_oCmdGetRetribuzioneBySviluppatore
						, new RecordKey("IdSviluppatore", iIdSviluppatore)
					);

			return oCollection;
		}


		public override BusinessEntity NewObject()
		{
			BusinessEntity oRetribuzione = new Retribuzione();
			return oRetribuzione;
		}

		/// <summary>
		/// Wraps the int id in an IdRetribuzione key and defers to the inherited Read overload.
		/// </summary>
		public virtual BusinessEntity Read(int oIdRetribuzione)
		{
			return this.Read	(new RecordKey("IdRetribuzione", oIdRetribuzione));
		}

	}

}
