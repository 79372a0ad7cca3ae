/*
 * Opens or joins the day's cash register. On load it looks up the newest open 'CAIXA' row for the
 * configured company, then shows either its opening date or an offer to open one for today.
 * Confirming inserts a new open row only when none was found, then stamps the shared entry marker
 * with the current time and closes. Cancelling closes without stamping. caixa_aberto links the two
 * steps, so confirming relies on Load having run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Caixa do dia (tabela caixa, usuario 'CAIXA'). Na primeira entrada da sessão a tela mostra o
    /// caixa aberto, ou abre o do dia, e marca Ge_00_00.mestre.primeira_entrada_caixa; cancelar deixa
    /// a marca vazia. verifica_caixa() devolve o record_id do caixa aberto (0 = nenhum).
    /// </summary>
    public partial class Pa_08_00 : Form_pai2
    {
        string formulario;
        /// <summary>
        /// Record id of the open register found on load. 0 means none, and then confirming inserts
        /// a new row.
        /// </summary>
        int caixa_aberto = 0;
        comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Read from the application settings on every access. Both the lookup and the insert use
        /// it.
        /// </summary>
        int Empresa { get { return Mestre.Properties.Settings.Default.SettingEmpresa; } }

        public Pa_08_00(string formulario)
        {
            InitializeComponent();
            this.formulario = formulario;
        }

        /// <summary>
        /// Public and independent of the form's state, so it can be called without showing the
        /// dialog. It does not update caixa_aberto.
        /// </summary>
        public int verifica_caixa()
        {
            // When several open rows exist, the newest opening day wins, and the higher record_id
            // breaks a tie on the same day.
            DataTable dt = ConsultaSQL.RetornaDataSet("SELECT record_id FROM caixa WHERE empresa_id = @empresa AND usuario = 'CAIXA' AND status = true " +
                " ORDER BY abertura_dia DESC, record_id DESC LIMIT 1", new NpgsqlParameter("empresa", Empresa)).Tables[0];
            return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0]["record_id"]);
        }

        private void Pa_08_00_Load(object sender, EventArgs e)
        {
            caixa_aberto = verifica_caixa();
            if (caixa_aberto > 0)
            {
                // The opening day is read again by id. If the row is gone by then, Rows[0] throws.
                DataTable dt = ConsultaSQL.RetornaDataSet("SELECT abertura_dia FROM caixa WHERE record_id = @id", new NpgsqlParameter("id", caixa_aberto)).Tables[0];
                lblSituacao.Text = "Caixa aberto em " + Convert.ToDateTime(dt.Rows[0]["abertura_dia"]).ToString("dd/MM/yyyy") + ".";
                btnConfirmar.Text = "Entrar no Caixa";
            }
            else
            {
                lblSituacao.Text = "Nenhum caixa aberto. Abrir o caixa do dia " + DateTime.Today.ToString("dd/MM/yyyy") + "?";
                btnConfirmar.Text = "Abrir Caixa";
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                if (caixa_aberto == 0)
                {
                    // The insert does not check again for an open register, so the status found on
                    // load decides whether a row is added.
                    NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO caixa(empresa_id, usuario, abertura_dia, status) VALUES(@empresa, 'CAIXA', @dia, true)");
                    cmd.Parameters.AddWithValue("empresa", Empresa);
                    cmd.Parameters.AddWithValue("dia", DateTime.Today);
                    ConsultaSQL.RetornaUpdate(new System.Collections.Generic.List<NpgsqlCommand> { cmd });
                }
                // Reached only after a successful insert or when joining an open register. A
                // failure above leaves the marker as it was.
                Ge_00_00.mestre.primeira_entrada_caixa = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                Close();
            }
            catch (Exception ex)
            {
                // The error is logged under the calling form's name and then shown. The dialog
                // stays open, so the user can retry or cancel.
                new sql_padrao1().relata_erros(formulario, ex.Message, "Pa_08_00.btnConfirmar_Click()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
