using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    /// <summary>
    /// Monitoração do MDF-e, embutida na aba de monitoração da Md_01_00: o DAMDFE do manifesto aberto
    /// (crArquivos, preenchido pela Md_01_00) ou os arquivos XML que o manifesto gerou (pedidos, retornos,
    /// eventos), listados em pnArquivosXML.
    /// </summary>
    public partial class Md_02_00 : Form_pai2
    {
        public static Md_02_00 md_02_00;

        public Md_02_00()
        {
            InitializeComponent();
            md_02_00 = this;
        }

        private void cbTipoMonitoracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool arquivos = cbTipoMonitoracao.SelectedIndex == 1;
            pnArquivosXML.Width = arquivos ? 280 : 0;
            txtArquivo.Visible = arquivos;
            crArquivos.Visible = !arquivos;
            lstArquivos.Items.Clear();
            txtArquivo.Clear();
            string chave = Md_01_00.md_01_00 == null ? "" : Md_01_00.md_01_00.chave_mdfe;
            string pasta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "mdfe";
            if (arquivos && chave != "" && Directory.Exists(pasta))
                foreach (string arq in Directory.GetFiles(pasta, chave + "*.xml", SearchOption.AllDirectories).OrderBy(a => File.GetLastWriteTime(a)))
                    lstArquivos.Items.Add(arq.Substring(pasta.Length + 1));
        }

        private void lstArquivos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstArquivos.SelectedItem != null)
                txtArquivo.Text = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory.ToString() + "mdfe\\" + lstArquivos.SelectedItem);
        }
    }
}
