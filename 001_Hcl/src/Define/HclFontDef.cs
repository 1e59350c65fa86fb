namespace Hcl.Define
{
	/// <summary>
	/// 字体属性
	/// </summary>
	public class HclFontDef
	{
        #region 宏定义
        /// <summary>
        /// 分隔线类型: 不断开英文单词
        /// </summary>
		public const int HCLBLW_KEEP_WORD = 0;
        /// <summary>
        /// 分隔线类型: 断开英文单词(默认)
        /// </summary>
		public const int HCLBLW_BREAK_WORD = 2;

        /// <summary>
        /// 行间距类型:多倍行距
        /// </summary>
		public const int HCLLSP_PERCENT = 0;
        /// <summary>
        /// 行间距类型:固定行距
        /// </summary>
		public const int HCLLSP_FIXED = 1;
        /// <summary>
        /// 行间距类型:行间距
        /// </summary>
		public const int HCLLSP_BETWEEN_LINES = 2;
        /// <summary>
        /// 段前后间距最大百分比，用于多倍行距时，段前后间距是倍数或百分比
        /// </summary>
		public const int MAX_PARA_SPACE_PER = 1000;
        /// <summary>
        /// HCL的段前后间距最大值为50*10=500MM或者倍数为X(行)*5 = X（行）* 500MM
        /// </summary> 
		public const int MAX_PARA_SPACE = 500;
		/// <summary>
		/// Together with MAX_PARA_SPACE this bounds paragraph spacing to the range 0 to 500.
		/// </summary>
		public const int MIN_PARA_SPACE = 0;
        #endregion
        #region 段落格式
        /// <summary>
        /// 格式属性 : 左缩进的值(字符)
        /// </summary>
		public const int HPSM_LEFTMARGIN = 0x0001;
        /// <summary>
        /// 格式属性 : 右缩进的值(字符)
        /// </summary>
		public const int HPSM_RIGHTMARGIN = 0x0002;
        /// <summary>
        /// 格式属性 : 第23行缩进的值(字符)
        /// </summary>
		public const int HPSM_INDENTATION = 0x0004;
        /// <summary>
        /// 格式属性 : 前间距值(字符)
        /// </summary>
		public const int HPSM_PREVSPACING = 0x0008;
        /// <summary>
        /// 格式属性 : 后间距值(字符)
        /// </summary>
		public const int HPSM_NEXTSPACING = 0x0010;
        /// <summary>
        /// 格式属性 : 行间距
        /// </summary>
		public const int HPSM_LINESPACING = 0x0020;
        /// <summary>
        /// 格式属性 : 行间距类型(单倍行距，固定行距，..)
        /// </summary>
		public const int HPSM_LINESPACINGTYPE = 0x0040;
        /// <summary>
        /// 格式属性 : 左对齐，右对齐，...
        /// </summary>
		public const int HPSM_ALIGNTYPE = 0x0080;
        /// <summary>
        /// 格式属性 : 英文单词换行方式(不断开 , 断开)
        /// </summary>
		public const int HPSM_BREAKLATINWORD = 0x0100;
        /// <summary>
        /// 格式属性 : 非英文单词换行方式(不断开, 断开)
        /// </summary>
		public const int HPSM_BREAKNONLATINWORD = 0x0200;
        /// <summary>
        /// 格式属性 : 在限制的行内压缩字符
        /// </summary>
		public const int HPSM_CONDENSE = 0x0400;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_TEXTALIGNMENT = 0x0800;

        /// <summary>
        /// 格式属性 : 文字绘制时的基准线
        /// </summary>
		public const int HPSM_FONTLINEHEIGHT = 0x1000;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_HEADINGTYPE = 0x2000;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_LEVEL = 0x4000;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_BORDERCONNECT = 0x8000;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_BORDERTEXT = 0x10000;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_LINEWRAP = 0x20000;
		/// <summary>
		/// Numbering and bullet shapes share the bit 0x40000, so a mask test cannot tell them
		/// apart; HPSM_TEXTDIRECTION takes the next bit.
		/// </summary>
		public const int HPSM_NUMBERINGSHAPE = 0x40000;
		/// <summary>
		/// Same value as HPSM_NUMBERINGSHAPE on purpose or not, setting either flag sets both.
		/// </summary>
		public const int HPSM_BULLETSHAPE = 0x40000;
        /// <summary>
        /// 格式属性
        /// </summary>
		public const int HPSM_TEXTDIRECTION = 0x80000;
        /// <summary>
        /// 效果属性: 文字绘制时的基准线
        /// </summary>
		public const int HPSE_FONTLINEHEIGHT = 0x0001;
        /// <summary>
        /// 效果属性
        /// </summary>
		public const int HPSE_BORDERCONNECT = 0x0002;
        /// <summary>
        /// 效果属性
        /// </summary>
		public const int HPSE_BORDERTEXT = 0x0004;
        /// <summary>
        /// 行间距类型 : 多倍行距
        /// </summary>
		public const int HPSLST_PERCENT = 0;
        /// <summary>
        /// 行间距类型 : 固定行距
        /// </summary>
		public const int HPSLST_FIXED = 1;
        /// <summary>
        /// 行间距类型 : 最小行距
        /// </summary>
		public const int HPSLST_BETWEEN_LINES = 2;
        /// <summary>
        /// 对齐类型 : 两端对齐
        /// </summary>
		public const int HPSAT_JUSTIFY = 0;
        /// <summary>
        /// 对齐类型 : 左对齐
        /// </summary>
		public const int HPSAT_LEFT = 1;
        /// <summary>
        /// 对齐类型 : 右对齐
        /// </summary>
		public const int HPSAT_RIGHT = 2;
        /// <summary>
        /// 对齐类型 : 居中
        /// </summary>
		public const int HPSAT_CENTER = 3;
        /// <summary>
        /// 对齐类型 : 分散对齐
        /// </summary>
		public const int HPSAT_DISTRIBUTE = 4;
		/// <summary>
		/// 对齐类型 : 分散对齐（英文单词之间增加距离）
		/// </summary>
		public const int HPSAT_DISTRIBUTE_SPACE = 5;
        /// <summary>
        /// 段落换行类型 : 整个单词转入下一行
        /// </summary>
		public const int HPSBLW_KEEP_WORD = 0;
        /// <summary>
        /// 段落换行类型 : 用语练到规则(连字符)断开单词
        /// </summary>
		public const int HPSBLW_AUTO_HYPHENATION = 1;
        /// <summary>
        /// 段落换行类型 : 直接断开单词
        /// </summary>
		public const int HPSBLW_BREAK_WORD = 2;
        /// <summary>
        /// 段落换行类型 : 不将单词断开
        /// </summary>
		public const int HPSBNLW_KEEP_WORD = 0;
        /// <summary>
        /// 段落换行类型 : 断开单词
        /// </summary>
		public const int HPSBNLW_BREAK_WORD = 1;
        /// <summary>
        /// 段落对基准线方式类型 : 根据当前行中大小最大的字符的基准线
        /// </summary>
		public const int HPSTA_BASELINE = 0;
        /// <summary>
        /// 段落对基准线方式类型 : 对齐当行最上部
        /// </summary>
		public const int HPSTA_TOP = 1;
        /// <summary>
        /// 段落对基准线方式类型 : 对齐当行中部
        /// </summary>
		public const int HPSTA_CENTER = 2;
        /// <summary>
        /// 段落对基准线方式类型 : 对齐当行最下部
        /// </summary>
		public const int HPSTA_BOTTOM = 3;
        /// <summary>
        /// 段落标题类型: 正文
        /// </summary>
		public const int HPSHTI_NONE = 0;
        /// <summary>
        /// 段落标题类型: 大纲
        /// </summary>
		public const int HPSHTI_OUTLINE = 1;
        /// <summary>
        /// 段落标题类型: 编号
        /// </summary>
		public const int HPSHTI_NUMBER = 2;
        /// <summary>
        /// 段落标题类型: 项目符号
        /// </summary>
		public const int HPSHTI_BULLET = 3;
        /// <summary>
        /// 换行类型（缩小文字填充）: 以字符为单位换行
        /// </summary>
		public const int HPSLW_BREAK = 0;
        /// <summary>
        /// 换行类型（缩小文字填充）: 以单词为单位换行
        /// </summary>
		public const int HPSLW_SQUEEZE = 1;
		#endregion
		#region 字符格式
		/// <summary>
		/// 字大小最大值（wordShop）
		/// </summary>
		public const int MAX_WORDSHOP_FONT_SIZE = 1000;
		/// <summary>
		/// 字大小最小值（wordShop）
		/// </summary>
		public const int MIN_WORDSHOP_FONT_SIZE = 8;


		/// <summary>
		/// 字大小最大值
		/// </summary>
		public const int MAX_FONT_SIZE = 409;
		/// <summary>
		/// 字大小最小值
		/// </summary>
		public const int MIN_FONT_SIZE = 1;
		/// <summary>
		/// 字参考大小最大值
		/// </summary>
		public const int MAX_FONT_REF_SIZE = 250;
		/// <summary>
		/// 字参考大小最小值
		/// </summary>
		public const int MIN_FONT_REF_SIZE = 10;
		/// <summary>
		/// 字比率最大值
		/// </summary>
		public const int MAX_FONT_RATIO = 200;
		/// <summary>
		/// 字比率最小值
		/// </summary>
		public const int MIN_FONT_RATIO = 50;
		/// <summary>
		/// 字偏移值最大值
		/// </summary>
		public const int MAX_FONT_OFFSET = 100;
		/// <summary>
		/// 字偏移值最小值
		/// </summary>
		public const int MIN_FONT_OFFSET = -100;
		/// <summary>
		/// 字间距最大值
		/// </summary>
		public const int MAX_FONT_SPACE = 50;
		/// <summary>
		/// 字间距最小值
		/// </summary>
		public const int MIN_FONT_SPACE = -50;
		#endregion
		#region 下划线类型
		/// <summary>
		/// Values 0 to 2 are usable kinds; 255 is kept apart as a marker outside that range.
		/// </summary>
		public const int HCL_ULT_ACCOUNT_NONE = 0;
		public const int HCL_ULT_ACCOUNT_SOLID = 1;
		public const int HCL_ULT_ACCOUNT_DOUBLESLIM = 2;
		public const int HCL_ULT_ACCOUNT_NOTUSE = 255;
		#endregion
		#region 文字效果
		/// <summary>
		/// Underline shapes are numbered 0 to 16 with no gaps, so code can treat them as an index.
		/// </summary>
		public const int HCLCS_ULSHAPE_SOLID = 0;
		public const int HCLCS_ULSHAPE_DASH = 1;
		public const int HCLCS_ULSHAPE_DOT = 2;
		public const int HCLCS_ULSHAPE_DASH_DOT = 3;
		public const int HCLCS_ULSHAPE_DASH_DOT_DOT = 4;
		public const int HCLCS_ULSHAPE_LONGDASH = 5;
		public const int HCLCS_ULSHAPE_CIRCLE = 6;
		public const int HCLCS_ULSHAPE_DOUBLESLIM = 7;
		public const int HCLCS_ULSHAPE_SLIMTHICK = 8;
		public const int HCLCS_ULSHAPE_THICKSLIM = 9;
		public const int HCLCS_ULSHAPE_SLIMTHICKSLIM = 10;
		public const int HCLCS_ULSHAPE_WAVE = 11;
		public const int HCLCS_ULSHAPE_DOUBLEWAVE = 12;
		public const int HCLCS_ULSHAPE_THICK3D = 13;
		public const int HCLCS_ULSHAPE_THICKREV3D = 14;
		public const int HCLCS_ULSHAPE_3D = 15;
		public const int HCLCS_ULSHAPE_REV3D = 16;

		/// <summary>
		/// Outline, shadow, strikeout and emphasis-mark groups each start at 0 for "none", so 0
		/// means no effect in every group.
		/// </summary>
		public const int HCLCS_OUTLINE_NONE = 0;
		public const int HCLCS_OUTLINE_SOLID = 1;
		public const int HCLCS_OUTLINE_DOT = 2;
		public const int HCLCS_OUTLINE_THICK = 3;
		public const int HCLCS_OUTLINE_DASH = 4;
		public const int HCLCS_OUTLINE_DASHDOT = 5;
		public const int HCLCS_OUTLINE_DASHDOTDOT = 6;

		public const int HCLCS_SHADOW_NONE = 0;
		public const int HCLCS_SHADOW_DROP = 1;
		public const int HCLCS_SHADOW_CONTINUOUS = 2;

		public const int HCLCS_STRIKEOUT_NONE = 0;
		public const int HCLCS_STRIKEOUT_CONTINUOUS = 1;

		/// <summary>
		/// Emphasis-mark kinds run from 0 (none) to 6 with no gaps.
		/// </summary>
		public const int HCLCS_DS_NONE = 0;
		public const int HCLCS_DS_DOT = 1;
		public const int HCLCS_DS_CIRCLE = 2;
		public const int HCLCS_DS_TILDE = 3;
		public const int HCLCS_DS_CARON = 4;
		public const int HCLCS_DS_SIDEDOT = 5;
        public const int HCLCS_DS_COLON = 6;
        #endregion
	};
}
