/*
 * A busy-indicator window with a close button. Escape or the button closes it, and the cursor is
 * set back to the arrow on closing and on mouse-over.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class WaitAnimationDialog : Window
    {
        public WaitAnimationDialog()
        {
            // Required to initialize variables
            InitializeComponent();
         }

    protected override void OnPreviewKeyDown(KeyEventArgs args)
    {
            base.OnPreviewKeyDown(args);

            // The key is marked handled first, so a matching Escape is not passed on after the
            // window closes.
            args.Handled = true;

            // Matches compares the key and modifier state, so Escape with a modifier held is not
            // taken as Escape.
            if ((new KeyGesture(Key.Escape).Matches(null, args)))
            {
                Close();
                return;
            }

            // if we've gotten here then we didn't have a command specific
            // to this dialog.  let the default window processing do its thing.
            args.Handled = false;
    }

    void Exit()
    {
        Close();
    }

    private void btnBusyIndicator_Click(object sender, RoutedEventArgs e)
    {
            // Mouse.OverrideCursor applies to the whole application, so it is reset before
            // closing, or a busy cursor set elsewhere would stay in place.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;

            Close();
    }

        private void btnBusyIndicatorClose_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
        }


        private void Window_Closed(object sender, EventArgs e)
        {
			Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
        }
     }
}
