// Stand-in for the maker's UI framework, headless: message boxes on the screen stand-in (standard
// output and input), and small helpers the files call (Hnc.Controls, Hnc.Foundation.UI).
using System;
using Hnc.Foundation.UI;

namespace Hnc.Foundation.UI
{
    public enum HncMessageBoxButton
    {
        OK = 0, OKCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5,
    }

    public enum HncMessageBoxResult
    {
        None = 0, OK = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7,
    }

    /// <summary>The screen: prints what a dialog shows and reads what the user answers, a line at a time.</summary>
    public static partial class Screen
    {
        public static void Show(string text)
        {
            Console.Out.WriteLine(text);
            Console.Out.Flush();
        }

        /// <summary>The next line the user typed, or null at the end of input.</summary>
        public static string Read()
        {
            string line = Console.In.ReadLine();
            return line == null ? null : line.Trim();
        }

        /// <summary>Shows a message box and waits for one of its buttons; the end of input presses the default one.</summary>
        public static int MessageBox(string kind, string text, string caption, int buttons, int defaultButton)
        {
            string[] names;
            switch ((HncMessageBoxButton)buttons)
            {
                case HncMessageBoxButton.OKCancel: names = new[] { "OK", "Cancel" }; break;
                case HncMessageBoxButton.AbortRetryIgnore: names = new[] { "Abort", "Retry", "Ignore" }; break;
                case HncMessageBoxButton.YesNoCancel: names = new[] { "Yes", "No", "Cancel" }; break;
                case HncMessageBoxButton.YesNo: names = new[] { "Yes", "No" }; break;
                case HncMessageBoxButton.RetryCancel: names = new[] { "Retry", "Cancel" }; break;
                default: names = new[] { "OK" }; break;
            }
            Show(string.Format("[{0}] {1}{2} ({3})", kind, string.IsNullOrEmpty(caption) ? "" : caption + ": ", text, string.Join("/", names)));
            // A box with a single button has nothing to ask.
            if (names.Length == 1)
                return (int)Enum.Parse(typeof(HncMessageBoxResult), names[0]);
            while (true)
            {
                string line = Read();
                string answer = line == null ? names[Math.Max(0, Math.Min(defaultButton, names.Length - 1))] : line;
                foreach (var name in names)
                    if (string.Equals(name, answer, StringComparison.OrdinalIgnoreCase))
                        return (int)Enum.Parse(typeof(HncMessageBoxResult), name);
            }
        }
    }
}

namespace Hnc.Controls
{
    public partial class Framework
    {
        private string Text(string key)
        {
            return Engine == null || string.IsNullOrEmpty(key) ? key : Engine.StringManager.GetString(key);
        }

        public int InfoMessage(string text, string caption = "", int buttons = 0, object owner = null, int defaultButton = 0, string extra = "")
        {
            return Screen.MessageBox("Info", text, caption, buttons, defaultButton);
        }

        public int WarningMessage(string text, string caption = "", int buttons = 0, object owner = null, int defaultButton = 0, string extra = "")
        {
            return Screen.MessageBox("Warning", text, caption, buttons, defaultButton);
        }

        public int ErrorMessage(string text, string caption = "", int buttons = 0, object owner = null, int defaultButton = 0, string extra = "")
        {
            return Screen.MessageBox("Error", text, caption, buttons, defaultButton);
        }

        public int InfoMessageUsingKey(string key, string captionKey = "", int buttons = 0, object owner = null, int defaultButton = 0, string extra = "")
        {
            return InfoMessage(Text(key), Text(captionKey), buttons, owner, defaultButton, extra);
        }

        public int WarningMessageUsingKey(string key, string captionKey = "", int buttons = 0, object owner = null, int defaultButton = 0, string extra = "")
        {
            return WarningMessage(Text(key), Text(captionKey), buttons, owner, defaultButton, extra);
        }

        public int ErrorMessageUsingKey(string key, string captionKey = "", int buttons = 0, object owner = null, int defaultButton = 0, string extra = "")
        {
            return ErrorMessage(Text(key), Text(captionKey), buttons, owner, defaultButton, extra);
        }
    }

}

namespace Hnc.Office.Dlg
{
    public static partial class NumberExtensions
    {
        public static uint ToUInt(this int value)
        {
            return unchecked((uint)value);
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>The framework's message box, shown on the screen stand-in.</summary>
    public static partial class MessageBox
    {
        public enum ButtonStyle
        {
            OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4,
        }

        public enum IconStyle
        {
            None, Information, Warning, Stop, Exclamation, Error, Question,
        }

        /// <summary>Prints the text and waits for a button; returns an HncMessageBoxResult value.</summary>
        public static int Show(Engine engine, string text, string caption = null, ButtonStyle buttons = ButtonStyle.OK, IconStyle icon = IconStyle.None, object owner = null, object tag = null, int defaultButton = 0)
        {
            return Screen.MessageBox(icon.ToString(), text, caption, (int)buttons, defaultButton);
        }
    }

    public static partial class ObjectExtensions
    {
        /// <summary>Runs the action on the object when it is there.</summary>
        public static void If<T>(this T value, Action<T> action) where T : class
        {
            if (value != null)
                action(value);
        }
    }
}
