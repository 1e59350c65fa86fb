/*
 * Collects spreadsheet and related file types as four parallel sets of string constants: wildcard
 * filter patterns, default extensions with a leading dot, uppercase format identifiers, and bare
 * extensions with neither dot nor wildcard. Nothing here converts between the sets, so code that
 * needs one type in two forms picks the matching constant from each group, for example *.xlsb,
 * .xlsb, XLSB and xlsb. Every member is const, so its value is copied into each calling assembly
 * at compile time, and a changed value only reaches callers once they are rebuilt.
 */
namespace Hcl.Define
{
    /// <summary>
    /// 파일 확장자 정의
    /// </summary>
    public static class HclFileDef
    {
        /// <summary>
        /// 한셀 파일 확장자 정의
        /// </summary>
        #region 파일 확장자 정의 var
        public const string FILE_EXTFILTER_CELL         = "*.cell";
        /// <summary>
        /// Several patterns are joined with semicolons, the separator a Windows file dialog filter
        /// uses for multiple patterns in one entry, so this single filter matches .hcbk, .hcdt and
        /// .hca files together; each of the three also exists alone further down.
        /// </summary>
        public const string FILE_EXTFILTER_NEXETC8      = "*.hcbk;*.hcdt;*.hca";
        /// <summary>
        /// CELLB pairs with CELLBETC the way NXL pairs with NEXETC: one constant holds a single
        /// main pattern and the other holds the related patterns, so they can be used separately or
        /// joined with a semicolon into one filter.
        /// </summary>
        public const string FILE_EXTFILTER_CELLB        = "*.cellb";
        public const string FILE_EXTFILTER_CELLBETC     = "*.hcbkb;*.hcab";
        public const string FILE_EXTFILTER_NXL          = "*.nxl";
        public const string FILE_EXTFILTER_NEXETC       = "*.nxk;*.nxt;*.nav";
        public const string FILE_EXTFILTER_XLS          = "*.xls";
        public const string FILE_EXTFILTER_XLSB         = "*.xlsb";
        /// <summary>
        /// The OOX name holds the *.xlsx pattern, but the matching default extension is named
        /// FILE_DEFAULTEXT_XLSX while the format identifier keeps the OOX name, so searching by one
        /// name misses the others.
        /// </summary>
        public const string FILE_EXTFILTER_OOX          = "*.xlsx";
        public const string FILE_EXTFILTER_XLSM         = "*.xlsm";
        public const string FILE_EXTFILTER_XLTX         = "*.xltx";
        public const string FILE_EXTFILTER_XLTM         = "*.xltm";
        public const string FILE_EXTFILTER_XLT          = "*.xlt";
        public const string FILE_EXTFILTER_ODF          = "*.ods";
        public const string FILE_EXTFILTER_HUNMIN       = "*.hst";
        public const string FILE_EXTFILTER_LOTUS        = "*.wkt";
        public const string FILE_EXTFILTER_QUERY        = "*.nxq";
        public const string FILE_EXTFILTER_CSV          = "*.csv";
        public const string FILE_EXTFILTER_TEXT         = "*.txt";
        /// <summary>
        /// TSV and OUT share this one filter but have separate default extensions,
        /// FILE_DEFAULTEXT_TSV and FILE_DEFAULTEXT_OUT, and no format identifier of their own.
        /// </summary>
        public const string FILE_EXTFILTER_TEXTETC      = "*.tsv;*.out";
        /// <summary>
        /// TEXT and UNITEXT hold the identical pattern *.txt, so a filter string alone cannot tell
        /// the two types apart; only FILE_ITEMFORMAT_TEXT and FILE_ITEMFORMAT_UNITEXT differ.
        /// </summary>
        public const string FILE_EXTFILTER_UNITEXT      = "*.txt";
        public const string FILE_EXTFILTER_PRN          = "*.prn";
        /// <summary>
        /// Where a filter lists two patterns, the matching default extension constant is the first
        /// one: *.mht;*.mhtml goes with .mht and *.htm;*.html with .htm.
        /// </summary>
        public const string FILE_EXTFILTER_MHTML        = "*.mht;*.mhtml";
        public const string FILE_EXTFILTER_HTML         = "*.htm;*.html";
        public const string FILE_EXTFILTER_DBASE        = "*.dbf";

