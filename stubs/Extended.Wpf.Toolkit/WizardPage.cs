// Stand-in for the Xceed Extended WPF Toolkit (package Extended.Wpf.Toolkit), which no registry here serves: the wizard page members GameEnd uses.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public enum WizardPageType
    {
        Exterior,
        Interior,
        Blank
    }

    /// <summary>
    /// One page of a <see cref="Wizard"/>: its content, header texts and where Next and Back lead.
    /// </summary>
    public class WizardPage : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(WizardPage));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            nameof(Description), typeof(string), typeof(WizardPage));

        public static readonly DependencyProperty PageTypeProperty = DependencyProperty.Register(
            nameof(PageType), typeof(WizardPageType), typeof(WizardPage), new PropertyMetadata(WizardPageType.Exterior));

        public static readonly DependencyProperty CanFinishProperty = DependencyProperty.Register(
            nameof(CanFinish), typeof(bool), typeof(WizardPage), new PropertyMetadata(false, OnNavigationChanged));

        public static readonly DependencyProperty CanSelectNextPageProperty = DependencyProperty.Register(
            nameof(CanSelectNextPage), typeof(bool?), typeof(WizardPage), new PropertyMetadata(null, OnNavigationChanged));

        public static readonly DependencyProperty NextPageProperty = DependencyProperty.Register(
            nameof(NextPage), typeof(WizardPage), typeof(WizardPage), new PropertyMetadata(null, OnNavigationChanged));

        public static readonly DependencyProperty PreviousPageProperty = DependencyProperty.Register(
            nameof(PreviousPage), typeof(WizardPage), typeof(WizardPage), new PropertyMetadata(null, OnNavigationChanged));

        /// <summary>
        /// Raised each time the page is loaded into the wizard as its current page.
        /// </summary>
        public event RoutedEventHandler Enter;

        public WizardPage()
        {
            Loaded += OnLoaded;
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public WizardPageType PageType
        {
            get { return (WizardPageType)GetValue(PageTypeProperty); }
            set { SetValue(PageTypeProperty, value); }
        }

        public bool CanFinish
        {
            get { return (bool)GetValue(CanFinishProperty); }
            set { SetValue(CanFinishProperty, value); }
        }

        /// <summary>
        /// Whether Next is allowed on this page; null leaves it to <see cref="Wizard.CanSelectNextPage"/>.
        /// </summary>
        public bool? CanSelectNextPage
        {
            get { return (bool?)GetValue(CanSelectNextPageProperty); }
            set { SetValue(CanSelectNextPageProperty, value); }
        }

        /// <summary>
        /// The page Next leads to; null means the following page.
        /// </summary>
        public WizardPage NextPage
        {
            get { return (WizardPage)GetValue(NextPageProperty); }
            set { SetValue(NextPageProperty, value); }
        }

        /// <summary>
        /// The page Back leads to; null means the page before.
        /// </summary>
        public WizardPage PreviousPage
        {
            get { return (WizardPage)GetValue(PreviousPageProperty); }
            set { SetValue(PreviousPageProperty, value); }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The Unloaded of the page before may have made another page current again.
            if ((Parent as Wizard)?.CurrentPage == this)
            {
                Enter?.Invoke(this, new RoutedEventArgs());
            }
        }

        private static void OnNavigationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The pages are logical children of their wizard.
            (((WizardPage)d).Parent as Wizard)?.UpdateButtons();
        }
    }
}
