/*
 * Lists the company's sales orders or notes in a grid, filtered by an optional date range, a
 * status and part of the customer name, and hands the chosen number to another open form. The
 * constructor fixes the mode and the target form name. Showing the form, pressing the button or
 * changing a filter runs Pesquisar, which rebuilds the query and rebinds the grid. Double-click or
 * Enter on a row runs Escolhe, which writes the number into the target form's field and closes
 * this dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace financeiro
{
    /// <summary>
    /// Localiza um pedido de venda (tipo "pedido") ou uma nota (tipo "nota") da empresa, por período
    /// (ckPorPeriodo), situação (rbTodos, rbAbertos, rbFechados) e nome do cliente. O número
    /// escolhido vai para o campo de pesquisa da tela aberta com o nome recebido (txtPesqPedido ou
    /// txtPedido; txtPesqNota ou txtNota), que fica com o foco; a tela chamadora carrega ao sair dele.
    /// </summary>
    public partial class Ge_18_00 : Form
    {
        /// <summary>
        /// formulario is matched against Form.Name, not the window title; tipo equal to "nota"
        /// selects note mode, and any other value selects order mode.
        /// </summary>
        string formulario, tipo;
        comandos_sql ConsultaSQL = new comandos_sql();

        public Ge_18_00(string formulario, string tipo)
        {
            InitializeComponent();
            this.formulario = formulario;
            this.tipo = tipo;
            // The default period runs from the first of the current month to today, so on the 17th
            // it covers days 1 to 17; it only applies while ckPorPeriodo is checked.
            dtInicio.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtFim.Value = DateTime.Today;
            // Only the captions change for notes; Pesquisar reads the same radio buttons in both
            // modes.
            if (tipo == "nota")
            {
                Text = "Localizar Nota";
                rbAbertos.Text = "Ativas";
                rbFechados.Text = "Canceladas";
            }
        }

        private void Pesquisar()
        {
            // Both queries alias the number as numero and the date as data, so the grid columns
            // bind the same way in either mode; the LEFT JOIN keeps rows with no matching
            // customer, whose nome is null.
            string sql = tipo == "nota"
                ? "SELECT n.nota AS numero, n.modelo_nota AS modelo, n.data_emissao AS data, d.nome, n.total FROM nota n LEFT JOIN diversos d ON d.record_id = n.cliente_id WHERE n.empresa_id = @empresa"
                : "SELECT p.pedido AS numero, p.emissao AS data, d.nome, p.total_pedido AS total FROM pedido p LEFT JOIN diversos d ON d.record_id = p.cliente_id WHERE p.empresa_id = @empresa AND p.uso = 1";
            string data = tipo == "nota" ? "n.data_emissao" : "p.emissao";
            string situacao = tipo == "nota" ? "n.status" : "p.situacao";
            List<NpgsqlParameter> parametros = new List<NpgsqlParameter> { new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa) };
            if (ckPorPeriodo.Checked)
            {
                sql += " AND " + data + " BETWEEN @inicio AND @fim";
                // Both bounds use .Date, so the time part held by the pickers is dropped.
                parametros.Add(new NpgsqlParameter("inicio", dtInicio.Value.Date));
                parametros.Add(new NpgsqlParameter("fim", dtFim.Value.Date));
            }
            //pedido aberto: situacao false; nota ativa: status true
            if (rbAbertos.Checked) sql += " AND " + situacao + " = " + (tipo == "nota" ? "true" : "false");
            // With rbTodos checked, neither of these lines adds a condition, so every status is
            // listed.
            if (rbFechados.Checked) sql += " AND " + situacao + " = " + (tipo == "nota" ? "false" : "true");
            // The name filter is a case-insensitive substring match; typing " sil " becomes the
            // pattern %sil%. Blank or whitespace-only text adds no filter.
            if (txtCliente.Text.Trim().Length > 0)
            {
                sql += " AND d.nome ILIKE @cliente";
                parametros.Add(new NpgsqlParameter("cliente", "%" + txtCliente.Text.Trim() + "%"));
            }
            // ORDER BY 1 DESC sorts on the first selected column, the number, so the highest
            // numbers come first.
            grid31.DataSource = ConsultaSQL.RetornaDataSet(sql + " ORDER BY 1 DESC", parametros.ToArray()).Tables[0];
        }

        private void Escolhe()
        {
            // With an empty result there is no current row, so nothing happens and the dialog
            // stays open.
            if (grid31.CurrentRow == null) return;
            string numero = grid31.CurrentRow.Cells["colNumero"].Value.ToString();
            // Only the first open form with a matching Name is used; the loop breaks even if no
            // field is found, and the dialog closes either way.
            foreach (Form tela in Application.OpenForms)
            {
                if (tela.Name != formulario) continue;
                // The search includes nested containers; the txtPesq field is tried first, then
                // txtNota or txtPedido.
                Control[] campo = tela.Controls.Find(tipo == "nota" ? "txtPesqNota" : "txtPesqPedido", true);
                if (campo.Length == 0) campo = tela.Controls.Find(tipo == "nota" ? "txtNota" : "txtPedido", true);
                if (campo.Length > 0)
                {
                    campo[0].Text = numero;
                    campo[0].Focus();
                }
                break;
            }
            Close();
        }

        private void Ge_18_00_Shown(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void Filtro_Changed(object sender, EventArgs e)
        {
            // The Visible check skips queries while the form is still being built. For radio
            // buttons, only the button becoming checked triggers a search, because one switch
            // raises CheckedChanged on both buttons and would otherwise query twice.
            if (Visible && (!(sender is RadioButton) || ((RadioButton)sender).Checked)) Pesquisar();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void grid31_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so clicks on it are ignored.
            if (e.RowIndex >= 0) Escolhe();
        }

        private void grid31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Marking the key handled keeps the grid from also processing Enter itself.
            e.Handled = true;
            Escolhe();
        }
    }
}