        /// <summary>
        /// Single-pattern filters for types that appear above only inside combined entries, for
        /// callers that need one extension at a time; *.hcdt here equals one part of
        /// FILE_EXTFILTER_NEXETC8.
        /// </summary>
        public const string FILE_EXTFILTER_HCDT         = "*.hcdt";
        public const string FILE_EXTFILTER_HCBK         = "*.hcbk";
        public const string FILE_EXTFILTER_HCA          = "*.hca";
        public const string FILE_EXTFILTER_NXT          = "*.nxt";
        public const string FILE_EXTFILTER_NXK          = "*.nxk";
        public const string FILE_EXTFILTER_NAV          = "*.nav";
        public const string FILE_EXTFILTER_BMP          = "*.bmp";
        public const string FILE_EXTFILTER_RTF          = "*.rtf";
        public const string FILE_EXTFILTER_PDF          = "*.pdf";
        public const string FILE_EXTFILTER_PNG          = "*.png";
        #endregion
        #region 기본확장자 var
        /// <summary>
        /// Default extensions keep the leading dot, the form System.IO.Path.GetExtension returns,
        /// so they can be compared with its result or appended to a file name. Each equals a filter
        /// pattern with its asterisk removed, for example *.cellb becomes .cellb. GetExtension
        /// keeps the file's case, so .XLS would not equal .xls under ordinal comparison.
        /// </summary>
        public const string FILE_DEFAULTEXT_CELL9       = ".cell";
        /// <summary>
        /// CELL9 and CELL hold the same .cell value, so a lookup keyed by extension cannot separate
        /// them; the difference survives only in FILE_ITEMFORMAT_CELL9 and FILE_ITEMFORMAT_CELL.
        /// </summary>
        public const string FILE_DEFAULTEXT_CELL        = ".cell";
        public const string FILE_DEFAULTEXT_HCBK        = ".hcbk";
        public const string FILE_DEFAULTEXT_HCDT        = ".hcdt";
        public const string FILE_DEFAULTEXT_HCA         = ".hca";
        public const string FILE_DEFAULTEXT_CELLB       = ".cellb";
        public const string FILE_DEFAULTEXT_HCBKB       = ".hcbkb";
        public const string FILE_DEFAULTEXT_HCAB        = ".hcab";
        public const string FILE_DEFAULTEXT_NXL         = ".nxl";
        public const string FILE_DEFAULTEXT_NXK         = ".nxk";
        public const string FILE_DEFAULTEXT_NXT         = ".nxt";
        public const string FILE_DEFAULTEXT_NAV         = ".nav";
        public const string FILE_DEFAULTEXT_XLS         = ".xls";
        public const string FILE_DEFAULTEXT_XLSB        = ".xlsb";
        public const string FILE_DEFAULTEXT_XLSX        = ".xlsx";
        public const string FILE_DEFAULTEXT_XLSM        = ".xlsm";
        public const string FILE_DEFAULTEXT_XLTX        = ".xltx";
        public const string FILE_DEFAULTEXT_XLTM        = ".xltm";
        public const string FILE_DEFAULTEXT_XLT         = ".xlt";
        public const string FILE_DEFAULTEXT_ODF         = ".ods";
        public const string FILE_DEFAULTEXT_OUT         = ".out";
        public const string FILE_DEFAULTEXT_TSV         = ".tsv";
        public const string FILE_DEFAULTEXT_CSV         = ".csv";
        public const string FILE_DEFAULTEXT_TEXT        = ".txt";
        public const string FILE_DEFAULTEXT_PRN         = ".prn";
        public const string FILE_DEFAULTEXT_MHTML       = ".mht";
        public const string FILE_DEFAULTEXT_HTML        = ".htm";
        public const string FILE_DEFAULTEXT_DBASE       = ".dbf";
        public const string FILE_DEFAULTEXT_BMP         = ".bmp";
        public const string FILE_DEFAULTEXT_RTF         = ".rtf";
        public const string FILE_DEFAULTEXT_HST         = ".hst";
        public const string FILE_DEFAULTEXT_PDF         = ".pdf";
        public const string FILE_DEFAULTEXT_PNG         = ".png";
        /// <summary>
        /// OLE has a default extension and a format identifier (BIN) but no filter pattern above.
        /// </summary>
        public const string FILE_DEFAULTEXT_OLE         = ".bin";
#       endregion
        #region 파일 형식 정의
        /// <summary>
        /// Format identifiers are uppercase tokens, mostly the extension in capitals, but OOX and
        /// ODF go with the xlsx and ods types, and the HUNMIN, LOTUS and QUERY names carry HST, WKT
        /// and NXQ. HCDT9 has no counterpart in any other group.
        /// </summary>
        public const string FILE_ITEMFORMAT_CELL        = "CELL";
        public const string FILE_ITEMFORMAT_CELL9       = "CELL9";
        public const string FILE_ITEMFORMAT_CELLB       = "CELLB";
        public const string FILE_ITEMFORMAT_HCDT        = "HCDT";
        public const string FILE_ITEMFORMAT_HCDT9       = "HCDT9";
        public const string FILE_ITEMFORMAT_HCBK        = "HCBK";
        public const string FILE_ITEMFORMAT_HCBKB       = "HCBKB";
        public const string FILE_ITEMFORMAT_NXL         = "NXL";
        public const string FILE_ITEMFORMAT_NXK         = "NXK";
        public const string FILE_ITEMFORMAT_NXT         = "NXT";
        public const string FILE_ITEMFORMAT_XLS         = "XLS";
        public const string FILE_ITEMFORMAT_XLSB        = "XLSB";
        public const string FILE_ITEMFORMAT_XLTX        = "XLTX";
        public const string FILE_ITEMFORMAT_XLTM        = "XLTM";
        public const string FILE_ITEMFORMAT_OOX         = "OOX";
        public const string FILE_ITEMFORMAT_XLSM        = "XLSM";
        public const string FILE_ITEMFORMAT_XLT         = "XLT";
        public const string FILE_ITEMFORMAT_ODF         = "ODF";
        public const string FILE_ITEMFORMAT_HUNMIN      = "HST";
        public const string FILE_ITEMFORMAT_LOTUS       = "WKT";
        public const string FILE_ITEMFORMAT_QUERY       = "NXQ";
        public const string FILE_ITEMFORMAT_CSV         = "CSV";
        public const string FILE_ITEMFORMAT_TEXT        = "TEXT";
        public const string FILE_ITEMFORMAT_UNITEXT     = "UNITEXT";
        public const string FILE_ITEMFORMAT_PRN         = "PRN";
        public const string FILE_ITEMFORMAT_MHTML       = "MHTML";
        public const string FILE_ITEMFORMAT_HTML        = "HTML";
        public const string FILE_ITEMFORMAT_DBASE       = "DBASE";
        public const string FILE_ITEMFORMAT_BMP         = "BMP";
        public const string FILE_ITEMFORMAT_RTF         = "RTF";
        public const string FILE_ITEMFORMAT_PDF         = "PDF";
        public const string FILE_ITEMFORMAT_PNG         = "PNG";
        public const string FILE_ITEMFORMAT_OLE         = "BIN";
        /// <summary>
        /// CF_RTF is not a file format but the standard Windows clipboard format name for rich
        /// text, the same string as DataFormats.Rtf, so it fits wherever a clipboard format name is
        /// expected.
        /// </summary>
        public const string CF_RTF                      = "Rich Text Format";

