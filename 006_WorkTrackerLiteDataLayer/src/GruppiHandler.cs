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
  /// Gruppo.
	/// This is a generated class, do not modify unless you NEED to, if you edit 
  /// this class and then regenerate the data layer all your modifications are 
  /// lost! Think about it.
	/// </summary>
	public class GruppiHandler : SqlDataEntityHandler
	{
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public GruppiHandler() 
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor that gets an IContainer param.
    /// </summary>
    /// <param name="container">Container object.</param>
    public GruppiHandler(System.ComponentModel.IContainer container) 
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

      this.m_oCmdSelect.CommandText = "usp_Table_Gruppi_Select";
      this.m_oCmdSelect.Parameters.Add("@IdGruppo", SqlDbType.Int, 4);

      #endregion

      #region Insert Commands Initialization

      this.m_oCmdInsert.CommandText = "usp_Table_Gruppi_Insert";
      this.m_oCmdInsert.Parameters.Add("@Descrizione", SqlDbType.VarChar, 255);

      #endregion

      #region Update Commands Initialization

      this.m_oCmdUpdate.CommandText = "usp_Table_Gruppi_Update";
      this.m_oCmdUpdate.Parameters.Add("@IdGruppo", SqlDbType.Int, 4);
      this.m_oCmdUpdate.Parameters.Add("@Descrizione", SqlDbType.VarChar, 255);
      this.m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);

      #endregion

      #region Delete Commands Initialization

      this.m_oCmdDelete.CommandText = "usp_Table_Gruppi_Delete";
      this.m_oCmdDelete.Parameters.Add("@IdGruppo", SqlDbType.Int, 4);
      this.m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
      #endregion

      m_oCmdSelectItems.CommandText = "usp_Table_Gruppi_SelectItems";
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
      return (Gruppo)new Gruppo();
    }

    /// <summary>
    /// Reads an object.
    /// </summary>
    /// <param name="oIdGruppo">System.Int32</param>
    /// <returns>Gruppo</returns>
    public virtual BusinessEntity Read(System.Int32 oIdGruppo)
    {
      return base.Read(new RecordKey("IdGruppo", oIdGruppo));
    }
    #endregion
	}
}
