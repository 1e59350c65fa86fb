/*
 * Mutable record of one color-filter choice: foreground and background colors as unsigned 32-bit
 * values, a pattern number, and whether it applies to cells. Clear restores exactly the defaults
 * that the field initializers give.
 */
namespace Hcl.Widgets
{
    public class ColorFilterInfo
    {
        public uint m_nForeColor = 0xDFFFFFFF;
        public uint m_nBgColor = 0xFFFFFFFF;
        public int m_nPattern;
        public bool m_bIsCell;

        public ColorFilterInfo()
        {
        }
        public ColorFilterInfo(uint nForeColor, uint nBgColor, int nPattern, bool bIsCell)
        {
            m_nForeColor = nForeColor;
            m_nBgColor = nBgColor;
            m_nPattern = nPattern;
            m_bIsCell = bIsCell;
        }

        public void Clear()
        {
            this.m_nForeColor = 0xDFFFFFFF;
            this.m_nBgColor = 0xFFFFFFFF;
            this.m_nPattern = 0;
            this.m_bIsCell = false;
        }
    }
}
