using System;
using System.Text;
using mivero.application.data.Automation;

namespace MiveRo.Framework.Data.SQL
{
    /// <summary>
    /// Genera i comandi SQL (select, select paginata, insert, update, delete) a partire dal modello
    /// di query: sorgenti <see cref="IQuerySource"/>, tabelle <see cref="TableInfo"/> e condizioni
    /// <see cref="IQueryCondition"/>.
    /// </summary>
    /// <remarks>
    /// I valori delle colonne in insert e update sono sempre parametri (prefisso <see cref="ParameterPrefix"/>
    /// seguito dal nome della colonna); le condizioni usano la forma parametrizzata quando hanno un nome
    /// di parametro, altrimenti il valore formattato da <see cref="Formatter"/>.
    /// </remarks>
    public class QueryGenerator
    {
        #region Variabili membro

        private TypeFormatter m_oFormatter;
        private string m_sParameterPrefix;

        #endregion

        #region Costruttori

        /// <summary>
        /// Crea un generatore per il dialetto descritto dal formatter e dal prefisso dei parametri.
        /// </summary>
        /// <param name="oFormatter">Formatter dei valori (es. <see cref="SqlTypeFormatter"/>)</param>
        /// <param name="sParameterPrefix">Prefisso dei parametri nel testo del comando (es. "@" o ":")</param>
        public QueryGenerator(TypeFormatter oFormatter, string sParameterPrefix)
        {
            m_oFormatter = oFormatter;
            m_sParameterPrefix = sParameterPrefix;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Formatter dei valori inglobati nella query.
        /// </summary>
        public TypeFormatter Formatter
        {
            get { return m_oFormatter; }
        }

        /// <summary>
        /// Prefisso dei parametri nel testo del comando.
        /// </summary>
        public string ParameterPrefix
        {
            get { return m_sParameterPrefix; }
        }

        #endregion

        #region Metodi pubblici

        /// <summary>
        /// SELECT campi FROM sorgente [WHERE condizione] [ORDER BY ordinamento].
        /// </summary>
        /// <param name="oSource">Sorgente della query</param>
        /// <param name="oCondition">Condizione di filtro; null o vuota per nessun filtro</param>
        /// <param name="bUniqueName">True per i nomi di campo qualificati con la tabella</param>
        public virtual string BuildSelectionCommand(IQuerySource oSource, IQueryCondition oCondition, bool bUniqueName)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendFormat("SELECT {0} FROM {1}", GetFieldList(oSource, bUniqueName), oSource.GetSource());
            sbQuery.Append(GetWhereClause(oCondition));

            string sOrder = GetOrderingList(oSource, bUniqueName);
            if (sOrder.Length > 0)
            {
                sbQuery.AppendFormat(" ORDER BY {0}", sOrder);
            }
            return sbQuery.ToString();
        }

        /// <summary>
        /// Come <see cref="BuildSelectionCommand"/>, limitata alle righe da iStart (compresa, base 0) a
        /// iEnd (esclusa), numerate con ROW_NUMBER() nell'ordinamento della sorgente (in sua assenza
        /// nell'ordine dei campi).
        /// </summary>
        public virtual string BuildSelectionCommandPaging(IQuerySource oSource, IQueryCondition oCondition, bool bUniqueName, int iStart, int iEnd)
        {
            string sOrder = GetOrderingList(oSource, bUniqueName);
            if (sOrder.Length == 0)
            {
                sOrder = String.Join(", ", oSource.GetFields(bUniqueName));
            }

            StringBuilder sbInner = new StringBuilder();
            sbInner.AppendFormat("SELECT ROW_NUMBER() OVER (ORDER BY {0}) AS RowNumber, {1} FROM {2}",
                sOrder,
                GetFieldList(oSource, bUniqueName),
                oSource.GetSource());
            sbInner.Append(GetWhereClause(oCondition));

            // RowNumber parte da 1: le righe iStart..iEnd-1 (base 0) sono quelle con iStart < RowNumber <= iEnd
            return String.Format("SELECT * FROM ({0}) Paged WHERE (RowNumber > {1} AND RowNumber <= {2}) ORDER BY RowNumber",
                sbInner.ToString(),
                m_oFormatter.FormatValue(iStart),
                m_oFormatter.FormatValue(iEnd));
        }

        /// <summary>
        /// UPDATE tabella SET colonna = parametro, ... [WHERE condizione].
        /// </summary>
        public virtual string BuildUpdateCommand(TableInfo oTable, IQueryCondition oCondition)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendFormat("UPDATE {0} SET ", oTable.TableName);
            for (int i = 0; i < oTable.Columns.Count; i++)
            {
                if (i > 0)
                    sbQuery.Append(", ");
                sbQuery.AppendFormat("{0} = {1}{0}", oTable.Columns[i].ColumnsName, m_sParameterPrefix);
            }
            sbQuery.Append(GetWhereClause(oCondition));
            return sbQuery.ToString();
        }

        /// <summary>
        /// INSERT INTO tabella (colonne) VALUES (parametri).
        /// </summary>
        public virtual string BuildInsertionCommand(TableInfo oTable)
        {
            StringBuilder sbColumns = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            for (int i = 0; i < oTable.Columns.Count; i++)
            {
                if (i > 0)
                {
                    sbColumns.Append(", ");
                    sbValues.Append(", ");
                }
                sbColumns.Append(oTable.Columns[i].ColumnsName);
                sbValues.AppendFormat("{0}{1}", m_sParameterPrefix, oTable.Columns[i].ColumnsName);
            }
            return String.Format("INSERT INTO {0} ({1}) VALUES ({2})", oTable.TableName, sbColumns.ToString(), sbValues.ToString());
        }

        /// <summary>
        /// DELETE FROM tabella [WHERE condizione].
        /// </summary>
        public virtual string BuildDeletionCommand(TableInfo oTable, IQueryCondition oCondition)
        {
            return String.Format("DELETE FROM {0}{1}", oTable.TableName, GetWhereClause(oCondition));
        }

        #endregion

        #region Metodi protetti

        /// <summary>
        /// Elenco dei campi separati da virgola; "*" se la sorgente non ne ha.
        /// </summary>
        protected virtual string GetFieldList(IQuerySource oSource, bool bUniqueName)
        {
            string[] asFields = oSource.GetFields(bUniqueName);
            if (asFields == null || asFields.Length == 0)
            {
                return "*";
            }
            return String.Join(", ", asFields);
        }

        /// <summary>
        /// Elenco di ordinamento ("colonna ASC|DESC, ..."); stringa vuota senza ordinamento.
        /// </summary>
        protected virtual string GetOrderingList(IQuerySource oSource, bool bUniqueName)
        {
            SortColumn[] aoSort = oSource.GetOrderingFields(bUniqueName);
            StringBuilder sbOrder = new StringBuilder();
            if (aoSort != null)
            {
                foreach (SortColumn oColumn in aoSort)
                {
                    if (sbOrder.Length > 0)
                        sbOrder.Append(", ");
                    sbOrder.AppendFormat("{0} {1}", oColumn.ColumnName,
                        oColumn.SortDirection == SortDirection.Descending ? "DESC" : "ASC");
                }
            }
            return sbOrder.ToString();
        }

        /// <summary>
        /// " WHERE condizione" in forma parametrizzata; stringa vuota se la condizione è null o vuota.
        /// </summary>
        protected virtual string GetWhereClause(IQueryCondition oCondition)
        {
            if (oCondition == null || oCondition.IsEmpty)
            {
                return "";
            }
            return " WHERE " + oCondition.BildParametrizedCondition(this);
        }

        #endregion
    }
}
