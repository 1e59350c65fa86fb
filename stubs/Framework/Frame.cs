// Stand-in for the maker's UI framework, headless: the frame engine and its command table (Hnc.Frame).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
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
    public class CommandManager
    {
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        public ICommandFactory CommandFactory { get; set; }
        public IAppCommandManager AppCommandManager { get; set; }

        public IDictionary<string, Command> Commands { get { return commands; } }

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
    }

    public class DataSourceManager
    {
    }

    /// <summary>The application's frame: its command table, control engine and layout loader.</summary>
    public class FrameEngine
    {
        public FrameEngine(bool isMainEngine)
        {
            IsMainEngine = isMainEngine;
            CommandManager = new CommandManager();
            FrameManager = new FrameManager(this);
            DataSourceManager = new DataSourceManager();
            UxXmlLoader = new Loader.UxXmlLoader(this);
        }

        public bool IsMainEngine { get; private set; }
        public CommandManager CommandManager { get; private set; }
        public Engine ControlEngine { get; set; }
        public Loader.UxXmlLoader UxXmlLoader { get; private set; }
        public FrameManager FrameManager { get; private set; }
        public DataSourceManager DataSourceManager { get; private set; }

        public virtual FrameEngine Create()
        {
            return new FrameEngine(false);
        }

        /// <summary>Loads the application's command table, then lets the application set up its commands.</summary>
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
    public class UxXmlLoader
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
    }
}
