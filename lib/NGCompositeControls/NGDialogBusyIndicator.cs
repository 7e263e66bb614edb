/*
 * Shows a turning dashed ring as a busy sign. It is a 40-unit circle whose RotateTransform is
 * animated through a full turn every 1.2 seconds from Loaded until Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace NGCompositeControls
{
    /// <summary>
    /// A busy animation: a dashed ring that turns for as long as the control is loaded.
    /// </summary>
    public class NGDialogBusyIndicator : UserControl
    {
        /// <summary>
        /// The centre 20,20 is the middle of the 40 by 40 ring, so the ring turns in place.
        /// </summary>
        private readonly RotateTransform rotation = new RotateTransform(0, 20, 20);

        public NGDialogBusyIndicator()
        {
            Ellipse ring = new Ellipse
            {
                Width = 40,
                Height = 40,
                Stroke = Brushes.SteelBlue,
                StrokeThickness = 4,
                StrokeDashArray = new DoubleCollection { 2, 1.5 },
                RenderTransform = rotation
            };
            Content = ring;
            Loaded += (s, e) => rotation.BeginAnimation(RotateTransform.AngleProperty,
                new DoubleAnimation(0, 360, new Duration(TimeSpan.FromSeconds(1.2))) { RepeatBehavior = RepeatBehavior.Forever });
            // A null animation removes the running one, so the angle returns to its base value of
            // 0.
            Unloaded += (s, e) => rotation.BeginAnimation(RotateTransform.AngleProperty, null);
        }
    }
}
