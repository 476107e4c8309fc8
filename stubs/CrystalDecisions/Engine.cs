// Stand-in for SAP Crystal Reports for .NET (commercial, Windows-only, not served by any package registry).
// CrystalDecisions.CrystalReports.Engine: a report document that holds its data source, parameters,
// tables and subreports. It has no report layout engine: nothing is laid out or printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A database table the report reads, with the logon used to reach it.</summary>
    public class Table
    {
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();
        public string Location { get; set; }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo ?? new TableLogOnInfo();
        }

        /// <summary>Opens a SQL Server connection with the logon info; true when it opens.</summary>
        public bool TestConnectivity()
        {
            ConnectionInfo ci = LogOnInfo.ConnectionInfo ?? new ConnectionInfo();
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.DataSource = ci.ServerName ?? "";
            sb.InitialCatalog = ci.DatabaseName ?? "";
            sb.IntegratedSecurity = ci.IntegratedSecurity;
            if (!ci.IntegratedSecurity)
            {
                sb.UserID = ci.UserID ?? "";
                sb.Password = ci.Password ?? "";
            }
            sb.ConnectTimeout = 15;
            try
            {
                using (SqlConnection c = new SqlConnection(sb.ConnectionString))
                    c.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class Tables : Collection<Table>
    {
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class ReportObject
    {
        public ReportObject(ReportObjectKind kind) { Kind = kind; }

        public ReportObjectKind Kind { get; }
    }

    public class SubreportObject : ReportObject
    {
        public SubreportObject(string subreportName) : base(ReportObjectKind.SubreportObject)
        {
            SubreportName = subreportName;
        }

        public string SubreportName { get; }
    }

    public class ReportObjects : Collection<ReportObject>
    {
    }

    public class ReportDefinition
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    /// <summary>The data rows the report shows (those of its data source).</summary>
    public class Rows
    {
        private readonly ReportDocument m_oDocument;

        internal Rows(ReportDocument document) { m_oDocument = document; }

        public int Count { get { return m_oDocument.RowCount(); } }
    }

    public class ReportDocument
    {
        private readonly Dictionary<string, ReportDocument> m_oSubreports = new Dictionary<string, ReportDocument>();
        private object m_oDataSource;

        public ReportDocument()
        {
            Rows = new Rows(this);
        }

        public Rows Rows { get; }
        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public Database Database { get; } = new Database();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public void SetParameterValue(int index, object value)
        {
            ParameterFields[index].CurrentValue = value;
        }

        /// <summary>Sets the named parameter, adding it when the report has none of that name.</summary>
        public void SetParameterValue(string name, object value)
        {
            foreach (ParameterField p in ParameterFields)
            {
                if (p.Name == name)
                {
                    p.CurrentValue = value;
                    return;
                }
            }
            ParameterFields.Add(new ParameterField { Name = name, CurrentValue = value });
        }

        /// <summary>The subreport of that name, created on first use.</summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument sub;
            if (!m_oSubreports.TryGetValue(subreportName, out sub))
            {
                sub = new ReportDocument();
                m_oSubreports.Add(subreportName, sub);
            }
            return sub;
        }

        public void SetDataSource(IEnumerable enumerable)
        {
            m_oDataSource = enumerable;
        }

        public void SetDataSource(DataSet dataSet)
        {
            m_oDataSource = dataSet;
        }

        /// <summary>Rows of the first table of a DataSet, or items of a list.</summary>
        internal int RowCount()
        {
            DataSet ds = m_oDataSource as DataSet;
            if (ds != null)
                return ds.Tables.Count == 0 ? 0 : ds.Tables[0].Rows.Count;
            int n = 0;
            IEnumerable e = m_oDataSource as IEnumerable;
            if (e != null)
                foreach (object o in e)
                    n++;
            return n;
        }
    }
}
