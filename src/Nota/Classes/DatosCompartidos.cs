/*
 * Holds four shared text values and raises PropertyChanged with the property's name on every set.
 * WPF bindings to Calculo, Lab, Nombre or Incap therefore refresh whenever one is assigned, even
 * to the same value.
 */
using System.ComponentModel;

namespace Nota.Classes
{
    public class DatosCompartidos : INotifyPropertyChanged
    {
        private string _calculo;
        /// <summary>
        /// These backing fields are public; writing one directly changes the value without raising
        /// PropertyChanged, so bound controls keep showing the old text.
        /// </summary>
        public string _lab;
        public string _Nombre;
        public string _Incap;

        public string Calculo
        {
            get => _calculo;
            set
            {
                _calculo = value;
                OnPropertyChanged("Calculo");
            }
        }
        public string Lab
        {
            get => _lab;
            set
            {
                _lab = value;
                OnPropertyChanged("Lab");
            }
        }
        public string Nombre
        {
            get => _Nombre;
            set
            {
                _Nombre = value;
                OnPropertyChanged("Nombre");
            }
        }
        public string Incap
        {
            get => _Incap;
            set
            {
                _Incap = value;
                OnPropertyChanged("Incap");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
