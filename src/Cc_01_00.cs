using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Carta de correção eletrônica (evento 110110) de uma NF-e autorizada: o número da nota traz a chave
    /// e o protocolo, o texto da correção vai ao SEFAZ por nota_eletronica.evento e o retorno é tratado
    /// por retorno_evento (que guarda o evento em atividade_economica). Ge_81_00 e Nt_02_50 a abrem.
    /// </summary>
    public partial class Cc_01_00 : Meus_Controles.Form_pai2
    {
        private int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        private comandos_sql sql_ = new comandos_sql();
        private DataTable dtNota = new DataTable();

        public Cc_01_00()
        {
            InitializeComponent();
        }

        public void txt_numero_nota_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            limpa_campos();
            int numero;
            if (!int.TryParse(txt_numero_nota.Text.Trim(), out numero)) return;

            dtNota = sql_.RetornaDataSet("SELECT n.nota, n.nfe_chave_acesso, n.protocolo_nfe, n.status, d.nome FROM nota n, diversos d " +
                " WHERE d.record_id = n.cliente_id AND n.empresa_id = @empresa AND n.uso = 6 AND n.modelo_nota = 9 AND n.nota = @nota",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("nota", numero)).Tables[0];
            if (dtNota.Rows.Count == 0)
                MessageBox.Show("Nota não encontrada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (string.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString()))
                MessageBox.Show("A nota não foi autorizada pelo SEFAZ (não tem protocolo)!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (!Convert.ToBoolean(dtNota.Rows[0]["status"]))
                MessageBox.Show("A nota está cancelada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                label_cliente.Text = dtNota.Rows[0]["nome"].ToString();
                label_chave.Text = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
                label_protocolo.Text = dtNota.Rows[0]["protocolo_nfe"].ToString();
                txt_correcao.Enabled = true;
                txt_correcao.Focus();
            }
        }

        private void limpa_campos()
        {
            label_cliente.Text = "";
            label_chave.Text = "";
            label_protocolo.Text = "";
            txt_correcao.Clear();
            txt_correcao.Enabled = false;
            btnEnviar.Enabled = false;
        }

        // O SEFAZ pede ao menos 15 caracteres na correção
        private void txt_correcao_TextChanged(object sender, EventArgs e)
        {
            label_caracteres.Text = txt_correcao.Text.Trim().Length.ToString();
            btnEnviar.Enabled = txt_correcao.Text.Trim().Length > 14;
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja enviar a carta de correção ao SEFAZ?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            DataRow nota = dtNota.Rows[0];
            // cada nova carta da mesma nota leva o número seguinte às já registradas (situacao 25)
            int sequencia = 1 + Convert.ToInt32(sql_.RetornaDataSet("SELECT count(*) FROM atividade_economica WHERE empresa_id = @empresa AND nota = @nota AND situacao = 25",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("nota", Convert.ToInt32(nota["nota"]))).Tables[0].Rows[0][0]);

            // ambiente (parâmetro 47), UF da empresa e versão do XML como a central de NF-e os lê
            DataTable dt = sql_.RetornaDataSet("SELECT " +
                " (SELECT campo_valor FROM empresa_parametro WHERE empresa_id = @empresa AND item = 47) AS ambiente, " +
                " (SELECT estado FROM diversos_enderecos WHERE empresa_id = @empresa ORDER BY tipo_endereco LIMIT 1) AS uf, " +
                " (SELECT nome_calculo FROM nota_calculos WHERE tipo_nota = 9 AND descricao = 'VERSAO XML' AND empresa_id = @empresa ORDER BY numero LIMIT 1) AS versao",
                new NpgsqlParameter("empresa", Empresa)).Tables[0];
            nota_eletronica nf_e = new nota_eletronica(dt.Rows[0]["versao"] == DBNull.Value ? "4.00" : dt.Rows[0]["versao"].ToString());
            nf_e.vAmbiente = Convert.ToInt32(dt.Rows[0]["ambiente"]) + 1;
            nf_e.vUF = Convert.ToInt32(nf_e.codigo_municipio(dt.Rows[0]["uf"].ToString().Trim()).ToString().Substring(0, 2));
            nf_e.pega_certificado();
            // como no cancelamento da central de NF-e: o retorno do evento é gravado com o nome do pedido
            nf_e.Tipo_Cancelamento = 2;

            nf_e.evento(nota["nfe_chave_acesso"].ToString(), sequencia, "110110", txt_correcao.Text.Trim(), Mestre.Properties.Settings.Default.SettingCnpj, nota["protocolo_nfe"].ToString());
            nf_e.retorno_evento(Empresa.ToString());
            if (nf_e.sucesso_cancelamento_eventos)
            {
                MessageBox.Show("Carta de correção registrada no SEFAZ!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_numero_nota.Clear();
                limpa_campos();
            }
            else if (!string.IsNullOrEmpty(nf_e.ErroRetorno))
                MessageBox.Show(nf_e.ErroRetorno, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
