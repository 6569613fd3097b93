using System.ComponentModel;

namespace VmControls
{
	/// <summary>
	/// Base of every view model: raises PropertyChanged for the named property so that bindings
	/// and the screens that subscribe to it see the new value.
	/// </summary>
	public abstract class VmBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
