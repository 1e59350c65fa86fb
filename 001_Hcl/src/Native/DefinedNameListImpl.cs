/*
 * Provides a WPF StackPanel that stretches to fill its parent and holds the native elements of the
 * defined-name buttons. The owning widget adds each element with AddItem and empties the panel
 * with Clear. Dispose only sets a flag, so a second call returns at once and no children are
 * released. IsEventLock is a plain stored flag that nothing in this class reads.
 */
using System;
using System.Windows.Controls;
using Hnc.Controls.Native;


namespace Hcl.Native
{
    public sealed class DefinedNameListImpl : StackPanel, Hnc.Controls.IEventLocker, IDisposable
    {
        #region Constructor / Destructor
        public DefinedNameListImpl()
        {
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The disposing argument is ignored. Only the first call gets past the flag check.
        /// </summary>
        private
        void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            this.disposed = true;
        }
        #endregion

        #region IEventLocker 
        public bool IsEventLock
        {
            get;
            set;
        }

        #endregion

        #region Public Method
        public void AddItem(System.Windows.FrameworkElement element)
        {
            this.Children.Add(element);
        }

        public void Clear()
        {
            this.Children.Clear();
        }

        #endregion

        #region Field
        private bool disposed;
        #endregion
    }
}
