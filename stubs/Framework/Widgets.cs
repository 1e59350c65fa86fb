// Stand-in for the maker's UI framework, headless: the widgets, which keep their state and raise their events (Hnc.Controls.Widgets).
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Widget
    {
        public string Name { get; set; }
        public string Command { get; set; }
        public ContainerType ContainerType { get; set; }
    }

    public class Check : Widget
    {
        public bool? IsChecked { get; set; }
    }
}
