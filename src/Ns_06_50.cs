using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace nota
{
    /// <summary>
    /// Importação de NFS-e nacional (botão Importar de Ns_06_00): lê o XML de uma NFS-e autorizada
    /// (NFSe/infNFSe, com a DPS dentro) e o registra no DPS de mesmo número, como o retorno do
    /// envio registra (chave de acesso, número e XML da nota).
    /// </summary>
    public partial class Ns_06_50 : Form
    {
        public Ns_06_50()
        {
            InitializeComponent();
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { Filter = "XML da NFS-e (*.xml)|*.xml" })
                if (dialogo.ShowDialog() == DialogResult.OK) txtArquivo.Text = dialogo.FileName;
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                string xml = File.ReadAllText(txtArquivo.Text.Trim());
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlElement inf = (XmlElement)doc.GetElementsByTagName("infNFSe")[0];
                XmlNode ndps = doc.GetElementsByTagName("nDPS")[0];
                if (inf == null || ndps == null) throw new Exception("O arquivo não é o XML de uma NFS-e nacional!");

                string chave = inf.GetAttribute("Id").Replace("NFS", "");
                nota_servico_nacional nacional = Ns_06_00.ns_06_00.nfe_nacional;
                string retorno = "{\"chaveAcesso\":\"" + chave + "\",\"nfseXmlGZipB64\":\"" + nacional.CompressGZip(xml) + "\"}";
                string resultado = nacional.SalvarNotaEnviada(retorno, Convert.ToInt32(ndps.InnerText));
                if (resultado != "ok") throw new Exception(resultado);

                MessageBox.Show("NFS-e " + chave + " importada no DPS " + ndps.InnerText + "!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
