/*
 * Gives each named function a fixed integer identifier, sorted into categories, plus a separate
 * block of IDFS-prefixed values below 12900. Each category has a base constant (IDF_GROUP_*) that
 * is a multiple of 100 and is not itself a function. Its members take consecutive values starting
 * at base plus one, and a matching *_END constant sits one past the last member. A category is
 * therefore the half-open range from base plus one up to END. All values are C# compile-time
 * constants, so referencing assemblies copy them in, and a changed number only reaches callers
 * after they are rebuilt.
 */
using System;

namespace Hcl.Define
{
    /// <summary>
    /// 함수 인덱스
    /// </summary>
    public static class HclFuncIndex
    {
        #region 함수 인덱스 정의

        #region Dialog , String & ETC

        /// <summary>
        /// IDFC_STATIC_FUNCARGS is the only IDFC-prefixed name in the class and holds 12800, the
        /// lowest value defined here. Nothing in this opening block has a group base or END marker,
        /// unlike the categories that follow. So these values cannot be walked or tested as a
        /// range; code that needs one must name it directly.
        /// </summary>
        public const int IDFC_STATIC_FUNCARGS           = 12800;

        /// <summary>
        /// The IDFS values do not run in one sequence. 12810 is followed directly by 12818, leaving
        /// 12811 through 12817 unassigned, and further holes are 12828–12829, 12835–12838 and
        /// 12840. A new IDFS entry can take any of these free values, but it must stay below 12900,
        /// where IDF_GROUP_DATETIME begins, or it will share a number with that base.
        /// </summary>
        public const int IDFS_NONE                      = 12810;
        public const int IDFS_PARAM                     = 12818;
        public const int IDFS_ERR_SAVE1                 = 12819;

        /// <summary>
        /// IDFS_FUNC through IDFS_PARAM_ATTRIB2 form the one unbroken run in this block, 12820 to
        /// 12827. The two REGISTRY values, 12823 and 12824, sit in the middle of it. A range test
        /// over this run would therefore also match those registry entries and both ATTRIB values.
        /// </summary>
        public const int IDFS_FUNC                      = 12820;
        public const int IDFS_RECENTFUNCTION            = 12821;
        public const int IDFS_ALLFUNCTION               = 12822;
        public const int IDFS_REGISTRY_SECTION          = 12823;
        public const int IDFS_REGISTRY_ENTRY            = 12824;
        public const int IDFS_RECENT_DEFAULT            = 12825;
        public const int IDFS_PARAM_ATTRIB1             = 12826;
        public const int IDFS_PARAM_ATTRIB2             = 12827;

        /// <summary>
        /// The five specific parameter kinds are consecutive, 12830 to 12834. IDFS_PARAMTYPE_ALL
        /// stands apart at 12839. A test such as value &gt;= IDFS_PARAMTYPE_NUMBER &amp;&amp; value
        /// &lt;= IDFS_PARAMTYPE_ARRAY covers the five kinds but not ALL. The free values
        /// 12835–12838 leave room for four more kinds without moving ALL.
        /// </summary>
        public const int IDFS_PARAMTYPE_NUMBER          = 12830;
        public const int IDFS_PARAMTYPE_TEXT            = 12831;
        public const int IDFS_PARAMTYPE_LOGICAL         = 12832;
        public const int IDFS_PARAMTYPE_RANGEREF        = 12833;
        public const int IDFS_PARAMTYPE_ARRAY           = 12834;
        public const int IDFS_PARAMTYPE_ALL             = 12839;
        /// <summary>
        /// 12840 is skipped, so IDFS_INVALID_FORMULA opens a short run at 12841. IDFS_ADD_FUNCTION
        /// at 12843 is the highest IDFS value, which leaves 12844 through 12899 free before the
        /// first category base.
        /// </summary>
        public const int IDFS_INVALID_FORMULA           = 12841;
        public const int IDFS_TOO_MANY_PARAMS           = 12842;
        public const int IDFS_ADD_FUNCTION              = 12843;            // 볼드체 함수 추가

        #endregion

        #region 날짜/시간

