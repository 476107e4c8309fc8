#region File Header
/* @file DataSearchableEntityHandler.cs
 * 
 * Descrizione: Implementazione del service data per gli
 * oggetti paginabili.
 */
#endregion

#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;

using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Business;
using mivero.Logger;
#endregion

namespace MiveRo.Framework.Data
{
    [ToolboxItem(false)]
    public class DataSearchableEntityHandler
        : DataEntityHandler, ISearchableDataHandler
    {
        #region Properties

        /// <summary>
        /// Contenitore dei componenti.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Dimensione di pagina.
        /// </summary>
        protected int m_iPageSize;

        /// <summary>
        /// Pagina actual.
        /// </summary>
        protected int m_iActualPage;

        /// <summary>
        /// Buffer (memorizza tutti gli oggetti).
        /// </summary>
        protected List<IdBusinessItem> m_aoBuffer;

        /// <summary>
        /// Oggetto comando
        /// </summary>
        protected System.Data.Common.DbCommand m_oDbCmdSearchCommand;

        /// <summary>
        /// Numero totale delle pagine.
        /// </summary>
        private int m_iTotalPageNumber;

        #endregion

        #region Costruttori e componenti

        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public DataSearchableEntityHandler()
        {
            // The components container is created here and disposed in Dispose.
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore con contenitore.
        /// </summary>
        public DataSearchableEntityHandler(IContainer container)
        {
            // Registering with the container lets the container dispose this handler along with
            // its own components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Rilascia le risorse utilizzate.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inizializza i componenti.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #region Restanti metodi di implementazione

        /// <summary>
        /// Fa partire una ricerca algoritmica
        /// </summary>
        /// <remarks>
        /// Prevede la compilazione del parametro aoFilters
        /// e il parametro di pagina</remarks>
        public virtual List<IdBusinessItem> StartSearch(List<RecordKey> aoFilters,
                                                        int iPageSize)
        {
            // Uses the command held by the handler, so that command must be set before this
            // overload is called.
            return StartSearch(aoFilters, iPageSize, m_oDbCmdSearchCommand);
        }

        /// <summary>
        /// Fa partire una ricerca algoritmica
        /// </summary>
        /// <remarks>Prevede la compilazione del parametro aoFilters
        /// e il parametro di pagina</remarks>
        public virtual List<IdBusinessItem> StartSearch(List<RecordKey> aoFilters,
                                                        int iPageSize,
                                                        DbCommand oSearchCommand)
        {
            //
            // Pulizia parametri
            //

            ClearParameters(oSearchCommand);

            //
            // Parametri
            //

            FillParameters(oSearchCommand, aoFilters.ToArray());

            //
            // Eseguo ricerca
            //

            m_aoBuffer = GetBusinessItems(oSearchCommand, aoFilters.ToArray());

            // The buffer is replaced by every search, so paging state always refers to the latest
            // result set.
            if (m_aoBuffer != null)
            {
                // Checked before dividing, since a zero page size would throw on the division and
                // modulo below.
                if (iPageSize != 0)
                {
                    // Setto i valori interni
                    m_iPageSize = iPageSize;
                    // Ceiling division. Example: 25 items with page size 10 gives 2 here, and the
                    // remainder check below raises it to 3. An empty buffer gives 0 pages.
                    m_iTotalPageNumber = m_aoBuffer.Count / iPageSize;
                    if (m_aoBuffer.Count % iPageSize != 0)
                        m_iTotalPageNumber++;
                    // Each new search restarts from the first page, whatever page the previous
                    // search was on.
                    m_iActualPage = 0;

                    return GetPage(m_iActualPage);
                }
                else
                {
                    // Zero page size leaves the buffer filled but the paging state unchanged, and
                    // the caller gets null.
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog( ApplicationLayers.DataLayer,
                                   SeverityLevels.Warning,
                                   "DataSearchableEntityHandler.StartSearch: Il page size è 0",
                                   null,
                                   "Impostare il page size con un valore diverso da 0");
                    return null;
                }
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer,
                                   SeverityLevels.Warning,
                                   "DataSearchableEntityHandler.StartSearch: Buffer nullo",
                                   null,
                                   "Verificare la query che estrae gli oggetti dal Db");
                return null;
            }
        }

        /// <summary>
        /// Passa alla pagina successiva
        /// </summary>
        public virtual List<IdBusinessItem> NextPage()
        {
            // An empty result has zero pages, so this stays false and NextPage only logs and
            // returns null.
            if (m_iActualPage < m_iTotalPageNumber - 1)
            {
                m_iActualPage++;
                return GetPage(m_iActualPage);
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer,
                                   SeverityLevels.Warning,
                                   "DataSearchableEntityHandler.NextPage: Siamo già nell'ultima pagina",
                                   null);
                return null;
            }
        }


        /// <summary>
        /// Torna alla pagina precedente
        /// </summary>
        public virtual List<IdBusinessItem> PreviousPage()
        {
            // Null, not an empty list, signals that there is no previous page. Callers must handle
            // it.
            if (m_iActualPage != 0)
            {
                m_iActualPage--;
                return GetPage(m_iActualPage);
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog( ApplicationLayers.DataLayer,
                                            SeverityLevels.Warning, 
                                            "DataSearchableEntityHandler.PreviousPage: Siamo già nella prima pagina",
                                            null);
                return null;
            }
        }


        /// <summary>
        /// Torna le info per la pagina x
        /// </summary>
        /// <param name="iPageIndex">indice della pagina da ottenere</param>
        /// <remarks>Comunque al chiamante tornera solo la pagina richiesta</remarks>
        public virtual List<IdBusinessItem> GetPage(int iPageIndex)
        {
            // GetPage does not check the index against the page count, so a negative index or one
            // past the end gives an empty list.
            int iLimiteInf = 0;
            int iLimiteSup = 0;
            List<IdBusinessItem> ret = new List<IdBusinessItem>();


            // Calcolo l'area
            iLimiteInf = (iPageIndex * m_iPageSize);
            // Inclusive upper bound of the page. Example: page size 10, page 2 gives indices 20 to
            // 29. The loop below uses <=, so subtracting 1 keeps each page at exactly page size
            // items.
            iLimiteSup = iLimiteInf + (m_iPageSize - 1);

            for (int k = iLimiteInf; k <= iLimiteSup; k++)
            {
                // The last page may be partial, and an index past the end yields an empty list
                // rather than an exception. Example: 25 items, size 10, page 2 returns indices 20
                // to 24.
                if (k < m_aoBuffer.Count)
                    ret.Add(m_aoBuffer[k]);
            }


            // Ritorno i valori
            return ret;
        }

        /// <summary>
        /// Ottieni il count della ricerca
        /// </summary>
        public virtual int GetSearchCount(List<RecordKey> aoFilters)
        {
            // The filters are not used. This returns the size of the last search buffer and needs
            // StartSearch to have filled it first.
            return m_aoBuffer.Count;
        }

        #endregion

    }
}
