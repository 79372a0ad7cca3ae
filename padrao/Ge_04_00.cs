/*
 * Edits one person or company record, keyed by its CNPJ/CPF digits, across the diversos,
 * diversos_enderecos, diversos_juridica and empresa_clientes tables. Leaving the document box runs
 * a lookup that either fills the fields and sets record_id, or clears them and sets record_id to 0
 * for a new record. Saving first inserts the diversos row when record_id is 0. It then builds
 * every command through Comando, which reads record_id and the current field values at that
 * moment, and sends the list to RetornaUpdate. record_id is the state that links the lookup to the
 * save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Cadastro de clientes, fornecedores e transportadoras (diversos, com o endereço tipo 1, a
    /// inscrição e o regime em diversos_juridica e o vínculo com a empresa em empresa_clientes).
    /// Ao validar o CNPJ/CPF a tela carrega o cadastro existente ou prepara um novo;
    /// tbrSalvarDados grava.
    /// </summary>
    public partial class Ge_04_00 : Form_pai2
    {
        /// <summary>
        /// 0 marks a record not yet in diversos; any other value is the diversos record_id being
        /// edited.
        /// </summary>
        int record_id = 0;
        comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Read from the settings on every use, so lookups and saves always take the current
        /// company.
        /// </summary>
        int Empresa { get { return Mestre.Properties.Settings.Default.SettingEmpresa; } }

        public Ge_04_00()
        {
            InitializeComponent();
            cbTipoEmpresa.DataSource = ConsultaSQL.RetornaDataSet("SELECT item, descricao FROM tabelasitens WHERE tabela_id = 9 ORDER BY item").Tables[0];
            cbTipoEmpresa.DisplayMember = "descricao";
            cbTipoEmpresa.ValueMember = "item";
            // The selected index itself is what gets stored as tipo_cadastro, so index 0 is the
            // default vínculo.
            cbVinculo.SelectedIndex = 0;
        }

        public void txtCgcCic_Validating(object sender, CancelEventArgs e)
        {
            string documento = utilitarios.RetornaNumeros(txtCgcCic.Text);
            // An empty or digit-free box returns before the query and leaves the fields and
            // record_id as they were.
            if (documento.Length == 0) return;
            // The LEFT JOINs keep a record that has no address, registration or company link;
            // missing parts come back as DBNull and show as empty text. Only the first returned
            // row is used.
            DataTable dt = ConsultaSQL.RetornaDataSet("SELECT d.record_id, d.nome, de.cep, de.endereco, de.numero_imovel, de.complemento, de.bairro, de.cidade, de.estado, " +
                " dj.inscricao_estadual, dj.inscricao_municipal, dj.tipo_empresa, ec.tipo_cadastro " +
                " FROM diversos d LEFT JOIN diversos_enderecos de ON de.empresa_id = d.record_id AND de.tipo_endereco = 1 " +
                " LEFT JOIN diversos_juridica dj ON dj.empresa_id = d.record_id " +
                " LEFT JOIN empresa_clientes ec ON ec.cliente_id = d.record_id AND ec.empresa_id = @empresa " +
                " WHERE d.cgc_cic = @documento", new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("documento", documento)).Tables[0];
            txtCgcCic.Text = utilitarios.RetornaMascaraCPFCNPJ(documento);
            if (dt.Rows.Count == 0)
            {
                record_id = 0;
                // Only the text boxes are cleared; the regime and vínculo combos keep their
                // previous selection.
                foreach (Control c in new Control[] { txtNome, txtIE, txtIM, txtCep, txtEndereco, txtNumero, txtComplemento, txtBairro, txtCidade, txtUF }) c.Text = "";
                lblSituacao.Text = "NOVO CADASTRO";
                return;
            }
            DataRow dr = dt.Rows[0];
            record_id = Convert.ToInt32(dr["record_id"]);
            txtNome.Text = dr["nome"].ToString();
            txtIE.Text = dr["inscricao_estadual"].ToString();
            txtIM.Text = dr["inscricao_municipal"].ToString();
            txtCep.Text = dr["cep"].ToString();
            txtEndereco.Text = dr["endereco"].ToString();
            txtNumero.Text = dr["numero_imovel"].ToString();
            txtComplemento.Text = dr["complemento"].ToString();
            txtBairro.Text = dr["bairro"].ToString();
            txtCidade.Text = dr["cidade"].ToString();
            txtUF.Text = dr["estado"].ToString().Trim();
            if (dr["tipo_empresa"] != DBNull.Value) cbTipoEmpresa.SelectedValue = Convert.ToInt32(dr["tipo_empresa"]);
            int vinculo = dr["tipo_cadastro"] == DBNull.Value ? 0 : Convert.ToInt32(dr["tipo_cadastro"]);
            // tipo_cadastro holds the saved index into the vínculo list, so for example 2 selects
            // FORNECEDOR; a value past the end falls back to 0.
            cbVinculo.SelectedIndex = vinculo < cbVinculo.Items.Count ? vinculo : 0;
            lblSituacao.Text = "CADASTRO " + record_id;
        }

        private void tbrSalvarDados_Click(object sender, EventArgs e)
        {
            string documento = utilitarios.RetornaNumeros(txtCgcCic.Text);
            // Only digits are counted, so a CPF typed with dots and a dash still counts as 11.
            if (documento.Length != 11 && documento.Length != 14)
            {
                MessageBox.Show("Digite o CPF (11 dígitos) ou o CNPJ (14 dígitos)!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtNome.Text.Trim().Length == 0)
            {
                MessageBox.Show("Digite o nome!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // This insert must come before the command list because Comando copies record_id
                // into each command as it is built. The id also stays set if a later step fails,
                // so a retry takes the update path.
                if (record_id == 0)
                {
                    DataTable novo = ConsultaSQL.RetornaDataSet("INSERT INTO diversos(nome, cgc_cic) VALUES(@nome, @documento) RETURNING record_id",
                        new NpgsqlParameter("nome", txtNome.Text.Trim()), new NpgsqlParameter("documento", documento)).Tables[0];
                    record_id = Convert.ToInt32(novo.Rows[0]["record_id"]);
                }
                // Each table gets an UPDATE followed by an INSERT ... WHERE NOT EXISTS. The update
                // changes an existing row, and the insert adds a row only when none exists, so a
                // new record gets its address, registration and company link on the first save.
                List<NpgsqlCommand> cmds = new List<NpgsqlCommand>
                {
                    Comando("UPDATE diversos SET nome = @nome, cgc_cic = @documento WHERE record_id = @id"),
                    Comando("UPDATE diversos_enderecos SET cep = @cep, endereco = @endereco, numero_imovel = @numero, complemento = @complemento, bairro = @bairro, cidade = @cidade, estado = @uf WHERE empresa_id = @id AND tipo_endereco = 1"),
                    Comando("INSERT INTO diversos_enderecos(empresa_id, tipo_endereco, cep, endereco, numero_imovel, complemento, bairro, cidade, estado) " +
                        " SELECT @id, 1, @cep, @endereco, @numero, @complemento, @bairro, @cidade, @uf WHERE NOT EXISTS (SELECT 1 FROM diversos_enderecos WHERE empresa_id = @id AND tipo_endereco = 1)"),
                    Comando("UPDATE diversos_juridica SET inscricao_estadual = @ie, inscricao_municipal = @im, tipo_empresa = @regime::integer WHERE empresa_id = @id"),
                    Comando("INSERT INTO diversos_juridica(empresa_id, inscricao_estadual, inscricao_municipal, tipo_empresa) " +
                        " SELECT @id, @ie, @im, @regime::integer WHERE NOT EXISTS (SELECT 1 FROM diversos_juridica WHERE empresa_id = @id)"),
                    Comando("UPDATE empresa_clientes SET tipo_cadastro = @vinculo WHERE empresa_id = @empresa AND cliente_id = @id"),
                    Comando("INSERT INTO empresa_clientes(empresa_id, cliente_id, tipo_cadastro) " +
                        " SELECT @empresa, @id, @vinculo WHERE NOT EXISTS (SELECT 1 FROM empresa_clientes WHERE empresa_id = @empresa AND cliente_id = @id)")
                };
                ConsultaSQL.RetornaUpdate(cmds);
                lblSituacao.Text = "CADASTRO " + record_id;
                MessageBox.Show("Cadastro salvo!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Logs the failure with the form name and method name before showing the message;
                // the fields keep what was typed.
                new sql_padrao1().relata_erros(Name, ex.Message, "tbrSalvarDados_Click()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private NpgsqlCommand Comando(string sql)
        {
            // Every command receives the full parameter set, used or not, so one helper serves
            // every statement in the list.
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            cmd.Parameters.AddWithValue("id", record_id);
            cmd.Parameters.AddWithValue("empresa", Empresa);
            cmd.Parameters.AddWithValue("nome", txtNome.Text.Trim());
            cmd.Parameters.AddWithValue("documento", utilitarios.RetornaNumeros(txtCgcCic.Text));
            cmd.Parameters.AddWithValue("cep", utilitarios.RetornaNumeros(txtCep.Text));
            cmd.Parameters.AddWithValue("endereco", txtEndereco.Text.Trim());
            cmd.Parameters.AddWithValue("numero", txtNumero.Text.Trim());
            cmd.Parameters.AddWithValue("complemento", txtComplemento.Text.Trim());
            cmd.Parameters.AddWithValue("bairro", txtBairro.Text.Trim());
            cmd.Parameters.AddWithValue("cidade", txtCidade.Text.Trim());
            cmd.Parameters.AddWithValue("uf", txtUF.Text.Trim());
            cmd.Parameters.AddWithValue("ie", txtIE.Text.Trim());
            cmd.Parameters.AddWithValue("im", txtIM.Text.Trim());
            // With no regime selected the value goes in as null, and the SQL casts @regime to
            // integer.
            cmd.Parameters.AddWithValue("regime", cbTipoEmpresa.SelectedValue ?? (object)DBNull.Value);
            // Stores the list position, which the lookup later reads back into SelectedIndex.
            cmd.Parameters.AddWithValue("vinculo", cbVinculo.SelectedIndex);
            return cmd;
        }
    }
}
