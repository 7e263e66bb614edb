using System;
using System.Windows;
using System.Windows.Controls;

namespace NGCompositeControls
{
    /// <summary>
    /// A progress bar with the standard look whose tooltip tells the bound value as a
    /// percentage of its range.
    /// </summary>
    public class NGProgressBar : ProgressBar
    {
        static NGProgressBar()
        {
            // Use the ProgressBar template of the current theme.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NGProgressBar), new FrameworkPropertyMetadata(typeof(ProgressBar)));
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            double range = Maximum - Minimum;
            ToolTip = range > 0 ? String.Format("{0:0}%", 100 * (newValue - Minimum) / range) : null;
        }
    }
}
