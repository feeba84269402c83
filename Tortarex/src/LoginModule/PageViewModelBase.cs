/*
 * Shared base for the login view models: IsBusy notifies only on a real change, and
 * RaisePropertyChanged runs the OnPropertyChanged hook before it fires PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace LoginModule {
	public abstract class PageViewModelBase : INotifyPropertyChanged {
		public INavigation Navigation { get; set; }

		bool _isBusy;

		public bool IsBusy {
			get {
				return _isBusy;
			}
			set {
				if (_isBusy == value) {
					return;
				}
				_isBusy = value;
				RaisePropertyChanged ("IsBusy");
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public void RaisePropertyChanged ([CallerMemberName] string propertyName = null)
		{
			OnPropertyChanged (propertyName);
			// Reading the event into a local means the null check and the call use the same
			// handler list.
			var changed = PropertyChanged;
			if (changed != null) {
				changed (this, new PropertyChangedEventArgs (propertyName));
			}
		}
	}
}
