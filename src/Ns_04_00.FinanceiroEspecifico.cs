using System;
using System.Windows.Forms;
using Mestre;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq;
using CrystalDecisions.Windows.Forms;
using financeiro;
using Newtonsoft.Json;
using financeiro2;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        private void ckFinanceiroEspecifico_Click(object sender, EventArgs e)
        {
            if (ckFinanceiroEspecifico.Checked)
            {
                // Seeds only into an empty table, so checking the box again never duplicates the
                // tax rows. Unchecking it leaves existing rows in place.
                if (dtParametrosFinanceirosEspecificos.Rows.Count == 0)
                {
                    // One row per tax kind, each starting with zero and empty account values.
                    CriaConta("IMPOSTOS", 0, "", 0, "");
                    CriaConta("ISS", 0, "", 0, "");
                    CriaConta("IRRF", 0, "", 0, "");
                    CriaConta("INSS", 0, "", 0, "");
                    CriaConta("PIS", 0, "", 0, "");
                    CriaConta("COFINS", 0, "", 0, "");
                    CriaConta("CSLL", 0, "", 0, "");
                }
                //se esiver em branco cria a linha das contas finaceiras
            }
        }

        private void gridImpostos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Either account column opens the picker, whichever row was clicked.
            if (e.ColumnIndex == colContaFinEsp.Index || e.ColumnIndex == colNomeConEsp.Index)
            {
                Fn_02_00 FN_02_00 = new Fn_02_00(Name, 12);
                FN_02_00.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // O NotifyIcon do Mono não entra no container passado ao construtor: sem este Dispose o ícone
            // continua na bandeja e o finalizador dele derruba o fim do programa.
            if (disposing && nfIcon != null)
            {
                nfIcon.Dispose();
            }
            // O monitor só entra na tela quando a aba Monitoração é aberta; fora dela, não descartado, o
            // finalizador da caixa de texto da barra dele (no Mono) falha e trava o fim do programa.
            if (disposing && ns_04_20 != null)
            {
                ns_04_20.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
