/*
 * Set stores a value and raises PropertyChanged with the name of the calling property. The three
 * step flags and every derived view model's notifying properties go through it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FileWingShredder.ViewModel
{
    /// <summary>
    /// The wizards' view models: change notification and the steps their navigation enables.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private bool _subNaviStepOne;
        private bool _subNaviStepTwo;
        private bool _subNaviStepThree;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool SubNaviStepOne
        {
            get { return _subNaviStepOne; }
            set { Set(ref _subNaviStepOne, value); }
        }

        public bool SubNaviStepTwo
        {
            get { return _subNaviStepTwo; }
            set { Set(ref _subNaviStepTwo, value); }
        }

        public bool SubNaviStepThree
        {
            get { return _subNaviStepThree; }
            set { Set(ref _subNaviStepThree, value); }
        }

        /// <summary>
        /// Raises the event even when the value is unchanged. The name comes from CallerMemberName,
        /// so Set must be called from within the property's setter.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            // Raised on whichever thread calls the setter, for example the pool task that sets
            // ProgressTotal. Nothing is raised while no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
