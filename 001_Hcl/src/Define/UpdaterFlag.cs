namespace Hcl.Define
{
    /// <summary>
    /// Bit flags meant to be ORed together; each value is a distinct power of two, so a new flag
    /// must take the next unused bit (4194304).
    /// </summary>
    public static class UpdaterFlag
    {
        /// <summary>
        /// -1 has every bit set in two's complement, so a mask test against it matches every flag.
        /// </summary>
        public const int All                      = -1;       // 모든 이벤트
        /// <summary>
        /// Zero matches no bit, so a mask test against it is always false.
        /// </summary>
        public const int None                     = 0;        // 모든 이벤트 통지 금지
        public const int ShapeSelChange           = 1;        // 선택한 도형 갱신
        public const int ModifiedWorkingPage      = 2;
        public const int ResetPage                = 4;
        public const int DocChanged               = 8;
        public const int DocFileChange            = 16;

        public const int TextHAlignment           = 32;       // 텍스트 정렬 갱신
    
        public const int ThemeFormat              = 64;     // 테마 바뀐것에 대한 갱신
        
        public const int BulletChange             = 128;    // 글머리표 갱신
        public const int ChangeZoom               = 256;
        public const int TextEditingStateChange   = 512;    //텍스트가 편집중이냐 아니냐에 따라 갱신을 구분짓게 됨.
        public const int RunActor                 = 1024;   //액터가 시작되었는지 여부.
        public const int ChangeWorkingPage        = 2048;   //편집하는 페이지가 바뀌었는지 여부.(layout 나갔다 들어갔다 하는거 구분짓기위해)

        public const int ChangeSelectedCell       = 4096;
        
        public const int ResetActiveLayout        = 8192;

        public const int PageOrderModified        = 16384;  // 페이지의 순서가 변경됨.        
        public const int TextChanged              = 32768; //text properties가 변경되었을 때 (속성값 change된거)
        public const int TextCaretChanged         = 65536; //글 커서가 변경되었을때
        public const int TextSizeChanged          = 131072;//글상자 크기가 변경될때.
        public const int TextPropertyChanged      = 262144;//글 페이지에서 속성이 변경될때.
        public const int PreviewPrintChanged      = 524288;//출력 미리보기에서 속성이 변경될때.
        public const int EditStateChanged         = 1048576; //editmode 가 변경될때 (mathedit나갔다 들어갔다 하는 거)
        public const int PivotObjChanged          = 2097152;
        
        /// <summary>
        /// Combined mask of the ten listed flags; page, document, zoom and print-preview flags are
        /// left out of it.
        /// </summary>
        public const int EditModeUpdateFlags      = ShapeSelChange | TextHAlignment | ThemeFormat | TextEditingStateChange | RunActor |
                                                    ChangeSelectedCell | TextChanged | TextCaretChanged | TextSizeChanged | TextPropertyChanged;
    }
}
