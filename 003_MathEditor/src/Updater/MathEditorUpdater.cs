/*
 * Provides the base updaters that the equation editor's widgets pass through.
 * MathEditorUpdater.Update enables the widget, records the action id of its MathEditorCommand (0
 * otherwise) and then calls OnUpdate. The list variant of OnUpdate matches the list length to the
 * frame's UI helper, creates one placeholder image per item tagged with an OwnerDrawingInfo, and
 * then sets the selection. When a placeholder requests its source, the owner-draw base queues a
 * dispatcher operation that fetches that item's bitmap and caption from the frame. Each image has
 * at most one pending operation at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using System.Windows;
using System.Windows.Threading;
using Hnc.Controls.Native;

using Rect = System.Windows.Rect;
using Point = System.Windows.Point;
using Size = System.Windows.Size;


namespace MathEditor.Updater
{
    class MathEditorUpdater : IUpdater
    {
        /// <summary>
        /// Set on every Update call before OnUpdate runs, and read later when the frame is queried;
        /// it is instance state, so an updater shared by several widgets holds the value of the
        /// last widget updated.
        /// </summary>
        protected int ActionID { set; get; }
        /// <summary>
        /// 更新映射器
        /// </summary>
        /// <param name="widget">控件</param>
        /// <param name="flag">更新标志</param>
        public void Update(Widget widget, int flag)
        {
            if (widget == null)
                return;
             
            // Enables the widget before OnUpdate runs; the list subclass then overwrites this with
            // OnIsEnable.
            widget.IsEnabled = true;
            MathEditorCommand cmd = null;

            // A widget bound to any other command type gets ActionID 0.
            if (widget.CommandRef is MathEditorCommand)
            {
                cmd = widget.CommandRef as MathEditorCommand;
                ActionID = cmd.ActionId;
            }
            else
                ActionID = 0;

            OnUpdate(widget, flag);
        }

        /// <summary>
        /// 执行ui更新逻辑
        /// </summary>
        /// <param name="widget">控件</param>
        /// <param name="flag">更新标志</param>
        protected virtual void OnUpdate(Widget widget, int flag)
        {
        }

        protected virtual bool OnIsEnabled()
        {
            return true;
        }
    }

    /// <summary>
    /// Handles deferred drawing of item images. ImageWidth and ImageHeight size both the
    /// placeholder and the requested bitmap. ApplyDPI decides whether those sizes are converted to
    /// pixels before the frame is asked to draw.
    /// </summary>
    abstract class MathEditorOwnerDrawUpdater : MathEditorUpdater
    {
        /// <summary>
        /// 获取设置绘制项宽度
        /// </summary>
        protected int ImageWidth { set; get; }

        /// <summary>
        /// 获取设置绘制项高度
        /// </summary>
        protected int ImageHeight { set; get; }

        /// <summary>
        /// 获取设置是否考虑DPI
        /// </summary>
        protected bool ApplyDPI { set; get; }

        protected override void OnUpdate(Widget widget, int flag)
        {
            
        }

        /// <summary>
        /// Both the bitmap and the caption requests go through this method, so an override changes
        /// which action both of them query.
        /// </summary>
        protected virtual Int32 OnGetActionId()
        {
            return ActionID;
        }

        /// <summary>
        /// 绘制项派发优先级
        /// </summary>
        /// <returns>将要派发的优先级</returns>
        protected virtual DispatcherPriority GetDispatcherPriority()
        {
            return DispatcherPriority.Render;
        }

        protected virtual bool IsOwnerDrawItemClear()
        {
            return true;
        }

        /// <summary>
        /// 请求绘制项数据源(绘制项的实际绘制应调用ReOwnerDrawItem事件,)
        /// </summary>
        /// <param name="sender">事件关联的对象</param>
        /// <param name="e">事件参数</param>
        protected void Image_RequestSource(object sender, RoutedEventArgs e)
        {
            // Parse
            Image image = sender as Image;
            // The Tag set when the item was created carries the group and data needed to redraw;
            // an image without a Tag is ignored.
            if (image == null || image.Tag == null)
                return;
            OwnerDrawingInfo info = (OwnerDrawingInfo)image.Tag;
            if (info == null)
                return;
            // 重绘绘制项
            ReOwnerDrawItem(info);
        }

        /// <summary>
        /// 绘制项重绘(一般在Image_RequestSource中调用,不过你也可以随时触发该事件来达到重绘的目的)
        /// </summary>
        /// <param name="info">数据关联对象</param>
        protected void ReOwnerDrawItem(OwnerDrawingInfo info)
        {
            // Check the state first.
            if (info.Data.Image.DispatcherOperation != null)
            {
                return;
            }
             
            // Force union engine to dispatch the delegate.
            info.Data.Image.DispatcherOperation = Application.Current.Dispatcher.BeginInvoke(new Action(
                delegate()
                {
                    // The delegate runs later than it was queued, so info and its data are checked
                    // again here.
                    if (info == null || info.Data == null)
                        return;
                    // Check state
                    if (info.Data.Image != null && !info.Data.Image.IsValid)
                    {
                        // Get drawn image
                        IntPtr hBitmap = OnGetDrawItem(info.GroupIndex, info.Data.DataSourceIndex);
                        // A zero handle means the frame returned no drawing, and the placeholder
                        // stays in place.
                        if (hBitmap != IntPtr.Zero)
                        {
                            // Create image
                            if (ApplyDPI)
                                info.Data.Image = Image.CreateFromHBitmap(MathEditorApp.Instance.Engine.ControlEngine,
                                    hBitmap, ImageWidth, ImageHeight);
                            else
                                info.Data.Image = Image.CreateFromHBitmap(MathEditorApp.Instance.Engine.ControlEngine, hBitmap);
                        }
                    }
                    // Flush caption
                    string caption = OnGetDrawItemCaption(info.GroupIndex, info.Data.DataSourceIndex);
                    // A null caption leaves the item's existing caption unchanged.
                    if (caption != null)
                    {
                        info.Data.Caption = OnGetDrawItemCaption(info.GroupIndex, info.Data.DataSourceIndex);
                    }
                }), GetDispatcherPriority());

            // Clearing the stored operation on both abort and completion lets a later
            // RequestSource queue a new draw; if it stayed set, the check at the top would skip
            // every further redraw.
            info.Data.Image.DispatcherOperation.Aborted += new EventHandler((object obj, EventArgs args) => Hnc.Controls.Image.ResetDispatcherOperation(info.Data.Image));
            info.Data.Image.DispatcherOperation.Completed += new EventHandler((object obj, EventArgs args) => Hnc.Controls.Image.ResetDispatcherOperation(info.Data.Image));
        }

        protected virtual IntPtr OnGetDrawItem(int groupIndex, int itemIndex)
        {
            MathEditorFrame frame = MathEditorApp.Instance.Frame;
            if (frame == null)
                return IntPtr.Zero;
            // With ApplyDPI each side is converted from device-independent units and truncated by
            // the int cast, so a converted 102.7 becomes 102 pixels.
            if (ApplyDPI)
                return frame.GetOwnerDrawItem(OnGetActionId(), groupIndex, itemIndex,
                    (int)CoordinateUtil.DipToPixel(ImageWidth, true), (int)CoordinateUtil.DipToPixel(ImageHeight, false));
            else
            {
                return frame.GetOwnerDrawItem(OnGetActionId(), groupIndex, itemIndex, ImageWidth, ImageHeight);
            }
        }

        protected virtual string OnGetDrawItemCaption(int groupIndex, int itemIndex)
        {
            MathEditorFrame frame = MathEditorApp.Instance.Frame;
            if (frame == null)
                return null;
            return frame.GetOwnerDrawItemCaption(OnGetActionId(), groupIndex, itemIndex);
        }

        /// <summary>
        /// Links an item image back to its Data and group, so a redraw started from the image knows
        /// which group and data-source index to ask the frame for.
        /// </summary>
        public class OwnerDrawingInfo
        {
            public int GroupIndex { get; private set; }
            public Data Data { get; private set; }
            public OwnerDrawingInfo(int groupIndex, Data data)
            {
                GroupIndex = groupIndex;
                Data = data;
            }
        }
    }

    /// <summary>
    /// Builds and refreshes owner-drawn List widgets from the frame's UI helper. Subclasses supply
    /// the count, the group, the selection and the enabled state through the virtual hooks below.
    /// </summary>
    abstract class MathEditorListOwnerDrawUpdater : MathEditorOwnerDrawUpdater
    {
        /// <summary>
        /// 更新映射器
        /// </summary>
        /// <param name="widget">控件</param>
        /// <param name="flag">更新标志</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;
            Hnc.Controls.Widgets.List w = widget as Hnc.Controls.Widgets.List;
            if (w == null)
                return;
            // OnInit runs before the frame check, so it is called even when no frame exists.
            OnInit(widget);
            MathEditorFrame frame = MathEditorApp.Instance.Frame;
            if (frame == null)
                return;

            // Set item count;
            OnCheckItemCount(w);

            // Check the enabled state;
            w.IsEnabled = OnIsEnable();

            // new full items
            if (w.ItemsCount == 0)
            {
                // An empty list, including one just emptied by OnCheckItemCount because its count
                // changed, is rebuilt from scratch: the selection is cleared first, then one
                // placeholder is added per item.
                OnInitList(w);

                // OnGetItemCount is evaluated again on each pass, and a count of 0 or less adds
                // nothing.
                for (int i = 0; i < OnGetItemCount(w.Id); i++)
                {
                    Data data = new Data();
                    // Each item starts as a blank image of the configured size; its real bitmap is
                    // fetched only when that image raises RequestSource.
                    data.Image = Image.CreateNullImage(MathEditorApp.Instance.Engine.ControlEngine, ImageWidth, ImageHeight);
                    data.Image.Tag = new OwnerDrawingInfo(OnGetGroupIndex(w.Id), data);
                    data.Image.RequestSource += new RoutedEventHandler(Image_RequestSource);
                    w.AddItem(data);
                }
            }
            else // reset items
            {
                ArrayList arrayList = new ArrayList();

                // Reset
                foreach (int j in arrayList)
                {
                    Data dataResult = w.ItemsSource.GetAt(j);
                    if (dataResult == null)
                        continue;
                    if (IsOwnerDrawItemClear())
                    {
                        dataResult.Image = Image.CreateNullImage(MathEditorApp.Instance.Engine.ControlEngine, ImageWidth, ImageHeight);
                        dataResult.Image.Tag = new OwnerDrawingInfo(OnGetGroupIndex(w.Id), dataResult);
                        dataResult.Image.RequestSource += new RoutedEventHandler(Image_RequestSource);
                    }
                    else
                    {
                        dataResult.Image.IsValid = false;
                        dataResult.Image.Tag = new OwnerDrawingInfo(OnGetGroupIndex(w.Id), dataResult);
                        ReOwnerDrawItem(dataResult.Image.Tag as OwnerDrawingInfo);
                    }
                }
            }
            // Runs after either branch, so a freshly filled list ends with OnGetSelectedIndex's
            // value rather than the -1 set by OnInitList.
            w.SelectedIndex = OnGetSelectedIndex(w.Id);
        }

        protected virtual void OnInit(Widget widget)
        {
        }

        /// <summary>
        /// Empties the list when its length no longer matches the helper's count, so OnUpdate
        /// refills it; for example, 12 items against a count of 15 clears the list, and a count of
        /// -1 leaves it untouched.
        /// </summary>
        protected virtual void OnCheckItemCount(Hnc.Controls.Widgets.List list)
        {
            MathEditorFrame frame = MathEditorApp.Instance.Frame;
            if (frame == null)
                return;
            MathAppModule.MathEditorUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return;
            int nCount = 0;
            // Set item count;
            if (list.Id == "IDC_Recent")
            {
                nCount = OnGetRecentItemCount();
            }
            else
            {
                nCount = uiHelper.GetItemCount(ActionID, 0);

                // The image item count isn't being changed when the two sequential elements had certain different in its count,
                // now we use a tricky solution to fix that.
                // Since the following code can only be performed in the list control before it was updated(very earlier than other content), this will not cause a problem.
                if (nCount == -1) return;
                if (list.ItemsCount != nCount)
                {
                    list.RemoveAll();
                }
            }
        }

        protected virtual void OnInitList(Hnc.Controls.Widgets.List list)
        {
            list.SelectedIndex = -1;
        }

        /// <summary>
        /// Default count for lists that do not override it: IDC_Recent uses OnGetRecentItemCount,
        /// which returns 0 unless overridden, and any other Id uses the helper's count for ActionID
        /// and group 0.
        /// </summary>
        protected virtual int OnGetItemCount(string id)
        {
            MathEditorFrame frame = MathEditorApp.Instance.Frame;
            if (frame == null)
                return 0;
            MathAppModule.MathEditorUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nCount = 0;
            // Set item count
            if (id == "IDC_Recent")
            {
                nCount = OnGetRecentItemCount();
            }
            else
            {
                nCount = uiHelper.GetItemCount(ActionID, 0);
            }
            return nCount;
        }

        protected virtual int OnGetRecentItemCount()
        {
            return 0;
        }

        /// <summary>
        /// Every item is tagged with group 0 unless a subclass maps the list Id to a group.
        /// </summary>
        protected virtual Int32 OnGetGroupIndex(String id)
        {
            return 0;
        }

        /// <summary>
        /// Returns -1, meaning no selection, when the frame or helper is missing and for
        /// IDC_Recent; otherwise returns the helper's selected index for ActionID and group 0.
        /// </summary>
        protected virtual Int32 OnGetSelectedIndex(string id)
        {
            MathEditorFrame frame = MathEditorApp.Instance.Frame;
            if (frame == null)
                return -1;
            MathAppModule.MathEditorUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return -1;
            if (id == "IDC_Recent")
                return -1;
            return uiHelper.GetSelectedItemIndex(ActionID, 0);
        }

        /// <summary>
        /// Its result is assigned to the list's IsEnabled on every update, replacing the true set
        /// in Update.
        /// </summary>
        protected virtual bool OnIsEnable()
        {
            return true;
        }
    }
}
