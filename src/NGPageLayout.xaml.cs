using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// The page-orientation choice of the report menu, bound to the binder's Portrait and Landscape.
    /// </summary>
    public partial class NGPageLayout : UserControl
    {
        public NGPageLayout()
        {
            InitializeComponent();
        }
    }
}