        /// <summary>
        /// This value is the category base, not a function; the first function, IDF_DATE, is base
        /// plus one. The member count is END minus base minus one, here 12922 − 12900 − 1 = 21.
        /// That matches the twenty-one entries from DATE to YEARFRAC.
        /// </summary>
        public const int IDF_GROUP_DATETIME             = 12900;
        /// <summary>
        /// Within this category the values follow the alphabetical order of the names, so DATE is
        /// 12901 and YEARFRAC is 12921. Inserting a new name at its alphabetical place would shift
        /// every later value and END. Appending after YEARFRAC keeps all existing numbers
        /// unchanged.
        /// </summary>
        public const int IDF_DATE                       = 12901;            // DATE
        public const int IDF_DATEDIF                    = 12902;            // DATEDIF
        public const int IDF_DATEVALUE                  = 12903;            // DATEVALUE
        public const int IDF_DAY                        = 12904;            // DAY
        public const int IDF_DAYS360                    = 12905;            // DAYS360
        public const int IDF_EDATE                      = 12906;            // EDATE
        public const int IDF_EOMONTH                    = 12907;            // EOMONTH
        public const int IDF_HOUR                       = 12908;            // HOUR
        public const int IDF_MINUTE                     = 12909;            // MINUTE
        public const int IDF_MONTH                      = 12910;            // MONTH
        public const int IDF_NETWORKDAYS                = 12911;            // NETWORKDAYS
        public const int IDF_NOW                        = 12912;            // NOW
        public const int IDF_SECOND                     = 12913;            // SECOND
        public const int IDF_TIME                       = 12914;            // TIME
        public const int IDF_TIMEVALUE                  = 12915;            // TIMEVALUE
        public const int IDF_TODAY                      = 12916;            // TODAY
        public const int IDF_WEEKDAY                    = 12917;            // WEEKDAY
        public const int IDF_WEEKNUM                    = 12918;            // WEEKNUM
        public const int IDF_WORKDAY                    = 12919;            // WORKDAY
        public const int IDF_YEAR                       = 12920;            // YEAR
        public const int IDF_YEARFRAC                   = 12921;            // YEARFRAC

        /// <summary>
        /// END is one past IDF_YEARFRAC rather than the last function itself, so membership is id
        /// &gt; IDF_GROUP_DATETIME &amp;&amp; id &lt; IDF_GROUP_DATETIME_END. A new function here
        /// would take 12922, and END would rise to 12923. Without that bump, the new id falls
        /// outside such a test. Values up to 12999 stay free before the next base at 13000.
        /// </summary>
        public const int IDF_GROUP_DATETIME_END         = 12922;

        #endregion

        #region 수학/삼각

        /// <summary>
        /// The mathematics base is 13000. It holds 48 functions, ABS at 13001 through TRUNC at
        /// 13048, each one above the previous in alphabetical order. For example, SUM is 13040, so
        /// its offset from the base is 40, and its zero-based position within the category is 39.
        /// </summary>
        public const int IDF_GROUP_MATHEMATICS          = 13000;
        public const int IDF_ABS                        = 13001;            // ABS
        public const int IDF_CEILING                    = 13002;            // CEILING
        public const int IDF_COMBIN                     = 13003;            // COMBIN
        public const int IDF_DEGREES                    = 13004;            // DEGREES
        public const int IDF_EVEN                       = 13005;            // EVEN
        public const int IDF_EXP                        = 13006;            // EXP
        public const int IDF_FACT                       = 13007;            // FACT
        public const int IDF_FACTDOUBLE                 = 13008;            // FACTDOUBLE
        public const int IDF_FLOOR                      = 13009;            // FLOOR
        public const int IDF_GCD                        = 13010;            // GCD
        public const int IDF_INT                        = 13011;            // INT
        public const int IDF_LCM                        = 13012;            // LCM
        public const int IDF_LN                         = 13013;            // LN
        public const int IDF_LOG                        = 13014;            // LOG
        public const int IDF_LOG10                      = 13015;            // LOG10
        public const int IDF_MDETERM                    = 13016;            // MDETERM
        public const int IDF_MINVERSE                   = 13017;            // MINVERSE
        public const int IDF_MMULT                      = 13018;            // MMULT
        public const int IDF_MOD                        = 13019;            // MOD
        public const int IDF_MROUND                     = 13020;            // MROUND
        public const int IDF_MULTINOMIAL                = 13021;            // MULTINOMIAL
        public const int IDF_ODD                        = 13022;            // ODD
        public const int IDF_PI                         = 13023;            // PI
        public const int IDF_POWER                      = 13024;            // POWER
        public const int IDF_PRODUCT                    = 13025;            // PRODUCT
        public const int IDF_QUOTIENT                   = 13026;            // QUOTIENT
        public const int IDF_RADIANS                    = 13027;            // RADIANS
        public const int IDF_RAND                       = 13028;            // RAND
        public const int IDF_RANDBETWEEN                = 13029;            // RANDBETWEEN
        public const int IDF_ROMAN                      = 13030;            // ROMAN
        public const int IDF_ROUND                      = 13031;            // ROUND
        public const int IDF_ROUNDDOWN                  = 13032;            // ROUNDDOWN
        public const int IDF_ROUNDUP                    = 13033;            // ROUNDUP
        public const int IDF_SERIESSUM                  = 13034;            // SERIESSUM
        public const int IDF_SIGN                       = 13035;            // SIGN
        public const int IDF_SQRT                       = 13036;            // SQRT
        public const int IDF_SQRTPI                     = 13037;            // SQRTPI
        /// <summary>
        /// SUBTOTAL and SUBTOTALA are separate ids, 13038 and 13039, with no shared constant, so
        /// each must be matched by its own value. The same holds for SUMIF and SUMIFS at 13041 and
        /// 13042.
        /// </summary>
        public const int IDF_SUBTOTAL                   = 13038;            // SUBTOTAL
        public const int IDF_SUBTOTALA                  = 13039;            // SUBTOTALA
        public const int IDF_SUM                        = 13040;            // SUM
        public const int IDF_SUMIF                      = 13041;            // SUMIF
        public const int IDF_SUMIFS                     = 13042;            // SUMIFS
        public const int IDF_SUMPRODUCT                 = 13043;            // SUMPRODUCT
        public const int IDF_SUMSQ                      = 13044;            // SUMSQ
        public const int IDF_SUMX2MY2                   = 13045;            // SUMX2MY2
        public const int IDF_SUMX2PY2                   = 13046;            // SUMX2PY2
        public const int IDF_SUMXMY2                    = 13047;            // SUMXMY2
        public const int IDF_TRUNC                      = 13048;            // TRUNC

