using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace GameEnd.Controls
{
    /// <summary>
    /// A vertical wheel of platform logos, which keeps the selected logo in the middle and makes it stand out.
    /// </summary>
    public class PlatformWheel
    {
        public enum ScrollDirection
        {
            Up,
            Down
        }

        private const double ImageWidth = 300;
        private const double ImageHeight = 100;
        private const double ImageMargin = 10;

        private StackPanel WheelPanel { get; set; }
        private TranslateTransform WheelTransform { get; set; }
        private List<Image> Images { get; set; }
        private int SelectedIndex { get; set; }

        public PlatformWheel(Grid grid)
        {
            Images = new List<Image>();
            WheelTransform = new TranslateTransform();
            WheelPanel = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 50, 0),
                RenderTransform = WheelTransform
            };
            grid.Children.Add(WheelPanel);
        }

        public double Opacity
        {
            get { return WheelPanel.Opacity; }
            set { WheelPanel.Opacity = value; }
        }

        /// <summary>
        /// Shows one image for each path, in the order given. A path whose file is missing keeps its place with no picture.
        /// </summary>
        /// <param name="imagePaths">Paths of the images.</param>
        public void SetImages(List<string> imagePaths)
        {
            WheelPanel.Children.Clear();
            Images.Clear();

            foreach (var imagePath in imagePaths)
            {
                var image = new Image
                {
                    Width = ImageWidth,
                    Height = ImageHeight,
                    Margin = new Thickness(ImageMargin)
                };

                if (File.Exists(imagePath))
                {
                    image.Source = new BitmapImage(new Uri(Path.GetFullPath(imagePath), UriKind.Absolute));
                }

                Images.Add(image);
                WheelPanel.Children.Add(image);
            }
        }

        public void SetInitialIndex(int index)
        {
            SelectedIndex = index;
            ShowSelectedIndex(false);
        }

        /// <summary>
        /// Selects the next image (Up) or the previous one (Down), wrapping around at either end.
        /// </summary>
        /// <param name="direction">Direction to scroll in.</param>
        /// <param name="animate">Animate the move.</param>
        public void ScrollToIndex(ScrollDirection direction, bool animate)
        {
            if (Images.Count == 0)
            {
                return;
            }

            SelectedIndex = direction == ScrollDirection.Up
                ? (SelectedIndex + 1) % Images.Count
                : (SelectedIndex - 1 + Images.Count) % Images.Count;

            ShowSelectedIndex(animate);
        }

        private void ShowSelectedIndex(bool animate)
        {
            var offset = ((Images.Count - 1) / 2.0 - SelectedIndex) * (ImageHeight + 2 * ImageMargin);
            Animate(WheelTransform, TranslateTransform.YProperty, offset, animate);

            for (var i = 0; i < Images.Count; i++)
            {
                Animate(Images[i], UIElement.OpacityProperty, i == SelectedIndex ? 1 : 0.4, animate);
            }
        }

        private static void Animate(IAnimatable target, DependencyProperty property, double value, bool animate)
        {
            target.BeginAnimation(property, animate ? new DoubleAnimation(value, TimeSpan.FromSeconds(.2)) : null);

            if (!animate)
            {
                ((DependencyObject) target).SetValue(property, value);
            }
        }
    }
}
