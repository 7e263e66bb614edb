using System.ComponentModel;

namespace NGSolutionGlobals
{
    /// <summary>
    /// Base of the model objects that bound views refresh from.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Tells the bound views that the named properties changed.
        /// </summary>
        protected void OnPropertyChanged(params string[] names)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler == null)
                return;
            foreach (string name in names)
                handler(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
