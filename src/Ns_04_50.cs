/*
 * Reads an NFS-e XML file and, for each InfNfse element anywhere in it, takes the NFS-e number,
 * verification code and RPS number. It then updates the matching nota row and copies the file into
 * the enviados folder under a name built from those values. Each element is handled on its own and
 * reported as one line in lstResultado. Any exception stops the loop and is shown in a message
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Importa o XML das NFS-e emitidas pela prefeitura (uma ou mais InfNfse, como o retorno das
    /// consultas): liga cada NFS-e ao seu RPS, grava o número e o código de verificação na nota e
    /// guarda o arquivo em nota_servico\enviados com o nome que a monitoração usa.
    /// </summary>
    public partial class Ns_04_50 : Form
    {
        public Ns_04_50()
        {
            InitializeComponent();
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            // Only fills in the path; nothing is read until Importar is clicked.
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "XML (*.xml)|*.xml" })
                if (ofd.ShowDialog() == DialogResult.OK) txtArquivo.Text = ofd.FileName;
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            lstResultado.Items.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(txtArquivo.Text.Trim());
                // local-name() matches the element at any depth, whatever its namespace prefix.
                foreach (XmlElement inf in doc.SelectNodes("//*[local-name()='InfNfse']"))
                {
                    string numero = Filho(inf, "Numero");
                    string verificacao = Filho(inf, "CodigoVerificacao");
                    XmlElement ident = inf.SelectSingleNode("*[local-name()='IdentificacaoRps']") as XmlElement;
                    // Without IdentificacaoRps the RPS is empty, so TryParse below fails and the
                    // element is reported and skipped.
                    string rps = ident == null ? "" : Filho(ident, "Numero");
                    long n;
                    if (!long.TryParse(numero, out n) || !long.TryParse(rps, out long r))
                    {
                        lstResultado.Items.Add("NFS-e sem número ou sem RPS no arquivo.");
                        continue;
                    }
                    // Uses fixed uso 12 and modelo_nota 12, stores the verification code in
                    // protocolo_nfe and clears the stored error text.
                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE nota SET numero = @numero, protocolo_nfe = @verificacao, motivo_erro_retorno_nfe = '' " +
                        " WHERE empresa_id = @empresa AND uso = 12 AND modelo_nota = 12 AND nota = @rps");
                    cmd.Parameters.AddWithValue("numero", (int)n);
                    cmd.Parameters.AddWithValue("verificacao", verificacao);
                    cmd.Parameters.AddWithValue("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
                    cmd.Parameters.AddWithValue("rps", (int)r);
                    // A count above zero means a row with that RPS existed, and only then is the
                    // file copied.
                    if (new comandos_sql().RetornaUpdate(new System.Collections.Generic.List<NpgsqlCommand> { cmd }) > 0)
                    {
                        string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nota_servico", "enviados");
                        Directory.CreateDirectory(pasta);
                        // The whole file is copied once per matching NFS-e and overwrites any file
                        // with the same name. RPS 15, NFS-e 230 and code AB/12 give
                        // RPS_15_NFSe_230_Verificacao_AB12.xml.
                        File.Copy(txtArquivo.Text.Trim(), Path.Combine(pasta, "RPS_" + r + "_NFSe_" + n + "_Verificacao_" + verificacao.Replace("/", "") + ".xml"), true);
                        lstResultado.Items.Add("RPS " + r + ": NFS-e " + n + " importada.");
                    }
                    else
                        lstResultado.Items.Add("RPS " + r + " não encontrado.");
                }
                // Every element adds a line, so an empty list means the file had no InfNfse.
                if (lstResultado.Items.Count == 0) lstResultado.Items.Add("Nenhuma NFS-e no arquivo.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns the trimmed text of the first direct child with that local name, or an empty
        /// string when there is none.
        /// </summary>
        static string Filho(XmlElement pai, string nome)
        {
            XmlNode n = pai.SelectSingleNode("*[local-name()='" + nome + "']");
            return n == null ? "" : n.InnerText.Trim();
        }
    }
}
