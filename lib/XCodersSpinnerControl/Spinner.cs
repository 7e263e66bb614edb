/*
 * A numeric up/down box built in code: a text box spanning two rows beside an up and a down repeat
 * button. Value is a dependency property clamped to LowerRange..UpperRange by coercion, and a
 * range change re-clamps it. Each change of Value rewrites the text through Format and raises
 * ValueChanged, while typed text reaches Value only on Enter or lost focus, through TryParse,
 * which subclasses such as FractionSpinner override.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace XCodersSpinnerControl
{
    /// <summary>
    /// Raised with the new value whenever the spinner's value changes.
    /// </summary>
    public delegate void ValueChangedEventHandler(object sender, double Value);

    /// <summary>
    /// An integer up/down box kept within LowerRange..UpperRange; Value binds two-way.
    /// </summary>
    public class Spinner : UserControl
    {
        /// <summary>
        /// Binds two-way by default, so a bound source follows clicks and typed entries; every new
        /// value passes CoerceValue before OnValueChanged sees it.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(Spinner),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));
        public static readonly DependencyProperty LowerRangeProperty = DependencyProperty.Register("LowerRange", typeof(int), typeof(Spinner),
            new PropertyMetadata(0, OnRangeChanged));
        public static readonly DependencyProperty UpperRangeProperty = DependencyProperty.Register("UpperRange", typeof(int), typeof(Spinner),
            new PropertyMetadata(Int32.MaxValue, OnRangeChanged));

        public event ValueChangedEventHandler ValueChanged;

        private readonly TextBox txtValue = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };

        public Spinner()
        {
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            Grid.SetRowSpan(txtValue, 2);
            grid.Children.Add(txtValue);
            grid.Children.Add(CreateButton("\u25B2", 0, 1));
            grid.Children.Add(CreateButton("\u25BC", 1, -1));
            Content = grid;
            // The change callback runs only on a change, so the default 0 would leave the box
            // empty without this; the virtual Format lets a subclass's form show from the start.
            txtValue.Text = Format(Value);
            txtValue.LostFocus += (s, e) => Commit();
            txtValue.KeyDown += (s, e) => { if (e.Key == Key.Enter) Commit(); };
        }

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int LowerRange
        {
            get { return (int)GetValue(LowerRangeProperty); }
            set { SetValue(LowerRangeProperty, value); }
        }

        public int UpperRange
        {
            get { return (int)GetValue(UpperRangeProperty); }
            set { SetValue(UpperRangeProperty, value); }
        }

        /// <summary>
        /// The text the box shows for a value.
        /// </summary>
        protected virtual string Format(int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Reads a typed text back into a value; false when it is not a number.
        /// </summary>
        protected virtual bool TryParse(string text, out int value)
        {
            return Int32.TryParse(text, out value);
        }

        private RepeatButton CreateButton(string glyph, int row, int step)
        {
            RepeatButton button = new RepeatButton { Content = glyph, FontSize = 7, Padding = new Thickness(3, 0, 3, 0) };
            Grid.SetColumn(button, 1);
            Grid.SetRow(button, row);
            // At a bound, coercion keeps Value where it is, so no change is raised.
            button.Click += (s, e) => Value = Value + step;
            return button;
        }

        private void Commit()
        {
            int typed;
            if (TryParse(txtValue.Text, out typed))
                Value = typed;
            // Rewritten even after a good parse: with Value 99 and UpperRange 99, typing 150 is
            // coerced back to 99, raises no change, and would leave 150 showing.
            txtValue.Text = Format(Value);
        }

        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            Spinner spinner = (Spinner)d;
            // With the range 0..99, 120 becomes 99 and -5 becomes 0; if LowerRange exceeds
            // UpperRange, LowerRange wins because Max is applied last.
            return Math.Max(spinner.LowerRange, Math.Min(spinner.UpperRange, (int)baseValue));
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Re-coerces the last value set, so narrowing the range moves Value inside it.
            d.CoerceValue(ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Spinner spinner = (Spinner)d;
            spinner.txtValue.Text = spinner.Format((int)e.NewValue);
            // Subscribers get the int widened to double.
            spinner.ValueChanged?.Invoke(spinner, (int)e.NewValue);
        }
    }
}
