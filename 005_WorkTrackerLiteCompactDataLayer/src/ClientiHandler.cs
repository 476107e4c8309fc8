/*
 * Maps the Clienti table of a SQL Server Compact database to Cliente entities using parameterized
 * SqlCe commands. The constructors and InitializeCommands set up the inherited select, insert,
 * update, delete, item-list and reload commands, plus two private list commands bound to
 * m_oConnection. Reads by id wrap the id in a RecordKey and pass it to the base Read. The list
 * methods hand a command and an optional key to the base GetList.
 */
using System;
#region USING REGION

using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Business;

using WorkTrackerLite.BusinessLayer;

#endregion

namespace WorkTrackerLite.CompactDataLayer
{
	public class ClientiHandler : SqlCEDataHandler, ISqlEntityHandler, IEntityHandler
	{
		/// <summary>
		/// Returns every client sorted by RagioneSociale, with no parameters.
		/// </summary>
		private SqlCeCommand	m_cmdGetListClienti;
		/// <summary>
		/// Matches RagioneSociale exactly, not as a pattern, so several rows can come back if names
		/// repeat.
		/// </summary>
		private SqlCeCommand	m_cmdGetListByNome;

		public ClientiHandler()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public ClientiHandler(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
	
		#region InitializeCommands
		private void InitializeComponent()
		{
			m_cmdGetListClienti = new SqlCeCommand();
			m_cmdGetListClienti.CommandText = "SELECT [IdCliente],[RagioneSociale],[Telefono],[Fax],[Mail],[Indirizzo],[Timestamp] FROM Clienti Order by RagioneSociale  ";
			m_cmdGetListClienti.Connection = this.m_oConnection;
			m_cmdGetListClienti.CommandType = System.Data.CommandType.Text;
			m_cmdGetListByNome = new System.Data.SqlServerCe.SqlCeCommand();
			m_cmdGetListByNome.CommandText = "SELECT [IdCliente],[RagioneSociale],[Telefono],[Fax],[Mail],[Indirizzo],[Timestamp] FROM Clienti WHERE [RagioneSociale] = @RagioneSociale";
			m_cmdGetListByNome.Connection = this.m_oConnection;
			m_cmdGetListByNome.CommandType = System.Data.CommandType.Text;
			m_cmdGetListByNome.Parameters.Add("@RagioneSociale", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdReloadCreated.Connection = m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT [IdCliente],[RagioneSociale],[Telefono],[Fax],[Mail],[Indirizzo],[Timestamp] FROM Clienti WHERE [IdCliente] = @@IDENTITY";
		}
		
		private void InitializeSelect()
		{
			m_oCmdSelect.CommandText = "SELECT [IdCliente],[RagioneSociale],[Telefono],[Fax],[Mail],[Indirizzo],[Timestamp] FROM Clienti WHERE [IdCliente] = @IdCliente";
			m_oCmdSelect.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
		}
		
		private void InitializeInsert()
		{
			// IdCliente and Timestamp are left out, so the database supplies both. The reload
			// query then reads them back into the entity.
			m_oCmdInsert.CommandText = "INSERT INTO Clienti ([RagioneSociale],[Telefono],[Fax],[Mail],[Indirizzo]) VALUES (@RagioneSociale,@Telefono,@Fax,@Mail,@Indirizzo)";
			m_oCmdInsert.Parameters.Add("@RagioneSociale", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdInsert.Parameters.Add("@Telefono", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdInsert.Parameters.Add("@Fax", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdInsert.Parameters.Add("@Mail", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdInsert.Parameters.Add("@Indirizzo", System.Data.SqlDbType.NVarChar, 255);
		}
		
		private void InitializeUpdate()
		{
			// The Timestamp condition makes the update match nothing if the row changed after it
			// was read, so a stale entity updates zero rows instead of overwriting newer data.
			m_oCmdUpdate.CommandText = "UPDATE Clienti SET [RagioneSociale] = @RagioneSociale,[Telefono] = @Telefono,[Fax] = @Fax,[Mail] = @Mail,[Indirizzo] = @Indirizzo WHERE [IdCliente] = @IdCliente AND [Timestamp] = @Timestamp";
			m_oCmdUpdate.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
			m_oCmdUpdate.Parameters.Add("@RagioneSociale", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdUpdate.Parameters.Add("@Telefono", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdUpdate.Parameters.Add("@Fax", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdUpdate.Parameters.Add("@Mail", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdUpdate.Parameters.Add("@Indirizzo", System.Data.SqlDbType.NVarChar, 255);
			m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		}
		
		private void InitializeDelete()
		{
			// As with the update, a Timestamp mismatch leaves the row in place and deletes
			// nothing.
			m_oCmdDelete.CommandText = "DELETE FROM Clienti WHERE [IdCliente] = @IdCliente AND [Timestamp] = @Timestamp";
			m_oCmdDelete.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
			m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		}

		protected override void InitializeCommands()
		{
			InitializeSelect();

			InitializeInsert();

			InitializeUpdate();

			InitializeDelete();
			// Only three columns are read for the item list, in the same order as GetListClienti.
			m_oCmdSelectItems.CommandText = "SELECT [IdCliente],[RagioneSociale],[Telefono] FROM Clienti ORDER BY [RagioneSociale]";
			m_oCmdSelectItems.CommandType = CommandType.Text;
		}

		#endregion
		
		#region Operation Methods
		
		public override BusinessEntity NewObject()
		{
			return new Cliente();
		}

		public override bool Read(BusinessEntity oEntity, params RecordKey[] aKeys)
		{
			return base.Read(oEntity, aKeys);
		}		
		#endregion
		
		#region Reads
		public virtual BusinessEntity Read(Int32 oIdCliente)
		{
			// Turns the id into a single "IdCliente" key and delegates to the key-based Read.
			return Read(new RecordKey("IdCliente", oIdCliente));
		}

		#endregion

		#region GetLists

		[GetListMethod]
		public List<Cliente> GetListClienti()
		{
			// A null key means no parameter values are filled for this query.
			return base.GetList<Cliente>(m_cmdGetListClienti, null);
		}

		public List<Cliente> GetListByRagioneSociale(string sRagioneSociale)
		{
			return GetList<Cliente>(m_cmdGetListByNome, new RecordKey("RagioneSociale" , sRagioneSociale));
		}
		#endregion
		
	}
}
