/*
 * Loads one sales order for the configured company into dts4, shows its related data and lets the
 * user close, release or reverse it. txtPedido_Validating is the only loading path: Enter, leaving
 * the field and every action through Recarrega all go through it. PedidoNumero records which order
 * is loaded; it both skips redundant reloads and guards the actions. Each action changes the
 * database, then forces a reload so the screen shows the new state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace financeiro
{
    /// <summary>
    /// Tela de pedidos de venda, até onde o módulo de notas a lê: o pedido digitado em txtPedido é
    /// carregado em dts4 (pedido e pedido_item), com o CNPJ/CPF do cliente, a última nota não
    /// estornada, o rodapé e o vendedor; fechar (situacao), liberar (em_uso) e estornar o pedido.
    /// As telas de nota acham a aberta por ge_23_00.
    /// </summary>
    public partial class Ge_23_23 : Form
    {
        /// <summary>
        /// Set in the constructor and never cleared in this class, so it points to the last
        /// instance constructed, even after that form closes.
        /// </summary>
        public static Ge_23_23 ge_23_00;

        //pedido carregado (0 = nenhum; zerar força recarregar)
        public int PedidoNumero = 0;
        //recarga pedida por uma tela de nota: sem mensagens
        public bool chamada_nota = false;
        public bool PEDIDO = false;
        //notas referenciadas dos produtos devolvidos (nota, quantidade)
        public DataTable dtNfRefPesqProd = new DataTable();

        comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Read from settings on each access, so every query uses the current SettingEmpresa.
        /// </summary>
        int Empresa { get { return Mestre.Properties.Settings.Default.SettingEmpresa; } }

        public Ge_23_23()
        {
            InitializeComponent();
            ge_23_00 = this;
            dtNfRefPesqProd.Columns.Add("nota", typeof(int));
            dtNfRefPesqProd.Columns.Add("quantidade", typeof(decimal));
            // Salespeople are the company's diversos records linked with tipo_cadastro = 4, sorted
            // by name, and are loaded once at construction.
            cb_vendedores.DataSource = ConsultaSQL.RetornaDataSet("SELECT d.record_id, d.nome FROM empresa_clientes ec, diversos d " +
                " WHERE d.record_id = ec.cliente_id AND ec.empresa_id = @empresa AND ec.tipo_cadastro = 4 ORDER BY d.nome", Empresa_()).Tables[0];
            cb_vendedores.DisplayMember = "nome";
            cb_vendedores.ValueMember = "record_id";
            // Nothing is selected until a loaded order supplies a vendedor.
            cb_vendedores.SelectedIndex = -1;
        }

        private NpgsqlParameter Empresa_()
        {
            return new NpgsqlParameter("empresa", Empresa);
        }

        public void txtPedido_Validating(object sender, CancelEventArgs e)
        {
            int numero;
            // Empty or non-numeric text parses as 0, which means no order: the screen is cleared
            // and nothing is queried.
            int.TryParse(txtPedido.Text.Trim(), out numero);
            // If the same positive number is already loaded, the method returns at once, so
            // leaving the field again does not query again.
            if (numero == PedidoNumero && numero > 0) return;
            // Everything is reset before the lookup, so a missing or zero order leaves a blank
            // screen with every action off.
            dts4.pedido_item.Clear();
            dts4.pedido.Clear();
            PedidoNumero = 0;
            txtCgc.Text = txtNome.Text = txtNota.Text = txtRodapePedido.Text = lblSituacao.Text = "";
            cb_vendedores.SelectedIndex = -1;
            btnFechaPedido.Enabled = btn_estornar.Enabled = btnLiberaPedido.Visible = false;
            if (numero == 0) return;

            dts4.pedido.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM pedido WHERE empresa_id = @empresa AND uso = 1 AND pedido = @pedido",
                Empresa_(), new NpgsqlParameter("pedido", numero)).Tables[0], false, MissingSchemaAction.Add);
            // When the order is not found, PedidoNumero stays 0, so the actions remain guarded and
            // the next validation queries again; chamada_nota only suppresses the message.
            if (dts4.pedido.Rows.Count == 0)
            {
                if (!chamada_nota) MessageBox.Show("Pedido não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dts4.pedido_item.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM pedido_item WHERE empresa_id = @empresa AND uso = 1 AND pedido = @pedido ORDER BY item",
                Empresa_(), new NpgsqlParameter("pedido", numero)).Tables[0], false, MissingSchemaAction.Add);
            PedidoNumero = numero;

            DataRow pedido = dts4.pedido.Rows[0];
            // A null cliente_id is queried as id 0; if no row comes back, the customer fields stay
            // blank.
            DataTable cliente = ConsultaSQL.RetornaDataSet("SELECT cgc_cic, nome FROM diversos WHERE record_id = @id",
                new NpgsqlParameter("id", pedido["cliente_id"] == DBNull.Value ? 0 : Convert.ToInt32(pedido["cliente_id"]))).Tables[0];
            if (cliente.Rows.Count > 0)
            {
                txtCgc.Text = cliente.Rows[0]["cgc_cic"].ToString();
                txtNome.Text = cliente.Rows[0]["nome"].ToString();
            }
            // Of the order's notes that are not reversed, the one with the highest record_id is
            // shown; given record_id 10 and 12, the note with 12 appears.
            DataTable nota = ConsultaSQL.RetornaDataSet("SELECT nota FROM nota WHERE empresa_id = @empresa AND pedido = @pedido AND estornada = false ORDER BY record_id DESC LIMIT 1",
                Empresa_(), new NpgsqlParameter("pedido", numero)).Tables[0];
            if (nota.Rows.Count > 0) txtNota.Text = nota.Rows[0]["nota"].ToString();
            // A null observacao becomes an empty string through DBNull.ToString.
            txtRodapePedido.Text = pedido["observacao"].ToString();
            if (pedido["vendedor"] != DBNull.Value) cb_vendedores.SelectedValue = Convert.ToInt32(pedido["vendedor"]);

            // situacao true means closed: Fechar is enabled only while the order is open, Estornar
            // only while it is closed, and Liberar is shown only while em_uso is true.
            bool fechado = Convert.ToBoolean(pedido["situacao"]);
            lblSituacao.Text = fechado ? "FECHADO" : "ABERTO";
            btnFechaPedido.Enabled = !fechado;
            btn_estornar.Enabled = fechado;
            btnLiberaPedido.Visible = Convert.ToBoolean(pedido["em_uso"]);
        }

        private void Recarrega()
        {
            // Zeroing PedidoNumero defeats the already-loaded shortcut, so the same number is
            // queried again.
            PedidoNumero = 0;
            txtPedido_Validating(txtPedido, new CancelEventArgs());
        }

        /// <summary>
        /// The update targets the loaded PedidoNumero for the current company; callers pass a fixed
        /// SET clause.
        /// </summary>
        private void Atualiza(string set)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pedido SET " + set + " WHERE empresa_id = @empresa AND uso = 1 AND pedido = @pedido");
            cmd.Parameters.AddWithValue("empresa", Empresa);
            cmd.Parameters.AddWithValue("pedido", PedidoNumero);
            ConsultaSQL.RetornaUpdate(new System.Collections.Generic.List<NpgsqlCommand> { cmd });
        }

        public void btnFechaPedido_Click(object sender, EventArgs e)
        {
            if (PedidoNumero == 0) return;
            Atualiza("situacao = true");
            // After the reload, Fechar is disabled and Estornar is enabled.
            Recarrega();
        }

        public void btnLiberaPedido_Click(object sender, EventArgs e)
        {
            if (PedidoNumero == 0) return;
            // After the reload, em_uso is false, so Liberar is hidden.
            Atualiza("em_uso = false");
            Recarrega();
        }

        public void btn_estornar_Click(object sender, EventArgs e)
        {
            if (PedidoNumero == 0) return;
            // All the work happens when estorno is constructed; only its erro_ja_baixado flag is
            // read back.
            estorno estorno_ = new estorno(Name, PedidoNumero, Empresa, -1);
            if (estorno_.erro_ja_baixado)
                MessageBox.Show("O pedido possui títulos já baixados e não foi estornado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The reload runs whether or not the reversal took place.
            Recarrega();
        }

        private void txtPedido_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter loads the order at once; when focus later leaves the field, the PedidoNumero
            // check stops a second load.
            if (e.KeyCode == Keys.Return) txtPedido_Validating(txtPedido, new CancelEventArgs());
        }
    }
}