        /// <summary>
        /// END is 13049, one past TRUNC. This range excludes the trigonometric functions even
        /// though their region is nested inside this one in the source. They use their own base,
        /// 13100, so a test against IDF_GROUP_MATHEMATICS_END alone rejects IDF_SIN at 13110.
        /// </summary>
        public const int IDF_GROUP_MATHEMATICS_END      = 13049;

        #region 삼각 함수

        /// <summary>
        /// The trigonometric base is 13100. It follows the mathematics base by exactly 100 rather
        /// than starting at the mathematics END, so 13049 through 13099 stay unused. It holds 13
        /// functions, ACOS at 13101 through TANH at 13113.
        /// </summary>
        public const int IDF_GROUP_TRIANGLE             = 13100;
        public const int IDF_ACOS                       = 13101;            // ACOS
        public const int IDF_ACOSH                      = 13102;            // ACOSH
        public const int IDF_ASIN                       = 13103;            // ASIN
        public const int IDF_ASINH                      = 13104;            // ASINH
        public const int IDF_ATAN                       = 13105;            // ATAN
        public const int IDF_ATAN2                      = 13106;            // ATAN2
        public const int IDF_ATANH                      = 13107;            // ATANH
        public const int IDF_COS                        = 13108;            // COS
        public const int IDF_COSH                       = 13109;            // COSH
        public const int IDF_SIN                        = 13110;            // SIN
        public const int IDF_SINH                       = 13111;            // SINH
        public const int IDF_TAN                        = 13112;            // TAN
        public const int IDF_TANH                       = 13113;            // TANH

        /// <summary>
        /// END is 13114 = 13113 + 1. Deciding whether an id is any mathematical or trigonometric
        /// function takes two range checks, one per category, because the unused values between
        /// 13049 and 13100 separate them.
        /// </summary>
        public const int IDF_GROUP_TRIANGLE_END         = 13114;

        #endregion

        #endregion

        #region 문자열

        /// <summary>
        /// The string base is 13200. It holds 36 functions, from ASC at 13201 to UNICODE at 13236.
        /// </summary>
        public const int IDF_GROUP_STRING               = 13200;
        public const int IDF_ASC                        = 13201;            // ASC
        public const int IDF_CHAR                       = 13202;            // CHAR
        public const int IDF_CLEAN                      = 13203;            // CLEAN
        public const int IDF_CODE                       = 13204;            // CODE
        public const int IDF_CONCATENATE                = 13205;            // CONCATENATE
        public const int IDF_DOLLAR                     = 13206;            // DOLLAR
        public const int IDF_EXACT                      = 13207;            // EXACT
        public const int IDF_FIND                       = 13208;            // FIND
        public const int IDF_FINDB                      = 13209;            // FINDB
        public const int IDF_FIXED                      = 13210;            // FIXED
        /// <summary>
        /// IDF_JUNJA sits between FIXED and LEFT in the alphabetical run, so its value is simply
        /// the next integer after IDF_FIXED.
        /// </summary>
        public const int IDF_JUNJA                      = 13211;            // JUNJA
        public const int IDF_LEFT                       = 13212;            // LEFT
        public const int IDF_LEFTB                      = 13213;            // LEFTB
        public const int IDF_LEN                        = 13214;            // LEN
        public const int IDF_LENB                       = 13215;            // LENB
        public const int IDF_LOWER                      = 13216;            // LOWER
        public const int IDF_MID                        = 13217;            // MID
        public const int IDF_MIDB                       = 13218;            // MIDB
        public const int IDF_NUMBERSTRING               = 13219;            // NUMBERSTRING
        public const int IDF_PROPER                     = 13220;            // PROPER
        public const int IDF_REPLACE                    = 13221;            // REPLACE
        public const int IDF_REPLACEB                   = 13222;            // REPLACEB
        public const int IDF_REPT                       = 13223;            // REPT
        public const int IDF_RIGHT                      = 13224;            // RIGHT
        public const int IDF_RIGHTB                     = 13225;            // RIGHTB
        public const int IDF_SEARCH                     = 13226;            // SEARCH
        public const int IDF_SEARCHB                    = 13227;            // SEARCHB
        public const int IDF_SUBSTITUTE                 = 13228;            // SUBSTITUTE
        public const int IDF_T                          = 13229;            // T
        public const int IDF_TEXT                       = 13230;            // TEXT
        public const int IDF_TRIM                       = 13231;            // TRIM
        public const int IDF_UPPER                      = 13232;            // UPPER
        public const int IDF_VALUE                      = 13233;            // VALUE
        public const int IDF_WON                        = 13234;            // WON
        /// <summary>
        /// UNICHAR and UNICODE come after WON rather than at their alphabetical places, so from
        /// here on the order of values departs from the order of names. They take the next values
        /// after WON, 13235 and 13236, and END follows them.
        /// </summary>
        public const int IDF_UNICHAR                    = 13235;            // UNICHAR
        public const int IDF_UNICODE                    = 13236;            // UNICODE

