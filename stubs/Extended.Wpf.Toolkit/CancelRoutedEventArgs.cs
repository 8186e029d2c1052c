// Stand-in for the Xceed Extended WPF Toolkit (package Extended.Wpf.Toolkit), which no registry here serves: the arguments of the wizard's Finish event.
using System.Windows;

namespace Xceed.Wpf.Toolkit.Core
{
    /// <summary>
    /// Arguments of an event whose handlers can cancel what follows it.
    /// </summary>
    public class CancelRoutedEventArgs : RoutedEventArgs
    {
        public bool Cancel { get; set; }
    }

    public delegate void CancelRoutedEventHandler(object sender, CancelRoutedEventArgs e);
}
