using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Filtro do relatório de NFS-e: período, transmitidas ou canceladas, RPS municipal ou DPS
    /// nacional, resumido ou não e as colunas a mostrar. Busca as notas e abre o relatório Ns_03_10,
    /// que lê as escolhas desta tela por Ns_03_00.ns_03_00.
    /// </summary>
    public partial class Ns_03_00 : Meus_Controles.Form_pai2
    {
        public static Ns_03_00 ns_03_00;

        public Ns_03_00()
        {
            InitializeComponent();
            ns_03_00 = this;
            dateInicial.Value = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
            dateFinal.Value = DateTime.Now.Date;
        }

        private void btnRelatorio_Click(object sender, EventArgs e)
        {
            if (dateInicial.Value.Date > dateFinal.Value.Date)
            {
                MessageBox.Show("A data inicial não pode ser maior que a final!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // RPS municipal: uso/modelo 12; DPS nacional: 39
            int uso = rbNfsNacional.Checked ? 39 : 12;
            string situacao = radioTransmitidas.Checked ? " AND n.status = true AND COALESCE(n.protocolo_nfe, '') <> ''" : " AND n.status = false";
            DataTable dt = new comandos_sql().RetornaDataSet("SELECT n.*, d.nome AS nome_tomador FROM nota n JOIN diversos d ON d.record_id = n.cliente_id " +
                " WHERE n.empresa_id = @empresa AND n.uso = @uso AND n.modelo_nota = @uso AND n.data_emissao BETWEEN @inicio AND @fim" + situacao +
                " ORDER BY n.nota",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa), new NpgsqlParameter("uso", uso),
                new NpgsqlParameter("inicio", dateInicial.Value.Date), new NpgsqlParameter("fim", dateFinal.Value.Date)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Nenhuma NFS-e encontrada no período!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Ns_03_10 relatorio = new Ns_03_10(dt);
            relatorio.MdiParent = Mestre.Ge_00_00.mestre;
            relatorio.Show();
        }
    }
}
