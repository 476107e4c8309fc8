#region DataAccess Using

using System;
using System.Data;
using System.Data.SqlClient;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Attributes;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Interfaces;


#endregion

#region Business Using

using WorkTrackerLite.BusinessLayer;

#endregion

namespace WorkTrackerLite.DataLayer
{
	/// <summary>
	/// This is the implementation of the SqlDataEntityHandler for the entity: 
  /// Commessa.
	/// This is a generated class, do not modify unless you NEED to, if you edit 
  /// this class and then regenerate the data layer all your modifications are 
  /// lost! Think about it.
	/// </summary>
	public class CommesseHandler : SqlDataEntityHandler, ISqlEntityHandler
	{
    #region Declarations
    private System.Data.SqlClient.SqlCommand m_cmdSelectItemsByIdSviluppatore;

    #endregion

    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public CommesseHandler() 
    {
      InitializeComponent();
    }

    #endregion

    #region Initializers

    /// <summary>
    /// Initializer for this Data Access Layer.
    /// DO NOT edit this method manually unless you really want to lose your
    /// modifications when re-generating the code!
    /// </summary>
    private void InitializeComponent()
    {
      this.m_cmdSelectItemsByIdSviluppatore = new System.Data.SqlClient.SqlCommand();
      this.m_cmdSelectItemsByIdSviluppatore.CommandText = "usp_Table_Commesse_SelectItemsByIdSviluppatore";
      this.m_cmdSelectItemsByIdSviluppatore.Connection = this.m_oConnection;
      this.m_cmdSelectItemsByIdSviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
      this.m_cmdSelectItemsByIdSviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
    }
    /// <summary>
    /// Initialize the select commands.
    /// DO NOT edit this method manually unless you really want to lose your
    /// modifications when re-generating the code!
    /// </summary>
    private void InitializeSelect()
    {
      m_oCmdSelect.CommandText = "usp_Table_Commesse_Select";
      m_oCmdSelect.Parameters.Add("@IdCommessa", SqlDbType.Int, 4);
    }

    /// <summary>
    /// Initialize the insert commands.
    /// DO NOT edit this method manually unless you really want to lose your
    /// modifications when re-generating the code!
    /// </summary>
    private void InitializeInsert()
    {
      m_oCmdInsert.CommandText = "usp_Table_Commesse_Insert";
      m_oCmdInsert.Parameters.Add("@IdCliente", SqlDbType.Int, 4);
      m_oCmdInsert.Parameters.Add("@CodiceCommessa", SqlDbType.VarChar, 255);
      m_oCmdInsert.Parameters.Add("@DataInizio", SqlDbType.DateTime, 8);
      m_oCmdInsert.Parameters.Add("@DataFine", SqlDbType.DateTime, 8);
      m_oCmdInsert.Parameters.Add("@ImportoCommessa", SqlDbType.Float, 8);
      m_oCmdInsert.Parameters.Add("@CostiFissi", SqlDbType.Float, 8);
      m_oCmdInsert.Parameters.Add("@Spese", SqlDbType.Float, 8);
    }

    /// <summary>
    /// Initialize the update commands.
    /// DO NOT edit this method manually unless you really want to lose your
    /// modifications when re-generating the code!
    /// </summary>
    private void InitializeUpdate()
    {
      m_oCmdUpdate.CommandText = "usp_Table_Commesse_Update";
      m_oCmdUpdate.Parameters.Add("@IdCommessa", SqlDbType.Int, 4);
      m_oCmdUpdate.Parameters.Add("@IdCliente", SqlDbType.Int, 4);
      m_oCmdUpdate.Parameters.Add("@CodiceCommessa", SqlDbType.VarChar, 255);
      m_oCmdUpdate.Parameters.Add("@DataInizio", SqlDbType.DateTime, 8);
      m_oCmdUpdate.Parameters.Add("@DataFine", SqlDbType.DateTime, 8);
      m_oCmdUpdate.Parameters.Add("@ImportoCommessa", SqlDbType.Float, 8);
      m_oCmdUpdate.Parameters.Add("@CostiFissi", SqlDbType.Float, 8);
      m_oCmdUpdate.Parameters.Add("@Spese", SqlDbType.Float, 8);
      m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
    }

    /// <summary>
    /// Initialize the delete commands.
    /// DO NOT edit this method manually unless you really want to lose your
    /// modifications when re-generating the code!
    /// </summary>
    private void InitializeDelete()
    {
      m_oCmdDelete.CommandText = "usp_Table_Commesse_Delete";
      m_oCmdDelete.Parameters.Add("@IdCommessa", SqlDbType.Int, 4);
      m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
    }
    /// <summary>
    /// Initialize sql commands.
    /// </summary>
    protected override void InitializeCommands()
    {
      #region CRUD Operations

      InitializeSelect();
      InitializeInsert();
      InitializeUpdate();
      InitializeDelete();
      this.InitializeInnerHandlers();
      #endregion

      #region Retrieve Special Operations

      m_oCmdSelectItems.CommandText = "usp_Table_Commesse_SelectItems";
      this.m_oCmdSelectItems.CommandType = System.Data.CommandType.StoredProcedure;
      #endregion
    }
    #endregion

    #region Business Methods

    public override void InitializeInnerHandlers()
    {
      #region Inner Handlers

      m_oInnerHandlers[typeof(WorkTrackerLite.BusinessLayer.Cliente).FullName] = new ClientiHandler();
      m_oInnerHandlers[typeof(WorkTrackerLite.BusinessLayer.Progetto).FullName] = new ProgettiHandler();

      #endregion

      base.InitializeInnerHandlers();
    }
   /// <summary>
    /// Creates a new object.
    /// </summary>
    /// <returns>BusinessEntity</returns>
    public override BusinessEntity NewObject()
    {
      return (Commessa)new Commessa();
    }

    /// <summary>
    /// Reads an object.
    /// </summary>
    /// <param name="oIdCommessa">System.Int32</param>
    /// <returns>Commessa</returns>
    public virtual BusinessEntity Read(System.Int32 oIdCommessa)
    {
      return base.Read(new RecordKey("IdCommessa", oIdCommessa));
    }

    public System.Collections.Generic.List<MiveRo.Framework.Business.IdBusinessItem> SelectItemsByIdSviluppatore(int iIdSviluppatore)
    {
      return this.GetBusinessItems(this.m_cmdSelectItemsByIdSviluppatore, new MiveRo.Framework.Data.RecordKey("IdSviluppatore", iIdSviluppatore));
    }
    #endregion
	}
}
