// Stand-in for the Xceed Extended WPF Toolkit (package Extended.Wpf.Toolkit), which no registry here serves: only the wizard members GameEnd uses.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Xceed.Wpf.Toolkit.Core;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A wizard whose items are its pages. It shows the current page only, under its Title and
    /// Description, above the Back, Next, Finish and Cancel buttons.
    /// </summary>
    public class Wizard : ItemsControl
    {
        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register(
            nameof(CurrentPage), typeof(WizardPage), typeof(Wizard), new PropertyMetadata(null, OnCurrentPageChanged));

        public static readonly DependencyProperty CanSelectNextPageProperty = DependencyProperty.Register(
            nameof(CanSelectNextPage), typeof(bool), typeof(Wizard), new PropertyMetadata(true, OnCanSelectNextPageChanged));

        private readonly DockPanel Root = new DockPanel();
        private readonly ContentPresenter PagePresenter = new ContentPresenter();
        private readonly Button BackButton = new Button { Content = "< Back" };
        private readonly Button NextButton = new Button { Content = "Next >" };
        private readonly Button FinishButton = new Button { Content = "Finish" };
        private readonly Button CancelButton = new Button { Content = "Cancel" };

        public event RoutedEventHandler Next;
        public event RoutedEventHandler Previous;
        public event CancelRoutedEventHandler Finish;

        public Wizard()
        {
            // No template, hence no items panel: the pages stay logical items only, and the one
            // visual child is the panel below, where the current page alone is presented.
            Template = null;

            var title = new TextBlock { FontWeight = FontWeights.Bold };
            title.SetBinding(TextBlock.TextProperty, new Binding("CurrentPage.Title") { Source = this });
            var description = new TextBlock { TextWrapping = TextWrapping.Wrap };
            description.SetBinding(TextBlock.TextProperty, new Binding("CurrentPage.Description") { Source = this });
            var header = new StackPanel { Margin = new Thickness(10) };
            header.Children.Add(title);
            header.Children.Add(description);
            DockPanel.SetDock(header, Dock.Top);

            var buttons = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(10)
            };
            foreach (var button in new[] { BackButton, NextButton, FinishButton, CancelButton })
            {
                button.MinWidth = 75;
                button.Margin = new Thickness(5, 0, 0, 0);
                buttons.Children.Add(button);
            }
            DockPanel.SetDock(buttons, Dock.Bottom);

            Root.Children.Add(header);
            Root.Children.Add(buttons);
            Root.Children.Add(PagePresenter);
            AddVisualChild(Root);

            BackButton.Click += OnBackClick;
            NextButton.Click += OnNextClick;
            FinishButton.Click += OnFinishClick;
            CancelButton.Click += OnCancelClick;
        }

        public WizardPage CurrentPage
        {
            get { return (WizardPage)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        /// <summary>
        /// Whether Next is allowed on the pages that leave it unset.
        /// </summary>
        public bool CanSelectNextPage
        {
            get { return (bool)GetValue(CanSelectNextPageProperty); }
            set { SetValue(CanSelectNextPageProperty, value); }
        }

        public bool FinishButtonClosesWindow { get; set; }

        // Control measures and arranges its first visual child, which is Root.
        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return Root;
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // The pages have been read from the XAML by now: start on the first one.
            if (CurrentPage == null && Items.Count > 0)
            {
                CurrentPage = Items[0] as WizardPage;
            }
        }

        internal void UpdateButtons()
        {
            WizardPage page = CurrentPage;
            BackButton.IsEnabled = GetPreviousTarget() != null;
            NextButton.IsEnabled = GetNextTarget() != null && (page.CanSelectNextPage ?? CanSelectNextPage);
            FinishButton.IsEnabled = page != null && page.CanFinish;
        }

        private WizardPage GetNextTarget()
        {
            return CurrentPage == null ? null : CurrentPage.NextPage ?? GetPageNextTo(CurrentPage, 1);
        }

        private WizardPage GetPreviousTarget()
        {
            return CurrentPage == null ? null : CurrentPage.PreviousPage ?? GetPageNextTo(CurrentPage, -1);
        }

        private WizardPage GetPageNextTo(WizardPage page, int step)
        {
            int index = Items.IndexOf(page);
            if (index < 0 || index + step < 0 || index + step >= Items.Count)
            {
                return null;
            }
            return Items[index + step] as WizardPage;
        }

        private void OnBackClick(object sender, RoutedEventArgs e)
        {
            Previous?.Invoke(this, new RoutedEventArgs());
            CurrentPage = GetPreviousTarget() ?? CurrentPage;
        }

        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            Next?.Invoke(this, new RoutedEventArgs());
            CurrentPage = GetNextTarget() ?? CurrentPage;
        }

        private void OnFinishClick(object sender, RoutedEventArgs e)
        {
            var args = new CancelRoutedEventArgs();
            Finish?.Invoke(this, args);
            if (!args.Cancel && FinishButtonClosesWindow)
            {
                Window.GetWindow(this)?.Close();
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this)?.Close();
        }

        private static void OnCurrentPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var wizard = (Wizard)d;

            // Presenting the page puts it in the visual tree, which raises the Unloaded of the page
            // it replaces, then its Loaded, where the page raises its Enter.
            wizard.PagePresenter.Content = e.NewValue;
            wizard.UpdateButtons();
        }

        private static void OnCanSelectNextPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Wizard)d).UpdateButtons();
        }
    }
}
