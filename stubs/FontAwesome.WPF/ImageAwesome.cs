// Stand-in for FontAwesome.WPF (package FontAwesome.WPF), which no registry here serves: only the spinner members GameEnd uses; it draws nothing.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.fontawesome.io/icons/", "FontAwesome.WPF")]

namespace FontAwesome.WPF
{
    public enum FontAwesomeIcon
    {
        Spinner
    }

    /// <summary>
    /// An icon, possibly spinning. It keeps its settings and draws nothing.
    /// </summary>
    public class ImageAwesome : FrameworkElement
    {
        public FontAwesomeIcon Icon { get; set; }

        public bool Spin { get; set; }
    }
}
