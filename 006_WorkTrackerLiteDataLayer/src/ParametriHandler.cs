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
  /// Parametri.
	/// This is a generated class, do not modify unless you NEED to, if you edit 
  /// this class and then regenerate the data layer all your modifications are 
  /// lost! Think about it.
	/// </summary>
	public class ParametriHandler : SqlDataEntityHandler
	{
    private System.Data.SqlClient.SqlCommand m_cmdReadByNome;
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ParametriHandler() 
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor that gets an IContainer param.
    /// </summary>
    /// <param name="container">Container object.</param>
    public ParametriHandler(System.ComponentModel.IContainer container) 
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

      this.m_oCmdSelect.CommandText = "usp_Table_Parametri_Select";
      this.m_oCmdSelect.Parameters.Add("@IdParametro", SqlDbType.Int, 4);

      #endregion

      #region Insert Commands Initialization

      this.m_oCmdInsert.CommandText = "usp_Table_Parametri_Insert";
      this.m_oCmdInsert.Parameters.Add("@IdParametro", SqlDbType.Int, 4);
      this.m_oCmdInsert.Parameters.Add("@NomeParametro", SqlDbType.VarChar, 255);
      this.m_oCmdInsert.Parameters.Add("@DescrizioneParametro", SqlDbType.VarChar, 255);
      this.m_oCmdInsert.Parameters.Add("@ValoreString", SqlDbType.VarChar, 1000);
      this.m_oCmdInsert.Parameters.Add("@ValoreDouble", SqlDbType.Float, 8);
      this.m_oCmdInsert.Parameters.Add("@ValoreInt", SqlDbType.Int, 4);

      #endregion

      #region Update Commands Initialization

      this.m_oCmdUpdate.CommandText = "usp_Table_Parametri_Update";
      this.m_oCmdUpdate.Parameters.Add("@IdParametro", SqlDbType.Int, 4);
      this.m_oCmdUpdate.Parameters.Add("@NomeParametro", SqlDbType.VarChar, 255);
      this.m_oCmdUpdate.Parameters.Add("@DescrizioneParametro", SqlDbType.VarChar, 255);
      this.m_oCmdUpdate.Parameters.Add("@ValoreString", SqlDbType.VarChar, 1000);
      this.m_oCmdUpdate.Parameters.Add("@ValoreDouble", SqlDbType.Float, 8);
      this.m_oCmdUpdate.Parameters.Add("@ValoreInt", SqlDbType.Int, 4);
      this.m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);

      #endregion

      #region Delete Commands Initialization

      this.m_oCmdDelete.CommandText = "usp_Table_Parametri_Delete";
      this.m_oCmdDelete.Parameters.Add("@IdParametro", SqlDbType.Int, 4);
      this.m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
      #endregion

      m_cmdReadByNome = new SqlCommand();
      m_cmdReadByNome.CommandText = "usp_Table_Parametri_ReadByNome";
      m_cmdReadByNome.Connection = this.m_oConnection;
      m_cmdReadByNome.CommandType = CommandType.StoredProcedure;
      m_cmdReadByNome.Parameters.Add("@NomeParametro", SqlDbType.VarChar, 255);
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
      return (Parametro)new Parametro();
    }

    /// <summary>
    /// Reads an object.
    /// </summary>
    /// <param name="oIdParametro">System.Int32</param>
    /// <returns>Parametro</returns>
    public virtual BusinessEntity Read(System.Int32 oIdParametro)
    {
      return base.Read(new RecordKey("IdParametro", oIdParametro));
    }
    
    public BusinessEntity ReadByNome(string sNomeParametro)
    {
      BusinessEntity retValue = this.NewObject();
      if (this.Read(this.m_cmdReadByNome, retValue, new RecordKey("NomeParametro", sNomeParametro)))
      {
        return retValue;
      }
      return null;
    }
    #endregion
	}
}
