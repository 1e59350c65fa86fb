/*
 * Holds one sort condition: a range given by two row and column corners, a sort-by value, a
 * descending flag and a custom list string, stored as given.
 */
namespace Hcl.Dialog
{
    public class SortCondition
    {
        /// <summary>
        /// The -1 and empty defaults are always replaced, since the one constructor sets every
        /// field.
        /// </summary>
        public int m_nRow1 = -1;
        public int m_nCol1 = -1;
        public int m_nRow2 = -1;
        public int m_nCol2 = -1;
        public int m_nSortBy = -1;
        public int m_nDes = -1;
        public string m_strCustomList = "";

        public SortCondition(int nRow1, int nCol1, int nRow2, int nCol2, int nSortBy, int nDes, string strCustomList)
        {
            m_nRow1 = nRow1;
            m_nCol1 = nCol1;
            m_nRow2 = nRow2;
            m_nCol2 = nCol2;
            m_nSortBy = nSortBy;
            m_nDes = nDes;
            m_strCustomList = strCustomList;
        }
    }
}
