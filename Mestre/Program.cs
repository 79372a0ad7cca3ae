using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Mestre
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada: cultura pt-BR (números e datas do módulo) e a janela principal.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureInfo cultura = new CultureInfo("pt-BR");
            Thread.CurrentThread.CurrentCulture = cultura;
            Thread.CurrentThread.CurrentUICulture = cultura;
            CultureInfo.DefaultThreadCurrentCulture = cultura;
            CultureInfo.DefaultThreadCurrentUICulture = cultura;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Ge_00_00());
        }
    }
}