        /// <summary>
        /// END is 13237. A table indexed by id − IDF_GROUP_STRING − 1 needs END − base − 1 = 36
        /// slots. In it, ASC lands at index 0, WON at 33 and UNICODE at 35.
        /// </summary>
        public const int IDF_GROUP_STRING_END           = 13237;

        #endregion

        #region 논리

        /// <summary>
        /// The logic base is 13300. It holds seven functions, AND at 13301 through TRUE at 13307.
        /// TRUE and FALSE get function ids here like every other member.
        /// </summary>
        public const int IDF_GROUP_LOGIC                = 13300;
        public const int IDF_AND                        = 13301;            // AND
        public const int IDF_FALSE                      = 13302;            // FALSE
        public const int IDF_IF                         = 13303;            // IF
        public const int IDF_IFERROR                    = 13304;            // IFERROR
        public const int IDF_NOT                        = 13305;            // NOT
        public const int IDF_OR                         = 13306;            // OR
        public const int IDF_TRUE                       = 13307;            // TRUE

        /// <summary>
        /// END is 13308, so membership is 13300 &lt; id &lt; 13308. Values up to 13399 are free for
        /// more logic functions.
        /// </summary>
        public const int IDF_GROUP_LOGIC_END            = 13308;

        #endregion

        #region 정보

        /// <summary>
        /// The information base is 13400. It holds 17 functions, CELL at 13401 through TYPE at
        /// 13417.
        /// </summary>
        public const int IDF_GROUP_INFO                 = 13400;
        public const int IDF_CELL                       = 13401;            // CELL
        /// <summary>
        /// The constant name IDF_ERRORTYPE has no dot, while its trailing comment gives the dotted
        /// form. Stripping the IDF_ prefix from the identifier yields ERRORTYPE, not the name in
        /// the comment, so a display name cannot be built from the constant name alone.
        /// </summary>
        public const int IDF_ERRORTYPE                  = 13402;            // ERROR.TYPE
        public const int IDF_INFO                       = 13403;            // INFO
        public const int IDF_ISBLANK                    = 13404;            // ISBLANK
        public const int IDF_ISERR                      = 13405;            // ISERR
        public const int IDF_ISERROR                    = 13406;            // ISERROR
        public const int IDF_ISEVEN                     = 13407;            // ISEVEN
        public const int IDF_ISLOGICAL                  = 13408;            // ISLOGICAL
        public const int IDF_ISNA                       = 13409;            // ISNA
        public const int IDF_ISNONTEXT                  = 13410;            // ISNONTEXT
        public const int IDF_ISNUMBER                   = 13411;            // ISNUMBER
        public const int IDF_ISODD                      = 13412;            // ISODD
        public const int IDF_ISREF                      = 13413;            // ISREF
        public const int IDF_ISTEXT                     = 13414;            // ISTEXT
        public const int IDF_N                          = 13415;            // N
        public const int IDF_NA                         = 13416;            // NA
        public const int IDF_TYPE                       = 13417;            // TYPE

        /// <summary>
        /// END is 13418 = 13417 + 1. It leaves 13418 through 13499 free before the
        /// lookup-and-reference base.
        /// </summary>
        public const int IDF_GROUP_INFO_END             = 13418;

        #endregion

        #region 검색/참조영역

