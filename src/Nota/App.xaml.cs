using System;
using System.IO;
using System.Windows;

namespace Nota
{
    public partial class App : Application
    {
        /// <summary>
        /// SQLite file of the program, under Documentos\NotasMf (MainWindow creates the folder; descarga_Bd
        /// downloads a copy to the same place).
        /// </summary>
        public static string databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "NotasMf", "Pacientes.db");
    }
}
