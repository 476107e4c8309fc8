/*
 * Plain report data: ReportEntity is an empty base type, and ReportItem adds five independent
 * string cells, Column0 to Column4, each readable and writable with no checks.
 */
namespace MiveRo.Framework.Business
{
    public class ReportEntity
    {
        public ReportEntity() { }
    }
    /// <summary>
    /// One row of a report. Its five columns share their numbering with the HeaderColumn0–4
    /// captions in ReportListInfo, although nothing here links the two types.
    /// </summary>
    public class ReportItem : ReportEntity
    {
        #region Fields
        private string m_sColumn0;
        private string m_sColumn1;
        private string m_sColumn2;
        private string m_sColumn3;
        private string m_sColumn4;
        #endregion
        #region Properties

        public string Column0
        {
            get { return m_sColumn0; }
            set { m_sColumn0 = value; }
        }
        public string Column1
        {
            get { return m_sColumn1; }
            set { m_sColumn1 = value; }
        }
        public string Column2
        {
            get { return m_sColumn2; }
            set { m_sColumn2 = value; }
        }
        public string Column3
        {
            get { return m_sColumn3; }
            set { m_sColumn3 = value; }
        }
        public string Column4
        {
            get { return m_sColumn4; }
            set { m_sColumn4 = value; }
        }

        #endregion
    }
}