        /// <summary>
        /// The lookup-and-reference base is 13500. It holds 17 functions, ADDRESS at 13501 through
        /// TRANSPOSE at 13517.
        /// </summary>
        public const int IDF_GROUP_FIND                 = 13500;
        public const int IDF_ADDRESS                    = 13501;            // ADDRESS
        public const int IDF_AREAS                      = 13502;            // AREAS
        public const int IDF_CHOOSE                     = 13503;            // CHOOSE
        public const int IDF_COLUMN                     = 13504;            // COLUMN
        public const int IDF_COLUMNS                    = 13505;            // COLUMNS
        public const int IDF_GETPIVOTDATA               = 13506;            // GETPIVOTDATA
        public const int IDF_HLOOKUP                    = 13507;            // HLOOKUP
        public const int IDF_HYPERLINK                  = 13508;            // HYPERLINK
        public const int IDF_INDEX                      = 13509;            // INDEX
        public const int IDF_INDIRECT                   = 13510;            // INDIRECT
        public const int IDF_LOOKUP                     = 13511;            // LOOKUP
        public const int IDF_MATCH                      = 13512;            // MATCH
        public const int IDF_OFFSET                     = 13513;            // OFFSET
        public const int IDF_ROW                        = 13514;            // ROW
        public const int IDF_ROWS                       = 13515;            // ROWS
        public const int IDF_VLOOKUP                    = 13516;            // VLOOKUP
        /// <summary>
        /// TRANSPOSE follows VLOOKUP instead of sitting at its alphabetical place. It takes the
        /// next value, 13517, and END is placed directly after it.
        /// </summary>
        public const int IDF_TRANSPOSE                  = 13517;            // TRANSPOSE

        /// <summary>
        /// END is 13518. This matches the information category's count: both hold 17 members, since
        /// 13518 − 13500 − 1 = 17.
        /// </summary>
        public const int IDF_GROUP_FIND_END             = 13518;

        #endregion

        #region 공학

        /// <summary>
        /// The engineering base is 13600. It holds 40 functions, BESSELI at 13601 through OCT2HEX
        /// at 13640, making it the third-largest category after statistics and financial.
        /// </summary>
        public const int IDF_GROUP_ENGINEERING          = 13600;
        public const int IDF_BESSELI                    = 13601;            // BESSELI
        public const int IDF_BESSELJ                    = 13602;            // BESSELJ
        public const int IDF_BESSELK                    = 13603;            // BESSELK
        public const int IDF_BESSELY                    = 13604;            // BESSELY
        public const int IDF_BIN2DEC                    = 13605;            // BIN2DEC
        public const int IDF_BIN2HEX                    = 13606;            // BIN2HEX
        public const int IDF_BIN2OCT                    = 13607;            // BIN2OCT
        public const int IDF_COMPLEX                    = 13608;            // COMPLEX
        public const int IDF_CONVERT                    = 13609;            // CONVERT
        /// <summary>
        /// CONVERTK directly follows CONVERT, at 13610 against 13609. The two are distinct ids, so
        /// a check for one does not match the other.
        /// </summary>
        public const int IDF_CONVERTK                   = 13610;            // CONVERTK
        public const int IDF_DEC2BIN                    = 13611;            // DEC2BIN
        public const int IDF_DEC2HEX                    = 13612;            // DEC2HEX
        public const int IDF_DEC2OCT                    = 13613;            // DEC2OCT
        public const int IDF_DELTA                      = 13614;            // DELTA
        public const int IDF_ERF                        = 13615;            // ERF
        public const int IDF_ERFC                       = 13616;            // ERFC
        public const int IDF_GESTEP                     = 13617;            // GESTEP
        public const int IDF_HEX2BIN                    = 13618;            // HEX2BIN
        public const int IDF_HEX2DEC                    = 13619;            // HEX2DEC
        public const int IDF_HEX2OCT                    = 13620;            // HEX2OCT
        public const int IDF_IMABS                      = 13621;            // IMABS
        public const int IDF_IMAGINARY                  = 13622;            // IMAGINARY
        public const int IDF_IMARGUMENT                 = 13623;            // IMARGUMENT
        public const int IDF_IMCONJUGATE                = 13624;            // IMCONJUGATE
        public const int IDF_IMCOS                      = 13625;            // IMCOS
        public const int IDF_IMDIV                      = 13626;            // IMDIV
        public const int IDF_IMEXP                      = 13627;            // IMEXP
        public const int IDF_IMLN                       = 13628;            // IMLN
        public const int IDF_IMLOG10                    = 13629;            // IMLOG10
        public const int IDF_IMLOG2                     = 13630;            // IMLOG2
        public const int IDF_IMPOWER                    = 13631;            // IMPOWER
        public const int IDF_IMPRODUCT                  = 13632;            // IMPRODUCT
        public const int IDF_IMREAL                     = 13633;            // IMREAL
        public const int IDF_IMSIN                      = 13634;            // IMSIN
        public const int IDF_IMSQRT                     = 13635;            // IMSQRT
        public const int IDF_IMSUB                      = 13636;            // IMSUB
        public const int IDF_IMSUM                      = 13637;            // IMSUM
        public const int IDF_OCT2BIN                    = 13638;            // OCT2BIN
        public const int IDF_OCT2DEC                    = 13639;            // OCT2DEC
        public const int IDF_OCT2HEX                    = 13640;            // OCT2HEX

