// Stand-in for the maker's UI framework, headless: the frame engine and its command table (Hnc.Frame).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hnc.Frame
{
    public interface ICommandFactory
    {
        Command Create(string commandName);
    }

    public interface IAppCommandManager
    {
        void InitCommands();
        void InitDelayCommands();
        Command GetCommand(int actionID);
    }

    public interface IAppDRMManager
    {
        bool CheckExecute(Command command, FrameWindow currentFrame);
        bool CheckEnable(Command command, int flag, FrameWindow currentFrame);
        bool CheckInsertEnabled(string filename);
    }

    /// <summary>The application's commands, read from its command table (commands.xml).</summary>
    public partial class CommandManager
    {
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        public ICommandFactory CommandFactory { get; set; }
        public IAppCommandManager AppCommandManager { get; set; }

        public IDictionary<string, Command> Commands { get { return commands; } }

        /// <summary>The application's command of an engine action.</summary>
        public Command GetCommand(int actionId)
        {
            return AppCommandManager == null ? null : AppCommandManager.GetCommand(actionId);
        }

        public Command GetCommand(string commandName)
        {
            Command command;
            return commandName != null && commands.TryGetValue(commandName, out command) ? command : null;
        }

        /// <summary>Creates each command of the table through the factory.</summary>
        public void Load(string tablePath, Engine engine)
        {
            commands.Clear();
            if (!File.Exists(tablePath))
                return;
            foreach (var e in XDocument.Load(tablePath).Root.Elements("Command"))
            {
                string name = (string)e.Attribute("Name");
                Command command = CommandFactory != null ? CommandFactory.Create(name) : new Command(name);
                command.Caption = (string)e.Attribute("Caption") ?? name;
                command.SmallImage = (string)e.Attribute("SmallImage");
                command.UpdateFlag = (int?)e.Attribute("UpdateFlag") ?? -1;
                command.Actor = (string)e.Attribute("Actor") ?? command.Actor;
                command.Engine = engine;
                commands[name] = command;
            }
        }
    }

    public partial class FrameManager
    {
        public FrameManager()
        {
            CurrentFrame = new FrameWindow();
        }

        public FrameWindow CurrentFrame { get; set; }

        /// <summary>The program's open windows by name.</summary>
        public Dictionary<string, FrameWindow> GetFrames()
        {
            return new Dictionary<string, FrameWindow> { { "main", CurrentFrame } };
        }

        /// <summary>Redraws the windows; headless there is nothing to draw.</summary>
        public void Update(int flag)
        {
        }
    }

    /// <summary>The application's named data sources, read from datasources.xml in its resource folder:
    /// &lt;DataSource Id="IDD_..."&gt;&lt;Data Caption="..." Tag="..."/&gt;...&lt;/DataSource&gt;, one a line.</summary>
    public partial class DataSourceManager
    {
        private readonly FrameEngine frameEngine;
        private Dictionary<string, XElement> table;

        public DataSourceManager(FrameEngine frameEngine)
        {
            this.frameEngine = frameEngine;
        }

        /// <summary>A new copy of the named data source, or null when the application has none of that name.</summary>
        public DataSource GetAt(string id)
        {
            var engine = frameEngine.ControlEngine;
            if (table == null)
            {
                table = new Dictionary<string, XElement>();
                string path = Path.Combine(engine.PathManager.ResourceAppDir, "datasources.xml");
                if (File.Exists(path))
                    foreach (var e in XDocument.Load(path).Root.Elements("DataSource"))
                        table[(string)e.Attribute("Id")] = e;
            }
            XElement source;
            if (id == null || !table.TryGetValue(id, out source))
                return null;
            var result = new DataSource(engine) { Name = id };
            foreach (var e in source.Elements("Data"))
                result.Add(new Data((string)e.Attribute("Caption"), null, (string)e.Attribute("Tag")));
            return result;
        }
    }

    /// <summary>The application's frame: its command table, control engine and layout loader.</summary>
    public partial class FrameEngine
    {
        public FrameEngine(bool isMainEngine)
        {
            IsMainEngine = isMainEngine;
            CommandManager = new CommandManager();
            FrameManager = new FrameManager(this);
            DataSourceManager = new DataSourceManager(this);
            UxXmlLoader = new Loader.UxXmlLoader(this);
        }

        public bool IsMainEngine { get; private set; }
        public CommandManager CommandManager { get; private set; }
        private Engine controlEngine;

        public Engine ControlEngine
        {
            get { return controlEngine; }
            set
            {
                controlEngine = value;
                if (value != null)
                    value.FrameEngine = this;
            }
        }
        public Loader.UxXmlLoader UxXmlLoader { get; private set; }
        public FrameManager FrameManager { get; private set; }
        public DataSourceManager DataSourceManager { get; private set; }

        public virtual FrameEngine Create()
        {
            return new FrameEngine(false);
        }

        /// <summary>Loads the application's command table, then lets the application set up its commands; called
        /// again, it switches the engine to the named application and keeps the commands.</summary>
        public virtual bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null)
        {
            if (ControlEngine == null)
                ControlEngine = new Engine(new Hnc.Controls.Framework());
            ControlEngine.PathManager.AppName = appName;
            ControlEngine.PathManager.CultureName = cultureName;
            ControlEngine.PathManager.UxXmlName = uxXmlName;
            ControlEngine.StringManager.Reset();
            ControlEngine.CommandSource = CommandManager.GetCommand;
            ControlEngine.Commands = () => CommandManager.Commands.Values;
            ControlEngine.ExecuteCheck = command =>
            {
                var drm = CommandManager.AppCommandManager as IAppDRMManager;
                return drm == null || drm.CheckExecute(command, ControlEngine.FrameSite.CurrentFrame);
            };
            // The commands are set up once; a later Init only switches the application the engine serves.
            if (CommandManager.Commands.Count > 0)
                return true;
            CommandManager.Load(Path.Combine(ControlEngine.PathManager.ResourceAppDir, "commands.xml"), ControlEngine);
            if (CommandManager.AppCommandManager != null)
            {
                CommandManager.AppCommandManager.InitCommands();
                CommandManager.AppCommandManager.InitDelayCommands();
            }
            return CommandManager.Commands.Count > 0;
        }
    }
}

