/*
 * DefinedNameListLoader builds a DefinedNameList from a "DefinedNameList" XML node, applying the
 * common widget attributes and the command named by its Command attribute. The widget keeps two
 * views of its buttons: a list of button widgets, and a lazily created DefinedNameListImpl panel
 * that holds their native elements in the same order. SetDefinedNameList rebuilds both with one
 * toolbar button per non-empty name. Clicking a button stores that button's Id, which is the name,
 * in SelectedId and then runs the widget's actor through the engine, so the actor can read which
 * name was chosen.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hnc.Frame.Loader;
using HclAppModule;
using Hnc.Controls.Views;

namespace Hcl.Widgets
{
    #region DefinedNameListLoader
    public class DefinedNameListLoader : ViewLoader
    {
        #region Constructor / Destructor
        public DefinedNameListLoader(Hnc.Frame.FrameEngine frameEngine)
            : base(frameEngine)
        {
        }
        #endregion

        #region Protected Method
        public override Hnc.Controls.Views.View Load(System.Xml.XmlNode node, 
            Hnc.Controls.ContainerType containerType = Hnc.Controls.ContainerType.Unspecified, params object[] args)
        {
            // Any other node name yields null, and no view is created.
            if (node == null || "DefinedNameList" != node.Name)
                return null;

            DefinedNameList view = new DefinedNameList(FrameEngine.ControlEngine);

            string cmd = Hnc.Frame.Loader.Loader.ConvertString(node.Attributes[Hnc.Frame.UxXml.AttributeName.Command]);
            Hnc.Controls.Command command = FrameEngine.CommandManager.GetCommand(cmd);

            SetWidgetAttrs(view, node);
            view.CommandRef = command;

            return view;
        }
        #endregion
    }
    #endregion

    #region DefinedNameList
    public sealed class DefinedNameList : Widget
    {
        #region Constructor / Destructor
        public DefinedNameList(Hnc.Controls.Engine engine) : base(engine)
        {
            this.items = new List<Widget>();
        }
        #endregion

        #region Public Method
               
        /// <summary>
        /// items is created in the constructor and is only ever cleared, never set to null. The
        /// result is therefore the number of buttons added since the last Clear or Dispose.
        /// </summary>
        public int GetListCount()
        {
            if (this.items != null) {
                return items.Count;
            }
            return 0;
        }
        #endregion

        #region Protected Method

        /// <summary>
        /// Disposes the panel (which only sets its own flag) and each button, then empties the list
        /// before the base class runs. A second call returns early because of the flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // free native.
                if (this.impl != null)
                {
                    impl.Dispose();
                    impl = null;
                }
                if (items != null)
                {
                    foreach (Widget item in items)
                    {
                        if (item != null)
                            item.Dispose();
                    }
                    items.Clear();
                }
                if (this.selectedId != null)
                    this.selectedId = null;
            }

            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// Returns null for any id, so the child buttons cannot be reached by id through this
        /// widget.
        /// </summary>
        public override IView Find(string id, bool descendant)
        {
            return null;
        }

        /// <summary>
        /// Hidden or collapsed lists skip updating entirely. Otherwise the base update runs first
        /// and then each button is updated with the same flag.
        /// </summary>
        public override void Update(int flag)
        {
            if (this.Visibility != Hnc.Controls.AttrType.Visibility.Visible)
                return;

            base.Update(flag);

            foreach (Widget item in items)
            {
                item.Update(flag);
            }
        }

        public override System.Windows.FrameworkElement GetNativeImpl()
        {
            return GetImpl();
        }

        #endregion
        #region Private Method
        /// <summary>
        /// Creates the panel on first use and returns that same instance afterwards. AddItem, Clear
        /// and GetNativeImpl all go through here.
        /// </summary>
        private Hcl.Native.DefinedNameListImpl GetImpl()
        {
            if (this.impl == null)
                this.impl = new Hcl.Native.DefinedNameListImpl();

            return this.impl;
        }

        /// <summary>
        /// The sender's Id was set to the name in AddItem. It is stored before the actor runs so
        /// the actor sees the clicked name.
        /// </summary>
        private void item_Commanding(object sender, EventArgs e)
        {
            MenuItemBase item = sender as MenuItemBase;
            selectedId = item.Id;
            Engine.ActorManager.Run(this, null);
        }

        /// <summary>
        /// Null or empty names are skipped, so the button count can be lower than the number of
        /// names given. Each button is added to the list and to the panel together, keeping the two
        /// in the same order.
        /// </summary>
        private void AddItem(string funcName)
        {
            if (string.IsNullOrEmpty(funcName))
                return;

            Hnc.Controls.Widgets.Button button = new Hnc.Controls.Widgets.Button(this.Engine);

            button.ContainerType = Hnc.Controls.ContainerType.ToolBar;
            button.Id = funcName;
            button.Caption = funcName;
            button.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            button.Width = -2;
            button.Commanding += new EventHandler(item_Commanding);
            this.items.Add(button);

            GetImpl().AddItem(button.GetNativeImpl());
        }

        /// <summary>
        /// Empties both the list and the panel so they stay in step. The old buttons are not
        /// disposed here.
        /// </summary>
        private void Clear()
        {
            this.items.Clear();
            GetImpl().Clear();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// A null array leaves the current buttons as they are. Otherwise all buttons are replaced.
        /// Example: {"A", "", "B"} gives two buttons, A and B.
        /// </summary>
        public void SetDefinedNameList(string[] names)
        {
            if (null == names)
            {
                return;
            }

            Clear();
            foreach (string text in names)
            {
                AddItem(text);
            }
        }
        #endregion

        #region Properties
        public string SelectedId
        {
            get
            {
                return selectedId;
            }
        }
        #endregion

        #region Field
        private Hcl.Native.DefinedNameListImpl impl;
        private List<Widget> items;
        private string selectedId;

        private bool disposed;

        #endregion

    }
        #endregion
}