        /// <summary>
        /// END is 13641. It leaves 13641 through 13699 unassigned, enough for 59 more engineering
        /// functions before the database base at 13700.
        /// </summary>
        public const int IDF_GROUP_ENGINEERING_END      = 13641;

        #endregion

        #region 데이터베이스

        /// <summary>
        /// The database base is 13700. It holds 12 functions, DAVERAGE at 13701 through DVARP at
        /// 13712.
        /// </summary>
        public const int IDF_GROUP_DATABASE             = 13700;
        public const int IDF_DAVERAGE                   = 13701;            // DAVERAGE
        public const int IDF_DCOUNT                     = 13702;            // DCOUNT
        public const int IDF_DCOUNTA                    = 13703;            // DCOUNTA
        public const int IDF_DGET                       = 13704;            // DGET
        public const int IDF_DMAX                       = 13705;            // DMAX
        public const int IDF_DMIN                       = 13706;            // DMIN
        public const int IDF_DPRODUCT                   = 13707;            // DPRODUCT
        public const int IDF_DSTDEV                     = 13708;            // DSTDEV
        public const int IDF_DSTDEVP                    = 13709;            // DSTDEVP
        public const int IDF_DSUM                       = 13710;            // DSUM
        public const int IDF_DVAR                       = 13711;            // DVAR
        public const int IDF_DVARP                      = 13712;            // DVARP

        /// <summary>
        /// END is 13713 = 13712 + 1. Membership is 13700 &lt; id &lt; 13713.
        /// </summary>
        public const int IDF_GROUP_DATABASE_END         = 13713;

        #endregion

        #region 기타

        /// <summary>
        /// This base, 13800, heads the smallest category, which has a single member, IDF_CALL at
        /// 13801.
        /// </summary>
        public const int IDF_GROUP_ETC                  = 13800;
        public const int IDF_CALL                       = 13801;            // CALL

        /// <summary>
        /// END is 13802. So the range test 13800 &lt; id &lt; 13802 matches exactly one value, and
        /// adding a second member here means 13802 plus an END of 13803.
        /// </summary>
        public const int IDF_GROUP_ETC_END              = 13802;

        #endregion

        #region 재무

        /// <summary>
        /// The financial base is 13900. It holds 53 functions, ACCRINT at 13901 through YIELDMAT at
        /// 13953. This region's wider column alignment has no effect on the values.
        /// </summary>
        public const int IDF_GROUP_FINANCIAL                = 13900;
        public const int IDF_ACCRINT                        = 13901;            // ACCRINT
        public const int IDF_ACCRINTM                       = 13902;            // ACCRINTM
        public const int IDF_AMORDEGRC                      = 13903;            // AMORDEGRC
        public const int IDF_AMORLINC                       = 13904;            // AMORLINC
        public const int IDF_COUPDAYBS                      = 13905;            // COUPDAYBS
        public const int IDF_COUPDAYS                       = 13906;            // COUPDAYS
        public const int IDF_COUPDAYSNC                     = 13907;            // COUPDAYSNC
        public const int IDF_COUPNCD                        = 13908;            // COUPNCD
        public const int IDF_COUPNUM                        = 13909;            // COUPNUM
        public const int IDF_COUPPCD                        = 13910;            // COUPPCD
        public const int IDF_CUMIPMT                        = 13911;            // CUMIPMT
        public const int IDF_CUMPRINC                       = 13912;            // CUMPRINC
        public const int IDF_DB                             = 13913;            // DB
        public const int IDF_DDB                            = 13914;            // DDB
        public const int IDF_DISC                           = 13915;            // DISC
        public const int IDF_DOLLARDE                       = 13916;            // DOLLARDE
        public const int IDF_DOLLARFR                       = 13917;            // DOLLARFR
        public const int IDF_DURATION                       = 13918;            // DURATION
        public const int IDF_EFFECT                         = 13919;            // EFFECT
        public const int IDF_FV                             = 13920;            // FV
        public const int IDF_FVSCHEDULE                     = 13921;            // FVSCHEDULE
        public const int IDF_INTRATE                        = 13922;            // INTRATE
        public const int IDF_IPMT                           = 13923;            // IPMT
        public const int IDF_IRR                            = 13924;            // IRR
        public const int IDF_ISPMT                          = 13925;            // ISPMT
        public const int IDF_MDURATION                      = 13926;            // MDURATION
        public const int IDF_MIRR                           = 13927;            // MIRR
        public const int IDF_NOMINAL                        = 13928;            // NOMINAL
        public const int IDF_NPER                           = 13929;            // NPER
        public const int IDF_NPV                            = 13930;            // NPV
        public const int IDF_ODDFPRICE                      = 13931;            // ODDFPRICE
        public const int IDF_ODDFYIELD                      = 13932;            // ODDFYIELD
        public const int IDF_ODDLPRICE                      = 13933;            // ODDLPRICE
        public const int IDF_ODDLYIELD                      = 13934;            // ODDLYIELD
        public const int IDF_PMT                            = 13935;            // PMT
        public const int IDF_PPMT                           = 13936;            // PPMT
        public const int IDF_PRICE                          = 13937;            // PRICE
        public const int IDF_PRICEDISC                      = 13938;            // PRICEDISC
        public const int IDF_PRICEMAT                       = 13939;            // PRICEMAT
        public const int IDF_PV                             = 13940;            // PV
        public const int IDF_RATE                           = 13941;            // RATE
        public const int IDF_RECEIVED                       = 13942;            // RECEIVED
        public const int IDF_SLN                            = 13943;            // SLN
        public const int IDF_SYD                            = 13944;            // SYD
        public const int IDF_TBILLEQ                        = 13945;            // TBILLEQ
        public const int IDF_TBILLPRICE                     = 13946;            // TBILLPRICE
        public const int IDF_TBILLYIELD                     = 13947;            // TBILLYIELD
        public const int IDF_VDB                            = 13948;            // VDB
        public const int IDF_XIRR                           = 13949;            // XIRR
        public const int IDF_XNPV                           = 13950;            // XNPV
        public const int IDF_YIELD                          = 13951;            // YIELD
        public const int IDF_YIELDDISC                      = 13952;            // YIELDDISC
        /// <summary>
        /// YIELDMAT is the last alphabetical entry and the highest financial id. A new financial
        /// function appended here would take 13954, with END moving to 13955.
        /// </summary>
        public const int IDF_YIELDMAT                       = 13953;            // YIELDMAT

