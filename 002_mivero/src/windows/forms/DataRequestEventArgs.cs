namespace mivero.windows.forms
{
    using System;

    /// <summary>
    /// Argomenti della richiesta di dati di una griglia per l'intervallo di righe indicato
    /// </summary>
    public class DataRequestEventArgs : EventArgs
    {
        private int m_iStartIndex;
        private int m_iEndIndex;

        public DataRequestEventArgs(int iStartIndex, int iEndIndex)
        {
            m_iStartIndex = iStartIndex;
            m_iEndIndex = iEndIndex;
        }

        public int StartIndex
        {
            get { return m_iStartIndex; }
        }

        public int EndIndex
        {
            get { return m_iEndIndex; }
        }
    }
}
