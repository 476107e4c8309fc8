namespace MiveRo.Framework.Windows.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// Base di tutti i ViewModel: notifica il cambio delle proprietà alle view collegate.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged; an empty name asks the bindings to refresh every property.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.VerifyPropertyName(propertyName);

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Segnala (solo in diagnostica) il nome di una proprietà che il ViewModel non ha.
        /// </summary>
        public virtual void VerifyPropertyName(string propertyName)
        {
            if (!String.IsNullOrEmpty(propertyName) && TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                Debug.WriteLine("Invalid property name: " + propertyName);
            }
        }
    }
}