        #endregion
        #region 파일 확장자 정의
        /// <summary>
        /// Bare extensions are what remains of a filter after stripping both the asterisk and the
        /// dot, for example *.xlsx becomes xlsx. Many entries here, such as jsp or tiff, have no
        /// filter, default extension or format identifier, so this group is the only place they
        /// appear.
        /// </summary>
        public const string FILE_EXT_CELL               = "cell";
        public const string FILE_EXT_CELLB              = "cellb";
        public const string FILE_EXT_HCBK               = "hcbk";
        public const string FILE_EXT_HCBKB              = "hcbkb";
        public const string FILE_EXT_HCDT               = "hcdt";
        public const string FILE_EXT_HCA                = "hca";
        public const string FILE_EXT_HCAB               = "hcab";
        public const string FILE_EXT_NXL                = "nxl";
        public const string FILE_EXT_NXK                = "nxk";
        public const string FILE_EXT_NXT                = "nxt";
        public const string FILE_EXT_NAV                = "nav";
        public const string FILE_EXT_NXQ                = "nxq";
        public const string FILE_EXT_XLS                = "xls";
        public const string FILE_EXT_XLSX               = "xlsx";
        public const string FILE_EXT_XLSB               = "xlsb";
        public const string FILE_EXT_XLSM               = "xlsm";
        public const string FILE_EXT_XLTX               = "xltx";
        public const string FILE_EXT_XLTM               = "xltm";
        public const string FILE_EXT_XLT                = "xlt";
        public const string FILE_EXT_ODS                = "ods";
        public const string FILE_EXT_HST                = "hst";
        public const string FILE_EXT_WKT                = "wkt";
        public const string FILE_EXT_TXT                = "txt";
        public const string FILE_EXT_CSV                = "csv";
        public const string FILE_EXT_PRN                = "prn";
        public const string FILE_EXT_TSV                = "tsv";
        public const string FILE_EXT_OUT                = "out";
        public const string FILE_EXT_DBF                = "dbf";
        /// <summary>
        /// htm and html are separate entries, so recognising HTML input means testing both; the
        /// same holds for jpg and jpeg, tif and tiff, and pct and pict.
        /// </summary>
        public const string FILE_EXT_HTM                = "htm";
        public const string FILE_EXT_HTML               = "html";
        public const string FILE_EXT_JSP                = "jsp";
        public const string FILE_EXT_ASP                = "asp";
        public const string FILE_EXT_PHP                = "php";
        public const string FILE_EXT_PL                 = "pl";
        public const string FILE_EXT_PDF                = "pdf";
        public const string FILE_EXT_BMP                = "bmp";
        public const string FILE_EXT_JPG                = "jpg";
        public const string FILE_EXT_JPEG               = "jpeg";
        public const string FILE_EXT_GIF                = "gif";
        public const string FILE_EXT_TIF                = "tif";
        public const string FILE_EXT_TIFF               = "tiff";
        public const string FILE_EXT_EMF                = "emf";
        public const string FILE_EXT_WMF                = "wmf";
        public const string FILE_EXT_PNG                = "png";
        public const string FILE_EXT_TGA                = "tga";
        public const string FILE_EXT_EPS                = "eps";
        public const string FILE_EXT_PCX                = "pcx";
        public const string FILE_EXT_AI                 = "ai";
        public const string FILE_EXT_CDR                = "cdr";
        public const string FILE_EXT_CGM                = "cgm";
        public const string FILE_EXT_DWG                = "dwg";
        public const string FILE_EXT_DXF                = "dxf";
        public const string FILE_EXT_HDR                = "hdr";
        public const string FILE_EXT_HPGL               = "hpgl";
        public const string FILE_EXT_PCT                = "pct";
        public const string FILE_EXT_PICT               = "pict";
        public const string FILE_EXT_PLT                = "plt";
        public const string FILE_EXT_PS                 = "ps";
        public const string FILE_EXT_PSD                = "psd";
        public const string FILE_EXT_WPG                = "wpg";
        #endregion
    }
}
