using System;
using System.Data;
using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Aba de importação e exportação das telas de emissão (Nt_02_00, Nt_08_00 a criam e a põem numa
    /// aba): declarações de importação (DI) com as adições, por nota ou por item, os valores da
    /// importação e os registros de exportação com o local de embarque.
    /// </summary>
    public partial class Nt_02_30 : Form
    {
        public static Nt_02_30 nt_02_30;

        public Nt_02_30()
        {
            InitializeComponent();
            nt_02_30 = this;
        }

        // mostra ou esconde a importação e a exportação
        public void ckImportacao_Click(object sender, EventArgs e)
        {
            pnImportacao.Visible = ckImportacao.Checked;
            pnImportacao.Height = ckImportacao.Checked ? 305 : 0;
        }

        public void ckExportacao_Click(object sender, EventArgs e)
        {
            pnExportacao.Height = ckExportacao.Checked ? 300 : pnExportTopo.Height;
        }
    }
}