        /// <summary>
        /// END is 13954. The values 13954 through 13999 stay free before the statistics base, room
        /// for 46 more financial functions.
        /// </summary>
        public const int IDF_GROUP_FINANCIAL_END            = 13954;

        #endregion

        #region 통계

        /// <summary>
        /// The statistics base is 14000 and heads the largest category. It holds 86 functions,
        /// AVEDEV at 14001 through NORM_S_DIST at 14086. Across all twelve categories the members
        /// add up to 21+48+13+36+7+17+17+40+12+1+53+86 = 351 function ids.
        /// </summary>
        public const int IDF_GROUP_STATISTICS           = 14000;
        public const int IDF_AVEDEV                     = 14001;            // AVEDEV
        public const int IDF_AVERAGE                    = 14002;            // AVERAGE
        public const int IDF_AVERAGEA                   = 14003;            // AVERAGEA
        public const int IDF_AVERAGEIF                  = 14004;            // AVERAGEIF
        public const int IDF_AVERAGEIFS                 = 14005;            // AVERAGEIFS
        public const int IDF_BETADIST                   = 14006;            // BETADIST
        public const int IDF_BETAINV                    = 14007;            // BETAINV
        public const int IDF_BINOMDIST                  = 14008;            // BINOMDIST
        public const int IDF_CHIDIST                    = 14009;            // CHIDIST
        public const int IDF_CHIINV                     = 14010;            // CHIINV
        public const int IDF_CHITEST                    = 14011;            // CHITEST
        public const int IDF_CONFIDENCE                 = 14012;            // CONFIDENCE
        public const int IDF_CORREL                     = 14013;            // CORREL
        public const int IDF_COUNT                      = 14014;            // COUNT
        public const int IDF_COUNTA                     = 14015;            // COUNTA
        public const int IDF_COUNTBLANK                 = 14016;            // COUNTBLANK
        public const int IDF_COUNTIF                    = 14017;            // COUNTIF
        public const int IDF_COUNTIFS                   = 14018;            // COUNTIFS
        public const int IDF_COVAR                      = 14019;            // COVAR
        public const int IDF_CRITBINOM                  = 14020;            // CRITBINOM
        public const int IDF_DEVSQ                      = 14021;            // DEVSQ
        public const int IDF_EXPONDIST                  = 14022;            // EXPONDIST
        public const int IDF_FDIST                      = 14023;            // FDIST
        public const int IDF_FINV                       = 14024;            // FINV
        public const int IDF_FISHER                     = 14025;            // FISHER
        public const int IDF_FISHERINV                  = 14026;            // FISHERINV
        public const int IDF_FORECAST                   = 14027;            // FORECAST
        public const int IDF_FREQUENCY                  = 14028;            // FREQUENCY
        public const int IDF_FTEST                      = 14029;            // FTEST
        public const int IDF_GAMMADIST                  = 14030;            // GAMMADIST
        public const int IDF_GAMMAINV                   = 14031;            // GAMMAINV
        public const int IDF_GAMMALN                    = 14032;            // GAMMALN
        public const int IDF_GEOMEAN                    = 14033;            // GEOMEAN
        public const int IDF_GROWTH                     = 14034;            // GROWTH
        public const int IDF_HARMEAN                    = 14035;            // HARMEAN
        public const int IDF_HYPGEOMDIST                = 14036;            // HYPGEOMDIST
        public const int IDF_INTERCEPT                  = 14037;            // INTERCEPT
        public const int IDF_KURT                       = 14038;            // KURT
        public const int IDF_LARGE                      = 14039;            // LARGE
        public const int IDF_LINEST                     = 14040;            // LINEST
        public const int IDF_LOGEST                     = 14041;            // LOGEST
        public const int IDF_LOGINV                     = 14042;            // LOGINV
        public const int IDF_LOGNORMDIST                = 14043;            // LOGNORMDIST
        public const int IDF_MAX                        = 14044;            // MAX
        public const int IDF_MAXA                       = 14045;            // MAXA
        public const int IDF_MEDIAN                     = 14046;            // MEDIAN
        public const int IDF_MIN                        = 14047;            // MIN
        public const int IDF_MINA                       = 14048;            // MINA
        public const int IDF_MODE                       = 14049;            // MODE
        public const int IDF_NEGBINOMDIST               = 14050;            // NEGBINOMDIST
        public const int IDF_NORMDIST                   = 14051;            // NORMDIST
        public const int IDF_NORMINV                    = 14052;            // NORMINV
        public const int IDF_NORMSDIST                  = 14053;            // NORMSDIST
        public const int IDF_NORMSINV                   = 14054;            // NORMSINV
        public const int IDF_PEARSON                    = 14055;            // PEARSON
        public const int IDF_PERCENTILE                 = 14056;            // PERCENTILE
        public const int IDF_PERCENTRANK                = 14057;            // PERCENTRANK
        public const int IDF_PERMUT                     = 14058;            // PERMUT
        public const int IDF_POISSON                    = 14059;            // POISSON
        public const int IDF_PROB                       = 14060;            // PROB
        public const int IDF_QUARTILE                   = 14061;            // QUARTILE
        public const int IDF_RANK                       = 14062;            // RANK
        public const int IDF_RSQ                        = 14063;            // RSQ
        public const int IDF_SKEW                       = 14064;            // SKEW
        public const int IDF_SLOPE                      = 14065;            // SLOPE
        public const int IDF_SMALL                      = 14066;            // SMALL
        public const int IDF_STANDARDIZE                = 14067;            // STANDARDIZE
        public const int IDF_STDEV                      = 14068;            // STDEV
        public const int IDF_STDEVA                     = 14069;            // STDEVA
        public const int IDF_STDEVP                     = 14070;            // STDEVP
        public const int IDF_STDEVPA                    = 14071;            // STDEVPA
        public const int IDF_STEYX                      = 14072;            // STEYX
        public const int IDF_TDIST                      = 14073;            // TDIST
        public const int IDF_TINV                       = 14074;            // TINV
        public const int IDF_TREND                      = 14075;            // TREND
        public const int IDF_TRIMMEAN                   = 14076;            // TRIMMEAN
        public const int IDF_TTEST                      = 14077;            // TTEST
        public const int IDF_VAR                        = 14078;            // VAR
        public const int IDF_VARA                       = 14079;            // VARA
        public const int IDF_VARP                       = 14080;            // VARP
        public const int IDF_VARPA                      = 14081;            // VARPA
        public const int IDF_WEIBULL                    = 14082;            // WEIBULL
        /// <summary>
        /// ZTEST at 14083 ends the alphabetical run for statistics. The three entries after it are
        /// placed by appending: each takes the next integer regardless of where its name would
        /// sort.
        /// </summary>
        public const int IDF_ZTEST                      = 14083;            // ZTEST   
        /// <summary>
        /// RANKEQ and RANKAVG drop the separators of their names entirely. RANKEQ comes before
        /// RANKAVG even though alphabetical order would put them the other way round, so their
        /// values 14084 and 14085 do not follow name order.
        /// </summary>
        public const int IDF_RANKEQ                     = 14084;            // RANKEQ  
        public const int IDF_RANKAVG                    = 14085;            // RANKAVG 
        /// <summary>
        /// IDF_NORM_S_DIST uses underscores where its comment uses dots, while IDF_ERRORTYPE and
        /// IDF_RANKEQ drop separators. Identifier spelling is therefore not uniform, and finding a
        /// constant from a function name needs the trailing comment or the value, not a fixed
        /// rewriting rule.
        /// </summary>
        public const int IDF_NORM_S_DIST                = 14086;            // NORM.S.DIST 

        /// <summary>
        /// END is 14087, one past NORM.S.DIST, and the largest value in the class. A statistics
        /// membership test is 14000 &lt; id &lt; 14087. The next addition here would take 14087,
        /// with this constant raised to 14088.
        /// </summary>
        public const int IDF_GROUP_STATISTICS_END       = 14087;

        #endregion

        #endregion

    }
}
