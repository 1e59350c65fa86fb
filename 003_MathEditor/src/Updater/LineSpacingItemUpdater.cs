/*
 * Sets the checked state of line-spacing menu buttons from the current paragraph settings. Each
 * subclass fixes one ItemType through GetItemType. The shared Update reads line spacing from the
 * app proxy and checks the button only when the reading matches that item. Six items compare an
 * exact spacing value and need style 0. The before and after items only test for a positive gap,
 * so either of them can be checked alongside a preset.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;

namespace MathEditor.Updater
{
    class LineSpacingItemUpdater : IUpdater
    {
       /// <summary>
       /// None is what the base class reports, so a plain LineSpacingItemUpdater never matches any
       /// branch and always clears its button.
       /// </summary>
       public enum ItemType
        {
            None = -1,
            /// <summary>单倍行距</summary>
            LINESPACING_1 = 0,
            /// <summary>1.15倍行距</summary>
            LINESPACING_115 = 1,
            /// <summary>1.5倍行距</summary>
            LINESPACING_15 = 2,
            /// <summary>双倍行距</summary>
            LINESPACING_2 = 3,
            /// <summary>2.5倍行距</summary>
            LINESPACING_25 = 4,
            /// <summary>3倍行距</summary>
            LINESPACING_3 = 5,
            /// <summary>段前间距</summary>
            LINESPACING_FRONT = 6,
            /// <summary>段后间距</summary>
            LINESPACING_BACK = 7,
        }

        public virtual void Update(Widget widget, int flag)
        {
            // A widget that is not a Button is left untouched rather than cleared.
            Button currentWidget = widget as Button;
            if (currentWidget == null)
                return;

            // These start at zero and are overwritten through ref by GetLineSpacing; the style
            // must read 0 for any of the six preset items to match.
            sbyte lineSpacingSyle = 0;
            short spacing = 0;
            short beforeSpace = 0;
            short afterSpace = 0;

            MathEditorApp.Instance.AppProxy.GetLineSpacing(ref lineSpacingSyle, ref spacing, ref beforeSpace, ref afterSpace);
            // Each preset constant is 240 times its multiple: 1.15 × 240 = 276, 1.5 × 240 = 360,
            // and so on up to 3 × 240 = 720. Because every branch also tests GetItemType, only the
            // branch for this instance's own item can ever be taken.
            if(lineSpacingSyle == 0 && spacing == 240 /*单倍行距*/ && GetItemType() == ItemType.LINESPACING_1)
            {
                currentWidget.IsChecked = true;
            }
            else if(lineSpacingSyle == 0 && spacing == 276 /*1.15倍行距*/ && GetItemType() == ItemType.LINESPACING_115)
            {
                currentWidget.IsChecked = true;
            }
            else if(lineSpacingSyle == 0 && spacing == 360 /*1.5倍行距*/ && GetItemType() == ItemType.LINESPACING_15)
            {
                currentWidget.IsChecked = true;
            }
            else if (lineSpacingSyle == 0 && spacing == 480 /*2倍行距*/ && GetItemType() == ItemType.LINESPACING_2)
            {
                currentWidget.IsChecked = true;
            }
            else if (lineSpacingSyle == 0 && spacing == 600 /*2.5倍行距*/ && GetItemType() == ItemType.LINESPACING_25)
            {
                currentWidget.IsChecked = true;
            }
            else if (lineSpacingSyle == 0 && spacing == 720 /*3倍行距*/ && GetItemType() == ItemType.LINESPACING_3)
            {
                currentWidget.IsChecked = true;
            }
            else if ( 0 < beforeSpace && GetItemType() == ItemType.LINESPACING_FRONT)
            {
                currentWidget.IsChecked = true;
            }
            else if (0 < afterSpace && GetItemType() == ItemType.LINESPACING_BACK)
            {
                currentWidget.IsChecked = true;
            }
            else
            {
                // Reached whenever this item's own condition fails, so a check left from an
                // earlier setting is removed.
                currentWidget.IsChecked = false;
            }
        }

        protected virtual ItemType GetItemType()
        {
            return ItemType.None;
        }
    }

    /// <summary>
    /// Each subclass below only supplies its item type; all comparison logic stays in the base
    /// Update.
    /// </summary>
    class LineSpacing1Updater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_1;
        }
    }

    class LineSpacing115Updater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_115;
        }
    }

    class LineSpacing15Updater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_15;
        }
    }

    class LineSpacing2Updater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_2;
        }
    }

    class LineSpacing25Updater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_25;
        }
    }

    class LineSpacing3Updater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_3;
        }
    }

    class LineSpacingFrontUpdater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_FRONT;
        }
    }

    class LineSpacingBackUpdater : LineSpacingItemUpdater
    {
        protected override ItemType GetItemType()
        {
            return ItemType.LINESPACING_BACK;
        }
    }
}
