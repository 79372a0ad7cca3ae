/*
 * Lets the user pick an account, and optionally a holder, for one tax row of another open form,
 * then writes the choice straight into that row. The constructor finds the row once and keeps it
 * in linha. Filtrar reloads the account list. The holder button fills diversos_id and nome.
 * Confirming copies the selection into linha and closes the dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace financeiro2
{
    /// <summary>
    /// Escolha da conta contábil (contas da empresa) e do titular (cadastro, por padrao.Ge_63_00)
    /// para o imposto da linha atual do gridImpostos da tela aberta com o nome recebido; confirmar
    /// grava auxiliar_conta, conta, diversos_id e nome nessa linha. O uso (12 RPS, 39 DPS) é o do
    /// documento da tela chamadora.
    /// </summary>
    public partial class Fn_02_00 : Form
    {
        DataRowView linha;
        /// <summary>
        /// -1 means no holder was picked in this dialog, so confirming leaves the row's diversos_id
        /// and nome untouched.
        /// </summary>
        int diversos_id = -1;
        string nome = "";

        public Fn_02_00(string formulario, int uso)
        {
            InitializeComponent();
            Form tela = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formulario);
            // The search also looks inside nested controls; if the form or grid is not found,
            // linha stays null and confirming only shows the warning.
            Control[] grid = tela == null ? new Control[0] : tela.Controls.Find("gridImpostos", true);
            if (grid.Length > 0)
            {
                DataGridView impostos = (DataGridView)grid[0];
                // With no current row, the first row of the grid is used.
                DataGridViewRow atual = impostos.CurrentRow ?? (impostos.Rows.Count > 0 ? impostos.Rows[0] : null);
                linha = atual?.DataBoundItem as DataRowView;
            }
            if (linha != null)
            {
                lblImposto.Text = linha["descricaoImposto"].ToString();
                lblTitular.Text = linha["nome"].ToString();
            }
            Filtrar();
        }

        private void Filtrar()
        {
            // The filter text is wrapped in % for a substring match, so an empty filter lists
            // every account of the company.
            grid31.DataSource = new comandos_sql().RetornaDataSet("SELECT auxiliar, descricao FROM contas WHERE empresa_id = @empresa AND descricao ILIKE @texto ORDER BY descricao",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                new NpgsqlParameter("texto", "%" + txtFiltro.Text.Trim() + "%")).Tables[0];
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void btnTitular_Click(object sender, EventArgs e)
        {
            padrao.Ge_63_00 ge_63_00 = new padrao.Ge_63_00(Name);
            ge_63_00.label_Controles.Text = "TITULAR DA CONTA";
            ge_63_00.ShowDialog();
            if (ge_63_00.drRetorno != null)
            {
                // drRetorno stays null when the lookup closes without a choice, which keeps the
                // previous holder.
                diversos_id = Convert.ToInt32(ge_63_00.drRetorno["record_id"]);
                nome = ge_63_00.drRetorno["nome"].ToString();
                lblTitular.Text = nome;
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (linha == null || grid31.CurrentRow == null)
            {
                MessageBox.Show("Escolha a conta!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            linha["auxiliar_conta"] = grid31.CurrentRow.Cells["colAuxiliar"].Value;
            linha["conta"] = grid31.CurrentRow.Cells["colDescricao"].Value;
            if (diversos_id >= 0)
            {
                linha["diversos_id"] = diversos_id;
                linha["nome"] = nome;
            }
            // Ends the row edit so the new values are committed to the DataRow that the calling
            // grid shows.
            linha.EndEdit();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
