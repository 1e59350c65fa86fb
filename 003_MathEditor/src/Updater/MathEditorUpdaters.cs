/*
 * Sets the checked state of character-format and paragraph-alignment buttons from the formatting
 * the app proxy reports. Every updater here reacts only when flag is -1, HmiNotifier.Update or
 * HmiNotifier.Change, then copies one proxy value into IsChecked of a Button widget.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;

namespace MathEditor.Updater
{
    public class BoldUpdater : IUpdater
    {
        #region IUpdater 成员

        /// <summary>
        /// Other flag values return without touching the widget, so it keeps its previous checked
        /// state.
        /// </summary>
        public virtual void Update(Widget widget, int flag)
        {
            // 更新UI
            if (flag == -1 || flag == (int)HmiNotifier.Update || flag == (int)HmiNotifier.Change)
            {
                // A widget that is not a Button is skipped, and the proxy is queried only after
                // this check passes.
                Button currentWidget = widget as Button;
                if (currentWidget == null)
                    return;

                // 获取插入点信息，并更新UI
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetFontBold();
            }
        }

        #endregion
    }
    public class ItalicUpdater : IUpdater
    {
        #region IUpdater 成员

        public virtual void Update(Widget widget, int flag)
        {
            // 更新UI
            if (flag == -1 || flag == (int)HmiNotifier.Update || flag == (int)HmiNotifier.Change)
            {
                Button currentWidget = widget as Button;
                if (currentWidget == null)
                    return;

                // 获取插入点信息，并更新UI
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetFontItalic();
            }
        }

        #endregion
    }
    public class StrikeOutUpdater : IUpdater
    {
        #region IUpdater 成员

        public virtual void Update(Widget widget, int flag)
        {
            // 更新UI
            if (flag == -1 || flag == (int)HmiNotifier.Update || flag == (int)HmiNotifier.Change)
            {
                Button currentWidget = widget as Button;
                if (currentWidget == null)
                    return;

                // 获取插入点信息，并更新UI
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetFontStrike();
            }
        }

        #endregion
    }
    public class UnderlineUpdater : IUpdater
    {
        #region IUpdater 成员

        public virtual void Update(Widget widget, int flag)
        {
            // 更新UI
            if (flag == -1 || flag == (int)HmiNotifier.Update || flag == (int)HmiNotifier.Change)
            {
                Button currentWidget = widget as Button;
                if (currentWidget == null)
                    return;

                // 获取插入点信息，并更新UI
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetUnderline();
            }
        }

        #endregion
    }
    public class ParaLeftUpdater : IUpdater
    {
        #region IUpdater 成员

        /// <summary>
        /// GetParaAlign returns one code for the paragraph. This button is checked for 0,
        /// ParaCenterUpdater checks 1 and ParaRightUpdater checks 2, so for any single code at most
        /// one of the three is checked, and a code outside 0 to 2 clears all three.
        /// </summary>
        public virtual void Update(Widget widget, int flag)
        {
            // 更新UI
            if (flag == -1 || flag == (int)HmiNotifier.Update || flag == (int)HmiNotifier.Change)
            {
                Button currentWidget = widget as Button;
                if (currentWidget == null)
                    return;

                // 获取插入点信息，并更新UI
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetParaAlign() == 0;
            }
        }

        #endregion
    }
    public class ParaCenterUpdater : IUpdater
    {
        #region IUpdater 成员

        /// <summary>
        /// Checked only for alignment code 1; for example, code 0 clears this button while
        /// ParaLeftUpdater checks its own.
        /// </summary>
        public virtual void Update(Widget widget, int flag)
        {
            // 更新UI
            if (flag == -1 || flag == (int)HmiNotifier.Update || flag == (int)HmiNotifier.Change)
            {
                Button currentWidget = widget as Button;
                if (currentWidget == null)
                    return;

                // 获取插入点信息，并更新UI
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetParaAlign() == 1;
            }
        }

        #endregion
    }
}
