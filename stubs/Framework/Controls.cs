// Stand-in for the maker's UI framework, headless: commands, actors and the control engine (Hnc.Controls).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;

namespace Hnc.Controls
{
    public enum ContainerType
    {
        None, Unknown, Undefined, Unspecified, NORMAL, Application, Document, Global, Internal, Etc,
        Toolbar, ToolBar, Ribbon, QuickAccessToolbar, StatusBar, Dialog, DIALOG, DropDown, Edit, Form,
        Cell, Table, TableRowCell, Shape, WordArt, LinearH, Tree, VirtualizingTreeView,
    }

    public enum CommandType
    {
        Normal, Query, ExternalIn, TOGGLE_COMMAND, COMMAND_KEYUP, COMMAND_SELCHANGE, CommandIconRadio, HorizText, MemoText,
    }

    public enum ImageCategory
    {
        Command, DlgImage, Internal,
    }

    /// <summary>The kind of a run: the actors compare it with the CommandType names and with their numbers.</summary>
    public struct RunCommandType
    {
        private readonly int value;

        private RunCommandType(int value)
        {
            this.value = value;
        }

        public static implicit operator RunCommandType(CommandType type) { return new RunCommandType((int)type); }
        public static implicit operator CommandType(RunCommandType type) { return (CommandType)type.value; }
        public static implicit operator int(RunCommandType type) { return type.value; }
    }

    public static partial class UpdateTargets
    {
        public const int ALL = 0xFFFF;
        public const int ACTION_HISTORY = 1024;
    }

    /// <summary>A named command of the application's command table.</summary>
    public partial class Command
    {
        private bool isEnabled = true;

        public Command(string name)
        {
            Name = name;
            Actor = name + "Actor";
        }

        public string Name { get; private set; }

        /// <summary>The actor class that runs the command; the command's name with "Actor" unless the table says otherwise.</summary>
        public string Actor { get; set; }
        public Engine Engine { get; set; }
        public string UndoRedo { get; set; }
        public string Caption { get; set; }
        public string SmallImage { get; set; }
        public string LargeImage { get; set; }
        public int UpdateFlag { get; set; }

        public virtual bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }

    public interface IActor : IDisposable
    {
        bool Run(RunEventArgs args);
    }

    public partial class RunEventArgs : EventArgs
    {
        public RunEventArgs(Engine engine, Command command, object sender = null)
        {
            Engine = engine;
            Command = command;
            Sender = sender;
        }

        public RunEventArgs(Engine engine, Command command, Dictionary<string, string> parameters, CommandType commandType)
            : this(engine, command)
        {
            ArgDic = parameters;
            CommandType = commandType;
        }

        public RunEventArgs(Engine engine, Command command, CommandType commandType, object sender)
            : this(engine, command, sender)
        {
            CommandType = commandType;
        }

        public Engine Engine { get; private set; }
        public Command Command { get; private set; }
        public object Sender { get; set; }
        public RunCommandType CommandType { get; set; }
        public Dictionary<string, string> ArgDic { get; private set; }
    }

    /// <summary>Finds actor classes by name: command X runs the class XActor.</summary>
    public partial class ActorFactory
    {
        public virtual IActor Create(string actorName)
        {
            return null;
        }

        public IActor Create(Assembly assembly, string actorName)
        {
            return TypeFinder.CreateByName<IActor>(assembly, actorName);
        }
    }

    internal static class TypeFinder
    {
        /// <summary>The types of the assembly that load (a type deriving from WPF does not, headless).</summary>
        public static Type[] Types(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>Creates the public-or-not class of the assembly with that simple name and a default constructor.</summary>
        public static T CreateByName<T>(Assembly assembly, string name, params object[] args) where T : class
        {
            if (assembly == null || string.IsNullOrEmpty(name))
                return null;
            var type = Types(assembly).FirstOrDefault(t => t.Name == name && !t.IsAbstract && typeof(T).IsAssignableFrom(t));
            if (type == null)
                return null;
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null) as T;
        }
    }

    /// <summary>The application's framework object; Update refreshes the updaters.</summary>
    public partial class Framework
    {
        public Engine Engine { get; internal set; }

        public virtual void Update(int targets, bool force)
        {
            if (Engine != null)
                Engine.UpdaterManager.Update(targets, force);
        }
    }

    /// <summary>The window the program shows; headless here.</summary>
    public partial class FrameSite
    {
        public FrameSite(Engine engine)
        {
            Engine = engine;
            CurrentFrame = new FrameWindow();
            MaxRecentFileCount = 10;
            MaxRecentFontCount = 10;
            IsShowRecentFileList = true;
        }

        public Engine Engine { get; private set; }
        public FrameWindow CurrentFrame { get; set; }
        public bool IsBallonTip { get; set; }
        public bool IsCategoryFontNameCombo { get; set; }
        public bool IsFontNamePreview { get; set; }
        public bool IsShowRecentFileList { get; set; }
        public bool IsShowToastTip { get; set; }
        public int MaxRecentFileCount { get; set; }
        public int MaxRecentFontCount { get; set; }
        public bool UseOtherAppRecentFileList { get; set; }
        public bool UseTempFileRecentFileList { get; set; }

        public Command GetCommand(string commandName)
        {
            return Engine.CommandSource == null ? null : Engine.CommandSource(commandName);
        }
    }

    /// <summary>The control engine: the framework object and its managers.</summary>
    public partial class Engine
    {
        public Engine(Framework framework)
        {
            Framework = framework ?? new Framework();
            Framework.Engine = this;
            FrameSite = new FrameSite(this);
            ActorManager = new ActorManager(this);
            UpdaterManager = new UpdaterManager(this);
            StringManager = new StringManager(this);
            PathManager = new PathManager();
            ImageManager = new ImageManager(this);
            SkinManager = new SkinManager();
            ContextMenuManager = new ContextMenuManager(this);
            DlgManager = new DlgManager(this);
            RecentManager = new RecentManager();
        }

        public Framework Framework { get; private set; }
        public FrameSite FrameSite { get; set; }
        public ActorManager ActorManager { get; private set; }
        public UpdaterManager UpdaterManager { get; private set; }
        public StringManager StringManager { get; private set; }
        public PathManager PathManager { get; private set; }
        public ImageManager ImageManager { get; private set; }
        public SkinManager SkinManager { get; private set; }
        public ContextMenuManager ContextMenuManager { get; set; }
        public DlgManager DlgManager { get; private set; }
        private RecentManager recentManager;

        public RecentManager RecentManager
        {
            get { return recentManager; }
            set
            {
                recentManager = value;
                if (value != null)
                    value.Engine = this;
            }
        }

        /// <summary>Finds a command of the application by name; set by the frame engine.</summary>
        public Func<string, Command> CommandSource { get; set; }

        /// <summary>The frame engine this control engine belongs to.</summary>
        public Hnc.Frame.FrameEngine FrameEngine { get; set; }

        /// <summary>The commands of the application; set by the frame engine.</summary>
        public Func<IEnumerable<Command>> Commands { get; set; }

        /// <summary>Asks the application whether a command may run; set by the frame engine.</summary>
        public Func<Command, bool> ExecuteCheck { get; set; }
    }
}
