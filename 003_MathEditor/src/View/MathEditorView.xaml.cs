/*
 * Hosts the native editor view inside a WPF UserControl, placing a MathEditorViewHost in
 * PART_HostingView and giving it focus once loaded.
 */
using System.Windows;
using System.Windows.Controls;

namespace MathEditor.View
{
    public partial class MathEditorView : UserControl
    {
        MathEditorViewHost viewHost;
        public MathEditorView()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(MathEditorView_Loaded);
            viewHost = new MathEditorViewHost();
            if (viewHost != null)
            {
                this.PART_HostingView.Content = viewHost;
            }
        }

        /// <summary>
        /// Focusing the host here triggers its OnGotKeyboardFocus, which hands focus on to the
        /// native main view.
        /// </summary>
        void MathEditorView_Loaded(object sender, RoutedEventArgs e)
        {
            if (viewHost != null)
            {   viewHost.Focus(); }
        }
    }
}