namespace Hnc.Frame.Loader
{
    /// <summary>Reads layout files; project loaders build the nodes whose names they registered.</summary>
    public partial class UxXmlLoader
    {
        public enum NodeType
        {
            Control,
            Container,
            Menu,
        }

        private readonly Dictionary<string, object> loaders = new Dictionary<string, object>();

        public UxXmlLoader(FrameEngine engine)
        {
            Engine = engine;
        }

        public FrameEngine Engine { get; private set; }

        public void Register(NodeType nodeType, string name, object loader)
        {
            loaders[nodeType + ":" + name] = loader;
        }

        public object GetLoader(NodeType nodeType, string name)
        {
            object loader;
            return loaders.TryGetValue(nodeType + ":" + name, out loader) ? loader : null;
        }

        /// <summary>Reads a dialog's layout file into a panel of widgets; a missing file gives an empty panel.</summary>
        public static Panel LoadLayout(Engine engine, string fileName)
        {
            var root = new Linear(engine);
            string path = string.IsNullOrEmpty(fileName) ? null : Path.Combine(engine.PathManager.ResourceAppDir, fileName);
            if (path == null || !File.Exists(path))
                return root;
            var document = new XmlDocument();
            document.Load(path);
            var loader = engine.FrameEngine == null ? new UxXmlLoader(null) : engine.FrameEngine.UxXmlLoader;
            var idAttribute = document.DocumentElement.Attributes["Id"];
            root.Id = idAttribute == null ? null : idAttribute.Value;
            foreach (XmlNode child in document.DocumentElement.ChildNodes)
                root.Add(loader.LoadView(engine, child, ContainerType.Dialog));
            return root;
        }

        /// <summary>Builds the view of one layout node: through the loader registered for its name, else
        /// the framework widget of that name; then its child nodes.</summary>
        public View LoadView(Engine engine, XmlNode node, ContainerType containerType)
        {
            if (node.NodeType != XmlNodeType.Element || node.Name == "Data")
                return null;
            var projectLoader = GetLoader(NodeType.Control, node.Name) as ViewLoader;
            View view = projectLoader == null ? null : projectLoader.Load(node, containerType);
            if (view == null)
            {
                var type = TypeFinder.Types(typeof(View).Assembly).FirstOrDefault(t => t.Name == node.Name && typeof(View).IsAssignableFrom(t) && !t.IsAbstract
                    && t.GetConstructor(new[] { typeof(Engine) }) != null);
                if (type == null)
                    throw new InvalidDataException("Unknown layout node " + node.Name);
                view = (View)Activator.CreateInstance(type, engine);
                new ViewLoader(Engine).ApplyAttributes(view, node);
                var widget = view as Widget;
                if (widget != null)
                    widget.ContainerType = containerType;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                // A list's or combo's items: <Data Caption="..." Tag="..."/>.
                if (child.Name == "Data" && (view is List || view is Combo))
                {
                    var data = new Data(child.Attributes["Caption"] == null ? null : child.Attributes["Caption"].Value, null,
                        child.Attributes["Tag"] == null ? null : child.Attributes["Tag"].Value);
                    if (view is List) ((List)view).AddItem(data); else ((Combo)view).AddItem(data);
                    continue;
                }
                // A list view's columns: <Column Caption="..."/>.
                if (child.Name == "Column" && view is ListView)
                {
                    ((ListView)view).dataTable.Columns.Add(child.Attributes["Caption"] == null ? null : child.Attributes["Caption"].Value);
                    continue;
                }
                // A list view's column headers: <Data Caption="..."/>.
                if (child.Name == "Data" && view is ListView)
                {
                    ((ListView)view).Header.Add(new Hnc.Controls.Native.ListViewHeaderData(child.Attributes["Caption"].Value, null, Hnc.Controls.Native.ListViewItemStyle.String, double.NaN, System.Windows.TextAlignment.Left));
                    continue;
                }
                var childView = LoadView(engine, child, containerType);
                if (childView == null)
                    continue;
                var panel = view as Panel;
                var menu = view as MenuItemBase;
                if (panel != null)
                    panel.Add(childView);
                else if (menu != null)
                    menu.Add(childView);
            }
            // A combo's first choice, once its items are in: SelectedIndex="n".
            int selected;
            if (view is Combo && node.Attributes["SelectedIndex"] != null && int.TryParse(node.Attributes["SelectedIndex"].Value, out selected))
                ((Combo)view).SelectedIndex = selected;
            return view;
        }
    }
}
