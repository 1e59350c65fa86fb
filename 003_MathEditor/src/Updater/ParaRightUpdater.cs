/*
 * Checks a Button when the proxy reports paragraph alignment code 2, under the same flag filter as
 * the other alignment updaters: only -1, HmiNotifier.Update and HmiNotifier.Change trigger a
 * refresh.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;

namespace MathEditor.Updater
{
    public class ParaRightUpdater : IUpdater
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
                currentWidget.IsChecked = MathEditorApp.Instance.AppProxy.GetParaAlign() == 2;
            }
        }

        #endregion
    }
}
