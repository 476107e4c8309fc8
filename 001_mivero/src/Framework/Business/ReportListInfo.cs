/*
 * Describes the layout of a report list: a title, a column count and five header captions,
 * HeaderColumn0 to HeaderColumn4, all stored exactly as given with no validation.
 */
namespace MiveRo.Framework.Business
{
    public class ReportListInfo
    {
        #region Fields
        private string m_sTitle;
        /// <summary>
        /// ColumnsNumber is a free integer. Nothing in this class keeps it between zero and five or
        /// in step with how many header captions are set, so code reading the headers has to check
        /// it against the five available slots.
        /// </summary>
        private int m_iColumnsNumber;
        private string m_sHeaderColumn0;
        private string m_sHeaderColumn1;
        private string m_sHeaderColumn2;
        private string m_sHeaderColumn3;
        private string m_sHeaderColumn4;
        #endregion
        #region Properties

        public string Title
        {
            get { return m_sTitle; }
            set { m_sTitle = value; }
        }
        public int ColumnsNumber
        {
            get { return m_iColumnsNumber; }
            set { m_iColumnsNumber = value; }
        }
        public string HeaderColumn0
        {
            get { return m_sHeaderColumn0; }
            set { m_sHeaderColumn0 = value; }
        }
        public string HeaderColumn1
        {
            get { return m_sHeaderColumn1; }
            set { m_sHeaderColumn1 = value; }
        }
        public string HeaderColumn2
        {
            get { return m_sHeaderColumn2; }
            set { m_sHeaderColumn2 = value; }
        }
        public string HeaderColumn3
        {
            get { return m_sHeaderColumn3; }
            set { m_sHeaderColumn3 = value; }
        }
        public string HeaderColumn4
        {
            get { return m_sHeaderColumn4; }
            set { m_sHeaderColumn4 = value; }
        }

        #endregion
    }
}
