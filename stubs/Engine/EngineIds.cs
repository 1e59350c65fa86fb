// Stand-in for the host engine's id tables (set, item, key and type ids): the names that the files use,

// numbered in order where the host's real numbers are not known (item ids of a set start at 16385).

namespace HncActionModule
{
    public static partial class BulletDlgPset
    {
        public const int PS_HEAD_NUMBER = 1;
        public const int PS_BULLET = 2;
        public const int PS_BULLET_SHAPE_CODE = 3;
        public const int PS_BULLET_OPERATE = 4;
        public const int PS_REMOVE_VALUE = 5;
        public const int PS_CHANGE_APPLY_VALUE = 6;
    }

    public static partial class HnxActionPropParam
    {
        public const int ITEM_BULLET_TYPE = 1;
    }
}

namespace HclAppModule
{
    public static partial class CellInfoParamID
    {
        public const int StringParam1 = 1;
        public const int StringParam2 = 2;
        public const int StringParam3 = 3;
        public const int StringParam4 = 4;
        public const int StringParam5 = 5;
        public const int StringParam6 = 6;
        public const int StringParam7 = 7;
        public const int StringParam8 = 8;
        public const int StringParam9 = 9;
    }

    /// <summary>The registered clipboard formats of OLE objects (registered formats are numbered from 0xC000).</summary>
    public static partial class ClipboardFormat
    {
        /// <summary>
        /// These registered formats have fixed numbers in this stub, unlike Windows, where
        /// RegisterClipboardFormat hands out registered format numbers from 0xC000 to 0xFFFF at run
        /// time, so the real numbers of these OLE formats can differ from one session to the next.
        /// </summary>
        public const int EmbeddedObject = 0xC001;
        public const int LinkSource = 0xC002;
    }

    public static partial class ParamID
    {
        public const int sAppPath = 1;
        public const int sMajorVer = 2;
        public const int sMinorVer = 3;
        public const int sBuildVer = 4;
        public const int sOSVersion = 5;
        public const int sLicensePath = 6;
        public const int sSerialNumber = 7;
        public const int sLegalNotice = 8;
        public const int sCompanyLogoImage = 9;
    }

    public static partial class ParameterId
    {
        public const int MemoText = 1;
    }

    public static partial class TD_AREA
    {
        public const int TD_COL = 1;
        public const int TD_DATA = 2;
        public const int TD_PAGE = 3;
        public const int TD_ROW = 4;
    }

    public static partial class TdActions
    {
        public const int TD_GET_NUMBER_GROUP_VALUE = 1;
    }

    public static partial class TdChanges
    {
        public const int TD_PIVOT_FIELD_FIELD = 1;
    }

    public static partial class TdGroupName
    {
        public const int TD_FIELD_NUMBER_GROUP = 1;
    }

    /// <summary>The storage media of clipboard data (flags, as Windows numbers them).</summary>
    public static partial class TymedType
    {
        public const int TYMED_HGLOBAL = 1;
        public const int TYMED_ISTREAM = 4;
        public const int TYMED_ISTORAGE = 8;
        public const int TYMED_GDI = 16;
        public const int TYMED_MFPICT = 32;
    }

    public static partial class UIComponents
    {
        public const int kDocument = 1;
    }
}

namespace HncParameterSetModule
{
    public enum OPTION_TYPE
    {
        OPTION_EXCLUDING_GROUP = 0,
    }

    public static partial class ConstData
    {
        public const int TRUE = 1;
    }

    public static partial class DialogKey
    {
        public const int DocPassword_Password = 1;
        public const int DocPassword_PasswordRetry = 2;
        public const int DocPassword_Option = 3;
        public const int DocPassword_MessageBoxText = 4;
    }

    public static partial class DocIfoDlgKey
    {
        public const int DocInfo_DocFileName = 1;
        public const int DocCount_Config_Unit = 2;
        public const int DocCount_Config_Person = 3;
        public const int DocCount_Config_Purpose = 4;
        public const int DocCountOption_CountOption = 5;
        public const int DocCountOption_CountOptionKind = 6;
        public const int DocCountOption_CountOptionChar = 7;
        public const int DocCountOption_CountOptionReservedType = 8;
    }

    public static partial class EngineParam
    {
        public enum FormatConditionFormat
        {
            fuRuleType = 1,
            fFormatMin = 2,
            fFormatMax = 3,
            fstrFormatMin = 4,
            fstrFormatMax = 5,
            fnFormatStyleIndex = 6,
        }
        public enum ValueTypePara
        {
            System = 1,
        }
    }

    public static partial class HclDataType
    {
        public const int PARAMITEM_TYPE_UINT = 1;
        public const int PARAMITEM_TYPE_STRING = 2;
        public const int PARAMITEM_TYPE_INT = 3;
    }

    public static partial class HclDlgsetDocSecurity
    {
        public enum Item
        {
            FLAG = 0,
        }
    }

    public static partial class HeadingParagraphType
    {
        public const int Numbering = 1;
        public const int Bullet = 2;
        public const int None = 3;
    }

    public static partial class HncInsertParamterID
    {
        public const int HCELL_INSERT_CELLS_TYPE = 16385;
    }

