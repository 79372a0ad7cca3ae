using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Localizar NFS-e de entrada (uso 28) da empresa pelo número do RPS ou da NFS-e, ou pelo nome do
    /// prestador; a escolhida (duplo clique ou Enter) é carregada em Ns_05_00 por PesquisaNota.
    /// </summary>
    public partial class Ns_05_10 : Meus_Controles.Form_pai3
    {
        comandos_sql ConsultaSQL = new comandos_sql();

        public Ns_05_10()
        {
            InitializeComponent();
            Carrega();
        }

        // Notas mais recentes primeiro; o texto digitado filtra por número ou por parte do nome.
        void Carrega()
        {
            string texto = txtLocalizar.Text.Trim();
            long numero;
            bool eNumero = long.TryParse(texto, out numero);
            dtNotas.Rows.Clear();
            dtNotas.Merge(ConsultaSQL.RetornaDataSet("SELECT n.record_id, n.nota, n.numero, n.data_emissao, d.nome, n.total, " +
                " CASE WHEN NOT n.status THEN 'CANCELADA' WHEN n.estornada THEN 'ABERTA' ELSE 'FECHADA' END AS situacao " +
                " FROM nota n JOIN diversos d ON d.record_id = n.cliente_id " +
                " WHERE n.empresa_id = @empresa AND n.uso = 28 " +
                (texto == "" ? "" : eNumero ? " AND (n.nota = @numero OR n.numero = @numero)" : " AND d.nome ILIKE @nome") +
                " ORDER BY n.data_emissao DESC, n.nota DESC LIMIT 200",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                new NpgsqlParameter("numero", numero), new NpgsqlParameter("nome", "%" + texto + "%")).Tables[0], true, MissingSchemaAction.Add);
        }

        void Seleciona()
        {
            if (gridNotas.CurrentRow == null) return;
            int id = Convert.ToInt32(gridNotas.CurrentRow.Cells["colId"].Value);
            Close();
            Ns_05_00.ns_05_00.PesquisaNota(id, "", 0);
        }

        private void txtLocalizar_TextChanged(object sender, EventArgs e)
        {
            Carrega();
        }

        private void gridNotas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Seleciona();
        }

        private void gridNotas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                Seleciona();
            }
        }
    }
}
