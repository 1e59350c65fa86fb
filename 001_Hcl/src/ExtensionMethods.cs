/*
 * Extension methods named Dispose, one overload per delegate type, each taking a delegate and
 * reducing it entry by entry. Each overload returns at once on null, otherwise takes the handler's
 * invocation list and subtracts every entry from the handler parameter in turn. The compiler
 * chooses the overload from the static type of the receiver. A delegate type therefore needs an
 * overload of its own, here or in another part of this partial class, before x.Dispose() compiles
 * on it. The overloads share no state and do not call one another, so they can be used in any
 * order.
 */
using System;
using System.Collections.Generic;
using HncParameterSetModule;

namespace Hcl
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Action&lt;HncParameterSet&gt; is the shape of a callback handed one parameter set;
        /// HncParameterSet resolves through the HncParameterSetModule using directive.
        /// </summary>
        public static void Dispose(this Action<HncParameterSet> handler)
        {
            // A delegate variable with no targets holds null, and calling GetInvocationList on
            // null would throw NullReferenceException, so this check must come first; a non-null
            // delegate always has at least one entry, so the loop below then runs at least once.
            if (null == handler) return;
            // GetInvocationList returns a new array filled before the loop starts, so reassigning
            // handler in the body does not change what is enumerated, and no entry is skipped or
            // visited twice.
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<HncParameterSet>;
        }

        /// <summary>
        /// Every entry in the invocation list of a Func&lt;HncParameterSet, bool&gt; is itself of
        /// that type, so the as cast in the loop yields the entry rather than null.
        /// </summary>
        public static void Dispose(this Func<HncParameterSet, bool> handler)
        {
            if (null == handler) return;
            // Duplicates are removed by count: for handler = a + b + a the list is [a, b, a];
            // subtracting a removes its last occurrence and leaves a + b, then b leaves a, then a
            // leaves null.
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<HncParameterSet, bool>;
        }

        /// <summary>
        /// HclDocProxy is written with its namespace because there is no using directive for
        /// HclAppModule in this file.
        /// </summary>
        public static void Dispose(this Func<HclAppModule.HclDocProxy> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<HclAppModule.HclDocProxy>;
        }

        /// <summary>
        /// The proxy type again carries its HclAppModule prefix; the three int arguments make this
        /// a delegate type of its own, apart from every other overload.
        /// </summary>
        public static void Dispose(this Func<int, int, int, HclAppModule.CHclFormulaAnalyzerProxy> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, int, int, HclAppModule.CHclFormulaAnalyzerProxy>;
        }

        /// <summary>
        /// Func&lt;int, HncParameterSet&gt; and the HncParameterSet-to-HncParameterSet shape below
        /// are unrelated delegate types, so each needs its own overload even though both return a
        /// parameter set.
        /// </summary>
        public static void Dispose(this Func<int, HncParameterSet> handler)
        {
            if (null == handler) return;
            // An index-keyed factory of parameter sets is reduced the same way; subtracting an
            // entry that is present removes exactly one occurrence.
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, HncParameterSet>;
        }

        public static void Dispose(this Func<HncParameterSet, HncParameterSet> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<HncParameterSet, HncParameterSet>;
        }

        /// <summary>
        /// Parameter order is part of the type: this int-then-set shape does not bind a
        /// Func&lt;HncParameterSet, int, bool&gt;, which has its own overload further down.
        /// </summary>
        public static void Dispose(this Func<int, HncParameterSet, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, HncParameterSet, bool>;
        }

        /// <summary>
        /// The string-keyed counterpart of the int-keyed overload above; the two do not convert to
        /// each other.
        /// </summary>
        public static void Dispose(this Func<string, HncParameterSet, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, HncParameterSet, bool>;
        }

        /// <summary>
        /// The tuple list is built from System and System.Collections.Generic types, both imported
        /// here.
        /// </summary>
        public static void Dispose(this Func<List<Tuple<string, int>>> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<List<Tuple<string, int>>>;
        }

        /// <summary>
        /// HncParameterArray, like HncParameterSet, comes from the HncParameterSetModule namespace.
        /// </summary>
        public static void Dispose(this Action<string, HncParameterArray> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<string, HncParameterArray>;
        }

        public static void Dispose(this Func<HncParameterSet, int, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<HncParameterSet, int, bool>;
        }

        /// <summary>
        /// A trailing bool argument makes this a four-type-argument Func, a different type from the
        /// three-argument int-and-set overload.
        /// </summary>
        public static void Dispose(this Func<int, HncParameterSet, bool, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, HncParameterSet, bool, bool>;
        }

        /// <summary>
        /// RoutedEventHandler is the WPF routed event delegate, written with its full
        /// System.Windows name since that namespace is not imported.
        /// </summary>
        public static void Dispose(this System.Windows.RoutedEventHandler handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as System.Windows.RoutedEventHandler;
        }


        /// <summary>
        /// This shape fits a method such as Workbooks.GetBookList in the host, which fills the list
        /// with name and handle pairs and returns its count.
        /// </summary>
        public static void Dispose(this Func<List<KeyValuePair<string, uint>>, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<List<KeyValuePair<string, uint>>, int>;
        }

        /// <summary>
        /// This shape fits Workbooks.GetSheetList in the host: a book index and a list to fill,
        /// returning the list's count.
        /// </summary>
        public static void Dispose(this Func<int, List<string>, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, List<string>, int>;
        }

        /// <summary>
        /// The non-generic EventHandler is the type of the handlers FilterMenu.AddColorItem
        /// subscribes to a button's Commanding event.
        /// </summary>
        public static void Dispose(this EventHandler handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as EventHandler;
        }

        /// <summary>
        /// The WPF keyboard handler type is qualified in full, like RoutedEventHandler.
        /// </summary>
        public static void Dispose(this System.Windows.Input.KeyEventHandler handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as System.Windows.Input.KeyEventHandler;
        }
    

        /// <summary>
        /// Func&lt;bool&gt; is the value type of the host's HostCommands table, where each entry
        /// runs one command and reports whether it ran.
        /// </summary>
        public static void Dispose(this Func<bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<bool>;
        }

        public static void Dispose(this Func<string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string>;
        }

        public static void Dispose(this Func<string, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, bool>;
        }

        public static void Dispose(this Func<string, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, int>;
        }

        public static void Dispose(this Func<int, bool> handler)
        {
            if (null == handler) return;
            // Subtracting a delegate that is not in handler leaves handler unchanged; every entry
            // here comes from handler's own list, so each step removes exactly one.
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, bool>;
        }

        public static void Dispose(this Func<int, string, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, string, bool>;
        }

        public static void Dispose(this Func<string, string, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, string, bool>;
        }

        /// <summary>
        /// The parameterless Action is its own type, neither a Func nor a generic Action, so it
        /// needs this separate overload.
        /// </summary>
        public static void Dispose(this Action handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action;
        }

        public static void Dispose(this Action<int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int>;
        }

        public static void Dispose(this Action<string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<string>;
        }

        public static void Dispose(this Action<string, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<string, string>;
        }

        public static void Dispose(this Action<int, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int, string>;
        }

        public static void Dispose(this Action<int, int, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int, int, bool>;
        }

        /// <summary>
        /// Func&lt;int&gt; and Func&lt;bool&gt; differ only in return type; int and bool are value
        /// types with no variance conversion between them, so neither overload can bind the other's
        /// delegate.
        /// </summary>
        public static void Dispose(this Func<int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int>;
        }

        public static void Dispose(this Func<List<string>, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<List<string>, bool>;
        }

        public static void Dispose(this Func<bool, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<bool, string>;
        }

        public static void Dispose(this Func<int, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, string>;
        }

        public static void Dispose(this Func<string, int, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, int, int>;
        }

        public static void Dispose(this Func<string, int, int, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, int, int, string>;
        }

        /// <summary>
        /// Action&lt;bool&gt; gets the same three steps; a single-target handler takes one pass and
        /// ends as null in the parameter.
        /// </summary>
        public static void Dispose(this Action<bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<bool>;
        }

        public static void Dispose(this Action<string, int, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<string, int, int>;
        }

        public static void Dispose(this Action<string[], string[], int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<string[], string[], int>;
        }

        public static void Dispose(this Func<int, int, string[]> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, int, string[]>;
        }

        public static void Dispose(this Func<List<int>, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<List<int>, bool>;
        }

        public static void Dispose(this Func<string, bool, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, bool, bool>;
        }

        public static void Dispose(this Func<string[]> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string[]>;
        }

        /// <summary>
        /// Five parameters, a string and four bools, give a six-type-argument Func.
        /// </summary>
        public static void Dispose(this Func<string, bool, bool, bool, bool, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, bool, bool, bool, bool, bool>;
        }

        public static void Dispose(this Func<string, string, bool, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, string, bool, bool>;
        }

        public static void Dispose(this Func<List<string>, string, bool, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<List<string>, string, bool, bool>;
        }

        public static void Dispose(this Func<string, int, List<string>, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, int, List<string>, bool>;
        }

        /// <summary>
        /// Nested generic arguments change nothing: the as cast still matches the delegate's exact
        /// closed type.
        /// </summary>
        public static void Dispose(this Func<string, List<List<string>>, List<string>, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, List<List<string>>, List<string>, bool>;
        }

        public static void Dispose(this Func<string, string, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, string, int>;
        }

        /// <summary>
        /// Four int arguments form a separate Action type from the three-argument int, int, bool
        /// shape above.
        /// </summary>
        public static void Dispose(this Action<int, int, int, int> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int, int, int, int>;
        }

        public static void Dispose(this Action<int, string, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int, string, bool>;
        }

        public static void Dispose(this Action<int, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int, bool>;
        }

        public static void Dispose(this Func<int, bool, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<int, bool, string>;
        }

        public static void Dispose(this Func<string, List<string>, List<int>, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, List<string>, List<int>, bool>;
        }

        public static void Dispose(this Action<int, string, int, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Action<int, string, int, bool>;
        }

        /// <summary>
        /// EventHandler&lt;RoutedEventArgs&gt; takes the same arguments as RoutedEventHandler, yet
        /// the two delegate types do not convert to each other, which is why each has an overload.
        /// </summary>
        public static void Dispose(this EventHandler<System.Windows.RoutedEventArgs> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as EventHandler<System.Windows.RoutedEventArgs>;
        }

        public static void Dispose(this Func<bool, bool> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<bool, bool>;
        }

        /// <summary>
        /// DataSource is named through Hnc.Controls, a namespace this file does not import.
        /// </summary>
        public static void Dispose(this Func<Hnc.Controls.DataSource> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Hnc.Controls.DataSource>;
        }

        /// <summary>
        /// Func&lt;string, string&gt; is reduced the same way: null returns at once, otherwise each
        /// listed entry is subtracted in turn.
        /// </summary>
        public static void Dispose(this Func<string, string> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<string, string>;
        }
    }
}
