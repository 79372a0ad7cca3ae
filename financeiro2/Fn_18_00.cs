/*
 * Shows the active titles of one order or invoice number for the current company, with a
 * selecionar flag per row that the check box toggles for all rows together. dtTitulos is the
 * grid's data source from construction on, and each search clears and refills it in place, so the
 * grid keeps its binding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace financeiro2
{
    /// <summary>
    /// Carnês (tela do programa maior), até onde a escolha de documento (Nt_02_50) a conduz:
    /// localiza os títulos ativos do pedido informado e marca todos para a emissão dos carnês.
    /// </summary>
    public class Fn_18_00 : Form
    {
        public RadioButton rbPedido, rbNota;
        public TextBox txtPedido;
        public CheckBox ckSelTitulos;
        public DataGridView gridTitulos;
        /// <summary>
        /// Has no columns until the first search merges in the result and adds them.
        /// </summary>
        public DataTable dtTitulos = new DataTable();

        public Fn_18_00()
        {
            Name = "Fn_18_00";
            Text = "CARNÊS";
            Size = new Size(640, 420);
            rbPedido = new RadioButton { Text = "Pedido", Location = new Point(10, 10), AutoSize = true };
            rbNota = new RadioButton { Text = "Nota", Location = new Point(90, 10), AutoSize = true };
            txtPedido = new TextBox { Location = new Point(170, 8), Width = 100 };
            Button localizar = new Button { Text = "Localizar", Location = new Point(280, 6) };
            localizar.Click += btnLocalizar_Click;
            ckSelTitulos = new CheckBox { Text = "Selecionar todos", Location = new Point(380, 10), AutoSize = true };
            ckSelTitulos.CheckedChanged += ckSelTitulos_CheckedChanged;
            gridTitulos = new DataGridView { Location = new Point(10, 40), Size = new Size(600, 320), DataSource = dtTitulos, AllowUserToAddRows = false };
            Controls.AddRange(new Control[] { rbPedido, rbNota, txtPedido, localizar, ckSelTitulos, gridTitulos });
            Shown += Fn_18_00_Shown;
        }

        public void Fn_18_00_Shown(object sender, EventArgs e)
        {
            // Checking Pedido when the form appears makes the first search filter by order number.
            rbPedido.Checked = true;
            txtPedido.Focus();
        }

        // títulos ativos do pedido (ou da nota) informado, com a coluna de seleção
        public void btnLocalizar_Click(object sender, EventArgs e)
        {
            long numero;
            // Input that does not parse as a whole number leaves numero at 0, so rows with number
            // 0 are searched.
            long.TryParse(txtPedido.Text.Trim(), out numero);
            dtTitulos.Clear();
            // Only the column name depends on the radio button; the number is passed as a
            // parameter, and false AS selecionar adds an unchecked boolean to each row.
            dtTitulos.Merge(new comandos_sql().RetornaDataSet("SELECT false AS selecionar, record_id, pedido, nota, parcela, vencimento, valor FROM titulos " +
                " WHERE empresa_id = @empresa AND situacao = true AND " + (rbPedido.Checked ? "pedido" : "nota") + " = @numero ORDER BY parcela",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa), new NpgsqlParameter("numero", numero)).Tables[0], false, MissingSchemaAction.Add);
        }

        public void ckSelTitulos_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only the rows currently in the table; a new search resets every flag to
            // false.
            foreach (DataRow dr in dtTitulos.Rows)
                dr["selecionar"] = ckSelTitulos.Checked;
        }
    }
}
