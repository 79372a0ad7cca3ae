using System.Windows;

namespace Nota
{
    /// <summary>
    /// Captura de resultados de laboratorio; MainWindow.Laboratorio los agrega a la nota cuando
    /// el dialogo cierra con DialogResult true.
    /// </summary>
    public partial class lab : Window
    {
        public string resultado1 { get; set; }
        public string resultado2 { get; set; }
        public string resultado3 { get; set; }
        public string otro { get; set; }

        public lab()
        {
            InitializeComponent();
        }

        private void Aceptar(object sender, RoutedEventArgs e)
        {
            resultado1 = Texto_resultado1.Text;
            resultado2 = Texto_resultado2.Text;
            resultado3 = Texto_resultado3.Text;
            otro = Texto_otro.Text;
            this.DialogResult = true;
        }
    }
}