    public static partial class HncParameterSetId
    {
        public const int _PARAM_SETID_GROUP_DATEGROUP_START = 1;
        public const int _PARAM_SETID_GROUP_DATEGROUP_STOP = 2;
        public const int _PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_START = 3;
        public const int _PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_END = 4;
        public const int _PARAM_SETID_GROUP_DATEGROUP_UNITBIT = 5;
        public const int _PARAM_SETID_GROUP_PIVOTID = 6;
        public const int _PARAM_SETID_GROUP_PIVOTFIELD_INDEX = 7;
        public const int _PARAM_SETID_PIVOT_OBJ_FIELD_ID = 8;
        public const int _PARAM_SETID_PIVOT_NUMBERGROUP_INFO = 9;
        public const int _PARAM_SETID_PIVOT_GROUP_NAME = 10;
        public const int _PARAM_SETID_GROUP_NUMBERGROUP_START = 11;
        public const int _PARAM_SETID_GROUP_NUMBERGROUP_STOP = 12;
        public const int _PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_START = 13;
        public const int _PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_END = 14;
        public const int _PARAM_SETID_GROUP_NUMBERGROUP_UNIT = 15;
        public const int _PARAM_SETID_PIVOT_OBJ_INFO = 16;
        public const int _PARAM_SETID_PIVOTFIELDSETTING_FIELDINDEX = 17;
        public const int _PARAM_SETID_PIVOT_NAME_BLANK = 18;
        public const int _PARAM_SETID_PIVOT_INFO_NAME = 19;
    }

    public static partial class InsertParamID
    {
        public const int IntParamID1 = 1;
        public const int DisplayParamID1 = 2;
    }

    public static partial class MeaningForMissingValue
    {
        public const int Remove = 1;
        public const int DoNothing = 2;
    }

    public static partial class PINCORDEC
    {
        public const int INC_OR_DEC = 16385;
        public const int INCREMENT_VALUE = 16386;
        public const int DECREMENT_VALUE = 16387;
        public enum INC_DEC
        {
            INC = 0,
            DEC = 1,
        }
        public const int INC_OR_DEC_VALUE = 16388;
    }

    public static partial class PNUMBERINGTYPE
    {
        public const int NUMBERING_TYPE = 1;
    }

    public static partial class PNUMBERING_OPTIONS
    {
        public const int NUMBERING_FORMAT = 1;
    }

    public static partial class PPARABULLET
    {
        public const int BULLET_NO = 1;
    }

    public static partial class PSHEET
    {
        public const int AVAILABLE_SHEET_NAMES = 1;
        public const int DEFAULT_SHEET_NAME = 2;
    }

    public static partial class PSTRING
    {
        public const int VALUE = 16385;
    }

    public static partial class PTEXT_CONVERT_BRAILLE
    {
        public const int BRAILLECODE_TYPE = 1;
        public const int BRAILLECODE_TYPE_CHANGE = 2;
        public const int BRAILLECODE_NOT_KOREANLANGUAGE = 3;
    }

    public static partial class PTEXT_INOUT_OPTIONS
    {
        public const int LISTINGPARA_TYPE = 1;
        public const int LISTINGPARA_TYPE_TYPE = 2;
    }

    public static partial class PVALUE
    {
        public const int VALUE = 16386;
        public enum WIDTH_OR_HEIGHT
        {
            WIDTH = 0,
            HEIGHT = 1,
        }
    }

    public static partial class ParaDataType
    {
        public const int PARAMITEM_TYPE_UINT = 1;
        public const int PARAMITEM_TYPE_INT = 2;
    }

    /// <summary>The items of the conditional format dialogs' set, as ConditionFormatBaseDlg binds them.</summary>
    public static partial class ParamItemID
    {
        public const int StringParam1 = 0;
        public const int StringParam2 = 1;
        public const int UintParam1 = 2;
        public const int UintParam2 = 3;
        public const int IntParam1 = 4;
        public const int DoubleParam1 = 0;
    }

    public static partial class SHAPETYPE
    {
        public const int SHAPE_NUMBERING = 1;
        public const int SHAPE_BULLET = 2;
        public const int SHAPE_UNDEFINED = 3;
    }

    public static partial class UpdatingType
    {
        public const int SHEET_CELLS_CONDITIONFORMAT_UPDATE = 1;
    }
}

namespace HncParameterKeyModule
{
    public static partial class HncDlgDocInfo_MakeInfoRecord
    {
        public enum Item
        {
            NEED_TO = 1,
            TO_WHOM = 2,
            OBJECT = 3,
        }
    }

    public static partial class HncDlgDocInfo_MakeInfoRecord_Option
    {
        public enum Item
        {
            COUNTOPTION = 4,
            COUNTOPTION_KIND = 5,
            COUNTOPTION_CHAR = 6,
            COUNTOPTION_RESERVED_TYPE = 7,
        }
    }

    public static partial class HncDlgsetDocInfo
    {
        public enum Item
        {
            DOCNAME = 1,
        }
    }

    public static partial class HncDlgsetSearchPen
    {
        public enum Item
        {
            SELECT = 1,
            MODE = 2,
        }
    }

    public static partial class HncEngineSetting
    {
        public enum Item
        {
            BASICINFO = 1,
        }
    }

    public static partial class HncParameterKey
    {
        public enum ParameterType
        {
            TYPE_STRING = 1,
            TYPE_BOOL = 2,
        }
        public enum EnginKeyType
        {
            Item_docinfo = 2,
        }
    }
}

namespace Hcf
{
    public static partial class HncRet
    {
        public const int S_OK = 1;
    }
}

// Key tables that the files name without a namespace.
public enum CCLKey
{
    DefaultCCL = 1,
    HeaderOrFooter = 2,
    Page = 3,
    FaxInfo = 4,
}

public static partial class HclDlgConfirmRWPassword
{
    public enum Item
    {
        APP_NAME = 1,
        HIDE_READ = 2,
        MODE_READ = 3,
        READONLY = 4,
        RO_PASSWORD = 5,
        RW_PASSWORD = 6,
        USE_READONLY = 7,
    }
}

namespace Hnc.Framework
{
    public enum EngineProperty : uint
    {
        TextDirection = 1,
    }
}
