/*
 * Defines the integer flags passed to Update; All is -1, the same value some updaters test as a
 * bare literal.
 */
namespace MathEditor.Updater
{
    class MathEditorUpdateFlag
    {
        public const int Init = 0;
        public const int OnColorChanged = 1;
        public const int OnCaretPositionChanged = 2;
        public const int OnZoomSelChanged = 3;
        public const int RunActor = 4;
        public const int All = -1;
    }
}
