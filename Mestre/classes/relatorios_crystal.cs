using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Mestre.classes
{
    public static class relatorios_crystal
    {
        // Abre o relatório numa janela com o visualizador, filha da janela principal quando ela existe.
        public static void AbreTela(ReportClass relatorio)
        {
            Form tela = new Form { Text = relatorio.GetType().Name, WindowState = FormWindowState.Maximized };
            tela.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = relatorio });
            if (Ge_00_00.mestre != null)
                tela.MdiParent = Ge_00_00.mestre;
            tela.Show();
        }
    }
}
