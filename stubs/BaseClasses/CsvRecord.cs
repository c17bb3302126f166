// Stand-in for the host editor's driver SDK: a comma-separated record.
namespace EditDriver
{
    public class CsvRecord
    {
        private readonly string[] m_cols;

        public CsvRecord(string strLine)
        {
            m_cols = strLine.Split(',');
        }

        public string[] Cols
        {
            get { return m_cols; }
        }

        /// <summary>The column at iIndex, or null past the last one.</summary>
        public string this[int iIndex]
        {
            get { return iIndex < m_cols.Length ? m_cols[iIndex] : null; }
        }
    }
}
