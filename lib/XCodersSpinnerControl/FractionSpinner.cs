using System;
using System.Globalization;

namespace XCodersSpinnerControl
{
    /// <summary>
    /// A spinner whose integer value counts tenths and is shown as a decimal (5 shows as 0.5).
    /// </summary>
    public class FractionSpinner : Spinner
    {
        protected override string Format(int value)
        {
            return (value / 10.0).ToString("0.0", CultureInfo.CurrentCulture);
        }

        protected override bool TryParse(string text, out int value)
        {
            double typed;
            bool parsed = Double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed);
            value = parsed ? (int)Math.Round(typed * 10) : 0;
            return parsed;
        }
    }
}
