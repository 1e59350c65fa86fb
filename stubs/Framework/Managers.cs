// Stand-in for the maker's UI framework, headless: the control engine's managers (Hnc.Controls.Manager).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Manager
{
    public interface IMarkerSetter
    {
        void SetMarker(IActor actor, object marker);
        void SetMarkerToDlg(Hnc.Controls.Views.Dialog dlg, object marker);
        void SetMarkerToWorkspaceItem(WorkspaceItem workspaceItem, object marker);
    }

    /// <summary>Runs commands: asks the application, creates the actor by name, hands it the marker, runs it.</summary>
    public partial class ActorManager
    {
        private readonly Engine engine;

        public ActorManager(Engine engine)
        {
            this.engine = engine;
            ActorFactory = new ActorFactory();
        }

        public ActorFactory ActorFactory { get; set; }
        public IMarkerSetter MarkerSetter { get; set; }

        public IActor Create(Command command, object marker)
        {
            if (command == null || ActorFactory == null)
                return null;
            IActor actor = ActorFactory.Create(command.Actor);
            if (actor != null && MarkerSetter != null)
                MarkerSetter.SetMarker(actor, marker);
            return actor;
        }

        public IActor Create(string commandName, object marker)
        {
            return Create(engine.FrameSite.GetCommand(commandName), marker);
        }

        public bool Run(RunEventArgs args)
        {
            if (args == null || args.Command == null)
                return false;
            if (engine.ExecuteCheck != null && !engine.ExecuteCheck(args.Command))
                return false;
            IActor actor = Create(args.Command, engine.FrameSite.CurrentFrame == null ? null : engine.FrameSite.CurrentFrame.Marker);
            if (actor == null)
                return false;
            using (actor)
                return actor.Run(args);
        }

        public bool Run(Command command, object marker)
        {
            return command != null && Run(new RunEventArgs(engine, command));
        }

        public bool Run(string commandName, object marker)
        {
            var command = engine.FrameSite.GetCommand(commandName);
            return command != null && Run(new RunEventArgs(engine, command));
        }

        public bool Run(Widget sender, object marker)
        {
            var command = sender == null ? null : engine.FrameSite.GetCommand(sender.Command);
            return command != null && Run(new RunEventArgs(engine, command, sender));
        }
    }

    public partial class UpdaterManager
    {
        private readonly Engine engine;

        public UpdaterManager(Engine engine)
        {
            this.engine = engine;
            UpdaterFactory = new UpdaterFactory();
        }

        public UpdaterFactory UpdaterFactory { get; set; }

        /// <summary>Brings up to date (flag -1: everything) each widget of the current frame whose command's
        /// update flag shares a bit with the targets.</summary>
        public void Update(long targets, object priority = null)
        {
            var frame = engine.FrameSite.CurrentFrame;
            if (frame == null)
                return;
            foreach (var widget in frame.Widgets.ToList())
            {
                var command = widget.CommandRef ?? engine.FrameSite.GetCommand(widget.Command);
                if (command == null || command.UpdateFlag == -1 || (command.UpdateFlag & targets) == 0)
                    continue;
                Update(widget, command, -1);
            }
        }

        public void Update(Enum targets, object priority = null)
        {
            Update(Convert.ToInt64(targets), priority);
        }

        /// <summary>Runs the updater of the widget's command (command X: class XUpdater) with the flag.</summary>
        internal void Update(Widget widget, Command command, int flag)
        {
            var updater = command == null || UpdaterFactory == null ? null : UpdaterFactory.Create(command.Name + "Updater");
            if (updater != null)
                updater.Update(widget, flag);
        }
    }

    /// <summary>Paths of the application: its resources lie in res/&lt;AppName&gt;/ beside the program.</summary>
    public partial class PathManager
    {
        public static string ExeDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        public static string DefaultUxXmlName { get { return "main_frame.xml"; } }

        public static bool IsRtlCulture(string cultureName)
        {
            return !string.IsNullOrEmpty(cultureName) && new System.Globalization.CultureInfo(cultureName).TextInfo.IsRightToLeft;
        }

        public string AppName { get; set; }
        public string CultureName { get; set; }
        public string UxXmlName { get; set; }

        public string ResourceAppDir
        {
            get { return Path.Combine(ExeDir, "res", AppName ?? "") + Path.DirectorySeparatorChar; }
        }
    }

    /// <summary>The application's string table (strings.xml in its resource folder).</summary>
    public partial class StringManager
    {
        private readonly Engine engine;
        private Dictionary<string, string> table;

        public StringManager(Engine engine)
        {
            this.engine = engine;
        }

        public string AppName { get { return engine.PathManager.AppName; } }

        /// <summary>The text of a string id; an id that the table lacks is returned as it is.</summary>
        public string GetString(string id, bool useAppName = true)
        {
            if (table == null)
            {
                table = new Dictionary<string, string>();
                string path = Path.Combine(engine.PathManager.ResourceAppDir, "strings.xml");
                if (File.Exists(path))
                    foreach (var e in XDocument.Load(path).Root.Elements("String"))
                        table[(string)e.Attribute("Id")] = e.Value;
            }
            string text;
            return id != null && table.TryGetValue(id, out text) ? text : id;
        }

        public string GetFormatString(string id, ContainerType containerType)
        {
            return GetString(id);
        }

        public void Reset()
        {
            table = null;
        }
    }

    public partial class ImageManager
    {
        private readonly Engine engine;

        public ImageManager(Engine engine)
        {
            this.engine = engine;
        }

        public Image GetImage(string name, ImageCategory category = ImageCategory.Internal)
        {
            return string.IsNullOrEmpty(name) ? null : new Image(name);
        }
    }

    public partial class SkinManager
    {
        private readonly Dictionary<string, object> dic = new SkinDictionary();

        public IDictionary<string, object> Dic { get { return dic; } }
    }

    public partial class RecentManager
    {
        public Engine Engine { get; internal set; }

        protected PathManager PathManager { get { return Engine.PathManager; } }
    }

    public partial class ContextMenuManager
    {
        private readonly Engine engine;
        private readonly List<object> factories = new List<object>();

        public ContextMenuManager(Engine engine)
        {
            this.engine = engine;
        }

        public IList<object> Factories { get { return factories; } }

        public void RegisterFactory(object factory)
        {
            factories.Add(factory);
        }
    }

    public partial class DlgManager
    {
        private readonly Engine engine;
        private readonly Dictionary<string, Hnc.Controls.Views.Dialog> modeless = new Dictionary<string, Hnc.Controls.Views.Dialog>();

        public DlgManager(Engine engine)
        {
            this.engine = engine;
        }

        public Hnc.Controls.Views.Dialog RegisterModeless(Hnc.Controls.Views.Dialog dlg)
        {
            if (dlg == null)
                return null;
            Hnc.Controls.Views.Dialog existing;
            if (modeless.TryGetValue(dlg.Name ?? "", out existing) && !existing.IsDisposed)
                return existing;
            modeless[dlg.Name ?? ""] = dlg;
            dlg.IsModeless = true;
            return dlg;
        }

        public Hnc.Controls.Views.Dialog GetModeless(string name)
        {
            Hnc.Controls.Views.Dialog dlg;
            return name != null && modeless.TryGetValue(name, out dlg) && !dlg.IsDisposed ? dlg : null;
        }
    }

    /// <summary>Edit extensions of the framework; nothing to extend headless.</summary>
    public partial class EditExt
    {
        private static readonly EditExt instance = new EditExt();

        public static EditExt Instance { get { return instance; } }

        public void Start(Engine engine, object site)
        {
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>Brings a widget that shows a command up to date; the flag says what changed (-1: everything).</summary>
    public interface IUpdater
    {
        void Update(Hnc.Controls.Widgets.Widget widget, int flag);
    }

    /// <summary>Finds updater classes by name: command X is updated by the class XUpdater.</summary>
    public partial class UpdaterFactory
    {
        public virtual IUpdater Create(string updaterName)
        {
            return null;
        }

        public IUpdater Create(Assembly assembly, string updaterName)
        {
            return TypeFinder.CreateByName<IUpdater>(assembly, updaterName);
        }
    }
}
