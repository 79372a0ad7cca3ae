using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Monitoração dos CT-e Simplificados da empresa, na aba de monitoração do Cp_06_00: número,
    /// emissão, tomador, chave, recibo e protocolo do SEFAZ, situação e o motivo da última recusa; o
    /// DACTE do CT-e aberto na tela (a aba de pré-visualização só existe antes do envio).
    /// </summary>
    public partial class Cp_06_02 : Form
    {
        comandos_sql ConsultaSQL = new comandos_sql();

        public Cp_06_02()
        {
            InitializeComponent();
        }

        public void Atualiza()
        {
            grid31.DataSource = ConsultaSQL.RetornaDataSet("SELECT n.nota AS numero, n.data_emissao AS emissao, d.nome, n.nfe_chave_acesso AS chave, " +
                " n.recibo_nfe AS recibo, n.protocolo_nfe AS protocolo, " +
                " CASE nc.percentual WHEN 0 THEN 'ABERTO' WHEN 1 THEN 'FECHADO' WHEN 2 THEN 'ENVIADO' WHEN 3 THEN 'CANCELADO' ELSE 'INUTILIZADO' END AS situacao, " +
                " n.motivo_erro_retorno_nfe AS motivo " +
                " FROM nota n JOIN nota_calculos nc ON nc.empresa_id = n.empresa_id AND nc.numero = n.nota AND nc.tipo_nota = 33 " +
                " LEFT JOIN diversos d ON d.record_id = n.cliente_id WHERE n.empresa_id = @empresa AND n.uso = 37 ORDER BY n.nota DESC",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa)).Tables[0];
        }

        private void btnDacte_Click(object sender, System.EventArgs e)
        {
            Cp_06_00 tela = Cp_06_00.cp_06_00;
            if (tela != null && tela.dtCTe.Rows.Count > 0)
                relatorios_crystal.AbreTela((CrystalDecisions.CrystalReports.Engine.ReportClass)tela.MontaDacte(tela.cbOrientacao.SelectedIndex + 1, false, tela.MontaDadosCTe()));
        }
    }
}
