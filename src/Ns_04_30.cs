/*
 * Lists the company's notes of one uso issued in a date range whose tomador name contains the
 * typed text, and hands the chosen RPS number to whichever screen opened the search. The
 * constructor fills in the last 30 days and runs the search at once. A double click writes the
 * row's rps cell into the caller's search box, closes this form and then starts the caller's
 * loading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Localiza um RPS (nota do uso dado, 12 = RPS municipal) por período e tomador; o duplo clique
    /// abre o RPS escolhido na tela de emissão (Ns_04_00.ns_04_00) e fecha a busca.
    /// </summary>
    public partial class Ns_04_30 : Form
    {
        int uso;
        // Tela que abriu a pesquisa (Ns_06_00 põe o próprio nome): o DPS escolhido é carregado nela.
        public string FORMULARIO = "Ns_04_00";

        public Ns_04_30(int uso)
        {
            InitializeComponent();
            this.uso = uso;
            // If the form opens on 15/05, the range runs from 15/04 to 15/05, and BETWEEN includes
            // both ends.
            dtInicial.Value = DateTime.Now.Date.AddDays(-30);
            dtFinal.Value = DateTime.Now.Date;
            btnPesquisar_Click(this, EventArgs.Empty);
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            // The CASE is checked in order, so a row with status false shows CANCELADA even if it
            // is also estornada or has a protocol. An empty tomador gives the pattern %%, which
            // matches every name, and ILIKE ignores case.
            dgvRps.DataSource = new comandos_sql().RetornaDataSet("SELECT n.nota AS rps, n.numero AS nfse, n.data_emissao AS emissao, d.nome AS tomador, n.total, " +
                " CASE WHEN n.status = false THEN 'CANCELADA' WHEN n.estornada THEN 'ESTORNADA' WHEN COALESCE(n.protocolo_nfe, '') <> '' THEN 'ENVIADA' ELSE 'A ENVIAR' END AS situacao " +
                " FROM nota n JOIN diversos d ON d.record_id = n.cliente_id " +
                " WHERE n.empresa_id = @empresa AND n.uso = @uso AND n.data_emissao BETWEEN @inicio AND @fim AND d.nome ILIKE @nome ORDER BY n.nota DESC",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa), new NpgsqlParameter("uso", uso),
                new NpgsqlParameter("inicio", dtInicial.Value.Date), new NpgsqlParameter("fim", dtFinal.Value.Date),
                new NpgsqlParameter("nome", "%" + txtTomador.Text.Trim() + "%")).Tables[0];
        }

        private void dgvRps_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This branch runs only when FORMULARIO was set to Ns_06_00 and that screen is still
            // open; otherwise the Ns_04_00 path below is taken. RowIndex -1, the header, is
            // ignored by both.
            if (e.RowIndex >= 0 && FORMULARIO == "Ns_06_00" && Ns_06_00.ns_06_00 != null && !Ns_06_00.ns_06_00.IsDisposed)
            {
                Ns_06_00.ns_06_00.txtPesqDPS.Text = dgvRps.Rows[e.RowIndex].Cells["rps"].Value.ToString();
                Close();
                Ns_06_00.ns_06_00.CarregarNFSe(1);
                return;
            }
            if (e.RowIndex < 0 || Ns_04_00.ns_04_00 == null || Ns_04_00.ns_04_00.IsDisposed) return;
            Ns_04_00.ns_04_00.txtPesqRPS.Text = dgvRps.Rows[e.RowIndex].Cells["rps"].Value.ToString();
            Close();
            // Calls the caller's key handler directly with Return, as if Enter had been pressed in
            // txtPesqRPS.
            Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
        }
    }
}
