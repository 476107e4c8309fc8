#region DataAccess Using

using System;
using System.Data;
using System.Data.SqlClient;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Business;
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
  /// TimeRecord.
	/// This is a generated class, do not modify unless you NEED to, if you edit 
  /// this class and then regenerate the data layer all your modifications are 
  /// lost! Think about it.
	/// </summary>
	public class TimeRecordsHandler : SqlDataEntityHandler
	{
    private System.Data.SqlClient.SqlCommand m_cmdGetListByFilters;
    private System.Data.SqlClient.SqlCommand m_cmdGetListByAttivitaSviluppatoreData;
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TimeRecordsHandler() 
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor that gets an IContainer param.
    /// </summary>
    /// <param name="container">Container object.</param>
    public TimeRecordsHandler(System.ComponentModel.IContainer container) 
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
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
      #region Select Commands Initialization

      this.m_oCmdSelect.CommandText = "usp_Table_TimeRecords_Select";
      this.m_oCmdSelect.Parameters.Add("@IdTimeRecord", SqlDbType.Int, 4);

      #endregion

      #region Insert Commands Initialization

      this.m_oCmdInsert.CommandText = "usp_Table_TimeRecords_Insert";
      this.m_oCmdInsert.Parameters.Add("@Data", SqlDbType.DateTime, 8);
      this.m_oCmdInsert.Parameters.Add("@MinutiImpiegati", SqlDbType.Int, 4);
      this.m_oCmdInsert.Parameters.Add("@IdAttivitaSviluppatori", SqlDbType.Int, 4);
      this.m_oCmdInsert.Parameters.Add("@Descrizione", SqlDbType.VarChar, 255);

      #endregion

      #region Update Commands Initialization

      this.m_oCmdUpdate.CommandText = "usp_Table_TimeRecords_Update";
      this.m_oCmdUpdate.Parameters.Add("@IdTimeRecord", SqlDbType.Int, 4);
      this.m_oCmdUpdate.Parameters.Add("@Data", SqlDbType.DateTime, 8);
      this.m_oCmdUpdate.Parameters.Add("@MinutiImpiegati", SqlDbType.Int, 4);
      this.m_oCmdUpdate.Parameters.Add("@IdAttivitaSviluppatori", SqlDbType.Int, 4);
      this.m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
      this.m_oCmdUpdate.Parameters.Add("@Descrizione", SqlDbType.VarChar, 255);

      #endregion

      #region Delete Commands Initialization

      this.m_oCmdDelete.CommandText = "usp_Table_TimeRecords_Delete";
      this.m_oCmdDelete.Parameters.Add("@IdTimeRecord", SqlDbType.Int, 4);
      this.m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
      #endregion

      m_oCmdSelectItems.CommandText = "usp_Table_TimeRecords_SelectItems";
      this.m_cmdGetListByAttivitaSviluppatoreData = new SqlCommand();
      this.m_cmdGetListByAttivitaSviluppatoreData.CommandText = "usp_Table_TimeRecords_ReadByAttivitaSviluppatoreData";
      this.m_cmdGetListByAttivitaSviluppatoreData.Connection = this.m_oConnection;
      this.m_cmdGetListByAttivitaSviluppatoreData.CommandType = CommandType.StoredProcedure;
      this.m_cmdGetListByAttivitaSviluppatoreData.Parameters.Add("@IdAttivitaSviluppatori", SqlDbType.Int, 4);
      this.m_cmdGetListByAttivitaSviluppatoreData.Parameters.Add("@Data", SqlDbType.DateTime, 8);


      m_cmdGetListByFilters = new SqlCommand();
      m_cmdGetListByFilters.CommandText = "usp_Table_TimeRecords_ReadByFilters";
      m_cmdGetListByFilters.Connection = this.m_oConnection;
      m_cmdGetListByFilters.CommandType = CommandType.StoredProcedure;
      m_cmdGetListByFilters.Parameters.Add("@IdAttivita", SqlDbType.Int, 4);
      m_cmdGetListByFilters.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
      m_cmdGetListByFilters.Parameters.Add("@IdAttivitaSviluppatori", SqlDbType.Int, 4);
      m_cmdGetListByFilters.Parameters.Add("@DataDa", SqlDbType.DateTime, 8);
      m_cmdGetListByFilters.Parameters.Add("@DataA", SqlDbType.DateTime, 8);
      m_cmdGetListByFilters.Parameters.Add("@IdProgetto", SqlDbType.Int, 4);
      m_cmdGetListByFilters.Parameters.Add("@IdCommessa", SqlDbType.Int, 4);
    }

    #region Special Select Commands

    #endregion
    #endregion

    #region Business Methods

    /// <summary>
    /// Creates a new object.
    /// </summary>
    /// <returns>BusinessEntity</returns>
    public override BusinessEntity NewObject()
    {
      return (TimeRecord)new TimeRecord();
    }

    /// <summary>
    /// Reads an object.
    /// </summary>
    /// <param name="oIdTimeRecord">System.Int32</param>
    /// <returns>TimeRecord</returns>
    public virtual BusinessEntity Read(System.Int32 oIdTimeRecord)
    {
      return base.Read(new RecordKey("IdTimeRecord", oIdTimeRecord));
    }
    
    public System.Collections.Generic.List<TimeRecord> GetListByAttivitaSviluppatoreData(int iIdAttivitaSviluppatori, DateTime dtData)
    {
      return this.GetList<TimeRecord>(this.m_cmdGetListByAttivitaSviluppatoreData, new MiveRo.Framework.Data.RecordKey("IdAttivitaSviluppatori", iIdAttivitaSviluppatori), new MiveRo.Framework.Data.RecordKey("Data", dtData));
    }
    public System.Collections.Generic.List<TimeRecord> GetListByFilters(int? iIdAttivita, int? iIdSviluppatore, int? iIdAttivitaSviluppatori, DateTime? dtDataDa, DateTime? dtDataA, int? iIdProgetto, int? iIdCommessa)
    {
      return this.GetList<TimeRecord>(this.m_cmdGetListByFilters, new MiveRo.Framework.Data.RecordKey("IdAttivita", iIdAttivita), new MiveRo.Framework.Data.RecordKey("IdSviluppatore", iIdSviluppatore), new MiveRo.Framework.Data.RecordKey("IdAttivitaSviluppatori", iIdAttivitaSviluppatori), new MiveRo.Framework.Data.RecordKey("DataDa", dtDataDa), new MiveRo.Framework.Data.RecordKey("DataA", dtDataA), new MiveRo.Framework.Data.RecordKey("IdProgetto", iIdProgetto), new MiveRo.Framework.Data.RecordKey("IdCommessa", iIdCommessa));
    }
    #endregion
	}
}
