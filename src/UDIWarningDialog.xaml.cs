/*
 * A WPF user control that shows a titled message with one of three icons and up to three buttons,
 * and reports the user's choice as a routed event. The control is its own DataContext, so its
 * markup binds to the read-only public properties. The DialogStyles and ButtonActions setters fill
 * the fields behind those properties. Title and MessageContent write straight into named text
 * elements instead of fields. The primary and secondary clicks turn the current ButtonActions
 * value into an action type and raise it through RaiseNGMessageDialogRoutedEvent, while the copy
 * button puts the message text on the clipboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using NGDialogs.Properties;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Interaction logic for UDIWarningDialog.xaml
    /// </summary>
    public partial class UDIWarningDialog : UserControl
    {
        #region Description

        public enum DialogStyle
        {
            Information,
            Error,
            Warning
        }

        public enum ButtonAction
        {
            Ok,
            OkCancel,
            OkCopyToClipboard,
            OkCancelCopyToClipboard,
            YesNo
        }

        public UDIWarningDialog()
        {
            InitializeComponent();
            // Using the control itself as DataContext lets the XAML bind to PrimaryButtonContent,
            // SecondaryButtonVisibility and the other public getters without a separate model
            // object.
            DataContext = this;
        }

        #region Property

        private string primaryButtonContent = NGDialogsRes.Ok3;
        private string secondaryButtonContent = NGDialogsRes.Cancel89;
        /// <summary>
        /// Left at the enum default, which is Visible, so the secondary button shows unless a style
        /// or button action collapses it.
        /// </summary>
        private Visibility secondaryButtonVisibility;
        private Visibility copyButtonVisisbility = Visibility.Collapsed;
        
        private BitmapImage imageSource = new BitmapImage();
        private UDIWarningDialog.DialogStyle dialogStyle;
        /// <summary>
        /// The button text fields above already start with the labels that match this OkCancel
        /// value, so a dialog whose ButtonActions is never set still shows consistent OK and Cancel
        /// buttons.
        /// </summary>
        private UDIWarningDialog.ButtonAction buttonActions = UDIWarningDialog.ButtonAction.OkCancel;

        public string Title { private get { return txtTitle.Text; } set { txtTitle.Text = value; } }
        public string MessageContent { private get { return txtContent.Text; } set { txtContent.Text = value; } }

        /// <summary>
        /// Each assignment only makes one icon visible and never hides an icon shown by an earlier
        /// assignment. Information, any undefined value and Error also collapse the secondary
        /// button, while Warning leaves its visibility as it was.
        /// </summary>
        public UDIWarningDialog.DialogStyle DialogStyles
        {
            private get { return dialogStyle; }
            set
            {
                dialogStyle = value;
                switch (dialogStyle)
                {
                    case DialogStyle.Information:
                    default:
                        imgInfo.Visibility = Visibility.Visible;
                        secondaryButtonVisibility = Visibility.Collapsed;
                        break;
                    case DialogStyle.Error:
                        imgError.Visibility = Visibility.Visible; 
                        secondaryButtonVisibility = Visibility.Collapsed;
                        break;
                    case DialogStyle.Warning:
                        imgWarning.Visibility = Visibility.Visible; 
                        break;
                }
            }
        }

        /// <summary>
        /// Only Ok and undefined values collapse the secondary button, and the copy button is only
        /// ever switched on, never off. Order with DialogStyles matters: setting Error and then
        /// YesNo gives Yes/No labels, but the No button stays collapsed because nothing here makes
        /// it visible again.
        /// </summary>
        public ButtonAction ButtonActions
        {
            private get { return buttonActions; }
            set
            {
                buttonActions = value;
                switch (buttonActions)
                {
                    case ButtonAction.Ok:
                    default:
                        primaryButtonContent = NGDialogsRes.Ok3;
                        secondaryButtonVisibility = Visibility.Collapsed;
                        break;
                    case ButtonAction.OkCancel:
                        primaryButtonContent = NGDialogsRes.Ok3;
                        secondaryButtonContent = NGDialogsRes.Cancel89;
                        break;
                    case ButtonAction.OkCopyToClipboard:
                        primaryButtonContent = NGDialogsRes.Ok3;
                        copyButtonVisisbility = Visibility.Visible;
                        break;
                    case ButtonAction.OkCancelCopyToClipboard:
                        primaryButtonContent = NGDialogsRes.Ok3;
                        secondaryButtonContent = NGDialogsRes.Cancel89;
                        copyButtonVisisbility = Visibility.Visible;
                        break;
                    case ButtonAction.YesNo:
                        primaryButtonContent = NGDialogsRes.BtnYES;
                        secondaryButtonContent = NGDialogsRes.BtnNO;
                        break;
                }
            }
        }

        #endregion
        #region Public Property

        public BitmapImage MessageIcon
        {
            get { return imageSource; }
        }

        public string PrimaryButtonContent
        {
            get { return primaryButtonContent; }
        }

        public string SecondaryButtonContent
        {
            get { return secondaryButtonContent; }
        }

        public Visibility SecondaryButtonVisibility
        {
            get { return secondaryButtonVisibility; }
        }

        public Visibility CopyButtonVisibility
        {
            get { return copyButtonVisisbility; }
        }

        #endregion

        #region Private Event Method

        private void btnPrimary_Click(object sender, RoutedEventArgs e)
        {
            // Only YesNo reports Yes, and every other action, including Ok and both copy variants,
            // reports Ok.
            switch (ButtonActions)
            {
                case ButtonAction.OkCancel:
                default:
                    RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Ok);
                    break;
                case ButtonAction.YesNo:
                    RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
                    break;
            }
            
        }

        private void btnSecondary_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the primary handler: YesNo reports No, and all other actions report Cancel.
            switch (ButtonActions)
            {
                case ButtonAction.OkCancel:
                default:
                    RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
                    break;
                case ButtonAction.YesNo:
                    RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
                    break;
            }
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            // Reads the message back from txtContent through the private getter, so it copies
            // exactly the text the control displays.
            Clipboard.SetText(MessageContent);
        }
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            // The args carry the chosen action and are raised from this control, so an element
            // above it in the tree can handle NGMessageRoutedEvent and read Action.
            NGMessageRoutedEventArgs eventArgs = new NGMessageRoutedEventArgs();
            eventArgs.Action = action;
            eventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            RaiseEvent(eventArgs);
        }
        #endregion

        #endregion
    }
}
