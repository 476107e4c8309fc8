/*
 * Sets up a SQL Server entity handler that runs stored procedures. It creates one SqlConnection
 * and six SqlCommands, sets each command to CommandType.StoredProcedure, and binds each one to
 * that connection. It then hands them to the base class through its generic Db fields. Both
 * constructors run the same four steps in the same order. InitializeInterfaces has to follow
 * InitializeComponent, because it copies the references that InitializeComponent creates.
 */
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlClient;
using MiveRo.Framework.Data.Code;


namespace MiveRo.Framework.Data
{
   /// <summary>
   /// Gestore di entity ricercabili su database SQL Server tramite stored procedure
   /// </summary>
   public class SqlDataSearchableEntityHandler : DataSearchableEntityHandler
   {
      #region Fields (8) 

      /// <summary>
      /// These typed commands reach the base class only as the copies made in InitializeInterfaces,
      /// so assigning a new command to one of these fields later does not change the base field.
      /// </summary>
      protected SqlCommand m_oCmdDelete;
      protected SqlCommand m_oCmdInsert;
      protected SqlCommand m_oCmdSelect;
      protected SqlCommand m_oCmdSelectItems;
      protected SqlCommand m_oCmdSearchCommand;
      protected SqlConnection m_oConnection;
      protected SqlCommand m_oCmdUpdate;
      private System.ComponentModel.IContainer components = null;


      #endregion Fields 

      #region Constructors (2) 

      /// <summary>
      /// Costruttore di default
      /// </summary>
      public SqlDataSearchableEntityHandler()
      {
         InitializeComponent();
         InitializeInterfaces();

         InitializeCommands();
         InitializeInnerHandlers();
      }
      /// <summary>
      /// Costruttore utilizzato dal designer per aggiungere il controllo al container
      /// </summary>
      public SqlDataSearchableEntityHandler(IContainer container)
      {
         // Adding to the designer container first makes that container own the instance, so
         // disposing the container also disposes it.
         container.Add(this);
         InitializeComponent();
         InitializeInterfaces();

         InitializeCommands();
         InitializeInnerHandlers();
      }

      #endregion Constructors 

      #region Methods (5) 

      // Protected methods (5) 

      protected void InitializeInterfaces()
      {
         // Runs the base command setup first, then points each base DbCommand field and the
         // DbConnection field at the SqlClient objects built above.
         base.InitializeCommands();
         m_oDbCmdDelete = m_oCmdDelete;
         m_oDbCmdInsert = m_oCmdInsert;
         m_oDbCmdSelect = m_oCmdSelect;
         m_oDbCmdSelectItems = m_oCmdSelectItems;
         m_oDbCmdUpdate = m_oCmdUpdate;
         m_oDbCmdSearchCommand = m_oCmdSearchCommand;
         m_oDbConnection = m_oConnection;
      }
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      private void InitializeComponent()
      {
         m_oCmdSelectItems = new SqlCommand();
         m_oCmdUpdate = new SqlCommand();
         m_oCmdDelete = new SqlCommand();
         m_oCmdInsert = new SqlCommand();
         m_oCmdSelect = new SqlCommand();
         m_oCmdSearchCommand = new SqlCommand();
         m_oConnection = new SqlConnection();
         this.m_oCmdSelectItems.CommandType = System.Data.CommandType.StoredProcedure;
         this.m_oCmdSelectItems.Connection = this.m_oConnection;
         this.m_oCmdUpdate.CommandType = System.Data.CommandType.StoredProcedure;
         this.m_oCmdUpdate.Connection = this.m_oConnection;
         this.m_oCmdDelete.CommandType = System.Data.CommandType.StoredProcedure;
         this.m_oCmdDelete.Connection = this.m_oConnection;
         this.m_oCmdInsert.CommandType = System.Data.CommandType.StoredProcedure;
         this.m_oCmdInsert.Connection = this.m_oConnection;
         this.m_oCmdSelect.CommandType = System.Data.CommandType.StoredProcedure;
         this.m_oCmdSelect.Connection = this.m_oConnection;
         this.m_oCmdSearchCommand.CommandType = System.Data.CommandType.StoredProcedure;
         this.m_oCmdSearchCommand.Connection = this.m_oConnection;
         this.m_oConnection.FireInfoMessageEventOnUserErrors = false;

      }

      #endregion Methods 

   }
}
