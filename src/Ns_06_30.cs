using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Monitor da NFS-e nacional, embutido na aba Monitoração de Ns_06_00: lista os DPS do período
    /// com número, chave e situação da NFS-e; um duplo clique carrega o DPS na tela. Também envia ao
    /// tomador o e-mail com o XML e o DANFS-e da nota autorizada.
    /// </summary>
    public partial class Ns_06_30 : Form
    {
        public static Ns_06_30 nt_08_30;
        public DataTable dtNotas = new DataTable();

        public Ns_06_30()
        {
            InitializeComponent();
            nt_08_30 = this;
            dtInicial.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtFinal.Value = DateTime.Today;
        }

        private void Ns_06_30_Shown(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        // DPS da empresa (uso 39) emitidos no período, do mais novo ao mais antigo.
        public void Pesquisar()
        {
            dtNotas = new comandos_sql().RetornaDataSet("SELECT n.nota, n.numero, n.data_emissao, d.nome, n.total, n.nfe_chave_acesso, " +
                " CASE WHEN n.status = false THEN 'Cancelada' WHEN n.estornada THEN 'Estornada' WHEN n.nfe_chave_acesso <> '' THEN 'Autorizada' " +
                " WHEN n.motivo_erro_retorno_nfe <> '' THEN 'Rejeitada' ELSE 'A enviar' END AS situacao, n.motivo_erro_retorno_nfe " +
                " FROM nota n LEFT JOIN diversos d ON d.record_id = n.cliente_id " +
                " WHERE n.empresa_id = @empresa AND n.uso = 39 AND n.modelo_nota = 39 AND n.data_emissao::date BETWEEN @inicio AND @fim ORDER BY n.nota DESC",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                new NpgsqlParameter("inicio", dtInicial.Value.Date), new NpgsqlParameter("fim", dtFinal.Value.Date)).Tables[0];
            gridNotas.DataSource = dtNotas;
        }

        // Carrega o DPS escolhido na aba DPS de Ns_06_00.
        private void gridNotas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || Ns_06_00.ns_06_00 == null) return;
            Ns_06_00 tela = Ns_06_00.ns_06_00;
            tela.tabMae.SelectedTab = tela.tabRPS;
            tela.txtPesqDPS.Text = gridNotas.Rows[e.RowIndex].Cells["colDPS"].Value.ToString();
            tela.CarregarNFSe(1);
        }

        /// <summary>
        /// Envia ao tomador o XML da NFS-e (e o DANFS-e, se já baixado) pela conta de e-mail da
        /// empresa (parâmetro 58). Devolve true quando o servidor aceitou a mensagem.
        /// </summary>
        public bool CriaEnviaEMail(string chave, string arquivo_xml, string email)
        {
            csEmail conta = Ns_06_00.ns_06_00.csEmail;
            if (!File.Exists(arquivo_xml)) throw new Exception("Arquivo XML da NFS-e não encontrado: " + arquivo_xml);

            using (MailMessage mensagem = new MailMessage(conta.Email, email))
            using (SmtpClient smtp = new SmtpClient(conta.Smtp, conta.Porta))
            {
                mensagem.Subject = "NFS-e " + chave + " - " + Mestre.Ge_00_00.mestre.nome_empresa;
                mensagem.Body = "Segue em anexo a NFS-e de chave de acesso " + chave + ".";
                mensagem.Attachments.Add(new Attachment(arquivo_xml));
                string pdf = Path.Combine(Ns_06_00.ns_06_00.pasta_pdf, chave + ".pdf");
                if (File.Exists(pdf)) mensagem.Attachments.Add(new Attachment(pdf));
                smtp.EnableSsl = conta.Ssl;
                if (!string.IsNullOrEmpty(conta.Usuario)) smtp.Credentials = new NetworkCredential(conta.Usuario, conta.Senha);
                smtp.Send(mensagem);
            }
            return true;
        }
    }
}
