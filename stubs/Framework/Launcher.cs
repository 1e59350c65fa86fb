// Stand-in for the maker's launcher framework: a recent file entry and the list item that shows it
// (Hnc.Controls.ViewModel); the item is a WPF ListBoxItem and is not run here.
using System;
using System.ComponentModel;
using System.Windows.Controls;

namespace Hnc.Controls
{
    public delegate void IntEventHandler(object sender, int value);

    /// <summary>A control whose events can be held back while it is changed in code.</summary>
    public interface IEventLocker
    {
        bool IsEventLock { get; set; }
    }

    /// <summary>A recent file as the program stores it.</summary>
    public partial class RecentFileData
    {
        public string PathName { get; set; }
        public bool IsFixed { get; set; }
    }
}

namespace Hnc.Controls.ViewModel
{
    /// <summary>One recent file in the launcher's list; raises PropertyChanged for its check and pin states.</summary>
    public partial class HncLauncherRecentFileData : ListBoxItem, INotifyPropertyChanged, IDisposable
    {
        private bool isChecked;
        private bool isFiexd;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler Disposing;

        public string FilePath { get; set; }
        public int Index { get; set; }
        public bool IsLastItem { get; set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set { if (isChecked != value) { isChecked = value; Raise("IsChecked"); } }
        }

        public bool IsFiexd
        {
            get { return isFiexd; }
            set { if (isFiexd != value) { isFiexd = value; Raise("IsFiexd"); } }
        }

        private void Raise(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public void Dispose()
        {
            if (Disposing != null)
                Disposing(this, EventArgs.Empty);
        }
    }
}
